/*
 * Event handling shared by the program's dialogs: Methods_C_Dialog_common overrides the base
 * dialog handlers, and C_Dialog_common adds the hint text and three control references those
 * handlers use. Each handler finds the triggering control through M_sender and mostly passes the
 * work to C_Form_common helpers. Fields are read through hard_link.Obj and written through
 * hard_link.Obj.write. Key down and key press record the sender in F_on_wh so key up can tell
 * whether one control saw the whole keystroke. Most handlers share one recursion guard built on
 * AL4_system.Recursion_counter.
 */
using System;
using System.Windows.Forms;
using global::AL4;
using global::EvviTor;

namespace EvviTor
{
public class Methods_C_Dialog_common : Methods_C_Dialog
{
/// <summary>
/// A method object with no This_obj works on the NONE dialog rather than on null.
/// </summary>
public C_Dialog_common THIS
	{get
		{if (This_obj == null)
			{return C_Dialog_common.NoneObj_C_Dialog_common;}
		return (C_Dialog_common)This_obj;}}

public Methods_C_Dialog_common (C_Dialog_common obj_this)
	{This_obj = obj_this;}
public Methods_C_Dialog_common () : base()
	{}

/// <summary>
/// base.CONSTRUCT runs first and outside the guard, so the base setup is finished before colours
/// and minimum size are applied.
/// </summary>
public override void CONSTRUCT()
	{base.CONSTRUCT();
	// Recursion guard repeated in the handlers below: past Max_recursion_deep it throws before
	// incrementing, and the finally undoes the increment on every exit from the try.
	if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	try 
		{{C_Form_common.M_Specify_custom_colors(THIS.hard_link);
		((C_Form)THIS.hard_link.Obj.write).F_min_w = C_Global_var.M_Get("Min_width_all_dialogs");
		((C_Form)THIS.hard_link.Obj.write).F_min_h = C_Global_var.M_Get("Min_height_all_dialogs");
		// Falls back to the all-forms minimums only when both dialog minimums are near zero; for
		// example 0 and 0 switch over, while 0 and 200 keep the dialog values.
		if(
			C_Mathematics.M_Near(((C_Dialog_common)THIS.hard_link.Obj).F_min_w, ((C_Dialog_common)THIS.hard_link.Obj).F_min_h) 
			&& C_Mathematics.M_Near(((C_Dialog_common)THIS.hard_link.Obj).F_min_h, 0.0))
			{((C_Form)THIS.hard_link.Obj.write).F_min_w = C_Global_var.M_Get("Min_width_all_forms");
			((C_Form)THIS.hard_link.Obj.write).F_min_h = C_Global_var.M_Get("Min_height_all_forms");}
		// Applied when either side is positive, both converted with M_Points; a zero on the other
		// side is passed along too.
		if(((C_Dialog_common)THIS.hard_link.Obj).F_min_w>0.0 || ((C_Dialog_common)THIS.hard_link.Obj).F_min_h>0.0)
			{THIS.Do.M_Set_size_min
				(
				C_AL4_form.M_Points(((C_Dialog_common)THIS.hard_link.Obj).F_min_w),
				C_AL4_form.M_Points(((C_Dialog_common)THIS.hard_link.Obj).F_min_h));}}
		}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		// A counter above 1 means an outer guarded call is still running, so the exception is
		// reported and rethrown to it; the outermost level reports and returns normally.
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return;}
	finally
		{AL4_system.Recursion_counter--;}
	}

public override void M_Get_info()
	{if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	try 
		{if(!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link)))
			{C_Form_common.M_Table_header_style(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link));}
		}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return;}
	finally
		{AL4_system.Recursion_counter--;}
	}

public override void M_paint()
	{if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	try 
		{if("P_HINTS".Equals(THIS.Do.M_sender_alias()))
			{C_Form_common.M_Paint_hints(THIS.hard_link, ((C_Dialog_common)THIS.hard_link.Obj).F_Hint);}
		else if(!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_lines.NoneObj_C_Paint_lines.hard_link))
			&& THIS.Do.M_Get_active().Obj == THIS.Do.M_sender().Obj)
			{C_Form_common.M_Draw_focus_frame(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_lines.NoneObj_C_Paint_lines.hard_link));}
		}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return;}
	finally
		{AL4_system.Recursion_counter--;}
	}

public override void M_paint_item()
	{if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	try 
		{C_Form_common.M_Common_paint_item(THIS.Do.M_sender());
		}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return;}
	finally
		{AL4_system.Recursion_counter--;}
	}

public override void M_mouse_move()
	{if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	try 
		{((C_Dialog_common)THIS.hard_link.Obj.write).F_Hint = C_Form_common.M_Hint_on_control_under_mouse(THIS.hard_link, ((C_Dialog_common)THIS.hard_link.Obj).F_Hint);
		base.M_mouse_move();
		}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return;}
	finally
		{AL4_system.Recursion_counter--;}
	}

public override bool M_mouse_wheel()
	{if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	bool RESULT = false;
	try 
		{ base.M_mouse_wheel();
		RESULT = C_Form_common.M_Do_mouse_wheel(THIS.hard_link);
		return RESULT;}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return false;}
	finally
		{AL4_system.Recursion_counter--;}
	}

