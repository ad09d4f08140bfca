/*
 * Supplies default stream behaviour on top of a few primitives: Size, Position, Set_pos,
 * Load_bytes, Read_bytes and Save_bytes, whose base versions here return fixed results or only
 * reset the line buffer. Higher operations reach those primitives through THIS.Do rather than by
 * direct calls, and build binary reads and writes, chunked copying, encoding detection and line
 * reading on them. Text state lives on the C_Stream object: F_Encoding holds a code that the read
 * and write switches handle for values 0 to 7, and F_line_buf holds decoded text read ahead of the
 * current line. Repositioning clears that buffer, and Ended treats it as unread data. Long-int
 * values are St_long objects that are assigned with Object_assign_hard, followed by Ref_dec_hard,
 * and released with Discard_struct in finally blocks.
 */
using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// Holds the methods for one C_Stream, which is taken from This_obj as set by the constructor that
/// receives a stream.
/// </summary>
public class Methods_C_Stream : AL4.Methods_AL4_object {
  /// <summary>
  /// Casts This_obj to C_Stream and falls back to the shared NoneObj_C_Stream when it is null;
  /// every stream field below is read or written through THIS.hard_link.Obj.
  /// </summary>
  public C_Stream THIS { get { return (C_Stream) This_obj == null ? C_Stream.NoneObj_C_Stream : (C_Stream) This_obj; } }
  public Methods_C_Stream(C_Stream obj_this) { This_obj = obj_this; }
  /// <summary>
  /// Leaves This_obj unset, so THIS resolves to NoneObj_C_Stream.
  /// </summary>
  public Methods_C_Stream() {}
/// <summary>
/// Base size: a new St_long whose Hi and Lo halves are both set to 2147483647.
/// </summary>
public virtual AL4.Ref_obj M_Size() {
      var V_Result = C_Long_int.St_long.New();
      
      AL4.AL4_object.Object_assign_hard(ref V_Result, C_Long_int.St_long.New().Obj);
      ((C_Long_int.St_long) V_Result.Obj.write).f_Hi = 2147483647;
      ((C_Long_int.St_long) V_Result.Obj.write).f_Lo = 2147483647;
      
      return V_Result;
    }
/// <summary>
/// Base position: a freshly created St_long with no fields assigned.
/// </summary>
public virtual AL4.Ref_obj M_Position() {
      var V_Result = C_Long_int.St_long.New();
      
      AL4.AL4_object.Object_assign_hard(ref V_Result, C_Long_int.St_long.New().Obj);
      
      return V_Result;
    }
/// <summary>
/// Base seek ignores both arguments and only empties the line buffer, so text read ahead before a
/// seek is not returned by the line readers afterwards.
/// </summary>
public virtual void M_Set_pos(AL4.Ref_obj X_New, byte X_Disp) {
      ((C_Stream) THIS.hard_link.Obj.write).F_line_buf = "";
      
    }
/// <summary>
/// Seeks to offset 0 from the beginning; the zero is built as a St_long because Set_pos takes a
/// long-int object.
/// </summary>
public virtual void M_Rewind() {
      var V_Temp_0 = C_Long_int.St_long.New();
      
      try {
        AL4.AL4_object.Object_assign_hard(ref V_Temp_0, C_Long_int.M_To_long_from_int(0).Obj);
        V_Temp_0.Ref_dec_hard();
        THIS.Do.M_Set_pos(V_Temp_0, C_Stream.E_disp.Beginning);
      } finally {
        V_Temp_0.Discard_struct();
      }
    }
/// <summary>
/// True only when the position has reached or passed the size and F_line_buf is empty, so text
/// already read ahead into the line buffer still counts as unread; M_ended_wo_line_buf is the
/// variant that ignores the buffer.
/// </summary>
public virtual bool M_Ended() {
      var V_Result = false;
      var V_Position = C_Long_int.St_long.New();
      var V_Sz = C_Long_int.St_long.New();
      
      try {
        AL4.AL4_object.Object_assign_hard(ref V_Position, THIS.Do.M_Position().Obj);
        V_Position.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref V_Sz, THIS.Do.M_Size().Obj);
        V_Sz.Ref_dec_hard();
        V_Result = (C_Long_int.M_Compare_to(V_Position, V_Sz) >= 0 && "".Equals(((C_Stream) THIS.hard_link.Obj).F_line_buf));
        return V_Result;
      } finally {
        V_Position.Discard_struct();
        V_Sz.Discard_struct();
      }
    }
/// <summary>
/// Same position-versus-size test as M_Ended but without F_line_buf; the text decoders use it
/// because they are the ones refilling that buffer and need to know whether raw bytes remain.
/// </summary>
public virtual bool M_ended_wo_line_buf() {
      var V_Result = false;
      var V_Position = C_Long_int.St_long.New();
      var V_Sz = C_Long_int.St_long.New();
      
      try {
        AL4.AL4_object.Object_assign_hard(ref V_Position, THIS.Do.M_Position().Obj);
        V_Position.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref V_Sz, THIS.Do.M_Size().Obj);
        V_Sz.Ref_dec_hard();
        V_Result = (C_Long_int.M_Compare_to(V_Position, V_Sz) >= 0);
        return V_Result;
      } finally {
        V_Position.Discard_struct();
        V_Sz.Discard_struct();
      }
    }
/// <summary>
/// Only sets the flag that M_Closed reports.
/// </summary>
public virtual void M_Close() {
      ((C_Stream) THIS.hard_link.Obj.write).F_is_closed_stream = true;
    }
public virtual bool M_Closed() {
      var V_Result = false;
      
      V_Result = ((C_Stream) THIS.hard_link.Obj).F_is_closed_stream;
      
      return V_Result;
    }
/// <summary>
/// Base load returns false without filling X_Dest; callers such as M_Read_byte and
/// M_auto_detect_encoding treat false as nothing read.
/// </summary>
public virtual bool M_Load_bytes(AL4.ArrayByte X_Dest, long X_Count) {
      var V_Result = false;
      
      
      return V_Result;
    }
