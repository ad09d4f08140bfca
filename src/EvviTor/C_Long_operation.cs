/*
 * Defines a progress-window form built on C_Form and the AL4 object model. The factory methods
 * allocate an instance, wire its hard and weak reference links and its method dispatcher, then
 * give every field a default. init_class_C_Long_operation builds a None and a Dummy instance once;
 * their Noneclass dispatcher turns the overridden calls into no-ops.
 * M_do_long_operation_synchronously reuses a window the caller passes in, or creates and
 * constructs one tied to the caller's screen and current event alias. M_event_kind_name turns an
 * event-kind byte into a localized label from the shared string table, at an offset of 64 plus 4
 * to 30.
 */
using AL4;

namespace EvviTor
{
  public class C_Long_operation : C_Form
  {
    /// <summary>
    /// Base index of this class's block in AL4_system.Localize_str. The static constructor sets it
    /// to 64, and M_event_kind_name adds 4 to 30 to it.
    /// </summary>
    public static int First_localize_item_C_Long_operation;
    /// <summary>
    /// Sentinel meaning "no window". Its write target is DummyObj and its dispatcher is a
    /// Noneclass_C_Long_operation, so overridden calls on it do nothing.
    /// </summary>
    public static C_Long_operation NoneObj_C_Long_operation;
    public static C_Long_operation DummyObj_C_Long_operation;
    /// <summary>
    /// Child controls of the window. Do_init_fields_not_simple points each one at the None object
    /// of its control class, so none of them is ever null.
    /// </summary>
    public Ref_obj F_description, F_stage_details, F_progress, F_pause,
                             F_cancel_operation;
    public bool F_Paused, F_Cancelled;
    public long F_activity_count;
    /// <summary>
    /// Starts as a fresh date-time struct of its own rather than a shared None reference.
    /// </summary>
    public Ref_obj F_last_indic;
    public bool F_Finished;
    public static FixAStr DATA;
    /// <summary>
    /// Typed view of the inherited write target. For an ordinary instance it is the object itself;
    /// for NoneObj it is DummyObj.
    /// </summary>
    public new C_Long_operation Write
    {get{return (C_Long_operation)write;}set{write = value;}}

    /// <summary>
    /// Order matters here. Do.This_obj is read from weak_link, so both links must exist first. Both
    /// init helpers run last, so every field holds a default before the hard link is handed out.
    /// </summary>
    public static Ref_obj New()
    {
      C_Long_operation Obj;
      Obj              = new C_Long_operation();
      Obj.hard_link    = new Ref_obj(Obj,IS_HARD);
      Obj.weak_link    = new Ref_obj(Obj,IS_WEAK);
      Obj.Write        = Obj;
      Obj.Do.This_obj  = Obj.weak_link.Obj;
      Do_init_fields_simple(Obj);
      Do_init_fields_not_simple(Obj);
      return Obj.hard_link;
    }

    /// <summary>
    /// Resets every value-typed and string field, including the inherited C_Form ones, to the
    /// values a fresh window starts with. F_Can_stop_long_operation and F_Ask_app_name start true,
    /// while all the other flags start false.
    /// </summary>
    public static void Do_init_fields_simple(C_Long_operation Result)
    {
      Result.F_Alias = "";
      Result.F_Handle = (long)0;
      Result.F_in_construct = false;
      Result.F_local_window_handle = (long)0;
      Result.F_local_caption = "";
      Result.F_No_frame = false;
      Result.F_No_borders = false;
      Result.F_Custom_colors = false;
      Result.F_Custom_foreground = (long)0;
      Result.F_Custom_background = (long)0;
      Result.F_want_width = (double)0;
      Result.F_want_height = (double)0;
      Result.F_min_w = (double)0;
      Result.F_min_h = (double)0;
      Result.F_local_form_visible = false;
      Result.F_reason_closing = (int)0;
      Result.F_Do_not_close = false;
      Result.F_is_closed = false;
      Result.F_Closed = false;
      Result.F_menu_alias = "";
      Result.F_tracking_menu_sel = false;
      Result.F_Current_column = "";
      Result.F_r_vertical_wheel = (double)0;
      Result.F_count_sel_change = (long)0;
      Result.F_any_change_handling = false;
      Result.F_level_event = (long)0;
      Result.F_level_inc_on_event_kind = (int)0;
      Result.F_need_any_change = false;
      Result.F_suspended_count = (long)0;
      Result.F_any_change_while_suspended = false;
      Result.F_adjust_horizontal_controls = false;
      Result.F_Can_stop_long_operation = true;
      Result.F_In_long_operation = (long)0;
      Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
      Result.F_Current_event = (int)0;
      Result.F_Alias_current_event = "";
      Result.F_loaded_bounds = false;
      Result.F_local_form_state = (int)0;
      Result.F_in_process_count = (long)0;
      Result.F_Ready = false;
      Result.F_Answer = "";
      Result.F_total_adj = (long)0;
      Result.F_anchoring = (long)0;
      Result.F_Ask_app_name = true;
      Result.F_Ask_caption = "";
      Result.F_Sender_alias = "";
      Result.F_Paused = false;
      Result.F_Cancelled = false;
      Result.F_activity_count = (long)0;
      Result.F_Finished = false;
    }