public override byte M_key_down()
	{if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	byte RESULT = 0;
	try 
		{AL4_object.Object_assign_hard(ref ((C_Dialog_common)THIS.hard_link.Obj.write).F_on_wh, THIS.Do.M_sender().Obj);
		((C_Dialog_common)THIS.hard_link.Obj).F_on_wh.Ref_dec_hard();
		// The base handler runs only when M_Handle_key returns false; otherwise 0 is returned.
		if(!C_Form_common.M_Handle_key(THIS.hard_link))
			{RESULT = base.M_key_down();}
		return RESULT;}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return 0;}
	finally
		{AL4_system.Recursion_counter--;}
	}

public override byte M_key_press()
	{if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	byte RESULT = 0;
	try 
		{AL4_object.Object_assign_hard(ref ((C_Dialog_common)THIS.hard_link.Obj.write).F_on_wh, THIS.Do.M_sender().Obj);
		((C_Dialog_common)THIS.hard_link.Obj).F_on_wh.Ref_dec_hard();
		RESULT = base.M_key_press();
		return RESULT;}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return 0;}
	finally
		{AL4_system.Recursion_counter--;}
	}

public override byte M_key_up()
	{if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	byte RESULT = 0;
	try 
		{if(((C_Dialog_common)THIS.hard_link.Obj).F_on_wh.Obj != THIS.Do.M_sender().Obj 
			&& !AL4_system.ArrayContains(new long[]{37,39,38,40}, ((C_Form.St_key_info)((C_Dialog_common)THIS.hard_link.Obj).F_Key.Obj).f_Special))
			{RESULT = base.M_key_up();
			return RESULT;}
		if(!C_Form_common.M_Handle_after_key(THIS.hard_link))
			{RESULT = base.M_key_up();}
		return RESULT;}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return 0;}
	finally
		{AL4_system.Recursion_counter--;}
	}

public override void M_timer()
	{if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	// Starts as the NONE control, so the variable holds a value before the try.
	Ref_obj cur = C_Control.NoneObj_C_Control.hard_link;
	try 
		{AL4_object.Object_assign_hard(ref cur, THIS.Do.M_sender().Obj);
		cur.Ref_dec_hard();
		// A tick from F_timer_reactivate turns that timer off after one tick and activates
		// F_reactivate on the form stored in its F_Form_; the base handler runs for every tick.
		if(cur.Obj == ((C_Dialog_common)THIS.hard_link.Obj).F_timer_reactivate.Obj)
			{((C_Timer)((C_Dialog_common)THIS.hard_link.Obj).F_timer_reactivate.Obj).Do.M_Set_active(false);
			((C_Form)((C_Control)((C_Dialog_common)THIS.hard_link.Obj).F_reactivate.Obj).F_Form_.Obj).Do.M_Set_active(((C_Dialog_common)THIS.hard_link.Obj).F_reactivate);}
		base.M_timer();
		}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return;}
	finally
		{AL4_system.Recursion_counter--;}
	}

public override void M_click()
	{if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	try 
		{if(THIS.Do.M_sender().Obj == ((C_Dialog_common)THIS.hard_link.Obj).F_Default_button.Obj
			|| THIS.Do.M_sender().Obj == ((C_Dialog_common)THIS.hard_link.Obj).F_Cancel_button.Obj)
			{THIS.Do.M_ready((((C_Control)THIS.Do.M_sender().Obj).F_Alias));}
		}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return;}
	finally
		{AL4_system.Recursion_counter--;}
	}

public override void M_enter()
	{if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	try 
		{C_Form_common.M_enter_focus(THIS.Do.M_sender());
		}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return;}
	finally
		{AL4_system.Recursion_counter--;}
	}

public override void M_leave()
	{if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	try 
		{C_Form_common.M_leave_focus(THIS.Do.M_sender());
		}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return;}
	finally
		{AL4_system.Recursion_counter--;}
	}

public override void M_mouse_double_click()
	{if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	try 
		{if(!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link)))
			{((C_Control)THIS.Do.M_sender().Obj).Do.M_Click();}
		}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return;}
	finally
		{AL4_system.Recursion_counter--;}
	}

/// <summary>
/// Returns an empty prefix here and in the NONE class; being virtual, derived method classes may
/// override it.
/// </summary>
public virtual string M_prefix_text_hint(Ref_obj X_c)
	{string RESULT = "";
	return RESULT;}

public override void M_activated()
	{if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
		{throw new TooDeepRecursionException();}
	AL4_system.Recursion_counter++;
	try 
		{if(!AL4_system.Is_none(((C_Dialog_common)THIS.hard_link.Obj).F_current_modal_dialog_))
			{C_Alien_windows.M_Set_foreground(((C_Form)((C_Dialog_common)THIS.hard_link.Obj).F_current_modal_dialog_.Obj).Do.M_Window_handle());}
		}
	catch(TooDeepRecursionException ex)
		{AL4_system.Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			{throw;}
		return;}
	finally
		{AL4_system.Recursion_counter--;}
	}

