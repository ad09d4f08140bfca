/*
 * Defines the dialog object type and its do-nothing NONE counterpart. New builds an instance and
 * returns its hard link, while the method object reaches the instance through the weak link. It
 * then fills every field with a default, using NONE placeholders instead of null references.
 * init_class_C_Dialog builds the NONE and dummy instances, which use Noneclass_C_Dialog as their
 * method object.
 */
using System.Windows.Forms;
using global::AL4;
using global::EvviTor;

namespace EvviTor
{
public class C_Dialog : C_Form
{
/// <summary>
/// Typed view of write, the object that field writes go through; New points it at the instance
/// itself, and on the NONE object it is the dummy.
/// </summary>
public C_Dialog Write
	{get{return (C_Dialog)write;}
	set{write = value;}}

public C_Dialog()
	{DO = new Methods_C_Dialog(this);}

public static Ref_obj New()
	{C_Dialog Result = new C_Dialog();
	// Both links must exist before This_obj is set from the weak one; the hard link is what New
	// returns.
	Result.hard_link = new Ref_obj(Result, IS_HARD);
	Result.weak_link = new Ref_obj(Result, IS_WEAK);
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	// Simple fields go first, then the ones that read other classes' NONE objects; those classes
	// must be initialised beforehand, or these reads hit null.
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
	}

public static void Do_init_fields_simple(C_Dialog Result)
	{Result.F_Alias = "";
	Result.F_Handle = 0;
	Result.F_in_construct = false;
	Result.F_local_window_handle = 0;
	Result.F_local_caption = "";
	Result.F_No_frame = false;
	Result.F_No_borders = false;
	Result.F_Custom_colors = false;
	Result.F_Custom_foreground = 0;
	Result.F_Custom_background = 0;
	Result.F_want_width = 0;
	Result.F_want_height = 0;
	Result.F_min_w = 0;
	Result.F_min_h = 0;
	Result.F_local_form_visible = false;
	Result.F_reason_closing = 0;
	Result.F_Do_not_close = false;
	Result.F_is_closed = false;
	Result.F_Closed = false;
	Result.F_menu_alias = "";
	Result.F_tracking_menu_sel = false;
	Result.F_Current_column = "";
	Result.F_r_vertical_wheel = 0;
	Result.F_count_sel_change = 0;
	Result.F_any_change_handling = false;
	Result.F_level_event = 0;
	Result.F_level_inc_on_event_kind = 0;
	Result.F_need_any_change = false;
	Result.F_suspended_count = 0;
	Result.F_any_change_while_suspended = false;
	Result.F_adjust_horizontal_controls = false;
	// Unlike most defaults here, F_Can_stop_long_operation, F_Ask_app_name and F_Center start as
	// true.
	Result.F_Can_stop_long_operation = true;
	Result.F_In_long_operation = 0;
	Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
	Result.F_Current_event = 0;
	Result.F_Alias_current_event = "";
	Result.F_loaded_bounds = false;
	Result.F_local_form_state = 0;
	Result.F_in_process_count = 0;
	Result.F_Ready = false;
	Result.F_Answer = "";
	Result.F_total_adj = 0;
	Result.F_anchoring = 0;
	Result.F_Ask_app_name = true;
	Result.F_Ask_caption = "";
	Result.F_Center = true;}

public static void Do_init_fields_not_simple(C_Dialog Result)
	{Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
	Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
	Result.F_local_form_bounds = C_Geometry.St_rect.New();
	Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
	Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
	Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
	Result.F_columns = new DynAInt();
	Result.F_aliases = new DynAStr();
	Result.F_aligns = new DynABool();
	Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
	Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
	Result.F_Key = C_Form.St_key_info.New();
	Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
	Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
	Result.F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
	Result.F_stack_kinds = new DynAByte();
	Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
	Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
	Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
	Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
	Result.F_Ask_size = C_Geometry.St_point.New();}

/// <summary>
/// Bare instance for the NONE and dummy objects: marked IS_HARD_EXTERNAL and given no field
/// defaults.
/// </summary>
public static Ref_obj New_nofields()
	{C_Dialog Result = new C_Dialog();
	Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
	Result.weak_link = new Ref_obj(Result, IS_WEAK);
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	return Result.hard_link;
	}

/// <summary>
/// Same as New, then hands the instance to owner through Owned_by.
/// </summary>
public static Ref_obj New_owned(Ref_obj owner)
	{Ref_obj Result = New();
	Result.Obj.Owned_by(owner);
	return Result;
	}

public static int First_localize_item_C_Dialog = 0;
public static C_Dialog NoneObj_C_Dialog;
public static C_Dialog DummyObj_C_Dialog;
/// <summary>
/// The NONE object gets a count of -1 and Is_NONE_object; its write points at a separate dummy
/// instance, so writes made through write on NONE land on the dummy.
/// </summary>
public static void init_class_C_Dialog()
	{NoneObj_C_Dialog = (C_Dialog)New_nofields().Obj;
	NoneObj_C_Dialog.hard_link.Count = -1;
	NoneObj_C_Dialog.Is_NONE_object = true;
	DummyObj_C_Dialog = (C_Dialog)New_nofields().Obj;
	NoneObj_C_Dialog.write = DummyObj_C_Dialog;
	NoneObj_C_Dialog.DO = new Noneclass_C_Dialog(NoneObj_C_Dialog);
	DummyObj_C_Dialog.DO = new Noneclass_C_Dialog(DummyObj_C_Dialog);}
/// <summary>
/// NONE object of the base class C_Form; NONE_obj_instance below gives this class's own.
/// </summary>
public override AL4_object NONE_base_obj()
	{return C_Form.NoneObj_C_Form;}
public override Ref_obj NONE_obj_instance()
	{return NoneObj_C_Dialog.hard_link;}

public static FixAStr DATA = new FixAStr(new string[]{""});
public Methods_C_Dialog Do {get{return (Methods_C_Dialog)DO;}}
public bool F_Center;
}

/// <summary>
/// Method object for the NONE and dummy dialogs: each override does nothing or returns false, an
/// empty string or C_Form's NONE form.
/// </summary>
public class Noneclass_C_Dialog : Methods_C_Dialog
{
public Noneclass_C_Dialog (C_Dialog obj_this) : base(obj_this)
	{}
public override void Erase()
	{}
public override bool M_modal()
	{return false;}
public override void M_Show()
	{}
public override Ref_obj M_Parent_form()
	{return C_Form.NoneObj_C_Form.hard_link;}
public override string M_Show_modal(Ref_obj X_Parent)
	{return "";}
public override void M_ready(string X_Result_to_set)
	{}
public override void M_closed()
	{}
public override void M_Hide()
	{}
public override void M_Close()
	{}
}
}