/// <summary>
/// Base read fills nothing and returns 0 as the count of bytes read; M_Copy_part_of_stream writes
/// back only as many bytes as this count says.
/// </summary>
public virtual long M_Read_bytes(AL4.ArrayByte X_Dest) {
      var V_Result = (long) 0;
      
      
      return V_Result;
    }
/// <summary>
/// Loads one byte into a scratch list through M_Load_bytes; when the load reports failure the
/// result stays 0, so end of data also yields 0.
/// </summary>
public virtual byte M_Read_byte() {
      var V_Result = (byte) 0;
      var V_B = new DynAByte();
      
      try {
        V_B.Delete_range(0, 2147483647);
        if (THIS.Do.M_Load_bytes(V_B, 1)) { 
          V_Result = V_B.get_byte(0);
        }
        return V_Result;
      } finally {
        V_B.Clear();
      }
    }
/// <summary>
/// Little-endian 16-bit read: the first byte is the low one, e.g. bytes 0x34 then 0x12 give 0x1234
/// = 4660.
/// </summary>
public virtual long M_Read_word() {
      var V_Result = (long) 0;
      
      V_Result = THIS.Do.M_Read_byte();
      V_Result |= (long) THIS.Do.M_Read_byte() << (int) 8;
      
      return V_Result;
    }
/// <summary>
/// Little-endian 32-bit read from two single bytes and then a word for the high half, e.g. bytes 01
/// 02 03 04 give 0x04030201; the calls must stay in this order because each consumes the next
/// bytes.
/// </summary>
public virtual long M_Read_dword() {
      var V_Result = (long) 0;
      
      V_Result = THIS.Do.M_Read_byte();
      V_Result |= (long) THIS.Do.M_Read_byte() << (int) 8;
      V_Result |= (long) THIS.Do.M_Read_word() << (int) 16;
      
      return V_Result;
    }
/// <summary>
/// Base save writes nothing and reports 0 bytes; M_Write_string compares this count with its buffer
/// length.
/// </summary>
public virtual long M_Save_bytes(AL4.ArrayByte X_Source) {
      var V_Result = (long) 0;
      
      
      return V_Result;
    }
/// <summary>
/// Wraps the byte in a one-element list and passes M_Save_bytes a view from index 0 to 0, end index
/// inclusive as everywhere in this file.
/// </summary>
public virtual void M_Write_byte(byte X_B) {
      var V_List = new DynAByte();
      var V_Data = new FixAByte(0);
      
      try {
        
          V_List.Add(X_B);
          V_Data.Dispose();
          V_Data = new FixAByte(V_List, 0, 0);
          THIS.Do.M_Save_bytes(V_Data);
        } catch (OutOfMemoryException V_Exception) {
        // Out-of-memory is reported through Any_exception and rethrown only when Recursion_counter
        // exceeds 1; otherwise the write is dropped and the method returns.
        AL4_system.Any_exception(V_Exception);
        if (AL4_system.Recursion_counter > 1) { throw; }
        
        return;
      }
      finally {
        V_List.Clear();
        V_Data.Clear();
      }
    }
/// <summary>
/// Writes the low 32 bits little-endian, one byte at a time, shifting right by 8 between bytes;
/// e.g. 0x01020304 is written as 04 03 02 01, and higher bits of X_Value are not written.
/// </summary>
public virtual void M_Write_int(long X_Value) {
      var V_Value = (long) 0;
      
      V_Value = X_Value;
      THIS.Do.M_Write_byte((byte) V_Value);
      V_Value = AL4_system.ShiftRight(V_Value, 8);
      THIS.Do.M_Write_byte((byte) V_Value);
      V_Value = AL4_system.ShiftRight(V_Value, 8);
      THIS.Do.M_Write_byte((byte) V_Value);
      V_Value = AL4_system.ShiftRight(V_Value, 8);
      THIS.Do.M_Write_byte((byte) V_Value);
    }
/// <summary>
/// Converts the double into its 8-byte form with M_Real_as_array_of_bytes and saves the whole
/// buffer as one view.
/// </summary>
public virtual void M_Write_double(double X_D) {
      var V_Buffer = new DynAByte();
      // Views made with new_FixAByte are registered in V_Temps and released together by
      // release_temp_lists in the finally block.
      var V_Temps = AL4.ArrayAny.allocate_list_temps();
      
      try {
        
          V_Buffer.Delete_range(0, 2147483647);
          V_Buffer.Allocate(8);
          C_System_functions.M_Real_as_array_of_bytes(X_D, V_Buffer);
          THIS.Do.M_Save_bytes(
            FixAByte.new_FixAByte(V_Temps, V_Buffer, 0, V_Buffer.Count - 1));
        } finally {
        V_Buffer.Clear();
        AL4.ArrayAny.release_temp_lists(V_Temps);
      }
    }
/// <summary>
/// Copies from the source's current position to its end: the length is size plus the negated
/// position, e.g. size 100 at position 30 gives 70, which is handed to M_Copy_part_of_stream.
/// </summary>
public virtual void M_Copy_stream(AL4.Ref_obj X_Source) {
      var V_Source_size = C_Long_int.St_long.New();
      var V_Source_pos = C_Long_int.St_long.New();
      var V_Sz = C_Long_int.St_long.New();
      var V_Datasize = C_Long_int.St_long.New();
      
      try {
        AL4.AL4_object.Object_assign_hard(ref V_Source_size, ((C_Stream) X_Source.Obj).Do.M_Size().Obj);
        V_Source_size.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref V_Source_pos, ((C_Stream) X_Source.Obj).Do.M_Position().Obj);
        V_Source_pos.Ref_dec_hard();
        // Both locals are reset to NoneObj_St_long before receiving their computed values.
        AL4.AL4_object.Object_assign_hard(ref V_Sz, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
        AL4.AL4_object.Object_assign_hard(ref V_Datasize, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
        AL4.AL4_object.Object_assign_hard(ref V_Sz, (C_Long_int.M__Minus(V_Source_pos).Obj));
        V_Sz.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref V_Datasize, (C_Long_int.M__Plus(V_Source_size, V_Sz).Obj));
        V_Datasize.Ref_dec_hard();
        THIS.Do.M_Copy_part_of_stream(X_Source, V_Datasize);
      } finally {
        V_Source_size.Discard_struct();
        V_Source_pos.Discard_struct();
        V_Sz.Discard_struct();
        V_Datasize.Discard_struct();
      }
    }