    /// <summary>
    /// Gives every reference field a non-null value. Single references point at the None object of
    /// their type, and dynamic arrays get the None object of their element type passed in.
    /// Struct-like fields (bounds, key info, ask size, last indication) get a new instance on each
    /// call.
    /// </summary>
    public static void Do_init_fields_not_simple(C_Long_operation Result)
    {
      Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_Screen_ =C_Screen.NoneObj_C_Screen.hard_link;
      Result.F_local_form_bounds = C_Geometry.St_rect.New();
      Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
      Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
      Result.F_current_modal_dialog_ =C_Form.NoneObj_C_Form.hard_link;
      Result.F_columns = new DynAInt();
      Result.F_aliases = new DynAStr();
      Result.F_aligns = new DynABool();
      Result.F_Default_button =C_Button.NoneObj_C_Button.hard_link;
      Result.F_Cancel_button =C_Button.NoneObj_C_Button.hard_link;
      Result.F_Key =C_Form.St_key_info.New();
      Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_kinds = new DynAByte();
      Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_parent_form_ =C_Form.NoneObj_C_Form.hard_link;
      Result.F_last_c =C_Control.NoneObj_C_Control.hard_link;
      Result.F_Ask_size =C_Geometry.St_point.New();
      Result.F_description =C_Label.NoneObj_C_Label.hard_link;
      Result.F_stage_details =C_Label.NoneObj_C_Label.hard_link;
      Result.F_progress =C_Progress.NoneObj_C_Progress.hard_link;
      Result.F_pause =C_Button.NoneObj_C_Button.hard_link;
      Result.F_cancel_operation =C_Button.NoneObj_C_Button.hard_link;
      Result.F_last_indic =C_Date_time.St_date_time.New();
    }

    /// <summary>
    /// Builds a bare instance without field defaults; init_class_C_Long_operation uses it for the
    /// None and Dummy objects. Unlike New, its hard link is tagged IS_HARD_EXTERNAL instead of
    /// IS_HARD.
    /// </summary>
    public static Ref_obj New_nofields()
    {
      C_Long_operation Result;
      Result = new C_Long_operation();
      Result.hard_link = new Ref_obj(Result,IS_HARD_EXTERNAL);
      Result.weak_link = new Ref_obj(Result,IS_WEAK);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }

    /// <summary>
    /// Same result as New, with the object registered to owner through Owned_by before the link is
    /// returned.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner)
    {
      Ref_obj Result;
      Result = C_Long_operation.New();
      Result.Obj.Owned_by(owner);
      return Result;
    }

    /// <summary>
    /// Class-level setup that must run before NoneObj_C_Long_operation or DummyObj_C_Long_operation
    /// is used. The None object gets a hard-link count of -1 and Is_NONE_object. Dummy is built
    /// before None.write is pointed at it, so writes through None's Write land on Dummy.
    /// </summary>
    public static void init_class_C_Long_operation()
    {
      NoneObj_C_Long_operation = (C_Long_operation)New_nofields().Obj;
      NoneObj_C_Long_operation.hard_link.Count = -1;
      NoneObj_C_Long_operation.Is_NONE_object = true;
      DummyObj_C_Long_operation = (C_Long_operation)New_nofields().Obj;
      NoneObj_C_Long_operation.write = DummyObj_C_Long_operation;
      // Replaces the Methods_C_Long_operation dispatcher that the constructor installed, for both
      // sentinels.
      NoneObj_C_Long_operation.DO = new Noneclass_C_Long_operation(NoneObj_C_Long_operation);
      DummyObj_C_Long_operation.DO = new Noneclass_C_Long_operation(DummyObj_C_Long_operation);
    }

