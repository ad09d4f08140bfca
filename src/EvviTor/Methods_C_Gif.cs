/*
 * Parses GIF data from a stream into a list of frame records and composes those frames into one
 * 32-bit bitmap for the frame currently selected in F_Frame. When reading, M_read_screen_descr
 * fills F_Scr, F_Bits_per_pixel and F_Color_res, and M_read_global_color_map depends on those
 * values, so it must run after it. M_read_frames then works through the blocks, using
 * M_read_extensions, M_load_frame and M_seek_next_frame. All of these steps share the current
 * block separator in F_Sep. When drawing, M_Bitmap calls M_draw_frame, which decodes each frame
 * lazily through M_provide_bitmap and M_decode_row. Those two share the scratch frame
 * F_frame_result.
 */
using System;
using AL4;
namespace EvviTor
{
/// <summary>
/// Method set for a C_Gif object. Every member reaches the object's state through THIS, and through
/// THIS.hard_link.Obj for reads and hard_link.Obj.write for writes.
/// </summary>
public class Methods_C_Gif : Methods_AL4_object {
/// <summary>
/// Falls back to C_Gif.NoneObj_C_Gif when no object is attached, so this property itself never
/// yields null.
/// </summary>
public  C_Gif THIS {
get  {return (This_obj == null ? C_Gif.NoneObj_C_Gif : (C_Gif)(This_obj));}
}
/// <summary>
/// Binds these methods to the given C_Gif instance. The parameterless constructor leaves This_obj
/// unset, so THIS then returns the none object.
/// </summary>
public Methods_C_Gif(   C_Gif obj_this) {
        This_obj = obj_this;
    }
public Methods_C_Gif() :base() {}

    #region M_get_count

/// <summary>
/// Prefers the parsed frame list. If no frames were parsed but a native bitmap exists, it asks
/// C_AL4_drawing for the frame count of that bitmap's handle. With neither, the result is 0.
/// </summary>
public virtual long M_Count( ) {
long R_ = 0;
if( ((C_Gif)THIS.hard_link.Obj).F_frames.Count > 0) {
R_ = ((C_Gif)THIS.hard_link.Obj).F_frames.Count;
return R_;
}
if(!AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap)) {
R_ = C_AL4_drawing.M_Get_gif_frames_count(((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).F_Handle);
}
return R_;
}//M_get_count

    #endregion

