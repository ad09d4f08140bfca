/*
 * Gives file streams their instance operations. Each method reads F_Handle and F_is_closed_stream
 * from the bound C_File_stream and passes them to that class's static helpers, which look the
 * handle up in the shared NATIVE_File_stream.All_streams table, where a handle of 0 marks a stream
 * that never opened. Sizes and positions cross as two 32-bit halves in a two-slot int array and
 * come back wrapped in St_long values. Each overridden operation except DESTRUCT raises
 * AL4_system.Recursion_counter on entry and lowers it in finally. A caught
 * TooDeepRecursionException is reported, then rethrown unless this is the outermost call.
 */
using System;
using System.Collections.Generic;
using AL4;
using RefList = System.Collections.Generic.List<AL4.Ref_obj>;
using IntList = System.Collections.Generic.List<int>;
namespace EvviTor
{
public class Methods_C_File_stream : Methods_C_Stream
{
public C_File_stream THIS
{
get
{
// Unbound method objects fall back to the shared NONE stream, so THIS never yields null.
if (This_obj == null) { return C_File_stream.NoneObj_C_File_stream; }
return (C_File_stream) This_obj;
}
}
public Methods_C_File_stream(C_File_stream obj_this)
{
This_obj = obj_this;
}
public Methods_C_File_stream(){}
public override void	DESTRUCT()
{
try
{
(THIS.Do).M_Close();
// Closing first, then clearing the table slot and zeroing F_Handle, leaves the object reporting
// ended, and a repeated destroy sees handle 0 and does nothing; base.DESTRUCT runs in finally even
// if either step throws.
C_File_stream.M_destroy_file_stream(((C_File_stream)THIS.hard_link.Obj).F_Handle);
((C_File_stream)THIS.hard_link.Obj.write).F_Handle = 0;
}
finally
{
base.DESTRUCT();
}
}
public override Ref_obj M_Size()
{
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
Ref_obj R = C_Long_int.St_long.New();
DynAInt Size_lohi = new DynAInt();
try
{
// A write-only stream is opened without read access, so the native size query would leave both
// halves at zero; the current position is reported as the size instead.
if (((C_File_stream)THIS.hard_link.Obj).F_Write_only)
{
AL4_object.Object_assign_hard(ref R, THIS.Do.M_Position().Obj);
R.Ref_dec_hard();
return R;
}
// Both slots start at zero and stay so when the handle is invalid, the stream is closed or
// unreadable, or the query throws, giving a size of 0. Example: a length of 0x1_0000_0010 comes
// back as lo 0x10, hi 1.
Size_lohi.Add(0);
Size_lohi.Add(0);
C_File_stream.M_get_Size(((C_File_stream)THIS.hard_link.Obj).F_Handle, ((C_File_stream)THIS.hard_link.Obj).F_is_closed_stream, Size_lohi);
AL4_object.Object_assign_hard(ref R, C_Long_int.St_long.New().Obj);
((C_Long_int.St_long)R.Obj.write).f_Lo = Size_lohi.get_int(0);
((C_Long_int.St_long)R.Obj.write).f_Hi = Size_lohi.get_int(1);
return R;
}
catch (System.OutOfMemoryException e)
{
AL4_system.Any_exception(e);
// The counter is still raised here, so a value above 1 means an outer call exists and the
// exception is passed up; at the outermost level the NONE long is returned instead.
if (AL4_system.Recursion_counter > 1) { throw ;}
return C_Long_int.St_long.NoneObj_St_long.hard_link;
}
catch (TooDeepRecursionException e)
{
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter > 1) { throw ;}
return C_Long_int.St_long.NoneObj_St_long.hard_link;
}
finally
{
AL4_system.Recursion_counter--;
Size_lohi.Clear();
}
}
public override Ref_obj M_Position()
{
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
Ref_obj R = C_Long_int.St_long.New();
DynAInt Pos_lohi = new DynAInt();
try
{
// As in M_Size, a closed stream or invalid handle leaves both halves zero, so the position reads
// as 0.
Pos_lohi.Add(0);
Pos_lohi.Add(0);
C_File_stream.M_get_Position(((C_File_stream)THIS.hard_link.Obj).F_Handle, ((C_File_stream)THIS.hard_link.Obj).F_is_closed_stream, Pos_lohi);
AL4_object.Object_assign_hard(ref R, C_Long_int.St_long.New().Obj);
((C_Long_int.St_long)R.Obj.write).f_Lo = Pos_lohi.get_int(0);
((C_Long_int.St_long)R.Obj.write).f_Hi = Pos_lohi.get_int(1);
return R;
}
catch (System.OutOfMemoryException e)
{
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter > 1) { throw ;}
return C_Long_int.St_long.NoneObj_St_long.hard_link;
}
catch (TooDeepRecursionException e)
{
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter > 1) { throw ;}
return C_Long_int.St_long.NoneObj_St_long.hard_link;
}
finally
{
AL4_system.Recursion_counter--;
Pos_lohi.Clear();
}
}
public override void	M_Set_pos(Ref_obj X_New
,byte X_Disp)
{
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
// The base state is updated first, and the native seek is skipped once closed. M_do_Set_pos
// flushes, adds the current position or the length for Current or Ending, and clamps the target
// into 0..Length, so seeking past the end lands exactly at the end.
base.M_Set_pos(X_New
,X_Disp);
if (!((C_File_stream)THIS.hard_link.Obj).F_is_closed_stream)
C_File_stream.M_do_Set_pos(((C_File_stream)THIS.hard_link.Obj).F_Handle, ((C_Long_int.St_long)X_New.Obj).f_Lo, ((C_Long_int.St_long)X_New.Obj).f_Hi, X_Disp);
}
catch (TooDeepRecursionException e)
{
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter > 1) { throw ;}
}
finally
{
AL4_system.Recursion_counter--;
}
}
public override bool	M_Ended()
{
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
bool R = false;
Ref_obj T_1_size = C_Long_int.St_long.New();
Ref_obj T_2_index = C_Long_int.St_long.New();
try
{
AL4_object.Object_assign_hard(ref T_1_size, THIS.Do.M_Size().Obj);
T_1_size.Ref_dec_hard();
AL4_object.Object_assign_hard(ref T_2_index, THIS.Do.M_Position().Obj);
T_2_index.Ref_dec_hard();
// Ended when the stream never opened, is closed, the base reports ended, or position equals size
// with nothing left in F_line_buf; buffered line text keeps a stream at its end from counting as
// ended.
R = (((C_File_stream)THIS.hard_link.Obj).F_Handle == 0) || THIS.Do.M_Closed() || base.M_Ended() || (C_Long_int.M_Equal_to(T_1_size, T_2_index) && "".Equals(((C_File_stream)THIS.hard_link.Obj).F_line_buf));
return R;
}
catch (TooDeepRecursionException e)
{
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter > 1) { throw ;}
return false;
}
finally
{
AL4_system.Recursion_counter--;
// The temporary longs are discarded on every exit path, including a rethrow.
T_1_size.Discard_struct();
T_2_index.Discard_struct();
}
}
public override void	M_Close()
{
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
// The native close runs at most once, guarded by the flag. The closed BufferedStream stays in its
// table slot until DESTRUCT clears it, so the flag is what keeps later reads and writes away from
// it.
if (!((C_File_stream)THIS.hard_link.Obj).F_is_closed_stream)
C_File_stream.M_do_Close(((C_File_stream)THIS.hard_link.Obj).F_Handle);
((C_Stream)THIS.hard_link.Obj.write).F_is_closed_stream = true;
}
catch (TooDeepRecursionException e)
{
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter > 1) { throw ;}
}
finally
{
AL4_system.Recursion_counter--;
}
}
public override bool	M_Closed()
{
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
bool R = false;
Ref_obj T_1_index = C_Long_int.St_long.New();
Ref_obj T_2_index = C_Long_int.St_long.New();
try
{
AL4_object.Object_assign_hard(ref T_1_index, THIS.Do.M_Position().Obj);
T_1_index.Ref_dec_hard();
AL4_object.Object_assign_hard(ref T_2_index, C_Long_int.M_To_long_from_int(0).Obj);
T_2_index.Ref_dec_hard();
// Besides the base flag, a position below zero also counts as closed.
R = base.M_Closed() || C_Long_int.M_Compare_to(T_1_index, T_2_index) < 0;
return R;
}
catch (TooDeepRecursionException e)
{
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter > 1) { throw ;}
return false;
}
finally
{
AL4_system.Recursion_counter--;
T_1_index.Discard_struct();
T_2_index.Discard_struct();
}
}
public override bool	M_Load_bytes(ArrayByte X_Dest
, long X_Count)
{
List<ArrayAny> temp_defs = ArrayAny.allocate_list_temps();
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
bool R = false;
long T_1_got = 0;
long T_2_i = 0;
try
{
// Nothing is read and X_Dest is left untouched for a zero count, a stream that never opened, a
// pure Write-mode stream, or a closed one.
if ((X_Count == 0)
|| (((C_File_stream)THIS.hard_link.Obj).F_Handle == 0)
|| (((C_File_stream)THIS.hard_link.Obj).F_Mode == C_File_stream.E_mode_file.Write)
|| THIS.Do.M_Closed())
{
return R;
}
C_System_functions.M_Allocate_bytes(X_Dest, X_Count);
// After M_Allocate_bytes prepares X_Dest for X_Count bytes, the read fills a view spanning all of
// it.
T_1_got = THIS.Do.M_Read_bytes(((FixAByte)FixAByte.new_FixAByte(temp_defs, (ArrayByte)X_Dest, 0, X_Dest.Count - 1)));
if (T_1_got < X_Dest.Count)
{
// Unfilled tail bytes are deleted from the end down to the last byte read. Example: X_Count 100
// with 40 bytes read gives Last_kept 39, deleting indices 99 to 40 and leaving 40; with 0 read,
// Last_kept is -1 and every byte is removed.
long Last_kept = C_File_stream.M_minimum_index(T_1_got) - 1;
for (T_2_i = X_Dest.Count - 1; T_2_i > Last_kept; T_2_i--)
{
if (--AL4_system.global_activity_counter < 0)
AL4_system.check_long_operation();
X_Dest.Delete((int) T_2_i);
}
}
// True only when at least one byte was read.
R = (T_1_got > 0);
return R;
}
catch (TooDeepRecursionException e)
{
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter > 1) { throw ;}
return false;
}
finally
{
AL4_system.Recursion_counter--;
ArrayAny.release_temp_lists(temp_defs);
}
}
public override long	M_Read_bytes(ArrayByte X_Dest)
{
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
long R = 0;
try
{
if (!((C_File_stream)THIS.hard_link.Obj).F_is_closed_stream)
R = C_File_stream.M_do_Read_bytes(((C_File_stream)THIS.hard_link.Obj).F_Handle, X_Dest);
return R;
}
catch (TooDeepRecursionException e)
{
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter > 1) { throw ;}
return 0;
}
finally
{
AL4_system.Recursion_counter--;
}
}
public override long	M_Save_bytes(ArrayByte X_Source)
{
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
long R = 0;
try
{
if (!((C_File_stream)THIS.hard_link.Obj).F_is_closed_stream)
R = C_File_stream.M_do_Write_bytes(((C_File_stream)THIS.hard_link.Obj).F_Handle, X_Source);
return R;
}
catch (TooDeepRecursionException e)
{
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter > 1) { throw ;}
return 0;
}
finally
{
AL4_system.Recursion_counter--;
}
}
}
}