/// <summary>
/// Copies up to X_Len bytes from the source's current position in chunks of at most 1 MiB through
/// one reused buffer, stopping early when the source ends.
/// </summary>
public virtual void M_Copy_part_of_stream(AL4.Ref_obj X_Source, AL4.Ref_obj X_Len) {
      var V_N = (long) 0;
      var V_Bsize = (long) 0;
      var V_Bsize_ref = C_Long_int.St_long.New();
      var V_Buffer = new DynAByte();
      var V_Last_pos = C_Long_int.St_long.New();
      var V_Start_pos = C_Long_int.St_long.New();
      var V_One = C_Long_int.St_long.New();
      var V_Unit = C_Long_int.St_long.New();
      var V_Minus_one = C_Long_int.St_long.New();
      var V_Src_size = C_Long_int.St_long.New();
      var V_N_minus_one = C_Long_int.St_long.New();
      var V_To_write = C_Long_int.St_long.New();
      var V_Part_size = C_Long_int.St_long.New();
      var V_Parts = C_Long_int.St_long.New();
      var V_Wrcount = (long) 0;
      var V_I = (long) 0;
      var V_N_I_ref = C_Long_int.St_long.New();
      var V_Next_pos = C_Long_int.St_long.New();
      var V_Size_ref = C_Long_int.St_long.New();
      var V_Wsz = (long) 0;
      var V_Size_sub = C_Long_int.St_long.New();
      var V_Wrcount_ref = C_Long_int.St_long.New();
      var V_Rest_ref = C_Long_int.St_long.New();
      var V_Read_part = new FixAByte(0);
      var V_Write_part = new FixAByte(0);
      
      try {
        AL4.AL4_object.Object_assign_hard(ref V_One, C_Long_int.M_To_long_from_int(1).Obj);
        V_One.Ref_dec_hard();
        // Lengths below 1 copy nothing.
        if (C_Long_int.M_Compare_to(X_Len, V_One) < 0) {
          return;
        }
        // Chunk size is 1048576 bytes (2^20), reduced to X_Len when the request is smaller so the
        // buffer is no larger than needed.
        V_Bsize = 1048576;
        AL4.AL4_object.Object_assign_hard(ref V_Bsize_ref, C_Long_int.M_To_long_from_int(V_Bsize).Obj);
        V_Bsize_ref.Ref_dec_hard();
        if (C_Long_int.M_Compare_to(V_Bsize_ref, X_Len) > 0) {
          V_Bsize = C_Long_int.M_To_int(X_Len);
        }
        V_Buffer.Delete_range(0, 2147483647);
        C_System_functions.M_Allocate_bytes(V_Buffer, V_Bsize);
        AL4.AL4_object.Object_assign_hard(ref V_Start_pos, ((C_Stream) X_Source.Obj).Do.M_Position().Obj);
        V_Start_pos.Ref_dec_hard();
        // Last_pos is the absolute source offset at which copying stops; it is clamped to the
        // source size when the request would run past the end.
        AL4.AL4_object.Object_assign_hard(ref V_Last_pos, (C_Long_int.M__Plus(V_Start_pos, X_Len).Obj));
        V_Last_pos.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref V_Unit, C_Long_int.M_To_long_from_int(1).Obj);
        V_Unit.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref V_Minus_one, (C_Long_int.M__Minus(V_Unit).Obj));
        V_Minus_one.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref V_Src_size, ((C_Stream) X_Source.Obj).Do.M_Size().Obj);
        V_Src_size.Ref_dec_hard();
        if (C_Long_int.M_Equal_to(X_Len, V_Minus_one) || C_Long_int.M_Compare_to(V_Last_pos, V_Src_size) > 0) { 
          AL4.AL4_object.Object_assign_hard(ref V_Last_pos, ((C_Stream) X_Source.Obj).Do.M_Size().Obj);
          V_Last_pos.Ref_dec_hard();
        }
        // Chunk count is the ceiling of X_Len / Bsize computed as (X_Len + Bsize - 1) / Bsize;
        // e.g. X_Len 2,500,000 gives 3,548,575 / 1,048,576 = 3.
        AL4.AL4_object.Object_assign_hard(ref V_N_minus_one, C_Long_int.M_To_long_from_int((int) V_Bsize - 1).Obj);
        V_N_minus_one.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref V_To_write, C_Long_int.M__Plus(X_Len, V_N_minus_one).Obj);
        V_To_write.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref V_Part_size, C_Long_int.M_To_long_from_int((int) V_Bsize).Obj);
        V_Part_size.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref V_Parts, C_Long_int.M__Divide(V_To_write, V_Part_size).Obj);
        V_Parts.Ref_dec_hard();
        V_N = C_Long_int.M_To_int(V_Parts);
{ long V_From = 0; long V_To = (long) V_N + 1;
        // Runs Parts + 1 passes; each pass decrements global_activity_counter and calls
        // check_long_operation once it drops below zero, the same guard the other loops here use.
        // The M_Ended test ends the copy when the source runs out.
        for (V_I = V_From; V_I < V_To; V_I++) { if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); } 
          if (((C_Stream) X_Source.Obj).Do.M_Ended()) {
            return;
          }
          // Each chunk is full size unless it would cross Last_pos, in which case it is cut to
          // Last_pos minus the current source position; for the example above the chunks are
          // 1,048,576, 1,048,576 and 402,848.
          V_Wrcount = V_Bsize;
          AL4.AL4_object.Object_assign_hard(ref V_N_I_ref, ((C_Stream) X_Source.Obj).Do.M_Position().Obj);
          V_N_I_ref.Ref_dec_hard();
          AL4.AL4_object.Object_assign_hard(ref V_Wrcount_ref, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
          AL4.AL4_object.Object_assign_hard(ref V_Next_pos, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
          AL4.AL4_object.Object_assign_hard(ref V_Wrcount_ref, (C_Long_int.M_To_long_from_int(V_Wrcount).Obj));
          V_Wrcount_ref.Ref_dec_hard();
          AL4.AL4_object.Object_assign_hard(ref V_Next_pos, (C_Long_int.M__Plus(V_N_I_ref, V_Wrcount_ref).Obj));
          V_Next_pos.Ref_dec_hard();
          if (C_Long_int.M_Compare_to(V_Next_pos, V_Last_pos) > 0)           {
            AL4.AL4_object.Object_assign_hard(ref V_Size_ref, ((C_Stream) X_Source.Obj).Do.M_Position().Obj);
            V_Size_ref.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref V_Size_sub, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
            AL4.AL4_object.Object_assign_hard(ref V_Rest_ref, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
            AL4.AL4_object.Object_assign_hard(ref V_Size_sub, (C_Long_int.M__Minus(V_Size_ref).Obj));
            V_Size_sub.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref V_Rest_ref, (C_Long_int.M__Plus(V_Last_pos, V_Size_sub).Obj));
            V_Rest_ref.Ref_dec_hard();
            V_Wrcount = C_Long_int.M_To_int(V_Rest_ref);
          }
          V_Read_part.Dispose();
          V_Read_part = new FixAByte(V_Buffer, 0, (int) V_Wrcount - 1);
          // Only the Wsz bytes the source actually returned are saved, so a short read writes a
          // short chunk rather than stale buffer contents.
          V_Wsz = ((C_Stream) X_Source.Obj).Do.M_Read_bytes(V_Read_part);
          V_Write_part.Dispose();
          V_Write_part = new FixAByte(V_Buffer, 0, (int) V_Wsz - 1);
          THIS.Do.M_Save_bytes(V_Write_part);
        }}
      } finally {
        V_One.Discard_struct();
        V_Bsize_ref.Discard_struct();
        V_Buffer.Clear();
        V_Last_pos.Discard_struct();
        V_Start_pos.Discard_struct();
        V_Unit.Discard_struct();
        V_Minus_one.Discard_struct();
        V_Src_size.Discard_struct();
        V_N_minus_one.Discard_struct();
        V_To_write.Discard_struct();
        V_Part_size.Discard_struct();
        V_Parts.Discard_struct();
        V_N_I_ref.Discard_struct();
        V_Next_pos.Discard_struct();
        V_Size_ref.Discard_struct();
        V_Rest_ref.Discard_struct();
        V_Read_part.Clear();
        V_Write_part.Clear();
        V_Size_sub.Discard_struct();
        V_Wrcount_ref.Discard_struct();
      }
    }
