/*
 * Stands in for Methods_C_Gif with overrides that do nothing. Counts and sizes return 0, the
 * boolean methods return false, and object results are NONE hard links of the expected types.
 * Callers therefore get neutral results instead of reading or drawing frames.
 */
namespace EvviTor
{
using AL4;
public class Noneclass_C_Gif : Methods_C_Gif
{
public Noneclass_C_Gif (C_Gif obj_this) : base (obj_this) {}
public override void Erase ()
{
}
public override long M_Count ()
{
return (long) (0);
}
public override long M_Width ()
{
return (long) (0);
}
public override long M_Height ()
{
return (long) (0);
}
public override void M_read_frames (AL4.Ref_obj X_In)
{
}
public override void M_skip_0_sep (AL4.Ref_obj X_In)
{
}
public override void M_skip_until (AL4.Ref_obj X_In, string X_Wait)
{
}
public override void M_may_be_comment (AL4.Ref_obj X_E)
{
}
public override bool M_seek_next_frame (AL4.Ref_obj X_In, AL4.Ref_obj X_From)
{
return (bool) (false);
}
public override bool M_load_frame (AL4.Ref_obj X_In, long X_Index)
{
return (bool) (false);
}
public override void M_read_screen_descr (AL4.Ref_obj X_In)
{
}
public override void M_read_global_color_map (AL4.Ref_obj X_In)
{
}
public override AL4.Ref_obj M_read_extensions (AL4.Ref_obj X_In)
{
return (AL4.Ref_obj) (C_Gif.St_extensions.NoneObj_St_extensions.hard_link);
}
public override AL4.Ref_obj M_Bitmap ()
{
return (AL4.Ref_obj) (C_Bitmap.NoneObj_C_Bitmap.hard_link);
}
public override void M_draw_frame (long X_Index)
{
}
/// <summary>
/// Returns the NONE St_gif_frame link, not a bitmap link.
/// </summary>
public override AL4.Ref_obj M_provide_bitmap (AL4.Ref_obj X_Frame)
{
return (AL4.Ref_obj) (C_Gif.St_gif_frame.NoneObj_St_gif_frame.hard_link);
}
public override void M_decode_row (AL4.Ref_obj X_b, long X_Y, AL4.Ref_obj X_ms, AL4.Ref_obj X_e, long X_bpp, AL4.ArrayObjHard X_palette, long X_offset_r)
{
}
}
}
