/*
 * Defines the memo (multi-line text) control as a C_Control subclass whose behaviour lives in a
 * separate method object reached through Do. An instance is built with a hard and a weak reference
 * to itself, and its fields are filled with defaults. M_New_memo then binds the memo to its parent
 * form, decodes the flag bits into fields and calls CONSTRUCT. A shared NONE object and a Dummy
 * object use Noneclass_C_Memo, whose overrides do nothing and return zero or empty values.
 * init_class_C_Memo must run before M_New_memo, because a new memo's result starts from
 * NoneObj_C_Memo.hard_link.
 */
using System;
using AL4;

namespace EvviTor
{
public class C_Memo: C_Control
{
public static Int32 First_localize_item_C_Memo;
public static C_Memo NoneObj_C_Memo;
public static C_Memo DummyObj_C_Memo;
new public C_Memo Write { get { return (C_Memo)this.write; } set { this.write=value; } }
public Boolean F_read_only;
public Boolean F_no_horizontal_scroll;
public Boolean F_no_vertical_scroll;
public Int64 F_options;
public Int64 F_Max_len;
/// <summary>
/// The instance points Write at itself and binds Do to the object behind its weak link. The simple
/// fields are set first and the reference fields second, and the caller receives the hard link.
/// </summary>
public static Ref_obj New() {var _Result=new C_Memo(); _Result.hard_link = new Ref_obj(_Result, IS_HARD); _Result.weak_link = new Ref_obj(_Result, IS_WEAK); _Result.Write = _Result; _Result.Do.This_obj = _Result.weak_link.Obj; Do_init_fields_simple( _Result ) ; Do_init_fields_not_simple( _Result ) ; return _Result.hard_link;}
public static void Do_init_fields_simple(C_Memo Result)
{

Result.F_Alias = "";
 Result.F_Handle = 0;
 Result.F_Parent_column = "";
 Result.F_local_caption = "";
 Result.F_local_hidden = false;
 Result.F_local_disabled = false;
 Result.F_local_foreground = 0;
 Result.F_local_background = 0;
 Result.F_local_font_face = "";
 Result.F_local_font_size = 0.0;
 Result.F_local_font_styles = "";
 Result.F_last_set_w = 0.0;
 Result.F_last_set_h = 0.0;
 Result.F_Can_anchor_bottom = false;
 Result.F_Anchor_bottom = false;
 Result.F_Wrap = false;
 // These two colours start at negative values rather than 0, unlike the local colours above.
 Result.F_Foreground = -1;
 Result.F_Background = -2;
 Result.F_Custom_background = false;
 Result.F_stop_handling = false;
 Result.F_debug_suspend = 0;
Result.F_read_only = false;
 Result.F_no_horizontal_scroll = false;
 Result.F_no_vertical_scroll = false;
 Result.F_options = 0;
 Result.F_Max_len = 0;
}
public static void Do_init_fields_not_simple(C_Memo Result)
{

Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
 // The parent form starts as the NONE form, so F_Form_ is never null before M_New_memo assigns the
 // real parent.
 Result.F_local_bounds = C_Geometry.St_rect.New();
}
/// <summary>
/// This differs from New in using IS_HARD_EXTERNAL and in skipping both field initialisers; it is
/// used only for the NONE and Dummy objects.
/// </summary>
public static Ref_obj New_nofields() {var _Result=new C_Memo(); _Result.hard_link = new Ref_obj(_Result, IS_HARD_EXTERNAL); _Result.weak_link = new Ref_obj(_Result, IS_WEAK); _Result.Write = _Result; _Result.Do.This_obj = _Result.weak_link.Obj;; return _Result.hard_link;}
public static new Ref_obj New_owned(Ref_obj owner) {var Result=New(); Result.Obj.Owned_by(owner); return Result;}
public static void init_class_C_Memo()
{
NoneObj_C_Memo=(C_Memo)New_nofields().Obj;
NoneObj_C_Memo.hard_link.Count=-1;
NoneObj_C_Memo.Is_NONE_object=true;
DummyObj_C_Memo=(C_Memo)New_nofields().Obj;
// Writes made through NONE's write reference reach the Dummy object instead of the shared NONE
// instance.
NoneObj_C_Memo.write=DummyObj_C_Memo;
 NoneObj_C_Memo.DO = new Noneclass_C_Memo(NoneObj_C_Memo); DummyObj_C_Memo.DO = new Noneclass_C_Memo(DummyObj_C_Memo); }
static public AL4.FixAStr DATA=new AL4.FixAStr(new String[] { "" }
);
public override AL4.AL4_object NONE_base_obj() {return C_Control.NoneObj_C_Control;}
public override AL4.Ref_obj NONE_obj_instance() {return NoneObj_C_Memo.hard_link;}
public Methods_C_Memo Do
{
  get
  {
    return (Methods_C_Memo)this.DO;
  }
}
public C_Memo(): base()
{
DO = new Methods_C_Memo( this );
}
/// <summary>
/// Flag bit 1 makes the memo read-only, bit 2 turns off horizontal scrolling and bit 4 turns off
/// vertical scrolling. The whole value is also kept in F_options for the other bits. For example,
/// X_Flags=5 gives a read-only memo with vertical scrolling off and horizontal scrolling left on.
/// </summary>
public static Ref_obj M_New_memo( Ref_obj X_Parent, String X_Alias, Int64 X_Flags )
{
Ref_obj Result = NoneObj_C_Memo.hard_link;
AL4_object.Object_assign_hard (ref Result, New().Obj);
// The parent is held through a weak assignment, while the result holds the new memo through a hard
// one.
AL4_object.Object_assign_weak (ref ((C_Memo)Result.Obj.write).F_Form_, X_Parent.Obj);
((C_Memo)Result.Obj.write).F_Alias=X_Alias;
((C_Memo)Result.Obj.write).F_read_only=(X_Flags&1)!=0;
((C_Memo)Result.Obj.write).F_no_horizontal_scroll=(X_Flags&2)!=0;
((C_Memo)Result.Obj.write).F_no_vertical_scroll=(X_Flags&4)!=0;
((C_Memo)Result.Obj.write).F_options=X_Flags;
((C_Memo)Result.Obj).Do.CONSTRUCT();
return Result;
}
/// <summary>
/// Always returns true.
/// </summary>
public static Boolean M_text_limit_supported()
{
          Boolean Result = false;
Result=true;
return Result;
}
}
///////////////////////////////////////////////////
// Noneclass::C_Memo
///////////////////////////////////////////////////
public class Noneclass_C_Memo: Methods_C_Memo { 
/// <summary>
/// These overrides stop calls on NONE or Dummy from reaching a native handle; the getters return 0
/// or "".
/// </summary>
public Noneclass_C_Memo(C_Memo obj_this): base(obj_this){}
public override void Erase(){}
public override void M_create_control()
{
}
public override Int64 M_Count()
{
          Int64 Result = 0;
return Result;
}
public override String M_Get_item( Int64 X_Row, Int64 X_Col )
{
          String Result = "";
return Result;
}
public override void M_Set_item( Int64 X_Row, Int64 X_Col, String X_Value )
{
}
public override void M_Clear()
{
}
public override String M_Get_selection()
{
          String Result = "";
return Result;
}
public override void M_Set_selection( String X_T )
{
}
}
}