/// <summary>
/// Any code other than 2 also empties F_line_buf, while switching to 2 keeps the buffered text.
/// </summary>
public virtual void M_Set_encoding(byte X_Value) {
      if (X_Value != 2) {
        ((C_Stream) THIS.hard_link.Obj.write).F_line_buf = "";
      }
      ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = X_Value;
    }
/// <summary>
/// Delegates to M_auto_detect_encoding.
/// </summary>
public virtual void M_Detect_encoding() {
      THIS.Do.M_auto_detect_encoding();
    }
/// <summary>
/// Reads up to four bytes at the current position and sets F_Encoding from a byte-order mark or,
/// failing that, from the pattern of zero bytes, leaving the position after a recognised mark or
/// back where the probe started.
/// </summary>
public virtual void M_auto_detect_encoding() {
      var V_Buffer = new DynAByte();
      var V_Pos = C_Long_int.St_long.New();
      var V_Two = C_Long_int.St_long.New();
      var V_Three = C_Long_int.St_long.New();
      
      try {
        V_Buffer.Delete_range(0, 2147483647);
        // Position before the probe, used to undo the four-byte read when no mark is consumed.
        AL4.AL4_object.Object_assign_hard(ref V_Pos, THIS.Do.M_Position().Obj);
        V_Pos.Ref_dec_hard();
        // If nothing can be loaded, detection stops with F_Encoding as it was.
        if (!THIS.Do.M_Load_bytes(V_Buffer, 4)) {
          return;
        }
        switch (V_Buffer.get_byte(0)) {
          // 43 47 118 followed by 56, 57, 43 or 47 is the UTF-7 mark (code 5); as a four-byte mark
          // it is already consumed by the probe, so no seek follows.
          case 43:
            if (V_Buffer.get_byte(1) == 47 && V_Buffer.get_byte(2) == 118 && AL4_system.ArrayContains(new long[] { (long) 56, (long) 57, (long) 43, (long) 47 }, V_Buffer.get_byte(3))) {
              ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = 5;
            }
            break;
          // 00 00 FE FF is the big-endian UTF-32 mark (code 7), also four bytes and already
          // consumed.
          case 0:
            if (V_Buffer.get_byte(1) == 0 && V_Buffer.get_byte(2) == 254 && V_Buffer.get_byte(3) == 255) {
              ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = 7;
            }
            break;
          // EF BB BF is the UTF-8 mark (code 2); because the probe read four bytes, the position
          // is set back to 3 so the first content byte is not lost.
          case 239:
            if (V_Buffer.get_byte(1) == 187 && V_Buffer.get_byte(2) == 191) {
              ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = 2;
              AL4.AL4_object.Object_assign_hard(ref V_Three, C_Long_int.M_To_long_from_int(3).Obj);
              V_Three.Ref_dec_hard();
              THIS.Do.M_Set_pos(V_Three, C_Stream.E_disp.Beginning);
            }
            break;
          // FE FF is the big-endian UTF-16 mark (code 4); seeking to 2 skips only the mark.
          case 254:
            if (V_Buffer.get_byte(1) == 255) {
              ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = 4;
              AL4.AL4_object.Object_assign_hard(ref V_Two, C_Long_int.M_To_long_from_int(2).Obj);
              V_Two.Ref_dec_hard();
              THIS.Do.M_Set_pos(V_Two, C_Stream.E_disp.Beginning);
            }
            break;
          // FF FE 00 00 (little-endian UTF-32, code 6) is tested before FF FE (little-endian
          // UTF-16, code 3) because the two-byte mark is a prefix of the four-byte one; the
          // F_Encoding == 0 test keeps the longer match.
          case 255:
            if (V_Buffer.get_byte(1) == 254 && V_Buffer.get_byte(2) == 0 && V_Buffer.get_byte(3) == 0) {
              ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = 6;
            }
            if (((C_Stream) THIS.hard_link.Obj).F_Encoding == 0 && V_Buffer.get_byte(1) == 254) {
              ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = 3;
              AL4.AL4_object.Object_assign_hard(ref V_Two, C_Long_int.M_To_long_from_int(2).Obj);
              V_Two.Ref_dec_hard();
              THIS.Do.M_Set_pos(V_Two, C_Stream.E_disp.Beginning);
            }
            break;
          // A first byte that starts no known mark while an encoding is already set restores the
          // position and keeps that encoding.
          default :
            if (((C_Stream) THIS.hard_link.Obj).F_Encoding != 0) {
              THIS.Do.M_Set_pos(V_Pos, C_Stream.E_disp.Beginning);
              return;
            }
            break;
        }
        // No mark: guess from zero bytes. A first byte of 32 or more means single-byte text (code
        // 1), raised to 6 for a full probe of X 00 00 00, otherwise to 3 when the second byte is
        // 0; e.g. 41 00 42 00 gives 3 and 41 42 43 44 gives 1.
        if (((C_Stream) THIS.hard_link.Obj).F_Encoding == 0) {
          if (V_Buffer.get_byte(0) >= 32) {
            ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = 1;
            if (V_Buffer.get_byte(1) == 0 && V_Buffer.get_byte(2) == 0 && V_Buffer.get_byte(3) == 0 && V_Buffer.Count == 4) {
              ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = 6;
            }
            if (((C_Stream) THIS.hard_link.Obj).F_Encoding != 6 && V_Buffer.get_byte(1) == 0 && V_Buffer.Count >= 2) {
              ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = 3;
            }
          }
          // 00 00 at the start of a full four-byte probe is taken as big-endian UTF-32 (7); 00
          // followed by a non-zero byte, e.g. 00 41, as big-endian UTF-16 (4).
          if (V_Buffer.get_byte(0) == 0 && V_Buffer.get_byte(1) == 0 && V_Buffer.Count == 4) {
            ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = 7;
          }
          if (((C_Stream) THIS.hard_link.Obj).F_Encoding == 0 && V_Buffer.get_byte(0) == 0 && V_Buffer.get_byte(1) != 0) {
            ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = 4;
          }
          // Guesses consume no mark, so the position returns to where the probe started.
          THIS.Do.M_Set_pos(V_Pos, C_Stream.E_disp.Beginning);
        }
        // When no code could be chosen the probe is undone as well.
        if (((C_Stream) THIS.hard_link.Obj).F_Encoding == 0) {
          THIS.Do.M_Set_pos(V_Pos, C_Stream.E_disp.Beginning);
        }
      } finally {
        V_Buffer.Clear();
        V_Pos.Discard_struct();
        V_Two.Discard_struct();
        V_Three.Discard_struct();
      }
    }