    #region M_get_width

/// <summary>
/// Uses the logical screen width read by M_read_screen_descr once frames exist. Otherwise it falls
/// back to the bitmap's own width, and returns 0 if there is no bitmap.
/// </summary>
public virtual long M_Width( ) {
long R_ = 0;
if( ((C_Gif)THIS.hard_link.Obj).F_frames.Count > 0) {
R_ = ((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_W;
return R_;
}
if(!AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap)) {
R_ = ((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).F_Width;
}
return R_;
}//M_get_width

    #endregion

    #region M_get_height

/// <summary>
/// Same three-way fallback as M_Width, but for the height.
/// </summary>
public virtual long M_Height( ) {
long R_ = 0;
if( ((C_Gif)THIS.hard_link.Obj).F_frames.Count > 0) {
R_ = ((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_H;
return R_;
}
if(!AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap)) {
R_ = ((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).F_Height;
}
return R_;
}//M_get_height

    #endregion

    #region M_read_frames

/// <summary>
/// Main block loop. It reads the first separator byte, then on each pass reads any '!' extension
/// blocks and acts on the separator that follows them. ',' loads an image frame. Other separators
/// may supply comments or mark the image corrupted. ';' or '\0' ends the loop. Frames that load
/// successfully are appended to F_frames in order, with f_Index matching their position.
/// </summary>
public virtual void M_read_frames( 
Ref_obj X_In) {
long v_start=0; 
long v_f=0; 
Ref_obj v_From=C_Long_int.St_long.New(); 
Ref_obj v_To=C_Long_int.St_long.New(); 
Ref_obj v_Pos=C_Long_int.St_long.New(); 
Ref_obj v_Posm=C_Long_int.St_long.New(); 
Ref_obj v_El=C_Gif.St_extensions.New(); 
Ref_obj v_Frame_pos=C_Long_int.St_long.New(); 
Ref_obj v_Gf=C_Gif.St_gif_frame.New(); 
Ref_obj v_Posl=C_Long_int.St_long.New(); 
Ref_obj v_Posb=C_Long_int.St_long.New(); 
long v_bi=0; 
Ref_obj v_One=C_Long_int.St_long.New(); 
try {
((C_Gif)THIS.hard_link.Obj.write).F_Sep = C_Basic_types.M_As_char(
((C_Stream)X_In.Obj).Do.M_Read_byte());
// Set to -1 so the "position did not move" test below cannot stop the first pass, because stream
// positions are never negative.
v_start = -1;
AL4_object.Object_assign_hard(ref v_From, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
v_From.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_To, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
v_To.Ref_dec_hard();
long v_first = 
C_Long_int.M_To_int(v_From);
long v_last = 
C_Long_int.M_To_int(v_To);
// The range from the current position to the stream size (inclusive) acts only as an upper bound
// on the number of passes. Every useful pass consumes at least one byte, so the loop cannot run
// past that bound.
for( v_last ++, 
v_f = 
v_first; v_f < v_last; v_f+= 
1) {
// Decrements the shared activity counter and, once it drops below zero, calls
// AL4_system.check_long_operation. The same pattern appears in every loop of this file.
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
AL4_object.Object_assign_hard(ref v_Pos, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
v_Pos.Ref_dec_hard();
// Stops on an end separator (';' or '\0'), at the end of the stream, or when the position equals
// the start of the previous pass. The last case guards against looping forever on input that
// consumes nothing.
if(
AL4_system.ArrayContains(new string[] {";", "\0"}, ((C_Gif)THIS.hard_link.Obj).F_Sep) || 
((C_Stream)X_In.Obj).Do.M_Ended() || 
v_start == 
C_Long_int.M_To_int(v_Pos))
break;

AL4_object.Object_assign_hard(ref v_Posm, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
v_Posm.Ref_dec_hard();
v_start = 
C_Long_int.M_To_int(v_Posm);
// Consumes every consecutive '!' block and leaves the separator that follows them in F_Sep, so the
// branch below sees the block type that comes after the extensions.
AL4_object.Object_assign_hard(ref v_El, THIS.Do.M_read_extensions(X_In).Obj);
v_El.Ref_dec_hard();
if( ",".Equals(((C_Gif)THIS.hard_link.Obj).F_Sep)) {
// Remembers where the frame's descriptor starts, so that scanning can resume just after it if the
// frame is corrupt.
AL4_object.Object_assign_hard(ref v_Frame_pos, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
v_Frame_pos.Ref_dec_hard();
// f_Index is set to the current count, which is the slot the frame will take once appended. For
// example, with two frames stored, the new frame gets index 2.
AL4_object.Object_assign_hard(ref v_Gf, C_Gif.St_gif_frame.New().Obj);
((C_Gif.St_gif_frame)(v_Gf.Obj.write)).f_Index = ((C_Gif)THIS.hard_link.Obj).F_frames.Count;
// Moves the extensions read just before this frame into the frame record, so each frame keeps its
// own control data.
AL4_object.Object_assign_hard(ref ((C_Gif.St_gif_frame)(v_Gf.Obj.write)).f_Extensions, Structure_any.Dismiss_structure(ref v_El).Obj);
((C_Gif.St_gif_frame)(v_Gf.Obj)).f_Extensions.Ref_dec_hard();
((C_Gif)THIS.hard_link.Obj.write).F_frames.Add(((Structure_any)((Structure_any)v_Gf.Obj).Clone().Obj).Clone());
// The frame must already be in F_frames, because M_load_frame finds it by index. If loading fails,
// the entry just added is removed, so F_frames never keeps a half-loaded frame.
if(!
THIS.Do.M_load_frame(X_In, ((C_Gif)THIS.hard_link.Obj).F_frames.Count - 1))
((C_Gif)THIS.hard_link.Obj).F_frames.Del_struc(((C_Gif)THIS.hard_link.Obj).F_frames.Count - 1);
// For a frame marked corrupt, scanning restarts one byte after the descriptor. For example, a
// frame at position 500 resumes the search at 501. If another frame marker is found there, the
// pass continues directly, because F_Sep is already ','.
if( ((C_Gif.St_gif_frame)(v_Gf.Obj)).f_Corrupt) {
AL4_object.Object_assign_hard(ref v_One, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
AL4_object.Object_assign_hard(ref v_Posl, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
AL4_object.Object_assign_hard(ref v_One, C_Long_int.M_To_long_from_int(1).Obj);
v_One.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_Posl, C_Long_int.M__Plus(v_Frame_pos, v_One).Obj);
v_Posl.Ref_dec_hard();
if(
THIS.Do.M_seek_next_frame(X_In, v_Posl))
continue;
}
// Reads the separator that follows the frame. At the end of the stream ';' is forced instead, so
// the next loop check stops.
if(!
((C_Stream)X_In.Obj).Do.M_Ended())
((C_Gif)THIS.hard_link.Obj.write).F_Sep = C_Basic_types.M_As_char(
((C_Stream)X_In.Obj).Do.M_Read_byte());
else
((C_Gif)THIS.hard_link.Obj.write).F_Sep = ";";
// Skips any '\0' bytes between blocks so they are not taken as the end marker.
THIS.Do.M_skip_0_sep(X_In);
AL4_object.Object_assign_hard(ref v_Posb, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
v_Posb.Ref_dec_hard();
// A recognised separator ('!', ',', ';') is kept as it is. Otherwise a frame marker is searched
// for from the current position. If one is found, M_seek_next_frame has already set F_Sep to ','.
// If none is found, F_Sep becomes '\0', which ends the loop on the next check.
if((
AL4_system.ArrayContains(new string[] {"!", ",", ";"}, ((C_Gif)THIS.hard_link.Obj).F_Sep)) || !
THIS.Do.M_seek_next_frame(X_In, v_Posb))
if(!
AL4_system.ArrayContains(new string[] {"!", ",", ";"}, ((C_Gif)THIS.hard_link.Obj).F_Sep))
((C_Gif)THIS.hard_link.Obj.write).F_Sep = "\0";

} else if( 
((C_Gif)THIS.hard_link.Obj).F_comments.Count == 0 && ((C_Gif.St_extensions)v_El.Obj).f_E.Count > 0)
{
// Reached for a non-frame block that follows extensions. Each extension is offered to
// M_may_be_comment only while F_comments is still empty, so comments are taken from the first
// block that actually yields any.
long v_first_e = 
0;
long v_last_e = ((C_Gif.St_extensions)v_El.Obj).f_E.Count - 1;
for( v_last_e ++, 
v_bi = 
v_first_e; v_bi < v_last_e; v_bi+= 
1) {
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
THIS.Do.M_may_be_comment(((C_Gif.St_extensions)v_El.Obj).f_E.get_obj((int)v_bi));
}

} else
if(! 
AL4_system.ArrayContains(new string[] {";", "\0"}, ((C_Gif)THIS.hard_link.Obj).F_Sep)) {
((C_Gif)THIS.hard_link.Obj.write).F_Corrupted = true;
// Any separator other than ',', ';' or '\0' flags the whole image as corrupted. Bytes are then
// dropped until F_Sep is ',', so the next pass goes straight to loading a frame.
THIS.Do.M_skip_until(X_In, ",");
}
}
} catch(OutOfMemoryException excpt) 
{
// Out-of-memory is reported through AL4_system.Any_exception. It is rethrown only in nested calls
// (Recursion_counter > 1); otherwise the method returns and keeps the frames read so far.
AL4_system.Any_exception(excpt);
if(AL4_system.Recursion_counter > 1) throw;
return;
} finally { 
// Releases the local structures on every exit path, including the early return from the catch
// block.
v_From.Discard_struct(); 
v_To.Discard_struct(); 
v_Pos.Discard_struct(); 
v_Posm.Discard_struct(); 
v_El.Discard_struct(); 
v_Frame_pos.Discard_struct(); 
v_Gf.Discard_struct(); 
v_Posl.Discard_struct(); 
v_Posb.Discard_struct(); 
v_One.Discard_struct(); 
} 
}//M_read_frames

    #endregion

    #region M_skip_0_sep

/// <summary>
/// While F_Sep holds '\0', reads the next byte into it. The loop runs at most (size - position + 1)
/// times.
/// </summary>
public virtual void M_skip_0_sep( 
Ref_obj X_In) {
long v_start=0; 
Ref_obj v_From=C_Long_int.St_long.New(); 
Ref_obj v_To=C_Long_int.St_long.New(); 
try {
AL4_object.Object_assign_hard(ref v_From, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
v_From.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_To, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
v_To.Ref_dec_hard();
long v_first = 
C_Long_int.M_To_int(v_From);
long v_last = 
C_Long_int.M_To_int(v_To);
for( v_last ++, 
v_start = 
v_first; v_start < v_last; v_start+= 
1) {
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
// Stops at the first non-zero separator, which stays in F_Sep for the caller.
if(!("\0".Equals(((C_Gif)THIS.hard_link.Obj).F_Sep)))
return;
((C_Gif)THIS.hard_link.Obj.write).F_Sep = C_Basic_types.M_As_char(
((C_Stream)X_In.Obj).Do.M_Read_byte());
}

} finally { 
v_From.Discard_struct(); 
v_To.Discard_struct(); 
} 
}//M_skip_0_sep

    #endregion

    #region M_skip_until

/// <summary>
/// Reads bytes into F_Sep until it equals X_Wait. The check comes before each read, so if F_Sep
/// already equals X_Wait, nothing is consumed. The number of reads is bounded by the bytes left
/// plus one.
/// </summary>
public virtual void M_skip_until( 
Ref_obj X_In, 
string X_Wait) {
long v_start=0; 
Ref_obj v_From=C_Long_int.St_long.New(); 
Ref_obj v_To=C_Long_int.St_long.New(); 
try {
AL4_object.Object_assign_hard(ref v_From, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
v_From.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_To, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
v_To.Ref_dec_hard();
long v_first = 
C_Long_int.M_To_int(v_From);
long v_last = 
C_Long_int.M_To_int(v_To);
for( v_last ++, 
v_start = 
v_first; v_start < v_last; v_start+= 
1) {
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
if(X_Wait.Equals(((C_Gif)THIS.hard_link.Obj).F_Sep))
return;
((C_Gif)THIS.hard_link.Obj.write).F_Sep = C_Basic_types.M_As_char(
((C_Stream)X_In.Obj).Do.M_Read_byte());
}

} finally { 
v_From.Discard_struct(); 
v_To.Discard_struct(); 
} 
}//M_skip_until

    #endregion

    #region M_may_be_comment

/// <summary>
/// Collects the text lines of extensions whose f_Type is 4 into F_comments. Extensions of every
/// other type are ignored.
/// </summary>
public virtual void M_may_be_comment( 
Ref_obj X_E) {
string v_Line="";
try {
if( ((C_Gif.St_extension)X_E.Obj).f_Type != 4)
return;
// When comments already exist, two empty lines are added first, so successive comment blocks stay
// visibly apart.
if( ((C_Gif)THIS.hard_link.Obj).F_comments.Count > 0) {
((C_Gif)THIS.hard_link.Obj.write).F_comments.Add("");
((C_Gif)THIS.hard_link.Obj.write).F_comments.Add("");
}
int v_count = ((C_Gif.St_extension)X_E.Obj).f_Lines.Count;
for(int v_i = 0; v_i < v_count; v_i+= 1) {
v_Line = ((C_Gif.St_extension)X_E.Obj).f_Lines.get_str(v_i);
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
((C_Gif)THIS.hard_link.Obj.write).F_comments.Add(v_Line);
}

} catch(OutOfMemoryException excpt) 
{
// Same out-of-memory handling as M_read_frames: report it, and rethrow only in nested calls.
AL4_system.Any_exception(excpt);
if(AL4_system.Recursion_counter > 1) throw;
}
}//M_may_be_comment

    #endregion

    #region M_seek_next_frame

/// <summary>
/// Moves the stream to X_From and scans forward for a ',' byte that directly follows a '\0' byte.
/// On success it sets F_Sep to ',' and returns true, with the stream left just past the ','. It
/// returns false at the end of the stream.
/// </summary>
public virtual bool M_seek_next_frame( 
Ref_obj X_In, 
Ref_obj X_From) {
bool R_=false;
string v_Lastchar="";
string v_Char="";
long v_start=0; 
Ref_obj v_Fromp=C_Long_int.St_long.New(); 
Ref_obj v_To=C_Long_int.St_long.New(); 
try {
((C_Stream)X_In.Obj).Do.M_Set_pos(X_From, C_Stream.E_disp.Beginning);
// Starting v_Lastchar at '\0' means a ',' at X_From itself counts as a frame marker.
v_Lastchar = "\0";
v_Char = "\0";
AL4_object.Object_assign_hard(ref v_Fromp, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
v_Fromp.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_To, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
v_To.Ref_dec_hard();
long v_first = 
C_Long_int.M_To_int(v_Fromp);
long v_last = 
C_Long_int.M_To_int(v_To);
for( v_last ++, 
v_start = 
v_first; v_start < v_last; v_start+= 
1) {
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
if(
((C_Stream)X_In.Obj).Do.M_Ended())
break;
v_Char = C_Basic_types.M_As_char(
((C_Stream)X_In.Obj).Do.M_Read_byte());
if( "\0".Equals(v_Lastchar) && ",".Equals(v_Char)) {
((C_Gif)THIS.hard_link.Obj.write).F_Sep = ",";
R_ = true;
return R_;
}
v_Lastchar = v_Char;
}
return R_;

} finally { 
v_Fromp.Discard_struct(); 
v_To.Discard_struct(); 
} 
}//M_seek_next_frame

    #endregion

    #region M_load_frame

/// <summary>
/// Loads frame X_Index by working on a copy in the shared F_frame_result. It reads the compressed
/// image data into a new memory stream and derives the transparency, delay and disposal settings
/// from the frame's extensions. The finished copy is then written back into F_frames at X_Index.
/// The method returns false only after out-of-memory.
/// </summary>
public virtual bool M_load_frame( 
Ref_obj X_In, 
long X_Index) {
bool R_ = false;
Ref_obj v_Dst=C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; 
long v_i=0; 
Ref_obj v_Ci=C_Gif.St_color_item.New(); 
try {
// Saves whatever F_frame_result held before. The inner finally puts it back, so the caller's view
// of F_frame_result is unchanged even if reading throws.
Ref_obj v_gf = C_Gif.St_gif_frame.NoneObj_St_gif_frame.hard_link;
AL4_object.Object_assign_hard(ref v_gf, ((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj);
try {
AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_frame_result, ((Structure_any)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index).Obj).Clone().Obj);
((C_Gif)THIS.hard_link.Obj).F_frame_result.Ref_dec_hard();
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Transp_i = -1;
AL4_object.Object_assign_hard(ref v_Dst, C_Memory_stream_contig.New().Obj);
// The frame keeps the data stream only through a weak link. F_all_frame_streams holds the
// reference that keeps it alive until M_provide_bitmap has decoded it.
AL4_object.Object_assign_weak(ref ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Data_, v_Dst.Obj);
((C_Gif)THIS.hard_link.Obj.write).F_all_frame_streams.Add(v_Dst);
AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_frame_result, C_Gif.M_read_image_stream(X_In, v_Dst, ((C_Gif)THIS.hard_link.Obj).F_frame_result).Obj);
((C_Gif)THIS.hard_link.Obj).F_frame_result.Ref_dec_hard();
((C_Memory_stream_contig)v_Dst.Obj).Do.M_Rewind();
// A frame with no colour table of its own receives copies of the global F_Color_map entries.
if( ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Color_map.Count == 0) {
long v_first = 
0;
long v_last = ((C_Gif)THIS.hard_link.Obj).F_Color_map.Count - 1;
for( v_last ++, 
v_i = 
v_first; v_i < v_last; v_i+= 
1) {
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Color_map.Add(((Structure_any)((Structure_any)((C_Gif)THIS.hard_link.Obj).F_Color_map.get_obj((int)v_i).Obj).Clone().Obj).Clone());
}
}
long v_first_x = 
0;
long v_last_x = ((C_Gif.St_extensions)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Extensions.Obj).f_E.Count - 1;
for( v_last_x ++, 
v_i = 
v_first_x; v_i < v_last_x; v_i+= 
1) {
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
// Only extensions of type 1 carry the fields used here: packed flags, transparent index and delay
// time. The frame's delay becomes the larger of its current value and ten times the extension's
// delay time. For example, a delay time of 5 gives 50.
if( ((C_Gif.St_extension)((C_Gif.St_extensions)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Extensions.Obj).f_E.get_obj((int)v_i).Obj).f_Type == 1) {
// Bit 0 of the packed flags turns transparency on. The index is stored in f_Transp_i even when it
// lies outside the palette, but f_Transparent and f_Transp_color are set only when it lies inside.
if( (((C_Gif.St_extension)((C_Gif.St_extensions)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Extensions.Obj).f_E.get_obj((int)v_i).Obj).f_Packed_f & 1) != 0) {
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Transp_i = ((C_Gif.St_extension)((C_Gif.St_extensions)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Extensions.Obj).f_E.get_obj((int)v_i).Obj).f_Transp_index;
if( ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Transp_i < ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Color_map.Count) {
// The transparent colour is packed as R | G<<8 | B<<16. For example, R=255, G=0, B=0 gives 255.
AL4_object.Object_assign_hard(ref v_Ci, ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Color_map.get_obj((int)(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Transp_i)).Obj);
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Transp_color = ((C_Gif.St_color_item)(v_Ci.Obj)).f_R | ((C_Gif.St_color_item)(v_Ci.Obj)).f_G << 8 | ((C_Gif.St_color_item)(v_Ci.Obj)).f_B << 16;
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Transparent = true;
}
}
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Delay = C_Sorting.M_Max1(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Delay, ((C_Gif.St_extension)((C_Gif.St_extensions)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Extensions.Obj).f_E.get_obj((int)v_i).Obj).f_Delay_time * 10);

// Bits 2 to 4 of the packed flags give the disposal method: (packed & 28) >> 2. For example,
// packed = 9 gives 8 >> 2 = 2. Only the values 0 to 3 are copied; 4 to 7 leave f_Disposal_method
// as it was.
switch( (int)( (AL4_system.ShiftRight(((C_Gif.St_extension)((C_Gif.St_extensions)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Extensions.Obj).f_E.get_obj((int)v_i).Obj).f_Packed_f & 28, 2)))) {
case 0:
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Disposal_method = 0;
break;
case 1:
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Disposal_method = 1;
break;
case 2:
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Disposal_method = 2;
break;
case 3:
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Disposal_method = 3;
break;
}
}
}
((C_Gif)THIS.hard_link.Obj.write).F_frames.set_obj((int)(X_Index), ((Structure_any)Structure_any.Dismiss_structure(ref ((C_Gif)THIS.hard_link.Obj).F_frame_result).Obj).Clone());
// Reached only after the completed copy has replaced entry X_Index in F_frames.
R_ = true;

} finally { 
// Restores the F_frame_result saved at entry, on success and on error alike.
AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_frame_result, v_gf.Obj); 
} 
return R_;

} catch(OutOfMemoryException excpt) 
{
// Out-of-memory makes the result false, which leads M_read_frames to drop the frame entry.
AL4_system.Any_exception(excpt);
if(AL4_system.Recursion_counter > 1) throw;
R_ = false; 
return R_;
} finally { 
v_Dst.Ref_dec_hard(); 
} 
}//M_load_frame

    #endregion

    #region M_read_screen_descr

/// <summary>
/// Reads the logical screen descriptor in this order: width word, height word, packed byte,
/// background index and aspect byte. F_Bits_per_pixel is 1 + (packed &amp; 7), and F_Color_res is 1
/// + ((packed &amp; 112) &gt;&gt; 4). For example, packed = 247 gives 8 bits per pixel and a colour
/// resolution of 8.
/// </summary>
public virtual void M_read_screen_descr( 
Ref_obj X_In) {
((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj.write).f_W = ((C_Stream)X_In.Obj).Do.M_Read_word();
((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj.write).f_H = ((C_Stream)X_In.Obj).Do.M_Read_word();
((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj.write).f_IPacked_f = ((C_Stream)X_In.Obj).Do.M_Read_byte();
((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj.write).f_Back_index = ((C_Stream)X_In.Obj).Do.M_Read_byte();
((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj.write).f_Aspect_r = ((C_Stream)X_In.Obj).Do.M_Read_byte();
((C_Gif)THIS.hard_link.Obj.write).F_Bits_per_pixel = 1 + (((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_IPacked_f & 7);
((C_Gif)THIS.hard_link.Obj.write).F_Color_res = 1 + (AL4_system.ShiftRight(((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_IPacked_f & 112, 4));
}//M_read_screen_descr

    #endregion

    #region M_read_global_color_map

/// <summary>
/// Reads the global colour table only when bit 7 of the packed byte is set. It reads
/// 2^F_Bits_per_pixel entries of three bytes (R, G, B). For example, 8 bits gives 256 entries, or
/// 768 bytes. F_Bits_per_pixel must already be set by M_read_screen_descr.
/// </summary>
public virtual void M_read_global_color_map( 
Ref_obj X_In) {
long v_count=0; 
long v_i=0; 
Ref_obj v_Ci=C_Gif.St_color_item.New(); 
Ref_obj v_Fci=C_Gif.St_color_item.New(); 
try {
if((((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_IPacked_f & 128) == 0)
return;
v_count = 1 << (int)(((C_Gif)THIS.hard_link.Obj).F_Bits_per_pixel);
long v_first = 
0;
long v_last = v_count - 1;
for( v_last ++, 
v_i = 
v_first; v_i < v_last; v_i+= 
1) {
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
AL4_object.Object_assign_hard(ref v_Ci, C_Gif.St_color_item.New().Obj);
((C_Gif.St_color_item)v_Ci.Obj.write).f_R = ((C_Stream)X_In.Obj).Do.M_Read_byte();
((C_Gif.St_color_item)v_Ci.Obj.write).f_G = ((C_Stream)X_In.Obj).Do.M_Read_byte();
((C_Gif.St_color_item)v_Ci.Obj.write).f_B = ((C_Stream)X_In.Obj).Do.M_Read_byte();
((C_Gif)THIS.hard_link.Obj.write).F_Color_map.Add(((Structure_any)((Structure_any)v_Ci.Obj).Clone().Obj).Clone());
}
// A background index past the end of the table is reset to 0, so the lookup below stays in range.
if( ((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_Back_index >= ((C_Gif)THIS.hard_link.Obj).F_Color_map.Count)
((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj.write).f_Back_index = 0;
// The background colour is packed like the transparent colour: R | G<<8 | B<<16.
AL4_object.Object_assign_hard(ref v_Fci, ((C_Gif)THIS.hard_link.Obj).F_Color_map.get_obj((int)(((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_Back_index)).Obj);
((C_Gif)THIS.hard_link.Obj.write).F_Back_color = ((C_Gif.St_color_item)v_Fci.Obj).f_R | ((C_Gif.St_color_item)v_Fci.Obj).f_G << 8 | ((C_Gif.St_color_item)v_Fci.Obj).f_B << 16;
} catch(OutOfMemoryException excpt) 
{
AL4_system.Any_exception(excpt);
if(AL4_system.Recursion_counter > 1) throw;
return;
} finally { 
v_Ci.Discard_struct(); 
} 
}//M_read_global_color_map

    #endregion

    #region M_read_extensions

/// <summary>
/// Reads extension blocks for as long as F_Sep is '!'. After each block it reads the next
/// separator, or sets ';' at the end of the stream. The result holds only the extensions kept since
/// the last type 2 or 3 block. Out-of-memory returns the none extensions object.
/// </summary>
public virtual Ref_obj M_read_extensions( 
Ref_obj X_In) {
Ref_obj R_ = C_Gif.St_extensions.New(); 
long v_i=0; 
Ref_obj v_From=C_Long_int.St_long.New(); 
Ref_obj v_To=C_Long_int.St_long.New(); 
Ref_obj v_Ext=C_Gif.St_extension.New(); 
try {
AL4_object.Object_assign_hard(ref v_From, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
v_From.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_To, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
v_To.Ref_dec_hard();
long v_first = 
C_Long_int.M_To_int(v_From);
long v_last = 
C_Long_int.M_To_int(v_To);
for( v_last ++, 
v_i = 
v_first; v_i < v_last; v_i+= 
1) {
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
// Stops at the first separator that is not '!'. That separator stays in F_Sep for M_read_frames.
if(!("!".Equals(((C_Gif)THIS.hard_link.Obj).F_Sep)))
break;
AL4_object.Object_assign_hard(ref v_Ext, C_Gif.M_read_extension(X_In).Obj);
v_Ext.Ref_dec_hard();
// Blocks of type 2 or 3 are not stored, and they also clear the list collected so far. For
// example, [type 1, type 2] yields an empty list, while [type 2, type 1] yields [type 1]. A loop
// extension turns on F_Looping.
if( AL4_system.ArrayContains(new byte[] {2, 3}, ((C_Gif.St_extension)v_Ext.Obj).f_Type)) {
if(
C_Gif.M_is_loop_extension(v_Ext)) {
((C_Gif)THIS.hard_link.Obj.write).F_Looping = true;
((C_Gif)THIS.hard_link.Obj.write).F_Repeat_count = C_Sorting.M_Min1(((C_Gif.St_extension)v_Ext.Obj).f_Loop_count.get_int(0), 30000);
}
((C_Gif.St_extensions)R_.Obj).f_E.Clear();
} else {
((C_Gif.St_extensions)R_.Obj.write).f_E.Add(((Structure_any)Structure_any.Dismiss_structure(ref v_Ext).Obj).Clone());
}
// At the end of the stream ';' is set, so both this loop and M_read_frames stop cleanly.
if(
((C_Stream)X_In.Obj).Do.M_Ended())
((C_Gif)THIS.hard_link.Obj.write).F_Sep = ";";
else
((C_Gif)THIS.hard_link.Obj.write).F_Sep = C_Basic_types.M_As_char(
((C_Stream)X_In.Obj).Do.M_Read_byte());
}
return R_;

} catch(OutOfMemoryException excpt) 
{
AL4_system.Any_exception(excpt);
if(AL4_system.Recursion_counter > 1) throw;
return C_Gif.St_extensions.NoneObj_St_extensions.hard_link; 
} finally { 
v_From.Discard_struct(); 
v_To.Discard_struct(); 
v_Ext.Discard_struct(); 
} 
}//M_read_extensions

    #endregion

    #region M_get_bitmap

/// <summary>
/// Returns the composite bitmap for F_Frame and redraws only when F_Frame changed since the last
/// call or no bitmap exists yet. Stepping forward by one, or selecting frame 0, draws just that
/// frame over the existing image. Any other jump rebuilds the image from scratch. F_last_frame then
/// records which frame the bitmap now shows.
/// </summary>
public virtual Ref_obj M_Bitmap( ) {
Ref_obj R_ = C_Bitmap.NoneObj_C_Bitmap.hard_link;
long v_i=0; 
if( ((C_Gif)THIS.hard_link.Obj).F_last_frame != ((C_Gif)THIS.hard_link.Obj).F_Frame || AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap)) {
// The cheap path works because the bitmap already holds the result of frame F_Frame - 1.
// M_draw_frame applies the previous frame's disposal before drawing.
if( ((C_Gif)THIS.hard_link.Obj).F_last_frame + 1 == ((C_Gif)THIS.hard_link.Obj).F_Frame || ((C_Gif)THIS.hard_link.Obj).F_Frame == 0)
THIS.Do.M_draw_frame(((C_Gif)THIS.hard_link.Obj).F_Frame);
else {
// A rebuild starts from a bitmap of screen size, 32 bits per pixel, erased to F_Back_color.
if( AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap)) {
AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_bitmap, C_Bitmap_direct.M_New_bitmap_direct(THIS.Do.M_Width(), THIS.Do.M_Height(), 32).Obj);
((C_Gif)THIS.hard_link.Obj).F_bitmap.Ref_dec_hard();
}
((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Background = ((C_Gif)THIS.hard_link.Obj).F_Back_color;
((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj).Do.M_Erase();
long v_first = 
0;
long v_last = ((C_Gif)THIS.hard_link.Obj).F_Frame - 1;
for( v_last ++, 
v_i = 
v_first; v_i < v_last; v_i+= 
1) {
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
// Replays every earlier frame in order, except those with disposal method 3, then draws F_Frame
// itself. For example, jumping to frame 5 draws frames 0 to 4 (minus any with method 3) and then
// frame 5.
if( ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)v_i).Obj).f_Disposal_method != 3) {
// The canvas's F_Units value is set to 1 only for this draw and is restored in finally, even if
// drawing throws.
byte v_u = ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj).F_Units;
try {
((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Units = 1;
THIS.Do.M_draw_frame(v_i);
} finally { 
((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Units = v_u; 
} 
}
}
THIS.Do.M_draw_frame(((C_Gif)THIS.hard_link.Obj).F_Frame);
}
}
// The returned reference is taken after any redraw, so it always matches F_Frame.
AL4_object.Object_assign_hard(ref R_, ((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj);
((C_Gif)THIS.hard_link.Obj.write).F_last_frame = ((C_Gif)THIS.hard_link.Obj).F_Frame;
return R_;
}//M_get_bitmap

    #endregion

    #region M_draw_frame

/// <summary>
/// Draws frame X_Index onto F_bitmap. It first applies the previous frame's disposal and decodes
/// the frame's bitmap if that is not done yet. It saves a copy of the current image when the frame
/// itself uses disposal method 3.
/// </summary>
public virtual void M_draw_frame( 
long X_Index) {
Ref_obj v_Gf=C_Gif.St_gif_frame.New(); 
bool v_New=false;
Ref_obj v_Rect=C_Geometry.St_rect.New(); 
Ref_obj v_Point=C_Geometry.St_point.New(); 
try {
// A saved image exists only when a disposal-3 frame was drawn before. If the previous frame had
// method 3, that image becomes the current bitmap again and the saved slot is emptied.
if( !AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_save_bitmap) && ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)(X_Index - 1)).Obj).f_Disposal_method == 3) {
AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_bitmap, ((C_Gif)THIS.hard_link.Obj).F_save_bitmap.Obj);
AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_save_bitmap, C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link.Obj);
}
// The frame bitmap is decoded on first use and stored back into F_frames. If decoding still yields
// no bitmap (for example, when no pixel data was decoded), nothing is drawn.
if( AL4_system.Is_none(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index).Obj).f_Bitmap_)) {
AL4_object.Object_assign_hard(ref v_Gf, THIS.Do.M_provide_bitmap(((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index)).Obj);
v_Gf.Ref_dec_hard();
((C_Gif)THIS.hard_link.Obj.write).F_frames.set_obj((int)(X_Index), ((Structure_any)(v_Gf.Obj)).Clone());
if(AL4_system.Is_none(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)(X_Index)).Obj).f_Bitmap_))
return;
}
// The composite is created at screen size on demand. v_New records that, so it is erased below
// before the frame is drawn.
if( AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap)) {
AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_bitmap, C_Bitmap_direct.M_New_bitmap_direct(THIS.Do.M_Width(), THIS.Do.M_Height(), 32).Obj);
((C_Gif)THIS.hard_link.Obj).F_bitmap.Ref_dec_hard();
v_New = true;
}
// When the previous frame has disposal method 2, its rectangle is filled with the background
// colour. OR-ing with -16777216 sets the top byte to 255, so for example 255 becomes 0xFF0000FF.
// The rectangle uses that frame's top-left corner and its size minus one.
if( ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)(X_Index - 1)).Obj).f_Disposal_method == 2) {
((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Background = ((C_Gif)THIS.hard_link.Obj).F_Back_color | -16777216;
((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Foreground = ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj).F_Background;
byte v_u = ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj).F_Units;
try {
((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Units = 1;
AL4_object.Object_assign_hard(ref v_Rect, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)v_Rect.Obj.write).f_Loc, ((Structure_any)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)(X_Index - 1)).Obj).f_Top_left.Obj).Clone().Obj);
((C_Geometry.St_rect)v_Rect.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)v_Rect.Obj.write).f_Width = ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)(X_Index - 1)).Obj).f_Size_w - 1;
((C_Geometry.St_rect)v_Rect.Obj.write).f_Height = ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)(X_Index - 1)).Obj).f_Size_h - 1;
((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj).Do.M_Rect(v_Rect);
} finally { 
((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Units = v_u; 
} 

}
// The first frame, or a freshly created bitmap, starts from an image erased to the opaque
// background colour.
if( X_Index == 0 || v_New) {
((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Background = ((C_Gif)THIS.hard_link.Obj).F_Back_color | -16777216;
((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj).Do.M_Erase();
}
// For a disposal-3 frame, the image as it stands before this frame is copied into F_save_bitmap at
// (0,0). The next call then restores it at the check at the top of this method.
if( ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index).Obj).f_Disposal_method == 3) {
AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_save_bitmap, C_Bitmap_direct.M_New_bitmap_direct(THIS.Do.M_Width(), THIS.Do.M_Height(), 32).Obj);
((C_Gif)THIS.hard_link.Obj).F_save_bitmap.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_Point, C_Geometry.St_point.New().Obj);
((C_Geometry.St_point)v_Point.Obj.write).f_X = 0;
((C_Geometry.St_point)v_Point.Obj.write).f_Y = 0;
((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Draw(((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_save_bitmap.Obj).Do.M_Canvas(), v_Point);
}
// The frame bitmap is drawn at the frame's top-left corner, with F_Units set to 1 just for this
// draw.
byte v_u1 = ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj).F_Units;
try {
((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Units = 1;
((C_Bitmap)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)(X_Index)).Obj).f_Bitmap_.Obj).Do.M_Draw(((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas(), ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index).Obj).f_Top_left);
} finally { 
((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Units = v_u1; 
} 
} finally { 
v_Gf.Discard_struct(); 
v_Rect.Discard_struct(); 
v_Point.Discard_struct(); 
} 
}//M_draw_frame

    #endregion

    #region M_provide_bitmap

/// <summary>
/// Decodes a frame's compressed data into a 32-bit bitmap and returns the updated frame record,
/// with its data stream released. It works on a copy in the shared F_frame_result, because
/// M_decode_row reads the frame's size, position and transparent index from there. The data stream
/// must still be attached, as set up by M_load_frame.
/// </summary>
public virtual Ref_obj M_provide_bitmap( 
Ref_obj X_Frame) {
Ref_obj R_ = C_Gif.St_gif_frame.New(); 
long v_bpp=0; 
long v_code_size=0; 
long v_index=0; 
Ref_obj v_Dst=C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; 
Ref_obj v_Si=C_Long_int.St_long.New(); 
Ref_obj v_Zero=C_Long_int.St_long.New(); 
Ref_obj v_Ba=C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link; 
Ref_obj v_Eb=C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link; 
DynAObjHard v_Pal=new DynAObjHard(C_Gif.St_color_item.NoneObj_St_color_item.hard_link); 
Ref_obj v_Ci=C_Gif.St_color_item.New(); 
long v_row=0; 
Ref_obj v_Posi=C_Long_int.St_long.New(); 
try {
AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_frame_result, ((Structure_any)X_Frame.Obj).Clone().Obj);
((C_Gif)THIS.hard_link.Obj).F_frame_result.Ref_dec_hard();
// If the frame already has a bitmap, R_ is returned as created on entry, and nothing is decoded.
if( !AL4_system.Is_none(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Bitmap_)) {
return R_;
}
long v_bits = 
C_Gif.M_colors_to_bits(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Color_map.Count);
// The bit count is rounded up to a depth the decoder writes: 1 stays 1, 2 to 4 become 4, and 5 to
// 8 become 8. Any other value leaves v_bpp at 0.
switch( v_bits) {
case 1:
v_bpp = 1;
break;
case 2:
case 3:
case 4:
v_bpp = 4;
break;
case 5:
case 6:
case 7:
case 8:
v_bpp = 8;
break;
}
((C_Memory_stream_contig)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Data_.Obj).Do.M_Rewind();
// The first byte of the stored data is the code size passed to the LZW decoder.
v_code_size = ((C_Memory_stream_contig)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Data_.Obj).Do.M_Read_byte();
// A frame with disposal method 0 takes the method of the nearest earlier frame whose method is not
// 0. For example, if frame 0 has method 2 and frame 1 has method 0, frame 2 takes 2. If the method
// is still 0 and the next frame is transparent, it becomes 1.
if( ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Disposal_method == 0) {
long v_first = ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Index - 1;
long v_last = 0;
v_last-= 1;
for(v_index = v_first; v_index > v_last; v_index-= 1) {
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
if( ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)v_index).Obj).f_Disposal_method != 0) {
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Disposal_method = ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)v_index).Obj).f_Disposal_method;
break;
}
}
if( ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Disposal_method == 0 && ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Index < THIS.Do.M_Count() - 1 && ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Index + 1)).Obj).f_Transparent) {
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Disposal_method = 1;
}
}
// The frame's data is decoded into rows of v_bpp-bit indices. The interlaced flag is read from
// X_Frame, the record that F_frame_result was copied from.
AL4_object.Object_assign_hard(ref v_Dst, C_Lzw.M_Decode_gif_data(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Data_, ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w, ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_h, v_bpp, ((C_Gif.St_gif_frame)X_Frame.Obj).f_Interlaced, v_code_size).Obj);
v_Dst.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_Si, ((C_Memory_stream_contig)v_Dst.Obj).Do.M_Size().Obj);
v_Si.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_Zero, C_Long_int.M_To_long_from_int(0).Obj);
v_Zero.Ref_dec_hard();
// An empty decode result returns R_ without building a bitmap.
if(
C_Long_int.M_Equal_to(v_Si, v_Zero)) {
return R_;
}
// F_all_frame_bitmaps holds the reference to the new bitmap, while the frame links to it only
// weakly.
AL4_object.Object_assign_hard(ref v_Ba, C_Bitmap_direct.M_New_bitmap_direct(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w, ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_h, 32).Obj);
v_Ba.Ref_dec_hard();
((C_Gif)THIS.hard_link.Obj.write).F_all_frame_bitmaps.Add(v_Ba);
AL4_object.Object_assign_weak(ref ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Bitmap_, v_Ba.Obj);
// The current composite becomes the backdrop for transparent pixels only when all of these hold:
// this is not the first frame, the frame is transparent, a composite exists, and the previous
// frame used disposal method 1.
if( ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Index > 0 && 
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Transparent && !AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap) && 
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Index - 1)).Obj).f_Disposal_method == 1)
AL4_object.Object_assign_hard(ref v_Eb, ((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj);
// Builds a 256-entry palette of grey (128,128,128) and then overwrites the front with the frame's
// colour table. For example, with a 4-colour table, indices 4 to 255 map to grey, so any byte
// value read stays inside the palette.
v_Pal.Delete_range_struc(0, 2147483647);
long v_first_p = 
0;
long v_last_p = 255;
for( v_last_p ++, 
v_index = 
v_first_p; v_index < v_last_p; v_index+= 
1) {
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
AL4_object.Object_assign_hard(ref v_Ci, C_Gif.St_color_item.New().Obj);
((C_Gif.St_color_item)v_Ci.Obj.write).f_R = 128;
((C_Gif.St_color_item)v_Ci.Obj.write).f_G = 128;
((C_Gif.St_color_item)v_Ci.Obj.write).f_B = 128;
v_Pal.Add(((Structure_any)(v_Ci.Obj)).Clone());
}
long v_first_c = 
0;
long v_last_c = ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Color_map.Count - 1;
for( v_last_c ++, 
v_index = 
v_first_c; v_index < v_last_c; v_index+= 
1) {
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
v_Pal.set_obj((int)v_index, ((Structure_any)((Structure_any)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Color_map.get_obj((int)v_index).Obj).Clone().Obj).Clone());
}
((C_Bitmap_direct)v_Ba.Obj).Do.M_Lock(false);
if( !AL4_system.Is_none(v_Eb))
((C_Bitmap_direct)v_Eb.Obj).Do.M_Lock(true);
long v_first_r = 
0;
long v_last_r = ((C_Bitmap_direct)v_Ba.Obj).F_Height - 1;
for( v_last_r ++, 
v_row = 
v_first_r; v_row < v_last_r; v_row+= 
1) {
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
// Rows in the decoded data are padded to 4-byte boundaries: offset = row * ((width * bpp + 31) /
// 32) * 4. For example, width 10 at 4 bpp gives 8 bytes per row, so row 3 starts at 24. Seeking on
// every row means M_decode_row need not leave the stream at the next row.
AL4_object.Object_assign_hard(ref v_Posi, C_Long_int.M_To_long_from_int(v_row * AL4_system.Safe_div_int(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w * v_bpp + 31, 32) * 4).Obj);
v_Posi.Ref_dec_hard();
((C_Memory_stream_contig)v_Dst.Obj).Do.M_Set_pos(v_Posi, C_Stream.E_disp.Beginning);
// A red offset of 2 makes each pixel B, G, R, A in memory.
THIS.Do.M_decode_row(v_Ba, v_row, v_Dst, v_Eb, v_bpp, v_Pal, 2);
}
((C_Bitmap_direct)v_Ba.Obj).Do.M_Unlock(true);
if(!AL4_system.Is_none(v_Eb))
((C_Bitmap_direct)v_Eb.Obj).Do.M_Unlock(false);
((C_Gif)THIS.hard_link.Obj).F_all_frame_streams.Remove(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Data_);
AL4_object.Object_assign_weak(ref ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Data_, C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link.Obj);
// The finished copy is moved out of F_frame_result and becomes the result.
AL4_object.Object_assign_hard(ref R_, Structure_any.Dismiss_structure(ref ((C_Gif)THIS.hard_link.Obj).F_frame_result).Obj);
R_.Ref_dec_hard();
return R_;

} catch(OutOfMemoryException excpt) 
{
AL4_system.Any_exception(excpt);
if(AL4_system.Recursion_counter > 1) throw;
// On out-of-memory, when not rethrown, the none frame is returned.
return C_Gif.St_gif_frame.NoneObj_St_gif_frame.hard_link; 
} finally { 
v_Dst.Ref_dec_hard(); 
v_Si.Discard_struct(); 
v_Zero.Discard_struct(); 
v_Ba.Ref_dec_hard(); 
v_Eb.Ref_dec_hard(); 
v_Pal.Clear(); 
v_Ci.Discard_struct(); 
v_Posi.Discard_struct(); 
} 
}//M_provide_bitmap

    #endregion

    #region M_decode_row