/// <summary>
/// The try is empty, so the finally always resets the three references to NONE objects before the
/// base destructor runs; no recursion guard is used here.
/// </summary>
public override void DESTRUCT()
	{try 
		{}
	finally
		{AL4_object.Object_assign_hard(ref THIS.F_on_wh, C_Control.NoneObj_C_Control);
		AL4_object.Object_assign_hard(ref THIS.F_reactivate, C_Control.NoneObj_C_Control);
		AL4_object.Object_assign_hard(ref THIS.F_timer_reactivate, C_Timer.NoneObj_C_Timer);
		base.DESTRUCT();}
	}
}

/// <summary>
/// Adds the hint text and the key, reactivation and timer references to C_Dialog; its factory
/// follows the same pattern as C_Dialog's.
/// </summary>
public class C_Dialog_common : C_Dialog
{
public C_Dialog_common Write
	{get{return (C_Dialog_common)write;}
	set{write = value;}}

public C_Dialog_common()
	{DO = new Methods_C_Dialog_common(this);}

public static Ref_obj New()
	{C_Dialog_common Result = new C_Dialog_common();
	Result.hard_link = new Ref_obj(Result, IS_HARD);
	Result.weak_link = new Ref_obj(Result, IS_WEAK);
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
	}

/// <summary>
/// Static, so New here calls this version, which repeats each C_Dialog default and adds F_Hint.
/// </summary>
public static void Do_init_fields_simple(C_Dialog_common Result)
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
	Result.F_Center = true;
	Result.F_Hint = "";
	}

public static void Do_init_fields_not_simple(C_Dialog_common Result)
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
	Result.F_Ask_size = C_Geometry.St_point.New();
	// The three added references start at the same NONE objects that DESTRUCT restores.
	Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
	Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
	Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;}

public static Ref_obj New_nofields()
	{C_Dialog_common Result = new C_Dialog_common();
	Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
	Result.weak_link = new Ref_obj(Result, IS_WEAK);
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	return Result.hard_link;
	}

public static Ref_obj New_owned(Ref_obj owner)
	{Ref_obj Result = New();
	Result.Obj.Owned_by(owner);
	return Result;
	}

public static int First_localize_item_C_Dialog_common = 0;
public static C_Dialog_common NoneObj_C_Dialog_common;
public static C_Dialog_common DummyObj_C_Dialog_common;
/// <summary>
/// Same NONE and dummy setup as C_Dialog, with Noneclass_C_Dialog_common as the method object.
/// </summary>
public static void init_class_C_Dialog_common()
	{NoneObj_C_Dialog_common = (C_Dialog_common)New_nofields().Obj;
	NoneObj_C_Dialog_common.hard_link.Count = -1;
	NoneObj_C_Dialog_common.Is_NONE_object = true;
	DummyObj_C_Dialog_common = (C_Dialog_common)New_nofields().Obj;
	NoneObj_C_Dialog_common.write = DummyObj_C_Dialog_common;
	NoneObj_C_Dialog_common.DO = new Noneclass_C_Dialog_common(NoneObj_C_Dialog_common);
	DummyObj_C_Dialog_common.DO = new Noneclass_C_Dialog_common(DummyObj_C_Dialog_common);}
/// <summary>
/// The base-class NONE is C_Dialog's.
/// </summary>
public override AL4_object NONE_base_obj()
	{return C_Dialog.NoneObj_C_Dialog;}
public override Ref_obj NONE_obj_instance()
	{return NoneObj_C_Dialog_common.hard_link;}

public static FixAStr DATA = new FixAStr(new string[]{""});
public Methods_C_Dialog_common Do {get{return (Methods_C_Dialog_common)DO;}}
/// <summary>
/// Passed to M_Paint_hints when the P_HINTS control paints, and refreshed on each mouse move.
/// </summary>
public string F_Hint = "";
/// <summary>
/// Control that received the last key down or key press.
/// </summary>
public Ref_obj F_on_wh;
/// <summary>
/// Control that is activated when F_timer_reactivate ticks.
/// </summary>
public Ref_obj F_reactivate;
public Ref_obj F_timer_reactivate;
}

/// <summary>
/// Method object for the NONE and dummy dialogs; each handler does nothing or returns false, 0 or
/// an empty string.
/// </summary>
public class Noneclass_C_Dialog_common : Methods_C_Dialog_common
{
public Noneclass_C_Dialog_common (C_Dialog_common obj_this) : base(obj_this)
	{}
public override void Erase()
	{}
public override void M_Get_info()
	{}
public override void M_paint()
	{}
public override void M_paint_item()
	{}
public override void M_mouse_move()
	{}
public override bool M_mouse_wheel()
	{return false;}
public override byte M_key_down()
	{return 0;}
public override byte M_key_press()
	{return 0;}
public override byte M_key_up()
	{return 0;}
public override void M_timer()
	{}
public override void M_click()
	{}
public override void M_enter()
	{}
public override void M_leave()
	{}
public override void M_mouse_double_click()
	{}
public override string M_prefix_text_hint(Ref_obj X_c)
	{return "";}
public override void M_activated()
	{}
}
}