/// <summary>
/// Reads X_Len characters; at offset 0 with encoding 0 and detection not disabled it first runs
/// auto-detection, which may move past a byte-order mark.
/// </summary>
public virtual string M_Get_string(long X_Len) {
      var V_Result = "";
      var V_Pos = C_Long_int.St_long.New();
      var V_Zero = C_Long_int.St_long.New();
      
      try {
        AL4.AL4_object.Object_assign_hard(ref V_Pos, THIS.Do.M_Position().Obj);
        V_Pos.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref V_Zero, C_Long_int.M_To_long_from_int(0).Obj);
        V_Zero.Ref_dec_hard();
        if (C_Long_int.M_Equal_to(V_Pos, V_Zero) && ((C_Stream) THIS.hard_link.Obj).F_Encoding == 0 && !((C_Stream) THIS.hard_link.Obj).F_Disable_auto_detect) { 
          THIS.Do.M_auto_detect_encoding();
        }
        {
        // Code 3 is switched to 0 only for this read, so M_get_string_LOCAL takes its single-byte
        // branch; the finally restores the saved code even if the read throws.
        var V_Saved_encoding = ((C_Stream) THIS.hard_link.Obj).F_Encoding;
        try {
        if (((C_Stream) THIS.hard_link.Obj).F_Encoding == 3) {
          ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = 0;
        }
        V_Result = THIS.Do.M_get_string_LOCAL(X_Len);
        } finally { ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = V_Saved_encoding; 
        }
        }
        return V_Result;
      } finally {
        V_Pos.Discard_struct();
        V_Zero.Discard_struct();
      }
    }