/// <summary>
/// Converts one row of palette indices from X_ms, starting at its current position, into 4-byte
/// pixels in row X_Y of X_b. Pixels matching the transparent index take the backdrop's colour when
/// X_e exists; without a backdrop they get alpha 0. Every other pixel gets its palette colour and
/// alpha 255. The frame's size and top-left corner come from F_frame_result.
/// </summary>
public virtual void M_decode_row( 
Ref_obj X_b, 
long X_Y, 
Ref_obj X_ms, 
Ref_obj X_e, 
long X_bpp, 
ArrayObjHard X_palette, 
long X_offset_r) {
long v_offset_a=0; 
long v_yb=0; 
long v_ypb=0; 
long v_ya=0; 
long v_transp=0; 
long v_i=0; 
long v_i_position=0; 
Ref_obj v_Posi=C_Long_int.St_long.New(); 
long v_index=0; 
byte v_byte=0; 
long v_bit=0; 
Ref_obj v_Posis=C_Long_int.St_long.New(); 
try {
// X_offset_r places the red byte, and v_offset_a = 2 - X_offset_r places the blue byte. With
// X_offset_r = 2 the layout is B, G, R, A; with 0 it is R, G, B, A. Green is always at +1.
v_offset_a = 
2 - X_offset_r;
if( !AL4_system.Is_none(X_e)) {
// Adding 0.000001 before truncating keeps coordinates such as 9.9999999 from dropping to 9.
v_yb = (long)(System.Math.Truncate(((C_Geometry.St_point)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Top_left.Obj).f_Y + 0.000001)) + X_Y;
// A negative row width means rows are stored bottom-up, so the row number is counted back from
// screen height - 1. For example, with H = 100, top 10 and row 0: yb = -89, and -89 * -400 =
// 35600, which is buffer row 89, the on-screen row 10.
if( ((C_Bitmap_direct)X_e.Obj).F_Row_width < 0)
v_yb-= ((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_H - 1;
v_ypb = (long)(System.Math.Truncate(((C_Geometry.St_point)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Top_left.Obj).f_X + 0.000001)) * 4 + v_yb * ((C_Bitmap_direct)X_e.Obj).F_Row_width;
}
// The same bottom-up adjustment is applied to the target using the frame height. For example,
// height 20, Y = 0 and row width -80 give 19 * 80 = 1520.
v_ya = X_Y * ((C_Bitmap_direct)X_b.Obj).F_Row_width;
if(((C_Bitmap_direct)X_b.Obj).F_Row_width < 0)
v_ya = -(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_h - 1 - X_Y) * ((C_Bitmap_direct)X_b.Obj).F_Row_width;
v_transp = 
((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Transp_i;
v_i = 0;
AL4_object.Object_assign_hard(ref v_Posi, ((C_Memory_stream_contig)X_ms.Obj).Do.M_Position().Obj);
v_Posi.Ref_dec_hard();
// Bytes are read straight from the stream's F_Memory at a tracked position, not through the
// stream's read method.
v_i_position = 
C_Long_int.M_To_int(v_Posi);
long v_first = 
0;
long v_last = ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w - 1;
// Each pass reads one byte but may emit one, two or eight pixels depending on X_bpp. v_i counts
// the pixels emitted, and the method returns as soon as v_i reaches the frame width. That early
// return skips the final M_Set_pos below.
for( v_last ++, 
v_index = 
v_first; v_index < v_last; v_index+= 
1) {
AL4_system.global_activity_counter-= 1;if(AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
v_byte = 
((C_Memory_stream_contig)X_ms.Obj).F_Memory.get_byte((int)v_i_position);
v_i_position+= 1;
// At 1 bit per pixel, a byte yields up to eight pixels, lowest bit first. At 2 to 4 bits, the low
// nibble comes before the high one. At 5 to 8 bits, each byte is one palette index.
switch( X_bpp) {
case 1:
// A transparent pixel over a backdrop copies the backdrop's three colour bytes and is made fully
// opaque. Without a backdrop, a transparent pixel takes its palette colour with alpha 0.
if( (v_byte & 1) == v_transp && !AL4_system.Is_none(X_e)) {
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + v_offset_a)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + 1)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + X_offset_r)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
} else {
v_bit = v_byte & 1;
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_B);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_G);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_R);
if(v_bit == v_transp)
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 0);
else
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
}
v_i+= 1;
if(v_i >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
return;
v_ya+= 4;
v_ypb+= 4;
// Shifting right by one brings the next pixel's bit down to bit 0.
v_byte = (byte)(AL4_system.ShiftRight(v_byte, 1));
if( (v_byte & 1) == v_transp && !AL4_system.Is_none(X_e)) {
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + v_offset_a)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + 1)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + X_offset_r)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
} else {
v_bit = v_byte & 1;
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_B);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_G);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_R);
if(v_bit == v_transp)
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 0);
else
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
}
v_i+= 1;
if(v_i >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
return;
v_ya+= 4;
v_ypb+= 4;
v_byte = (byte)(AL4_system.ShiftRight(v_byte, 1));
if( (v_byte & 1) == v_transp && !AL4_system.Is_none(X_e)) {
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + v_offset_a)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + 1)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + X_offset_r)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
} else {
v_bit = v_byte & 1;
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_B);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_G);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_R);
if(v_bit == v_transp)
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 0);
else
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
}
v_i+= 1;
if(v_i >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
return;
v_ya+= 4;
v_ypb+= 4;
v_byte = (byte)(AL4_system.ShiftRight(v_byte, 1));
if( (v_byte & 1) == v_transp && !AL4_system.Is_none(X_e)) {
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + v_offset_a)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + 1)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + X_offset_r)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
} else {
v_bit = v_byte & 1;
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_B);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_G);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_R);
if(v_bit == v_transp)
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 0);
else
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
}
v_i+= 1;
if(v_i >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
return;
v_ya+= 4;
v_ypb+= 4;
v_byte = (byte)(AL4_system.ShiftRight(v_byte, 1));
if( (v_byte & 1) == v_transp && !AL4_system.Is_none(X_e)) {
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + v_offset_a)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + 1)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + X_offset_r)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
} else {
v_bit = v_byte & 1;
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_B);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_G);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_R);
if(v_bit == v_transp)
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 0);
else
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
}
v_i+= 1;
if(v_i >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
return;
v_ya+= 4;
v_ypb+= 4;
v_byte = (byte)(AL4_system.ShiftRight(v_byte, 1));
if( (v_byte & 1) == v_transp && !AL4_system.Is_none(X_e)) {
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + v_offset_a)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + 1)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + X_offset_r)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
} else {
v_bit = v_byte & 1;
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_B);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_G);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_R);
if(v_bit == v_transp)
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 0);
else
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
}
v_i+= 1;
if(v_i >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
return;
v_ya+= 4;
v_ypb+= 4;
v_byte = (byte)(AL4_system.ShiftRight(v_byte, 1));
if( (v_byte & 1) == v_transp && !AL4_system.Is_none(X_e)) {
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + v_offset_a)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + 1)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + X_offset_r)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
} else {
v_bit = v_byte & 1;
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_B);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_G);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_R);
if(v_bit == v_transp)
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 0);
else
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
}
v_i+= 1;
if(v_i >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
return;
v_ya+= 4;
v_ypb+= 4;
v_byte = (byte)(AL4_system.ShiftRight(v_byte, 1));
// After seven shifts only the former top bit remains, so the whole byte is the eighth pixel's
// index. For example, 0b10000000 becomes 1.
if((long)(v_byte) == v_transp && !AL4_system.Is_none(X_e)) {
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + v_offset_a)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + 1)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + X_offset_r)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
} else {
v_bit = v_byte;
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_B);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_G);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_R);
if(v_bit == v_transp)
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 0);
else
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
}
v_i+= 1;
if(v_i >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
return;
v_ya+= 4;
v_ypb+= 4;

break;
case 2:
case 3:
case 4:
// The low nibble is the first of the two pixels. For example, byte 0x3A gives index 10 and then
// index 3.
if( (v_byte & 15) == v_transp && !AL4_system.Is_none(X_e)) {
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + v_offset_a)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + 1)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + X_offset_r)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
} else {
v_bit = v_byte & 15;
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_B);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_G);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_R);
if(v_bit == v_transp)
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 0);
else
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
}
v_i+= 1;
if(v_i >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
return;
v_ya+= 4;
v_ypb+= 4;
// Shifting by four leaves only the high nibble, so the whole byte is the second index.
v_byte = (byte)(AL4_system.ShiftRight(v_byte, 4));
if( (long)( v_byte) == v_transp && !AL4_system.Is_none(X_e)) {
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + v_offset_a)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + 1)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + X_offset_r)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
} else {
v_bit = v_byte;
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_B);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_G);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)(v_bit)).Obj).f_R);
if(v_bit == v_transp)
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 0);
else
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
}
v_i+= 1;
if(v_i >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
return;
v_ya+= 4;
v_ypb+= 4;

break;
case 5:
case 6:
case 7:
case 8:
// At 5 to 8 bits per pixel the byte is used directly as the palette index. It always stays below
// the 256 entries built by M_provide_bitmap.
if( (long)( v_byte) == v_transp && !AL4_system.Is_none(X_e)) {
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + v_offset_a)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + 1)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(v_ypb + X_offset_r)));
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
} else {
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + v_offset_a), ((C_Gif.St_color_item)X_palette.get_obj(v_byte).Obj).f_B);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 1), ((C_Gif.St_color_item)X_palette.get_obj(v_byte).Obj).f_G);
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj(v_byte).Obj).f_R);
if( (long)( v_byte) == v_transp)
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 0);
else
((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(v_ya + 3), 255);
}
v_i+= 1;
if(v_i >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
return;
v_ya+= 4;
v_ypb+= 4;

break;
}
}
// Reached only when the loop ends without returning early. The stream is then moved to just after
// the last byte consumed.
AL4_object.Object_assign_hard(ref v_Posis, C_Long_int.M_To_long_from_int(v_i_position).Obj);
v_Posis.Ref_dec_hard();
((C_Memory_stream_contig)X_ms.Obj).Do.M_Set_pos(v_Posis, C_Stream.E_disp.Beginning);

} finally { 
v_Posi.Discard_struct(); 
v_Posis.Discard_struct(); 
} 
}//M_decode_row

    #endregion

public override void CONSTRUCT() {
base.CONSTRUCT();
}

/// <summary>
/// Releases the composite and saved bitmaps, clears the frame list, owned streams, frame bitmaps,
/// comments and colour map, and discards the screen descriptor and scratch frame. Only then does it
/// call the base DESTRUCT.
/// </summary>
public override void DESTRUCT() {
AL4_object.Object_assign_hard(ref THIS.F_bitmap, C_Bitmap_direct.NoneObj_C_Bitmap_direct);
AL4_object.Object_assign_hard(ref THIS.F_save_bitmap, C_Bitmap_direct.NoneObj_C_Bitmap_direct);
THIS.F_frames.Clear();
THIS.F_all_frame_streams.Clear();
THIS.F_all_frame_bitmaps.Clear();
THIS.F_comments.Clear();
THIS.F_Scr.Discard_struct();
THIS.F_Color_map.Clear();
THIS.F_frame_result.Discard_struct();
base.DESTRUCT();
}
}
}//namespace EvviTor