    /// <summary>
    /// Returns the parent class's None object, whereas NONE_obj_instance returns this class's own.
    /// </summary>
    public override AL4_object NONE_base_obj()
    {
      return (C_Form)C_Form.NoneObj_C_Form;
    }

    public override Ref_obj NONE_obj_instance()
    {
      return NoneObj_C_Long_operation.hard_link;
    }

    /// <summary>
    /// Typed access to the dispatcher that the constructor created, or that
    /// init_class_C_Long_operation swapped in for the sentinels.
    /// </summary>
    public new Methods_C_Long_operation Do
    {get{return (Methods_C_Long_operation)DO;}}
    /// <summary>
    /// Declared with new, so it hides the F_Sender_alias inherited from C_Form. Code typed as
    /// C_Long_operation, such as Do_init_fields_simple and M_do_long_operation_synchronously,
    /// reaches this field; code typed as C_Form reaches the inherited one.
    /// </summary>
    public new string F_Sender_alias = "";

    public C_Long_operation()
    {
      // Every instance starts with the full method dispatcher; only the sentinels later get theirs
      // replaced.
      DO = new Methods_C_Long_operation(this);
    }

    /// <summary>
    /// Returns X_Exist unchanged when it holds a real window, and otherwise a newly created and
    /// constructed one. X_Caller must hold a C_Form, or the casts below throw InvalidCastException.
    /// </summary>
    public static Ref_obj M_do_long_operation_synchronously(Ref_obj X_Caller, Ref_obj X_Exist)
    {
      Ref_obj Result;
      Result = (Ref_obj)C_Long_operation.NoneObj_C_Long_operation.hard_link;
      // Result takes over X_Exist, so the Is_none test below tells whether the caller passed a
      // real window.
      AL4_object.Object_assign_hard(ref Result, X_Exist.Obj);
      if(AL4_system.Is_none(Result))
      {
        AL4_object.Object_assign_hard(ref Result, C_Long_operation.New().Obj);
        // The new window takes the caller's screen and the alias of the event the caller is
        // currently handling. Both are set before CONSTRUCT is called.
        AL4_object.Object_assign_weak(ref ((C_Long_operation)Result.Obj.write).F_Screen_, ((C_Form)X_Caller.Obj).F_Screen_.Obj);
        ((C_Long_operation)Result.Obj.write).F_Sender_alias = ((C_Form)X_Caller.Obj).F_Alias_current_event;
        ((C_Long_operation)Result.Obj).Do.CONSTRUCT();
      }
      return Result;
    }