/// <summary>
/// Decodes X_Len characters from raw bytes according to F_Encoding, without looking at F_line_buf;
/// it returns an empty string once raw data has ended, and a code outside 0 to 7 also yields an
/// empty string.
/// </summary>
public virtual string M_get_string_LOCAL(long X_Len) {
      var V_Temps = AL4.ArrayAny.allocate_list_temps();
      var V_Result = "";
      var V_Buffer = new DynAByte();
      var V_I = (long) 0;
      
      try {
        
          if (THIS.Do.M_ended_wo_line_buf()) {
            return V_Result;
          }
          V_Buffer.Delete_range(0, 2147483647);
          switch (((C_Stream) THIS.hard_link.Obj).F_Encoding) {
            // Codes 0 and 1 read one byte per character and decode as ASCII.
            case 0:
            case 1:
              THIS.Do.M_Load_bytes(V_Buffer, X_Len);
              V_Result = C_String_functions.M_Bytes_to_ascii(
                FixAByte.new_FixAByte(V_Temps, V_Buffer, 0, V_Buffer.Count - 1));
              break;
            // UTF-8 (2) and UTF-7 (5) read X_Len bytes, let M_append_buffer_utf8 finish a
            // multi-byte sequence cut off at the end, and decode; multi-byte characters give fewer
            // characters than bytes, so the loop below tops up.
            case 2:
            case 5:
              V_Buffer.Clear();
              THIS.Do.M_Load_bytes(V_Buffer, X_Len);
              THIS.Do.M_append_buffer_utf8(V_Buffer);
              if (((C_Stream) THIS.hard_link.Obj).F_Encoding == 2) {
                V_Result += C_String_functions.M_Bytes_to_utf8(
                  FixAByte.new_FixAByte(V_Temps, V_Buffer, 0, V_Buffer.Count - 1));
              } else {
                V_Result += C_String_functions.M_Bytes_to_utf7(
                  FixAByte.new_FixAByte(V_Temps, V_Buffer, 0, V_Buffer.Count - 1));
              }
              if (V_Result.Length >= X_Len || THIS.Do.M_ended_wo_line_buf()) {
                return V_Result;
              }
{ long V_From = 1; long V_To = (long) X_Len + 1;
              // Adds one byte, plus any continuation bytes, per pass until the text reaches X_Len
              // characters or data ends, at most X_Len passes; e.g. X_Len 3 over bytes 61 C3 A9 62
              // first reads 61 C3 A9, giving two characters, and one more pass adds the 62.
              for (V_I = V_From; V_I < V_To; V_I++) { if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); } 
                // Views built in the previous pass are released before new ones are made.
                AL4.ArrayAny.clear_list_temps(V_Temps);
                V_Buffer.Clear();
                THIS.Do.M_Load_bytes(V_Buffer, 1);
                THIS.Do.M_append_buffer_utf8(V_Buffer);
                if (((C_Stream) THIS.hard_link.Obj).F_Encoding == 2) {
                  V_Result += C_String_functions.M_Bytes_to_utf8(
                    FixAByte.new_FixAByte(V_Temps, V_Buffer, 0, V_Buffer.Count - 1));
                } else {
                  V_Result += C_String_functions.M_Bytes_to_utf7(
                    FixAByte.new_FixAByte(V_Temps, V_Buffer, 0, V_Buffer.Count - 1));
                }
                if (V_Result.Length >= X_Len || THIS.Do.M_ended_wo_line_buf()) {
                  return V_Result;
                }
              }}
              break;
            // UTF-16 codes read two bytes per character: 3 little-endian, 4 big-endian.
            case 3:
            case 4:
              THIS.Do.M_Load_bytes(V_Buffer, X_Len * 2);
              if (((C_Stream) THIS.hard_link.Obj).F_Encoding == 3) {
                V_Result = C_String_functions.M_Bytes_to_utf16(
                  FixAByte.new_FixAByte(V_Temps, V_Buffer, 0, V_Buffer.Count - 1));
              } else {
                V_Result = C_String_functions.M_Bytes_to_utf16_big(
                  FixAByte.new_FixAByte(V_Temps, V_Buffer, 0, V_Buffer.Count - 1));
              }
              break;
            // UTF-32 codes read four bytes per character: 6 little-endian, 7 big-endian.
            case 6:
            case 7:
              THIS.Do.M_Load_bytes(V_Buffer, X_Len * 4);
              if (((C_Stream) THIS.hard_link.Obj).F_Encoding == 6) {
                V_Result = C_String_functions.M_Bytes_to_utf32(
                  FixAByte.new_FixAByte(V_Temps, V_Buffer, 0, V_Buffer.Count - 1));
              } else {
                V_Result = C_String_functions.M_Bytes_to_utf32_big(
                  FixAByte.new_FixAByte(V_Temps, V_Buffer, 0, V_Buffer.Count - 1));
              }
              break;
          }
          return V_Result;
        } finally {
        V_Buffer.Clear();
        AL4.ArrayAny.release_temp_lists(V_Temps);
      }
    }
/// <summary>
/// Completes a UTF-8 sequence whose lead byte is the buffer's last byte by reading its continuation
/// bytes one at a time into newly appended slots.
/// </summary>
public virtual void M_append_buffer_utf8(AL4.ArrayByte X_Buffer) {
      var V_Last = (long) 0;
      var V_I = (long) 0;
      var V_B = new FixAByte(0);
      
      try {
        
          V_Last = X_Buffer.get_byte(X_Buffer.Count - 1);
          // A last byte below 128 is a complete single-byte character, so nothing more is read.
          if ((V_Last & 128) == 0) {
            return;
          }
{ long V_From = 2; long V_To = (long) 7 + 1;
          // Each further leading 1 bit of the lead byte asks for one byte: the value is shifted
          // left and bit 64 tested again, so C3 (110xxxxx) adds one byte, E2 (1110xxxx) two and F0
          // three, while a continuation byte 10xxxxxx adds none. At most six bytes are added,
          // fewer if raw data ends.
          for (V_I = V_From; V_I < V_To; V_I++) {
            if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); } 
            if (THIS.Do.M_ended_wo_line_buf() || ((V_Last & 64) == 0)) {
              return;
            }
            V_Last = V_Last << 1;
            X_Buffer.Add(C_Basic_types.M_As_byte(0));
            V_B.Dispose();
            // The view covers only the slot just appended, so M_Read_bytes places the next byte
            // there.
            V_B = new FixAByte(X_Buffer, X_Buffer.Count - 1, X_Buffer.Count - 1);
            THIS.Do.M_Read_bytes(V_B);
          }}
        } catch (OutOfMemoryException V_Exception) {
        AL4_system.Any_exception(V_Exception);
        if (AL4_system.Recursion_counter > 1) { throw; }
        
        return;
      }
      finally {
        V_B.Clear();
      }
    }
/// <summary>
/// Returns the next line while treating code 3 as 0 during the read, then restores the saved code
/// unless M_do_get_line changed the encoding itself.
/// </summary>
public virtual string M_Get_line() {
      var V_Result = "";
      var V_Encoding_before = (byte) 0;
      var V_Encoding_after = (byte) 0;
      var V_Saved_encoding = ((C_Stream) THIS.hard_link.Obj).F_Encoding;
      try {
      
        if (
          ((C_Stream) THIS.hard_link.Obj).F_Encoding == 3) {
          ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = 0;
        }
        V_Encoding_before = ((C_Stream) THIS.hard_link.Obj).F_Encoding;
        V_Result = THIS.Do.M_do_get_line();
        V_Encoding_after = ((C_Stream) THIS.hard_link.Obj).F_Encoding;
      } finally { ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = V_Saved_encoding; 
      }
      // A change made during the read, such as auto-detection at offset 0 turning 0 into 2, is
      // kept; a 3 that was swapped to 0 and left unchanged goes back to 3.
      if (V_Encoding_after != V_Encoding_before)       {
        ((C_Stream) THIS.hard_link.Obj.write).F_Encoding = V_Encoding_after;
      }
      return V_Result;
    }
/// <summary>
/// Returns the next line without its terminator and keeps the text after it in F_line_buf for the
/// next call; text enters that buffer through M_get_string_LOCAL.
/// </summary>
public virtual string M_do_get_line() {
      var V_Result = "";
      var V_Pos = C_Long_int.St_long.New();
      var V_Zero = C_Long_int.St_long.New();
      var V_I = (long) 0;
      var V_Pos1 = (long) 0;
      var V_Pos2 = C_Long_int.St_long.New();
      var V_Size = C_Long_int.St_long.New();
      var V_I_ref = (long) 0;
      var V_Ch = "";
      
      try {
        AL4.AL4_object.Object_assign_hard(ref V_Pos, THIS.Do.M_Position().Obj);
        V_Pos.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref V_Zero, C_Long_int.M_To_long_from_int(0).Obj);
        V_Zero.Ref_dec_hard();
        // Detection happens only on a read at offset 0 with no encoding chosen yet.
        if (C_Long_int.M_Equal_to(V_Pos, V_Zero) && ((C_Stream) THIS.hard_link.Obj).F_Encoding == 0 && !((C_Stream) THIS.hard_link.Obj).F_Disable_auto_detect) {
          THIS.Do.M_auto_detect_encoding();
        }
        // UTF-8 path: refills F_line_buf towards F_size_line_buf characters until it holds a line
        // feed, raw data ends or it reaches 4096 characters, for at most 4096 rounds, then splits
        // at the first line feed.
        if (((C_Stream) THIS.hard_link.Obj).F_Encoding == 2) {
{ long V_From = 1; long V_To = (long) 4096 + 1;
          for (V_I = V_From; V_I < V_To; V_I++) { if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); } 
            if (THIS.Do.M_Ended()) {
              break;
            }
            V_Pos1 = ((C_Stream) THIS.hard_link.Obj).F_line_buf.IndexOf(string.Concat((char) 10));
            AL4.AL4_object.Object_assign_hard(ref V_Pos2, THIS.Do.M_Position().Obj);
            V_Pos2.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref V_Size, THIS.Do.M_Size().Obj);
            V_Size.Ref_dec_hard();
            if (V_Pos1 >= 0 || C_Long_int.M_Compare_to(V_Pos2, V_Size) >= 0 || ((C_Stream) THIS.hard_link.Obj).F_line_buf.Length >= (long) 4096) {
              break;
            }
            ((C_Stream) THIS.hard_link.Obj.write).F_line_buf += THIS.Do.M_get_string_LOCAL(((C_Stream) THIS.hard_link.Obj).F_size_line_buf - ((C_Stream) THIS.hard_link.Obj).F_line_buf.Length);
          }}
          // Without a line feed the whole buffer is taken as the line.
          V_Pos1 = ((C_Stream) THIS.hard_link.Obj).F_line_buf.IndexOf(string.Concat((char) 10));
          if (V_Pos1 < 0) {
            V_Pos1 = ((C_Stream) THIS.hard_link.Obj).F_line_buf.Length;
          }
          // Substring's end index is inclusive, so 0 to Pos1-1 leaves out the line feed, and a
          // trailing CR is then removed; e.g. ab CR LF cd gives Pos1 3, result ab, and cd stays
          // buffered.
          V_Result += AL4_system.Substring(((C_Stream) THIS.hard_link.Obj).F_line_buf, 0, (int) V_Pos1 - 1);
          if (string.Concat((char) 13).Equals(AL4_system.Single_symbol(V_Result, V_Result.Length - 1))) {
            V_Result = AL4_system.Substring(V_Result, 0, V_Result.Length - 1 - 1);
          }
          ((C_Stream) THIS.hard_link.Obj.write).F_line_buf = AL4_system.Substring(((C_Stream) THIS.hard_link.Obj).F_line_buf, (int) V_Pos1 + 1, ((C_Stream) THIS.hard_link.Obj).F_line_buf.Length - 1);
          return V_Result;
        }
        // Other encodings refill once, and only when the buffer is empty or holds no line feed, so
        // a line whose end is not within the loaded text is returned as far as it was loaded.
        if (!THIS.Do.M_ended_wo_line_buf()) {
          if ("".Equals(((C_Stream) THIS.hard_link.Obj).F_line_buf) || string.Concat((char) 10).Length <= 0 || ((C_Stream) THIS.hard_link.Obj).F_line_buf.IndexOf(string.Concat((char) 10)) < 0)           {
            ((C_Stream) THIS.hard_link.Obj.write).F_line_buf += THIS.Do.M_get_string_LOCAL(((C_Stream) THIS.hard_link.Obj).F_size_line_buf);
          }
        }
{ long V_From = 0; long V_To = (long) (((C_Stream) THIS.hard_link.Obj).F_line_buf.Length - 1) + 1;
        // Scans for CR or LF; a CR directly followed by LF is skipped so the LF ends the line,
        // while a lone CR ends it by itself, e.g. x CR y returns x and keeps y buffered.
        for (V_I_ref = V_From; V_I_ref < V_To; V_I_ref++) { if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); } 
          V_Ch = AL4_system.Single_symbol(((C_Stream) THIS.hard_link.Obj).F_line_buf, (int) V_I_ref);
          if (string.Concat((char) 13).Equals(V_Ch) || string.Concat((char) 10).Equals(V_Ch)) { 
            if (string.Concat((char) 13).Equals(V_Ch) && string.Concat((char) 10).Equals(AL4_system.Single_symbol(((C_Stream) THIS.hard_link.Obj).F_line_buf, (int) V_I_ref + 1))) {
              continue;
            }
            V_Result = AL4_system.Substring(((C_Stream) THIS.hard_link.Obj).F_line_buf, 0, (int) V_I_ref - 1);
            // For a CR LF pair the slice still ends in the CR, which is trimmed here; e.g. ab CR
            // LF cd stops at index 3 and returns ab.
            if (string.Concat((char) 13).Equals(AL4_system.Single_symbol(((C_Stream) THIS.hard_link.Obj).F_line_buf, (int) V_I_ref - 1)) && string.Concat((char) 10).Equals(V_Ch)) {
              V_Result = AL4_system.Substring(V_Result, 0, V_Result.Length - 1 - 1);
            }
            ((C_Stream) THIS.hard_link.Obj.write).F_line_buf = AL4_system.Substring(((C_Stream) THIS.hard_link.Obj).F_line_buf, (int) V_I_ref + 1, ((C_Stream) THIS.hard_link.Obj).F_line_buf.Length - 1);
            return V_Result;
          }
        }}
        // No terminator: the buffered text is the last line and the buffer is emptied, which lets
        // M_Ended report true once the position has reached the size.
        V_Result = ((C_Stream) THIS.hard_link.Obj).F_line_buf;
        ((C_Stream) THIS.hard_link.Obj.write).F_line_buf = "";
        return V_Result;
      } finally {
        V_Pos.Discard_struct();
        V_Zero.Discard_struct();
        V_Pos2.Discard_struct();
        V_Size.Discard_struct();
      }
    }