    /// <summary>
    /// Kinds 0 to 20 read entry X_Ev+4 of the class block; for example, kind 3 reads
    /// Localize_str[7+64], that is [71]. Kinds 21 to 26 are out of order: 24 reads offset 25 (index
    /// 89), 21 to 23 read 26 to 28, and 25 and 26 read 29 and 30. Any other byte returns the empty
    /// string.
    /// </summary>
    public static string M_event_kind_name(byte X_Ev)
    {
      string Result;
      Result = "";
      switch(X_Ev)
      {
        case 0 :
        Result = AL4_system.Localize_str[((int)4)+First_localize_item_C_Long_operation];
        break;
        case 1 :
        Result = AL4_system.Localize_str[((int)5)+First_localize_item_C_Long_operation];
        break;
        case 2 :
        Result = AL4_system.Localize_str[((int)6)+First_localize_item_C_Long_operation];
        break;
        case 3 :
        Result = AL4_system.Localize_str[((int)7)+First_localize_item_C_Long_operation];
        break;
        case 4 :
        Result = AL4_system.Localize_str[((int)8)+First_localize_item_C_Long_operation];
        break;
        case 5 :
        Result = AL4_system.Localize_str[((int)9)+First_localize_item_C_Long_operation];
        break;
        case 6 :
        Result = AL4_system.Localize_str[((int)10)+First_localize_item_C_Long_operation];
        break;
        case 7 :
        Result = AL4_system.Localize_str[((int)11)+First_localize_item_C_Long_operation];
        break;
        case 8 :
        Result = AL4_system.Localize_str[((int)12)+First_localize_item_C_Long_operation];
        break;
        case 9 :
        Result = AL4_system.Localize_str[((int)13)+First_localize_item_C_Long_operation];
        break;
        case 10 :
        Result = AL4_system.Localize_str[((int)14)+First_localize_item_C_Long_operation];
        break;
        case 11 :
        Result = AL4_system.Localize_str[((int)15)+First_localize_item_C_Long_operation];
        break;
        case 12 :
        Result = AL4_system.Localize_str[((int)16)+First_localize_item_C_Long_operation];
        break;
        case 13 :
        Result = AL4_system.Localize_str[((int)17)+First_localize_item_C_Long_operation];
        break;
        case 14 :
        Result = AL4_system.Localize_str[((int)18)+First_localize_item_C_Long_operation];
        break;
        case 15 :
        Result = AL4_system.Localize_str[((int)19)+First_localize_item_C_Long_operation];
        break;
        case 16 :
        Result = AL4_system.Localize_str[((int)20)+First_localize_item_C_Long_operation];
        break;
        case 17 :
        Result = AL4_system.Localize_str[((int)21)+First_localize_item_C_Long_operation];
        break;
        case 18 :
        Result = AL4_system.Localize_str[((int)22)+First_localize_item_C_Long_operation];
        break;
        case 19 :
        Result = AL4_system.Localize_str[((int)23)+First_localize_item_C_Long_operation];
        break;
        case 20 :
        Result = AL4_system.Localize_str[((int)24)+First_localize_item_C_Long_operation];
        break;
        case 24 :
        Result = AL4_system.Localize_str[((int)25)+First_localize_item_C_Long_operation];
        break;
        case 21 :
        Result = AL4_system.Localize_str[((int)26)+First_localize_item_C_Long_operation];
        break;
        case 22 :
        Result = AL4_system.Localize_str[((int)27)+First_localize_item_C_Long_operation];
        break;
        case 23 :
        Result = AL4_system.Localize_str[((int)28)+First_localize_item_C_Long_operation];
        break;
        case 25 :
        Result = AL4_system.Localize_str[((int)29)+First_localize_item_C_Long_operation];
        break;
        case 26 :
        Result = AL4_system.Localize_str[((int)30)+First_localize_item_C_Long_operation];
        break;
      }
      return Result;
    }

    /// <summary>
    /// Sets the localization offset that M_event_kind_name depends on, and gives DATA a one-entry
    /// string array.
    /// </summary>
    static C_Long_operation()
    {
      First_localize_item_C_Long_operation = 64;
      DATA = new FixAStr(new string[]{""});
    }

  } // end of C_Long_operation

  /// <summary>
  /// Dispatcher for NoneObj and DummyObj. Each override here does nothing, M_can_show reports false
  /// and M_closing returns 0, so these calls on a sentinel change no state and yield neutral
  /// values.
  /// </summary>
  public class Noneclass_C_Long_operation : Methods_C_Long_operation
  {
    public Noneclass_C_Long_operation(C_Long_operation obj_this) : base(obj_this)
    {
    }
    
    /// <summary>
    /// Left empty, so Erase on a sentinel has no effect.
    /// </summary>
    public override void Erase()
    {
    }

    public override void M_before_CONSTRUCT()
    {
    }

    public override void M_after_CONSTRUCT()
    {
    }

    public override void M_Set_description(string X_D)
    {
    }

    public override void M_Set_stage(string X_D)
    {
    }

    public override void M_Set_progress(double X_P)
    {
    }

    public override void M_click()
    {
    }

    public override void M_Indicate(bool X_Proc)
    {
    }

    public override bool M_can_show()
    {
      bool Result;
      Result = false;
      return Result;
    }

    public override void M_in_progress(string X_Stage, double X_Percent)
    {
    }

    public override byte M_closing()
    {
      byte Result;
      Result = 0;
      return Result;
    }

    public override void M_shown()
    {
    }

  }

}