/// <summary>
/// Writes the string and discards the success flag.
/// </summary>
public virtual void M_Write(string X_S) {
      THIS.Do.M_Write_string(X_S);
    }
/// <summary>
/// Encodes the string with the encoder matching F_Encoding (code 0 uses M_Bytes_from_default) and
/// saves it; returns true only when M_Save_bytes reports the full byte count.
/// </summary>
public virtual bool M_Write_string(string X_S) {
      var V_Temps = AL4.ArrayAny.allocate_list_temps();
      var V_Result = false;
      var V_Buffer = new DynAByte();
      
      try {
        
          V_Buffer.Delete_range(0, 2147483647);
          switch (((C_Stream) THIS.hard_link.Obj).F_Encoding) {
            case 0:
              C_String_functions.M_Bytes_from_default(V_Buffer, X_S);
              break;
            case 1:
              C_String_functions.M_Bytes_from_ascii(V_Buffer, X_S);
              break;
            case 2:
              C_String_functions.M_Bytes_from_utf8(V_Buffer, X_S);
              break;
            case 5:
              C_String_functions.M_Bytes_from_utf7(V_Buffer, X_S);
              break;
            case 3:
              C_String_functions.M_Bytes_from_utf16(V_Buffer, X_S);
              break;
            case 4:
              C_String_functions.M_Bytes_from_utf16_big_endian(V_Buffer, X_S);
              break;
            case 6:
              C_String_functions.M_Bytes_from_utf32(V_Buffer, X_S);
              break;
            case 7:
              C_String_functions.M_Bytes_from_utf32_big_endian(V_Buffer, X_S);
              break;
            }
          V_Result = THIS.Do.M_Save_bytes(
            FixAByte.new_FixAByte(V_Temps, V_Buffer, 0, V_Buffer.Count - 1)) == V_Buffer.Count;
          return V_Result;
        } finally {
        V_Buffer.Clear();
        AL4.ArrayAny.release_temp_lists(V_Temps);
      }
    }
/// <summary>
/// Appends CR LF (13, 10) in every encoding, which the line readers accept as a single terminator.
/// </summary>
public virtual bool M_Write_line(string X_S) {
      var V_Result = false;
      
      V_Result = THIS.Do.M_Write_string(X_S + string.Concat((char) 13) + string.Concat((char) 10));
      
      return V_Result;
    }
/// <summary>
/// Writes the byte-order mark for the current encoding, only when the position is 0; code 1 writes
/// none.
/// </summary>
public virtual void M_Write_bom() {
      var V_Temps = AL4.ArrayAny.allocate_list_temps();
      var V_Pos = C_Long_int.St_long.New();
      var V_Zero = C_Long_int.St_long.New();
      var V_List = new DynAByte();
      
      try {
        try {
        
            AL4.AL4_object.Object_assign_hard(ref V_Pos, THIS.Do.M_Position().Obj);
            V_Pos.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref V_Zero, C_Long_int.M_To_long_from_int(0).Obj);
            V_Zero.Ref_dec_hard();
            if (!C_Long_int.M_Equal_to(V_Pos, V_Zero)) {
              return;
            }
            switch (((C_Stream) THIS.hard_link.Obj).F_Encoding) {
              case 1:
                return;
              // Codes 0 and 3 both write FF FE, which auto-detection reads back as code 3.
              case 0:
              case 3:
                V_List.Add(255);
                V_List.Add(254);
                break;
              case 2:
                V_List.Add(239);
                V_List.Add(187);
                V_List.Add(191);
                break;
              // 2B 2F 76 2B: the fourth byte, 43, is one of the values auto-detection accepts for
              // code 5.
              case 5:
                V_List.Add(43);
                V_List.Add(47);
                V_List.Add(118);
                V_List.Add(43);
                break;
              case 4:
                V_List.Add(254);
                V_List.Add(255);
                break;
              case 6:
                V_List.Add(255);
                V_List.Add(254);
                V_List.Add(0);
                V_List.Add(0);
                break;
              case 7:
                V_List.Add(0);
                V_List.Add(0);
                V_List.Add(254);
                V_List.Add(255);
                break;
              }
            THIS.Do.M_Save_bytes(
              FixAByte.new_FixAByte(V_Temps, V_List, 0, V_List.Count - 1));
          } catch (OutOfMemoryException V_Exception) {
          // Out-of-memory handling matches M_Write_byte: report it, and rethrow only when
          // Recursion_counter exceeds 1.
          AL4_system.Any_exception(V_Exception);
          if (AL4_system.Recursion_counter > 1) { throw; }
          
          return;
        }
      } finally {
        V_Pos.Discard_struct();
        V_Zero.Discard_struct();
        V_List.Clear();
        AL4.ArrayAny.release_temp_lists(V_Temps);
      }
    }
}
   
   
}
