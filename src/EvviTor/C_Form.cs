/*
 * Holds the state of one form window and the static routines that lay it out. M_Do_adjust_columns
 * divides the form's area into column rectangles according to each column's docking layout.
 * M_Do_adjust_controls places the visible controls inside one column through
 * M_do_adjust_controls_1, and runs that pass a second time when the first one placed anything. The
 * nested St_ structures are small records for key state, queued events, integer rectangles and
 * planned control placements; each is reached through hard and weak Ref_obj links and has a shared
 * NONE instance whose writes are redirected to a separate dummy. The init_class_ methods must run
 * before New, because New fills reference fields with NONE links of this and other classes, and
 * M_do_ask uses the same column and control machinery to build a modal message dialog.
 */
using System;

namespace EvviTor
{
  //Class <Form>
  public class C_Form: AL4.AL4_object
  {
    public string F_Alias = "";
    /// <summary>
    /// Base index into AL4_system.Localize_str; M_do_ask reads this entry and the two after it for
    /// its Y, N and OK button captions.
    /// </summary>
    public static int First_localize_item_C_Form = 99;
    /// <summary>
    /// Shared placeholder used instead of null for form references; init_class_C_Form gives it a
    /// link count of -1 and redirects its writes to DummyObj_C_Form.
    /// </summary>
    public static C_Form NoneObj_C_Form;
    public static C_Form DummyObj_C_Form;
    public string F_local_caption = "";
    public string F_menu_alias = "";
    public string F_Current_column = "";
    public string F_how_to_handle = "";
    public string F_Alias_current_event = "";
    public string F_Answer = "";
    public string F_Ask_caption = "";
    /// <summary>
    /// Typed view of the DO method table, which the constructor fills with a Methods_C_Form; for
    /// the NONE and dummy forms init_class_C_Form replaces DO with a Noneclass_C_Form.
    /// </summary>
    public Methods_C_Form Do { get { return (Methods_C_Form)DO; } }

    //Enumerator Positioning
    public static string[] Names_E_positioning = { "'KEEP_ON_SCREEN'", "'CENTER_ON_SCREEN'", "'POSITION_AS_IS'" };
    //Enumerator Sizing
    public static string[] Names_E_sizing = { "'FIT_TO_DISPLAY'", "'FIT_TO_DESKTOP'", "'SIZE_AS_IS'" };
    //Enumerator Reason_closing
    public static string[] Names_E_reason_closing = { "'USER'", "'PROGRAM'", "'SHUTDOWN'" };
    //Enumerator Layout
    public static string[] Names_E_layout = { "'CENTER'", "'LEFT'", "'RIGHT'", "'TOP'", "'BOTTOM'" };
    //Enumerator Controls_layout
    public static string[] Names_E_controls_layout = { "'CONTROLS_LEFT'", "'CONTROLS_RIGHT'", "'CONTROLS_CENTER'", "'CONTROLS_JUSTIFY'", "'CONTROLS_LEFT_LAST_RIGHT'", "'CONTROLS_TOP_TO_BOTTOM'", "'CONTROLS_VERTICAL_2'", "'CONTROLS_LEFT_LABELS_ABOVE'", "'CONTROLS_MANUAL'" };
    //Enumerator Mobile_config
    public static string[] Names_E_mobile_config = { "'SINGLE_TOP_BOTTOM'", "'ALL_TOP_BOTTOM'" };
    //Enumerator Button
    public static string[] Names_E_button = { "'NO_B'", "'LMB'", "'RMB'", "'MMB'", "'XB1'", "'XB2'" };
    //Enumerator Action
    public static string[] Names_E_action = { "'ACCEPT'", "'DECLINE'" };
    //Enumerator Event
    public static string[] Names_E_event = { "'CLICK'", "'CLOSING'", "'CLOSED'", "'ACTIVATED'", "'GET_INFO'", "'VALUE_CHANGE'", "'SELECTION_CHANGE'", "'RESIZE'", "'MOVED'", "'SHOWN'", "'MOUSE_MOVE'", "'MOUSE_DOWN'", "'MOUSE_UP'", "'MOUSE_DOUBLE_CLICK'", "'MOUSE_WHEEL'", "'KEY_DOWN'", "'KEY_UP'", "'KEY_PRESS'", "'TIMER'", "'ANIMATION'", "'MENU'", "'BEFORE_PAINT'", "'PAINT'", "'AFTER_PAINT'", "'KEYBOARD_FOCUS'", "'SCROLLED'", "'COMMAND'" };
    //Enumerator State
    public static string[] Names_E_state = { "'NORMAL'", "'MINIMIZED'", "'MAXIMIZED'" };
    //Structure St_sizes_col
    public class St_sizes_col: AL4.Structure_any
    {
      public double f_Width;
      public double f_Label;
      public bool f_Align_right;
      public bool f_Disable_scroll;
      public string f_Nested_in;
      public static C_Form.St_sizes_col NoneObj_St_sizes_col;
      public static C_Form.St_sizes_col DummyObj_St_sizes_col;
      /// <summary>
      /// f_Nested_in is the only reference-typed field, so it is the only one the constructor sets;
      /// the numbers and flags already start at zero and false.
      /// </summary>
      public St_sizes_col()
      {
        f_Nested_in = "";
      }//End Constructor
      /// <summary>
      /// Builds an independent record with its own link pair and its own write target, then copies
      /// every field by value.
      /// </summary>
      public override AL4.Ref_obj Clone()
      {
        C_Form.St_sizes_col Result = new C_Form.St_sizes_col();
        // Both links of a structure are created with IS_WEAK, unlike the IS_HARD link that
        // C_Form.New gives a form; callers receive hard_link.
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        // Write points back at the record itself, so writes through .write change this instance;
        // only the NONE instance is redirected, in init_class_St_sizes_col.
        Result.Write = Result;
        Result.f_Width = f_Width;
        Result.f_Label = f_Label;
        Result.f_Align_right = f_Align_right;
        Result.f_Disable_scroll = f_Disable_scroll;
        Result.f_Nested_in = f_Nested_in;
        return Result.hard_link;
      }//End Method Clone
      public new C_Form.St_sizes_col Write
      {
        get { return (C_Form.St_sizes_col)write; }
        set { write = value; }
      }
      /// <summary>
      /// Creates a record and runs both initialisation steps: simple values first, then references,
      /// of which this structure has none.
      /// </summary>
      public static new AL4.Ref_obj New()
      {
        C_Form.St_sizes_col Result = new C_Form.St_sizes_col();
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
      }//End Method New
      public static void Do_init_fields_simple(C_Form.St_sizes_col Result)
      {
        Result.f_Width = 0.0;
        Result.f_Label = 0.0;
        Result.f_Align_right = false;
        Result.f_Disable_scroll = false;
        Result.f_Nested_in = "";
      }//End function Do_init_fields_simple
      public static void Do_init_fields_not_simple(C_Form.St_sizes_col Result)
      {
      }//End function Do_init_fields_not_simple
      /// <summary>
      /// Skips both initialisation steps and leaves fields at their C# defaults plus the
      /// constructor's empty f_Nested_in; the NONE and dummy instances are made this way.
      /// </summary>
      public static new AL4.Ref_obj New_nofields()
      {
        C_Form.St_sizes_col Result = new C_Form.St_sizes_col();
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        return Result.hard_link;
      }
      /// <summary>
      /// Same as New, then registers owner as the owner of the new object through Owned_by.
      /// </summary>
      public static new AL4.Ref_obj New_owned(AL4.Ref_obj owner)
      {
        AL4.Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
      }
      /// <summary>
      /// Must run once before NONE_obj_instance is used. The NONE record gets a link count of -1
      /// and Is_NONE_object set, and its write target becomes a separate dummy, so code that writes
      /// through .write on a NONE reference changes the dummy and leaves the shared NONE record as
      /// it was.
      /// </summary>
      public static void init_class_St_sizes_col()
      {
        NoneObj_St_sizes_col = (C_Form.St_sizes_col)New_nofields().Obj;
        NoneObj_St_sizes_col.hard_link.Count = -1;
        NoneObj_St_sizes_col.Is_NONE_object = true;
        DummyObj_St_sizes_col = (C_Form.St_sizes_col)New_nofields().Obj;
        NoneObj_St_sizes_col.write = DummyObj_St_sizes_col;
      }//End init_class
      /// <summary>
      /// Structures have no base-class NONE object, so this returns null.
      /// </summary>
      public override AL4.AL4_object NONE_base_obj()
      {
        return null;
      }//End function
      /// <summary>
      /// Returns the shared NONE link, which other code uses to initialise references of this type
      /// before a real object is assigned.
      /// </summary>
      public override AL4.Ref_obj NONE_obj_instance()
      {
        return NoneObj_St_sizes_col.hard_link;
      }//End function
    }//End class St_sizes_col
    //End structure St_sizes_col

    //Structure St_key_info
    public class St_key_info: AL4.Structure_any
    {
      public long f_Special;
      public string f_Char;
      public bool f_Right;
      public bool f_Caps;
      public bool f_Shift;
      public bool f_Ctrl;
      public bool f_Alt;
      public bool f_Win;
      public bool f_Ignore;
      public static C_Form.St_key_info NoneObj_St_key_info;
      public static C_Form.St_key_info DummyObj_St_key_info;
      /// <summary>
      /// f_Char is the only string field, so the constructor gives it a non-null empty value.
      /// </summary>
      public St_key_info()
      {
        f_Char = "";
      }//End Constructor
      /// <summary>
      /// Copies each of the nine fields; all are numbers, flags or a string, so the copy is
      /// independent of the original.
      /// </summary>
      public override AL4.Ref_obj Clone()
      {
        C_Form.St_key_info Result = new C_Form.St_key_info();
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        Result.f_Special = f_Special;
        Result.f_Char = f_Char;
        Result.f_Right = f_Right;
        Result.f_Caps = f_Caps;
        Result.f_Shift = f_Shift;
        Result.f_Ctrl = f_Ctrl;
        Result.f_Alt = f_Alt;
        Result.f_Win = f_Win;
        Result.f_Ignore = f_Ignore;
        return Result.hard_link;
      }//End Method Clone
      public new C_Form.St_key_info Write
      {
        get { return (C_Form.St_key_info)write; }
        set { write = value; }
      }
      public static new AL4.Ref_obj New()
      {
        C_Form.St_key_info Result = new C_Form.St_key_info();
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
      }//End Method New
      public static void Do_init_fields_simple(C_Form.St_key_info Result)
      {
        Result.f_Special = 0;
        Result.f_Char = "";
        Result.f_Right = false;
        Result.f_Caps = false;
        Result.f_Shift = false;
        Result.f_Ctrl = false;
        Result.f_Alt = false;
        Result.f_Win = false;
        Result.f_Ignore = false;
      }//End function Do_init_fields_simple
      public static void Do_init_fields_not_simple(C_Form.St_key_info Result)
      {
      }//End function Do_init_fields_not_simple
      public static new AL4.Ref_obj New_nofields()
      {
        C_Form.St_key_info Result = new C_Form.St_key_info();
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        return Result.hard_link;
      }
      public static new AL4.Ref_obj New_owned(AL4.Ref_obj owner)
      {
        AL4.Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
      }
      /// <summary>
      /// Same NONE and dummy arrangement as in St_sizes_col: count -1, Is_NONE_object set, and
      /// writes redirected to DummyObj_St_key_info.
      /// </summary>
      public static void init_class_St_key_info()
      {
        NoneObj_St_key_info = (C_Form.St_key_info)New_nofields().Obj;
        NoneObj_St_key_info.hard_link.Count = -1;
        NoneObj_St_key_info.Is_NONE_object = true;
        DummyObj_St_key_info = (C_Form.St_key_info)New_nofields().Obj;
        NoneObj_St_key_info.write = DummyObj_St_key_info;
      }//End init_class
      public override AL4.AL4_object NONE_base_obj()
      {
        return null;
      }//End function
      public override AL4.Ref_obj NONE_obj_instance()
      {
        return NoneObj_St_key_info.hard_link;
      }//End function
    }//End class St_key_info
    //End structure St_key_info

    //Structure St_event_q
    public class St_event_q: AL4.Structure_any
    {
      public byte f_Kind_e;
      public AL4.Ref_obj f_Sender_;
      public static C_Form.St_event_q NoneObj_St_event_q;
      public static C_Form.St_event_q DummyObj_St_event_q;
      public override AL4.Ref_obj Clone()
      {
        C_Form.St_event_q Result = new C_Form.St_event_q();
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        Result.f_Kind_e = f_Kind_e;
        // The sender is not copied. The clone's field is first set to the sender's own NONE link
        // so it holds a valid reference, then Object_assign_weak makes it a weak reference to the
        // same sender object the original points at.
        Result.f_Sender_ = f_Sender_.Obj.NONE_obj_instance();
        AL4.AL4_object.Object_assign_weak(ref Result.f_Sender_, f_Sender_.Obj);
        return Result.hard_link;
      }//End Method Clone
      public new C_Form.St_event_q Write
      {
        get { return (C_Form.St_event_q)write; }
        set { write = value; }
      }
      public static new AL4.Ref_obj New()
      {
        C_Form.St_event_q Result = new C_Form.St_event_q();
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
      }//End Method New
      public static void Do_init_fields_simple(C_Form.St_event_q Result)
      {
        Result.f_Kind_e = 0;
      }//End function Do_init_fields_simple
      /// <summary>
      /// The sender starts as the generic AL4_object NONE link rather than null, so
      /// NoneObj_AL4_object must exist before New is called.
      /// </summary>
      public static void Do_init_fields_not_simple(C_Form.St_event_q Result)
      {
        Result.f_Sender_ = AL4.AL4_object.NoneObj_AL4_object.hard_link;
      }//End function Do_init_fields_not_simple
      /// <summary>
      /// Unlike New, this leaves f_Sender_ null; the NONE and dummy event records are created this
      /// way.
      /// </summary>
      public static new AL4.Ref_obj New_nofields()
      {
        C_Form.St_event_q Result = new C_Form.St_event_q();
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        return Result.hard_link;
      }
      public static new AL4.Ref_obj New_owned(AL4.Ref_obj owner)
      {
        AL4.Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
      }
      public static void init_class_St_event_q()
      {
        NoneObj_St_event_q = (C_Form.St_event_q)New_nofields().Obj;
        NoneObj_St_event_q.hard_link.Count = -1;
        NoneObj_St_event_q.Is_NONE_object = true;
        DummyObj_St_event_q = (C_Form.St_event_q)New_nofields().Obj;
        NoneObj_St_event_q.write = DummyObj_St_event_q;
      }//End init_class
      public override AL4.AL4_object NONE_base_obj()
      {
        return null;
      }//End function
      public override AL4.Ref_obj NONE_obj_instance()
      {
        return NoneObj_St_event_q.hard_link;
      }//End function
    }//End class St_event_q
    //End structure St_event_q

    //Structure St_i_rect
    public class St_i_rect: AL4.Structure_any
    {
      /// <summary>
      /// Integer rectangle that M_Do_adjust_columns fills from the column *_pixels getters: f_Left
      /// and f_Top for the position, f_W and f_H for the size.
      /// </summary>
      public long f_Left;
      public long f_Top;
      public long f_W;
      public long f_H;
      public static C_Form.St_i_rect NoneObj_St_i_rect;
      public static C_Form.St_i_rect DummyObj_St_i_rect;
      /// <summary>
      /// All four fields are plain integers, so the copy shares nothing with the original.
      /// </summary>
      public override AL4.Ref_obj Clone()
      {
        C_Form.St_i_rect Result = new C_Form.St_i_rect();
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        Result.f_Left = f_Left;
        Result.f_Top = f_Top;
        Result.f_W = f_W;
        Result.f_H = f_H;
        return Result.hard_link;
      }//End Method Clone
      public new C_Form.St_i_rect Write
      {
        get { return (C_Form.St_i_rect)write; }
        set { write = value; }
      }
      public static new AL4.Ref_obj New()
      {
        C_Form.St_i_rect Result = new C_Form.St_i_rect();
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
      }//End Method New
      public static void Do_init_fields_simple(C_Form.St_i_rect Result)
      {
        Result.f_Left = 0;
        Result.f_Top = 0;
        Result.f_W = 0;
        Result.f_H = 0;
      }//End function Do_init_fields_simple
      public static void Do_init_fields_not_simple(C_Form.St_i_rect Result)
      {
      }//End function Do_init_fields_not_simple
      public static new AL4.Ref_obj New_nofields()
      {
        C_Form.St_i_rect Result = new C_Form.St_i_rect();
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        return Result.hard_link;
      }
      public static new AL4.Ref_obj New_owned(AL4.Ref_obj owner)
      {
        AL4.Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
      }
      public static void init_class_St_i_rect()
      {
        NoneObj_St_i_rect = (C_Form.St_i_rect)New_nofields().Obj;
        NoneObj_St_i_rect.hard_link.Count = -1;
        NoneObj_St_i_rect.Is_NONE_object = true;
        DummyObj_St_i_rect = (C_Form.St_i_rect)New_nofields().Obj;
        NoneObj_St_i_rect.write = DummyObj_St_i_rect;
      }//End init_class
      public override AL4.AL4_object NONE_base_obj()
      {
        return null;
      }//End function
      public override AL4.Ref_obj NONE_obj_instance()
      {
        return NoneObj_St_i_rect.hard_link;
      }//End function
    }//End class St_i_rect
    //End structure St_i_rect

    //Structure St_c_rep
    public class St_c_rep: AL4.Structure_any
    {
      /// <summary>
      /// Planned placement of one control, which M_do_adjust_controls_1 collects in V_c_reps and
      /// applies at its end: the control, held weakly, then its location and size, and f_Top_same,
      /// which marks a record that shares its row with the record after it.
      /// </summary>
      public AL4.Ref_obj f_Control_;
      public AL4.Ref_obj f_Loc;
      public double f_W;
      public double f_H;
      public bool f_Top_same;
      public static C_Form.St_c_rep NoneObj_St_c_rep;
      public static C_Form.St_c_rep DummyObj_St_c_rep;
      public override AL4.Ref_obj Clone()
      {
        C_Form.St_c_rep Result = new C_Form.St_c_rep();
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        Result.f_Control_ = ((C_Control)(f_Control_.Obj)).NONE_obj_instance();
        Object_assign_weak(ref Result.f_Control_, f_Control_.Obj);
        // The control stays shared by a weak link as in St_event_q, but f_Loc is cloned, so moving
        // the copy's point never moves the original's.
        Result.f_Loc = ((AL4.Structure_any)(f_Loc.Obj)).Clone();
        Result.f_W = f_W;
        Result.f_H = f_H;
        Result.f_Top_same = f_Top_same;
        return Result.hard_link;
      }//End Method Clone
      public new C_Form.St_c_rep Write
      {
        get { return (C_Form.St_c_rep)write; }
        set { write = value; }
      }
      public static new AL4.Ref_obj New()
      {
        C_Form.St_c_rep Result = new C_Form.St_c_rep();
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
      }//End Method New
      public static void Do_init_fields_simple(C_Form.St_c_rep Result)
      {
        Result.f_W = 0.0;
        Result.f_H = 0.0;
        Result.f_Top_same = false;
      }//End function Do_init_fields_simple
      /// <summary>
      /// f_Loc always starts as a fresh point, so callers can write its coordinates directly;
      /// C_Control and C_Geometry must be initialised before New is called.
      /// </summary>
      public static void Do_init_fields_not_simple(C_Form.St_c_rep Result)
      {
        Result.f_Control_ = C_Control.NoneObj_C_Control.hard_link;
        Result.f_Loc = C_Geometry.St_point.New();
      }//End function Do_init_fields_not_simple
      public static new AL4.Ref_obj New_nofields()
      {
        C_Form.St_c_rep Result = new C_Form.St_c_rep();
        Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        return Result.hard_link;
      }
      public static new AL4.Ref_obj New_owned(AL4.Ref_obj owner)
      {
        AL4.Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
      }
      public static void init_class_St_c_rep()
      {
        NoneObj_St_c_rep = (C_Form.St_c_rep)New_nofields().Obj;
        NoneObj_St_c_rep.hard_link.Count = -1;
        NoneObj_St_c_rep.Is_NONE_object = true;
        DummyObj_St_c_rep = (C_Form.St_c_rep)New_nofields().Obj;
        NoneObj_St_c_rep.write = DummyObj_St_c_rep;
      }//End init_class
      public override AL4.AL4_object NONE_base_obj()
      {
        return null;
      }//End function
      public override AL4.Ref_obj NONE_obj_instance()
      {
        return NoneObj_St_c_rep.hard_link;
      }//End function
    }//End class St_c_rep
    //End structure St_c_rep
    public C_Form()
    {
      // Every form gets its own method table bound to it; New later points Do.This_obj at the
      // object behind the form's weak link.
      DO = new Methods_C_Form(this);
    }//End Constructor
    public new C_Form Write
    {
      get { return (C_Form)write; }
      set { write = value; }
    }
    public static AL4.FixAStr DATA = new AL4.FixAStr(new string[]{""});
    public AL4.DynAObjHard F_Child;
    public long F_Handle;
    public AL4.Ref_obj F_Screen_;
    /// <summary>
    /// While this is true, M_Do_adjust_columns and M_do_adjust_controls_1 return at once; M_do_ask
    /// sets it on its dialog while adding buttons and then restores the previous value.
    /// </summary>
    public bool F_in_construct;
    public long F_local_window_handle;
    /// <summary>
    /// When set, M_Do_adjust_columns takes the usable height from the window bounds minus the
    /// border margin instead of X_H, and M_do_adjust_controls_1 uses the multiline margins.
    /// </summary>
    public bool F_No_frame;
    public bool F_No_borders;
    public bool F_Custom_colors;
    public long F_Custom_foreground;
    public long F_Custom_background;
    public AL4.Ref_obj F_local_form_bounds;
    public double F_want_width;
    public double F_want_height;
    public double F_min_w;
    public double F_min_h;
    public AL4.DynAObjHard F_local_monitors;
    /// <summary>
    /// The control the current handler works on. The layout code points it at each control before
    /// calling Do.M_hidden_control and restores the previous value in a finally block.
    /// </summary>
    public AL4.Ref_obj F_sender_;
    public bool F_local_form_visible;
    public byte F_reason_closing;
    public bool F_Do_not_close;
    /// <summary>
    /// Checked by M_do_adjust_controls_1, which places nothing once this is set.
    /// </summary>
    public bool F_is_closed;
    public bool F_Closed;
    public AL4.Ref_obj F_current_modal_dialog_;
    public bool F_tracking_menu_sel;
    /// <summary>
    /// Column handles, in the order the layout passes visit them. F_aliases and F_aligns are read
    /// with the same index, and M_Do_adjust_columns builds its rectangle list with one entry for
    /// each position here.
    /// </summary>
    public AL4.DynAInt F_columns;
    public AL4.DynAStr F_aliases;
    public AL4.DynABool F_aligns;
    public AL4.Ref_obj F_Default_button;
    public AL4.Ref_obj F_Cancel_button;
    public double F_r_vertical_wheel;
    public AL4.Ref_obj F_Key;
    /// <summary>
    /// Incremented by M_Notify_sel_change before it calls the selection and any-change handlers, in
    /// that order.
    /// </summary>
    public long F_count_sel_change;
    /// <summary>
    /// M_do_adjust_controls_1 sets this to true around the autosize calls that change a control's
    /// width or text, then restores the previous value.
    /// </summary>
    public bool F_any_change_handling;
    public long F_level_event;
    public byte F_level_inc_on_event_kind;
    public bool F_need_any_change;
    public long F_suspended_count;
    public bool F_any_change_while_suspended;
    /// <summary>
    /// Turns on the autosize step for labels, buttons and checkboxes in horizontal flow columns of
    /// M_do_adjust_controls_1.
    /// </summary>
    public bool F_adjust_horizontal_controls;
    public AL4.DynAObjHard F_grayable;
    /// <summary>
    /// Controls listed here are left out of the control layout when Do.M_hidden_control reports
    /// them hidden while each is the current sender.
    /// </summary>
    public AL4.DynAObjHard F_can_hide;
    public bool F_Can_stop_long_operation;
    public long F_In_long_operation;
    public byte F_Current_event;
    public AL4.DynAObjHard F_stack_senders;
    public AL4.DynAByte F_stack_kinds;
    public AL4.DynAObjHard F_queue_events;
    public AL4.DynAObjHard F_handling_events;
    public bool F_loaded_bounds;
    public byte F_local_form_state;
    public long F_in_process_count;
    public AL4.Ref_obj F_parent_form_;
    public bool F_Ready;
    public long F_total_adj;
    /// <summary>
    /// The control placed most recently by M_do_adjust_controls_1. A layout run first resets it to
    /// NONE, then checks it to decide whether the next control joins a label's row.
    /// </summary>
    public AL4.Ref_obj F_last_c;
    public long F_anchoring;
    /// <summary>
    /// Size override for M_do_ask: a positive X or Y replaces the 300 by 140 default on that axis
    /// only.
    /// </summary>
    public AL4.Ref_obj F_Ask_size;
    /// <summary>
    /// Defaults to true; M_do_ask passes it to M_if to decide whether the application name goes in
    /// front of F_Ask_caption.
    /// </summary>
    public bool F_Ask_app_name;
    #region Support methods
    /// <summary>
    /// Creates a fully initialised form. The hard link here is IS_HARD, unlike the IS_WEAK links of
    /// the structures and the IS_HARD_EXTERNAL link of New_nofields, and Do.This_obj is bound
    /// before the fields are initialised.
    /// </summary>
    public static new AL4.Ref_obj New()
    {
      C_Form Result = new C_Form();
      Result.hard_link = new AL4.Ref_obj(Result, IS_HARD);
      Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }//End Method New
    public static void Do_init_fields_simple(C_Form Result)
    {
      Result.F_Alias = "";
      Result.F_Handle = 0;
      Result.F_in_construct = false;
      Result.F_local_window_handle = 0;
      Result.F_local_caption = "";
      Result.F_No_frame = false;
      Result.F_No_borders = false;
      Result.F_Custom_colors = false;
      Result.F_Custom_foreground = 0;
      Result.F_Custom_background = 0;
      Result.F_want_width = 0.0;
      Result.F_want_height = 0.0;
      Result.F_min_w = 0.0;
      Result.F_min_h = 0.0;
      Result.F_local_form_visible = false;
      Result.F_reason_closing = 0;
      Result.F_Do_not_close = false;
      Result.F_is_closed = false;
      Result.F_Closed = false;
      Result.F_menu_alias = "";
      Result.F_tracking_menu_sel = false;
      Result.F_Current_column = "";
      Result.F_r_vertical_wheel = 0.0;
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
    }//End function Do_init_fields_simple
    /// <summary>
    /// Reference fields start at the NONE links of C_Control, C_Screen, C_Button, St_event_q,
    /// St_rect and C_Form itself, so all of those init_class methods must have run before the first
    /// New; otherwise these reads find null statics. F_local_form_bounds, F_Key and F_Ask_size get
    /// fresh structures instead.
    /// </summary>
    public static void Do_init_fields_not_simple(C_Form Result)
    {
      Result.F_Child = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
      Result.F_local_form_bounds = C_Geometry.St_rect.New();
      Result.F_local_monitors = new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
      Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
      Result.F_current_modal_dialog_ = NoneObj_C_Form.hard_link;
      Result.F_columns = new AL4.DynAInt();
      Result.F_aliases = new AL4.DynAStr();
      Result.F_aligns = new AL4.DynABool();
      Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Key = St_key_info.New();
      Result.F_grayable = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_can_hide = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_senders = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_kinds = new AL4.DynAByte();
      Result.F_queue_events = new AL4.DynAObjHard(St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_handling_events = new AL4.DynAObjHard(St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_parent_form_ = NoneObj_C_Form.hard_link;
      Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
      Result.F_Ask_size = C_Geometry.St_point.New();
    }//End function Do_init_fields_not_simple
    /// <summary>
    /// Creates a form whose fields are all left unset, with an IS_HARD_EXTERNAL hard link; only the
    /// NONE and dummy forms are made this way.
    /// </summary>
    public static new AL4.Ref_obj New_nofields()
    {
      C_Form Result = new C_Form();
      Result.hard_link = new AL4.Ref_obj(Result, IS_HARD_EXTERNAL);
      Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    {
      AL4.Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }
    /// <summary>
    /// New_nofields is required here because Do_init_fields_not_simple reads
    /// NoneObj_C_Form.hard_link, which is still null while the NONE form is being created. Both
    /// placeholder forms get a Noneclass_C_Form method table in place of Methods_C_Form, and writes
    /// made through the NONE form land on the dummy.
    /// </summary>
    public static void init_class_C_Form()
    {
      NoneObj_C_Form = (C_Form)New_nofields().Obj;
      NoneObj_C_Form.hard_link.Count = -1;
      NoneObj_C_Form.Is_NONE_object = true;
      DummyObj_C_Form = (C_Form)New_nofields().Obj;
      NoneObj_C_Form.write = DummyObj_C_Form;
      NoneObj_C_Form.DO = new Noneclass_C_Form(NoneObj_C_Form);
      DummyObj_C_Form.DO = new Noneclass_C_Form(DummyObj_C_Form);
    }//End init_class
    public override AL4.AL4_object NONE_base_obj()
    {
      return null;
    }//End function
    public override AL4.Ref_obj NONE_obj_instance()
    {
      return NoneObj_C_Form.hard_link;
    }//End function
    #endregion
    #region Action methods
    /// <summary>
    /// Returns a copy of X_R shrunk so that it no longer covers the Windows taskbar when that bar
    /// spans a full edge of the rectangle; X_R itself is not modified.
    /// </summary>
    public static AL4.Ref_obj M_Exclude_taskbar(AL4.Ref_obj X_R)
    {
      AL4.Ref_obj Result = C_Geometry.St_rect.New();
      long V_W = 0;
      AL4.Ref_obj V_Tb_rect = C_Geometry.St_rect.New();
      try
      {
        // Result is replaced by a clone of X_R, so the edits below only ever change the copy.
        AL4.AL4_object.Object_assign_hard(ref Result, ((AL4.Structure_any)(X_R.Obj)).Clone().Obj);
        Result.Ref_dec_hard();
        if ("windows".Length > 0)
        {
          // The platform description is built, lower-cased and searched for 'windows'; the taskbar
          // lookup runs only when it contains that word.
          string[] AL4AL4STemp = { "C#;.Net(", C_System_functions.M_Dot_net_version(), ");Windows(", C_System_functions.M_Windows_ver(), ")" };
          if (C_String_functions.M_Lower(string.Concat(AL4AL4STemp)).IndexOf("windows") >= 0)
          {
            // Looks up the primary taskbar window by its class name; a handle of 0 means none was
            // found.
            V_W = C_Alien_windows.M_Find_window("", "Shell_traywnd");
            if (V_W != 0)
            {
              AL4.AL4_object.Object_assign_hard(ref V_Tb_rect, C_Alien_windows.M_Window_rect(V_W).Obj);
              V_Tb_rect.Ref_dec_hard();
              // A taskbar that does not intersect the rectangle is replaced by an empty rectangle,
              // which passes none of the edge tests below, so Result stays unchanged.
              if (!(C_Geometry.M_Intersect(V_Tb_rect, Result)))
              {
                AL4.AL4_object.Object_assign_hard(ref V_Tb_rect, C_Geometry.St_rect.New().Obj);
              }//End if
            }//End if
            else
            {
              // With no primary taskbar, the secondary-monitor taskbar class is tried; if that is
              // also missing, V_Tb_rect keeps its initial empty rectangle.
              V_W = C_Alien_windows.M_Find_window("", "Shell_SecondaryTrayWnd");
              if (V_W != 0)
              {
                AL4.AL4_object.Object_assign_hard(ref V_Tb_rect, C_Alien_windows.M_Window_rect(V_W).Obj);
                V_Tb_rect.Ref_dec_hard();
              }//End if
              if (!(C_Geometry.M_Intersect(V_Tb_rect, Result)))
              {
                AL4.AL4_object.Object_assign_hard(ref V_Tb_rect, C_Geometry.St_rect.New().Obj);
              }//End if
            }//End if
            // Four edge cases are tested in order, each with a tolerance of 6: bottom, top, right,
            // left. Example: Result 0,0 1920x1080 and a bar at y 1040 of 1920x40: 1920 > 1914 and
            // bottom 1080 > 1074, so the height becomes 1040 - 0 = 1040. The same bar at y 0 gives
            // height 1080 - 40 = 1040 and top 40. For top and left bars the size is set before the
            // location moves.
            if (((C_Geometry.St_rect)(V_Tb_rect.Obj)).f_Width > ((C_Geometry.St_rect)(Result.Obj)).f_Width - 6.0 && C_Geometry.M_Bottom(V_Tb_rect) > C_Geometry.M_Bottom(Result) - 6.0)
            {
              ((C_Geometry.St_rect)(Result.Obj).write).f_Height = C_Geometry.M_Top(V_Tb_rect) - C_Geometry.M_Top(Result);
            }//End if
            else if (((C_Geometry.St_rect)(V_Tb_rect.Obj)).f_Width > ((C_Geometry.St_rect)(Result.Obj)).f_Width - 6.0 && C_Geometry.M_Top(V_Tb_rect) < C_Geometry.M_Top(Result) + 6.0)
            {
              ((C_Geometry.St_rect)(Result.Obj).write).f_Height = C_Geometry.M_Bottom(Result) - C_Geometry.M_Bottom(V_Tb_rect);
              ((C_Geometry.St_point)(((C_Geometry.St_rect)(Result.Obj)).f_Loc.Obj.write)).f_Y = ((C_Geometry.St_point)(((C_Geometry.St_rect)(V_Tb_rect.Obj)).f_Loc.Obj)).f_Y + ((C_Geometry.St_rect)(V_Tb_rect.Obj)).f_Height;
            }//End if
            else if (((C_Geometry.St_rect)(V_Tb_rect.Obj)).f_Height > ((C_Geometry.St_rect)(Result.Obj)).f_Height - 6.0 && C_Geometry.M_Right(V_Tb_rect) > C_Geometry.M_Right(Result) - 6.0)
            {
              ((C_Geometry.St_rect)(Result.Obj).write).f_Width = C_Geometry.M_Left(V_Tb_rect) - C_Geometry.M_Left(Result);
            }//End if
            else if (((C_Geometry.St_rect)(V_Tb_rect.Obj)).f_Height > ((C_Geometry.St_rect)(Result.Obj)).f_Height - 6.0 && C_Geometry.M_Left(V_Tb_rect) < C_Geometry.M_Left(Result) + 6.0)
            {
              ((C_Geometry.St_rect)(Result.Obj).write).f_Width = C_Geometry.M_Right(Result) - C_Geometry.M_Right(V_Tb_rect);
              ((C_Geometry.St_point)(((C_Geometry.St_rect)(Result.Obj)).f_Loc.Obj.write)).f_X = ((C_Geometry.St_point)(((C_Geometry.St_rect)(V_Tb_rect.Obj)).f_Loc.Obj)).f_X + ((C_Geometry.St_rect)(V_Tb_rect.Obj)).f_Width;
            }//End if
          }//End if
        }//End if
      }//End try
      finally
      {
        // V_Tb_rect is released on every path; Result belongs to the caller.
        V_Tb_rect.Discard_struct();
      }//End finally
      return Result;
    }//End Method M_Exclude_taskbar
    //End action M_Exclude_taskbar
    public static AL4.Ref_obj M_DEFAULT_SIZES()
    {
      // Result is repointed at the shared NONE St_sizes_col instance, so callers receive that NONE
      // link and not the record just created; writes through its .write land on the dummy.
      AL4.Ref_obj Result = St_sizes_col.New();
      AL4.AL4_object.Object_assign_hard(ref Result, St_sizes_col.NoneObj_St_sizes_col.hard_link.Obj);
      return Result;
    }//End Method M_DEFAULT_SIZES
    //End action M_DEFAULT_SIZES
    public static void M_Set_default_font(AL4.Ref_obj X_Screen, string X_Face, double X_Size)
    {
      ((C_Screen)(X_Screen.Obj.write)).F_Default_font_face = X_Face;
      ((C_Screen)(X_Screen.Obj.write)).F_Default_font_size = X_Size;
    }//End Method M_Set_default_font
    //End action M_Set_default_font
    public static AL4.Ref_obj M_Mouse_cur()
    {
      // Returns a point with the mouse cursor position as C_AL4_form reports it.
      AL4.Ref_obj Result = C_Geometry.St_point.New();
      AL4.AL4_object.Object_assign_hard(ref Result, C_AL4_form.M_Get_mouse_cursor_position().Obj);
      Result.Ref_dec_hard();
      return Result;
    }//End Method M_Mouse_cur
    //End action M_Mouse_cur
    public static bool M_Global_key(long X_Key)
    {
      bool Result = false;
      // The result is whatever C_AL4_form reports for key code X_Key.
      Result = (C_AL4_form.M_Is_keyboard_key_pressed(X_Key));
      return Result;
    }//End Method M_Global_key
    //End action M_Global_key
    public static void M_Notify_sel_change(AL4.Ref_obj X_Form)
    {
      ((C_Form)(X_Form.Obj.write)).F_count_sel_change = ((C_Form)(X_Form.Obj)).F_count_sel_change + 1;
      ((C_Form)(X_Form.Obj)).Do.M_selection_change();
      ((C_Form)(X_Form.Obj)).Do.M_Any_change();
    }//End Method M_Notify_sel_change
    //End action M_Notify_sel_change
    public static void M_Do_adjust_columns(AL4.Ref_obj X_F, long X_W, long X_H)
    {
      // Lays out the form's columns in an area of X_W by X_H, in passes over F_columns. Top-level
      // top strips come first, then bottom strips, then left and right strips, and the first
      // visible centre column takes what is left. Nested columns are then cut out of their
      // parent's rectangle, and a final pass hands each visible column's rectangle to C_AL4_form.
      // The layout codes behave as 0 centre, 1 left, 2 right, 3 top and 4 bottom, which is the
      // order of Names_E_layout.
      long V_left = 0;
      long V_top = 0;
      long V_width = 0;
      long V_height = 0;
      AL4.Ref_obj V_r = C_Geometry.St_rect.New();
      AL4.Ref_obj V_inner = C_Geometry.St_rect.New();
      double V_margin = 0.0;
      // Holds one St_i_rect for each entry of F_columns, at the same index; every later lookup,
      // including a parent found through IndexOf, depends on that alignment.
      AL4.DynAObjHard V_sizes = new AL4.DynAObjHard(C_Form.St_i_rect.NoneObj_St_i_rect.hard_link);
      long V_ii = 0;
      AL4.Ref_obj V_z_i_rect = C_Form.St_i_rect.New();
      long V_col = 0;
      AL4.Ref_obj V_t_size = C_Form.St_i_rect.New();
      long V_h = 0;
      AL4.Ref_obj V_h_i_rect = C_Form.St_i_rect.New();
      long V_w = 0;
      long V_cnt = 0;
      long V_cnt_right = 0;
      AL4.Ref_obj V_l_i_rect = C_Form.St_i_rect.New();
      AL4.Ref_obj V_r_i_rect = C_Form.St_i_rect.New();
      bool V_done = false;
      bool V_pane_visible = false;
      AL4.Ref_obj V_x_i_rect = C_Form.St_i_rect.New();
      bool V_equal = false;
      AL4.Ref_obj V_n_i_rect = C_Form.St_i_rect.New();
      AL4.Ref_obj V_y_i_rect = C_Form.St_i_rect.New();
      long V_p_ind = 0;
      long V_hei = 0;
      AL4.Ref_obj V_w_i_rect = C_Form.St_i_rect.New();
      AL4.Ref_obj V_t_i_rect = C_Form.St_i_rect.New();
      AL4.Ref_obj V_b_i_rect = C_Form.St_i_rect.New();
      long V_wid = 0;
      AL4.Ref_obj V_nested_i_rect = C_Form.St_i_rect.New();
      AL4.Ref_obj V_rest_l_i_rect = C_Form.St_i_rect.New();
      AL4.Ref_obj V_rest_r_i_rect = C_Form.St_i_rect.New();
      try
      {
        try
        {
        // Nothing is done while the form is still being built.
        if (((C_Form)(X_F.Obj)).F_in_construct)
        return;
        V_left = 0;
        V_top = 0;
        V_width = X_W;
        V_height = X_H;
        if (((C_Form)(X_F.Obj)).F_No_frame)
        {
          AL4.AL4_object.Object_assign_hard(ref V_r, ((C_Form)(X_F.Obj)).Do.M_Bounds().Obj);
          V_r.Ref_dec_hard();
          AL4.AL4_object.Object_assign_hard(ref V_inner, C_Geometry.St_rect.New().Obj);
          ((C_Geometry.St_rect)(V_inner.Obj.write)).f_Width = ((C_Form)(X_F.Obj)).Do.M_Client_width();
          ((C_Geometry.St_rect)(V_inner.Obj.write)).f_Height = ((C_Form)(X_F.Obj)).Do.M_Client_height();
          // For a frameless form the height comes from the outer bounds. The margin is half the
          // difference between the bounds width and the client width, and it is removed from top
          // and bottom. Example: bounds of 816x600 and a client width of 800 give a margin of 8
          // and a height of M_Points(584).
          V_margin = AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(V_r.Obj)).f_Width - ((C_Geometry.St_rect)(V_inner.Obj)).f_Width, 2.0);
          V_height = C_AL4_form.M_Points(((C_Geometry.St_rect)(V_r.Obj)).f_Height - V_margin * 2.0);
        }//End if
        // Empties the list; the very large count covers every entry.
        V_sizes.Delete_range_struc(0, 2147483647);
        for (V_ii = 0; V_ii < ((C_Form)(X_F.Obj)).F_columns.Count; V_ii++)
        {
          // The shared global activity counter is decreased on each loop step in this file, and
          // check_long_operation is called whenever it drops below zero.
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
          {
            AL4.AL4_system.check_long_operation();
          }//End if
          AL4.AL4_object.Object_assign_hard(ref V_z_i_rect, C_Form.St_i_rect.New().Obj);
          // Every column gets a placeholder rectangle, hidden and nested ones included, so that
          // the indexes keep matching F_columns.
          V_sizes.Add(((AL4.Structure_any)(V_z_i_rect.Obj)).Clone());
          V_col = ((C_Form)(X_F.Obj)).F_columns.get_int((int)V_ii);
          // Visible top-level top columns become full-width strips stacked downward. Example: with
          // X_H 500 and two such columns of height 30 and 20, they sit at top 0 and 30, which
          // leaves V_top at 50 and V_height at 450.
          if (!(C_AL4_form.M_Get_column_hidden(V_col)) && C_AL4_form.M_Get_nested_in(V_col) == 0 && C_AL4_form.M_Get_column_layout(V_col) == 3)
          {
            AL4.AL4_object.Object_assign_hard(ref V_t_size, C_Form.St_i_rect.New().Obj);
            ((C_Form.St_i_rect)(V_t_size.Obj.write)).f_Left = V_left;
            ((C_Form.St_i_rect)(V_t_size.Obj.write)).f_Top = V_top;
            ((C_Form.St_i_rect)(V_t_size.Obj.write)).f_W = V_width;
            ((C_Form.St_i_rect)(V_t_size.Obj.write)).f_H = C_AL4_form.M_Get_column_pos_pixels(V_col, "H");
            // Rectangles are stored as clones, so the temporary can be reused; V_top and V_height
            // then move by the stored height.
            V_sizes.set_obj((int)V_sizes.Count - 1, ((AL4.Structure_any)(V_t_size.Obj)).Clone());
            V_top = V_top + ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_sizes.Count - 1).Obj)).f_H;
            V_height = V_height - ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_sizes.Count - 1).Obj)).f_H;
          }//End if
        }//End for
        // Loops over V_sizes, which now holds exactly F_columns.Count entries.
        for (V_ii = 0; V_ii < V_sizes.Count; V_ii++)
        {
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
          {
            AL4.AL4_system.check_long_operation();
          }//End if
          V_col = ((C_Form)(X_F.Obj)).F_columns.get_int((int)V_ii);
          // Bottom columns take their height from the remaining area, never going below 0, and sit
          // just under it. Example: continuing with V_top 50 and V_height 450, a bottom column 40
          // high gets top 50 + 410 = 460 and leaves V_height at 410.
          if (!(C_AL4_form.M_Get_column_hidden(V_col)) && C_AL4_form.M_Get_nested_in(V_col) == 0 && C_AL4_form.M_Get_column_layout(V_col) == 4)
          {
            V_h = C_AL4_form.M_Get_column_pos_pixels(V_col, "H");
            V_height = V_height - V_h;
            if (V_height < 0)
            {
              V_height = 0;
            }//End if
            AL4.AL4_object.Object_assign_hard(ref V_h_i_rect, C_Form.St_i_rect.New().Obj);
            ((C_Form.St_i_rect)(V_h_i_rect.Obj.write)).f_Left = V_left;
            ((C_Form.St_i_rect)(V_h_i_rect.Obj.write)).f_Top = V_top + V_height;
            ((C_Form.St_i_rect)(V_h_i_rect.Obj.write)).f_W = V_width;
            ((C_Form.St_i_rect)(V_h_i_rect.Obj.write)).f_H = V_h;
            V_sizes.set_obj((int)V_ii, ((AL4.Structure_any)(V_h_i_rect.Obj)).Clone());
          }//End if
        }//End for
        for (V_ii = 0; V_ii < V_sizes.Count; V_ii++)
        {
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
          {
            AL4.AL4_system.check_long_operation();
          }//End if
          V_col = ((C_Form)(X_F.Obj)).F_columns.get_int((int)V_ii);
          if (!(C_AL4_form.M_Get_column_hidden(V_col)) && C_AL4_form.M_Get_nested_in(V_col) == 0)
          {
            // Left columns are placed from V_left rightward and right columns from the right edge
            // leftward, both over the height left by the strips; V_cnt and V_cnt_right count them.
            // Example: width 800 with a left column of 150 and a right column of 200 puts the left
            // one at 0 and the right one at 600, leaving V_left 150 and V_width 600.
            V_w = C_AL4_form.M_Get_column_pos_pixels(V_col, "W");
            if (C_AL4_form.M_Get_column_layout(V_col) == 1)
            {
              AL4.AL4_object.Object_assign_hard(ref V_l_i_rect, C_Form.St_i_rect.New().Obj);
              ((C_Form.St_i_rect)(V_l_i_rect.Obj.write)).f_Left = V_left;
              ((C_Form.St_i_rect)(V_l_i_rect.Obj.write)).f_Top = V_top;
              ((C_Form.St_i_rect)(V_l_i_rect.Obj.write)).f_W = V_w;
              ((C_Form.St_i_rect)(V_l_i_rect.Obj.write)).f_H = V_height;
              V_sizes.set_obj((int)V_ii, ((AL4.Structure_any)(V_l_i_rect.Obj)).Clone());
              V_left = V_left + V_w;
              V_cnt = V_cnt + 1;
            }//End if
            else if (C_AL4_form.M_Get_column_layout(V_col) == 2)
            {
              V_width = V_width - V_w;
              AL4.AL4_object.Object_assign_hard(ref V_r_i_rect, C_Form.St_i_rect.New().Obj);
              ((C_Form.St_i_rect)(V_r_i_rect.Obj.write)).f_Left = V_width;
              ((C_Form.St_i_rect)(V_r_i_rect.Obj.write)).f_Top = V_top;
              ((C_Form.St_i_rect)(V_r_i_rect.Obj.write)).f_W = V_w;
              ((C_Form.St_i_rect)(V_r_i_rect.Obj.write)).f_H = V_height;
              V_sizes.set_obj((int)V_ii, ((AL4.Structure_any)(V_r_i_rect.Obj)).Clone());
              V_cnt_right = V_cnt_right + 1;
            }//End if
          }//End if
        }//End for
        // V_done marks the centre slot as still free. V_width becomes the width between the left
        // and right strips, 600 - 150 = 450 in the example.
        V_done = true;
        V_width = V_width - V_left;
        for (V_ii = 0; V_ii < ((C_Form)(X_F.Obj)).F_columns.Count; V_ii++)
        {
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
          {
            AL4.AL4_system.check_long_operation();
          }//End if
          V_col = ((C_Form)(X_F.Obj)).F_columns.get_int((int)V_ii);
          // Only the first visible centre column gets the remaining rectangle, with width and
          // height raised to at least 1; any later visible centre column is hidden through
          // M_Set_column_visible.
          if (C_AL4_form.M_Get_column_layout(V_col) == 0 && !(C_AL4_form.M_Get_column_hidden(V_col)))
          {
            V_pane_visible = true;
            if (!V_done)
            {
              C_AL4_form.M_Set_column_visible(V_col, false);
            }//End if
            else
            {
              if (V_width < 1)
              {
                V_width = 1;
              }//End if
              if (V_height < 1)
              {
                V_height = 1;
              }//End if
              AL4.AL4_object.Object_assign_hard(ref V_x_i_rect, C_Form.St_i_rect.New().Obj);
              ((C_Form.St_i_rect)(V_x_i_rect.Obj.write)).f_Left = V_left;
              ((C_Form.St_i_rect)(V_x_i_rect.Obj.write)).f_Top = V_top;
              ((C_Form.St_i_rect)(V_x_i_rect.Obj.write)).f_W = V_width;
              ((C_Form.St_i_rect)(V_x_i_rect.Obj.write)).f_H = V_height;
              V_sizes.set_obj((int)V_ii, ((AL4.Structure_any)(V_x_i_rect.Obj)).Clone());
              V_done = false;
            }//End if
          }//End if
        }//End for
        // With no visible centre column but columns on both sides, the left and right columns are
        // laid out again with equal widths across the client width. Example: a client width of 900
        // with one left and two right columns gives 300 each: the left one at 0 and the right ones
        // at 600 and 300, in list order. V_equal makes the final pass apply these widths.
        if (!V_pane_visible && 0 < V_cnt && 0 < V_cnt_right)
        {
          V_equal = true;
          V_left = 0;
          V_width = C_AL4_form.M_Points(((C_Form)(X_F.Obj)).Do.M_Client_width());
          V_w = (long)System.Math.Truncate(AL4.AL4_system.Safe_div(V_width * 1.0, V_cnt + V_cnt_right));
          for (V_ii = 0; V_ii < V_sizes.Count; V_ii++)
          {
            if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
            {
              AL4.AL4_system.check_long_operation();
            }//End if
            V_col = ((C_Form)(X_F.Obj)).F_columns.get_int((int)V_ii);
            if (!(C_AL4_form.M_Get_column_hidden(V_col)) && C_AL4_form.M_Get_nested_in(V_col) == 0)
            {
              if (C_AL4_form.M_Get_column_layout(V_col) == 1)
              {
                AL4.AL4_object.Object_assign_hard(ref V_n_i_rect, C_Form.St_i_rect.New().Obj);
                ((C_Form.St_i_rect)(V_n_i_rect.Obj.write)).f_Left = V_left;
                ((C_Form.St_i_rect)(V_n_i_rect.Obj.write)).f_Top = V_top;
                ((C_Form.St_i_rect)(V_n_i_rect.Obj.write)).f_W = V_w;
                ((C_Form.St_i_rect)(V_n_i_rect.Obj.write)).f_H = V_height;
                V_sizes.set_obj((int)V_ii, ((AL4.Structure_any)(V_n_i_rect.Obj)).Clone());
                V_left = V_left + V_w;
                V_cnt = V_cnt + 1;
              }//End if
              else if (C_AL4_form.M_Get_column_layout(V_col) == 2)
              {
                V_width = V_width - V_w;
                AL4.AL4_object.Object_assign_hard(ref V_y_i_rect, C_Form.St_i_rect.New().Obj);
                ((C_Form.St_i_rect)(V_y_i_rect.Obj.write)).f_Left = V_width;
                ((C_Form.St_i_rect)(V_y_i_rect.Obj.write)).f_Top = V_top;
                ((C_Form.St_i_rect)(V_y_i_rect.Obj.write)).f_W = V_w;
                ((C_Form.St_i_rect)(V_y_i_rect.Obj.write)).f_H = V_height;
                V_sizes.set_obj((int)V_ii, ((AL4.Structure_any)(V_y_i_rect.Obj)).Clone());
                V_cnt_right = V_cnt_right + 1;
              }//End if
            }//End if
          }//End for
        }//End if
        for (V_ii = 0; V_ii < ((C_Form)(X_F.Obj)).F_columns.Count; V_ii++)
        {
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
          {
            AL4.AL4_system.check_long_operation();
          }//End if
          V_col = ((C_Form)(X_F.Obj)).F_columns.get_int((int)V_ii);
          // A nested top column takes a strip from the top of its parent's rectangle, and the
          // parent keeps the rest below. Example: parent 0,50 450x410 with a child 30 high gives
          // the child 0,50 450x30 and leaves the parent 0,80 450x380. The parent is found by
          // looking up in F_columns the handle returned by M_Get_nested_in.
          if (C_AL4_form.M_Get_column_layout(V_col) == 3 && C_AL4_form.M_Get_nested_in(V_col) != 0 && !(C_AL4_form.M_Get_column_hidden(V_col)))
          {
            V_p_ind = ((C_Form)(X_F.Obj)).F_columns.IndexOf(C_AL4_form.M_Get_nested_in(V_col));
            V_left = ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_p_ind).Obj)).f_Left;
            V_top = ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_p_ind).Obj)).f_Top;
            V_width = ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_p_ind).Obj)).f_W;
            V_height = ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_p_ind).Obj)).f_H;
            V_hei = C_AL4_form.M_Get_column_pos_pixels(V_col, "H");
            AL4.AL4_object.Object_assign_hard(ref V_w_i_rect, C_Form.St_i_rect.New().Obj);
            ((C_Form.St_i_rect)(V_w_i_rect.Obj.write)).f_Left = V_left;
            ((C_Form.St_i_rect)(V_w_i_rect.Obj.write)).f_Top = V_top;
            ((C_Form.St_i_rect)(V_w_i_rect.Obj.write)).f_W = V_width;
            ((C_Form.St_i_rect)(V_w_i_rect.Obj.write)).f_H = V_hei;
            V_sizes.set_obj((int)V_ii, ((AL4.Structure_any)(V_w_i_rect.Obj)).Clone());
            AL4.AL4_object.Object_assign_hard(ref V_t_i_rect, C_Form.St_i_rect.New().Obj);
            ((C_Form.St_i_rect)(V_t_i_rect.Obj.write)).f_Left = V_left;
            ((C_Form.St_i_rect)(V_t_i_rect.Obj.write)).f_Top = V_top + V_hei;
            ((C_Form.St_i_rect)(V_t_i_rect.Obj.write)).f_W = V_width;
            ((C_Form.St_i_rect)(V_t_i_rect.Obj.write)).f_H = V_height - V_hei;
            V_sizes.set_obj((int)V_p_ind, ((AL4.Structure_any)(V_t_i_rect.Obj)).Clone());
          }//End if
        }//End for
        // Nested bottom columns are handled from the end of F_columns backward, so when one parent
        // has several, the one listed last ends at the very bottom and earlier ones stack above
        // it. The child's top is the parent's top plus the parent's height minus the child's
        // height, and the parent loses that height.
        for (V_ii = ((C_Form)(X_F.Obj)).F_columns.Count - 1; V_ii > 0 - 1; V_ii = V_ii + -1)
        {
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
          {
            AL4.AL4_system.check_long_operation();
          }//End if
          V_col = ((C_Form)(X_F.Obj)).F_columns.get_int((int)V_ii);
          if (C_AL4_form.M_Get_column_layout(V_col) == 4 && C_AL4_form.M_Get_nested_in(V_col) != 0 && !(C_AL4_form.M_Get_column_hidden(V_col)))
          {
            V_p_ind = ((C_Form)(X_F.Obj)).F_columns.IndexOf(C_AL4_form.M_Get_nested_in(V_col));
            V_left = ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_p_ind).Obj)).f_Left;
            V_top = ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_p_ind).Obj)).f_Top;
            V_width = ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_p_ind).Obj)).f_W;
            V_height = ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_p_ind).Obj)).f_H;
            V_hei = C_AL4_form.M_Get_column_pos_pixels(V_col, "H");
            AL4.AL4_object.Object_assign_hard(ref V_b_i_rect, C_Form.St_i_rect.New().Obj);
            ((C_Form.St_i_rect)(V_b_i_rect.Obj.write)).f_Left = V_left;
            ((C_Form.St_i_rect)(V_b_i_rect.Obj.write)).f_Top = ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_p_ind).Obj)).f_Top + V_height - V_hei;
            ((C_Form.St_i_rect)(V_b_i_rect.Obj.write)).f_W = V_width;
            ((C_Form.St_i_rect)(V_b_i_rect.Obj.write)).f_H = V_height;
            // The child's f_H here is the parent's whole height, but the final pass never applies
            // heights to top or bottom columns, so only its position and width take effect.
            V_sizes.set_obj((int)V_ii, ((AL4.Structure_any)(V_b_i_rect.Obj)).Clone());
            ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_p_ind).Obj.write)).f_H = V_height - V_hei;
          }//End if
        }//End for
        for (V_ii = 0; V_ii < ((C_Form)(X_F.Obj)).F_columns.Count; V_ii++)
        {
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
          {
            AL4.AL4_system.check_long_operation();
          }//End if
          V_col = ((C_Form)(X_F.Obj)).F_columns.get_int((int)V_ii);
          // Nested left and right columns get their parent's left, top and height with their own
          // width, and the parent keeps its width minus that width. Example for a left column:
          // parent 0,80 450x380 and width 100 give the child 0,80 100x380 and the parent 100,80
          // 350x380.
          if (AL4.AL4_system.ArrayContains(new byte[]{ 1, 2 }, C_AL4_form.M_Get_column_layout(V_col)) && C_AL4_form.M_Get_nested_in(V_col) != 0 && !(C_AL4_form.M_Get_column_hidden(V_col)))
          {
            V_p_ind = ((C_Form)(X_F.Obj)).F_columns.IndexOf(C_AL4_form.M_Get_nested_in(V_col));
            V_left = ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_p_ind).Obj)).f_Left;
            V_top = ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_p_ind).Obj)).f_Top;
            V_width = ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_p_ind).Obj)).f_W;
            V_height = ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_p_ind).Obj)).f_H;
            V_wid = C_AL4_form.M_Get_column_pos_pixels(V_col, "W");
            AL4.AL4_object.Object_assign_hard(ref V_nested_i_rect, C_Form.St_i_rect.New().Obj);
            ((C_Form.St_i_rect)(V_nested_i_rect.Obj.write)).f_Left = V_left;
            ((C_Form.St_i_rect)(V_nested_i_rect.Obj.write)).f_Top = V_top;
            ((C_Form.St_i_rect)(V_nested_i_rect.Obj.write)).f_W = V_wid;
            ((C_Form.St_i_rect)(V_nested_i_rect.Obj.write)).f_H = V_height;
            V_sizes.set_obj((int)V_ii, ((AL4.Structure_any)(V_nested_i_rect.Obj)).Clone());
            if (C_AL4_form.M_Get_column_layout(V_col) == 1)
            {
              AL4.AL4_object.Object_assign_hard(ref V_rest_l_i_rect, C_Form.St_i_rect.New().Obj);
              ((C_Form.St_i_rect)(V_rest_l_i_rect.Obj.write)).f_Left = V_left + V_wid;
              ((C_Form.St_i_rect)(V_rest_l_i_rect.Obj.write)).f_Top = V_top;
              ((C_Form.St_i_rect)(V_rest_l_i_rect.Obj.write)).f_W = V_width - V_wid;
              ((C_Form.St_i_rect)(V_rest_l_i_rect.Obj.write)).f_H = V_height;
              V_sizes.set_obj((int)V_p_ind, ((AL4.Structure_any)(V_rest_l_i_rect.Obj)).Clone());
            }//End if
            else
            {
              // For a right column the parent's left becomes left + width - wid; with the same
              // numbers the parent becomes 350,80 350x380.
              AL4.AL4_object.Object_assign_hard(ref V_rest_r_i_rect, C_Form.St_i_rect.New().Obj);
              ((C_Form.St_i_rect)(V_rest_r_i_rect.Obj.write)).f_Left = V_left + V_width - V_wid;
              ((C_Form.St_i_rect)(V_rest_r_i_rect.Obj.write)).f_Top = V_top;
              ((C_Form.St_i_rect)(V_rest_r_i_rect.Obj.write)).f_W = V_width - V_wid;
              ((C_Form.St_i_rect)(V_rest_r_i_rect.Obj.write)).f_H = V_height;
              V_sizes.set_obj((int)V_p_ind, ((AL4.Structure_any)(V_rest_r_i_rect.Obj)).Clone());
            }//End if
          }//End if
        }//End for
        // Applies the results to every visible column. The position is always set. The width is
        // set for every layout except left and right, unless equal widths were computed, and the
        // height for every layout except top and bottom. Dimensions that are skipped keep the
        // value the column already had.
        for (V_ii = 0; V_ii < ((C_Form)(X_F.Obj)).F_columns.Count; V_ii++)
        {
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
          {
            AL4.AL4_system.check_long_operation();
          }//End if
          V_col = ((C_Form)(X_F.Obj)).F_columns.get_int((int)V_ii);
          if (!(C_AL4_form.M_Get_column_hidden(V_col)))
          {
            C_AL4_form.M_Set_column_position_pixels(V_col, ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_ii).Obj)).f_Left, ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_ii).Obj)).f_Top);
            if (V_equal || !(AL4.AL4_system.ArrayContains(new byte[]{ 1, 2 }, C_AL4_form.M_Get_column_layout(V_col))))
            {
              C_AL4_form.M_Set_column_width_pixels(V_col, ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_ii).Obj)).f_W);
            }//End if
            if (!(AL4.AL4_system.ArrayContains(new byte[]{ 3, 4 }, C_AL4_form.M_Get_column_layout(V_col))))
            {
              C_AL4_form.M_Set_column_height_pixels(V_col, ((C_Form.St_i_rect)(V_sizes.get_obj((int)V_ii).Obj)).f_H);
            }//End if
            C_AL4_form.M_Adjust_control_location(V_col);
          }//End if
        }//End for
        }//End try
        catch(System.OutOfMemoryException AL4AL4SEx)
        {
          //Save exception
          AL4.AL4_system.Any_exception(AL4AL4SEx);
          //End save exception
          if (AL4.AL4_system.Recursion_counter > 1) throw;
          // Running out of memory is recorded through Any_exception and rethrown when
          // Recursion_counter is above 1; otherwise the method returns, keeping the columns placed
          // so far.
          return;
        }//End catch
      }//End try
      finally
      {
        // Temporaries are released on every path, including the early return for a form under
        // construction.
        V_r.Discard_struct();
        V_inner.Discard_struct();
        V_sizes.Clear();
        V_z_i_rect.Discard_struct();
        V_t_size.Discard_struct();
        V_h_i_rect.Discard_struct();
        V_l_i_rect.Discard_struct();
        V_r_i_rect.Discard_struct();
        V_x_i_rect.Discard_struct();
        V_n_i_rect.Discard_struct();
        V_y_i_rect.Discard_struct();
        V_w_i_rect.Discard_struct();
        V_t_i_rect.Discard_struct();
        V_b_i_rect.Discard_struct();
        V_nested_i_rect.Discard_struct();
        V_rest_l_i_rect.Discard_struct();
        V_rest_r_i_rect.Discard_struct();
      }//End finally
    }//End Method M_Do_adjust_columns
    //End action M_Do_adjust_columns
    public static void M_Do_adjust_controls(AL4.Ref_obj X_F, long X_CH)
    {
      bool V_done = false;
      // A column handle of 0 or less means there is no column, so nothing is laid out.
      if (X_CH <= 0)
      {
        return;
      }//End if
      // M_do_adjust_controls_1 returns true once it has positioned any control, so a second pass
      // runs whenever the column has visible controls; that pass starts from the sizes and
      // positions the first one applied, such as autosized labels.
      V_done = M_do_adjust_controls_1(X_F, X_CH);
      if (V_done)
      {
        M_do_adjust_controls_1(X_F, X_CH);
      }//End if
    }//End Method M_Do_adjust_controls
    //End action M_Do_adjust_controls
    public static bool M_do_adjust_controls_1(AL4.Ref_obj X_F, long X_CH)
    {
      // Places the visible controls of column X_CH and returns true if it positioned any. It reads
      // the column's layouts, builds one St_c_rep per control in V_c_reps, shifts records around a
      // bottom-anchored control, and finally applies every record through C_AL4_form. Its optional
      // autosizing can change widths, which M_Do_adjust_controls answers with a second call.
      bool Result = false;
      long V_h = 0;
      long V_col = 0;
      long V_ctr_ch = 0;
      string V_s = "";
      string V_st = "";
      bool V_anchor_left = false;
      bool V_anchor_top = false;
      bool V_multiline = false;
      bool V_single = false;
      double V_y = 0.0;
      double V_x = 0.0;
      bool V_flow = false;
      double V_top_pos = 0.0;
      double V_left_pos = 0.0;
      double V_w = 0.0;
      bool V_double = false;
      double V_total_w = 0.0;
      long V_ind = 0;
      AL4.Ref_obj V_ctrl = C_Control.NoneObj_C_Control.hard_link;
      long V_cnt = 0;
      AL4.Ref_obj V_last_flow_ctrl = C_Control.NoneObj_C_Control.hard_link;
      double V_size_a = 0.0;
      double V_label_width = 0.0;
      AL4.DynAObjHard V_c_reps = new AL4.DynAObjHard(C_Form.St_c_rep.NoneObj_St_c_rep.hard_link);
      double V_max_w = 0.0;
      bool V_appended = false;
      AL4.Ref_obj V_rep = C_Form.St_c_rep.New();
      AL4.Ref_obj V_rep_c_rep = C_Form.St_c_rep.New();
      double V_next_y = 0.0;
      AL4.Ref_obj V_lab_rep = C_Form.St_c_rep.New();
      AL4.Ref_obj V_b_rep = C_Form.St_c_rep.New();
      double V_size_before = 0.0;
      bool V_any_change = false;
      AL4.Ref_obj V_horiz_rep = C_Form.St_c_rep.New();
      double V_h0_x = 0.0;
      double V_y_y = 0.0;
      double V_x_x = 0.0;
      AL4.Ref_obj V_min_label_l_rep = C_Form.St_c_rep.New();
      double V_w_w = 0.0;
      AL4.Ref_obj V_r_rep = C_Form.St_c_rep.New();
      AL4.Ref_obj V_l_rep = C_Form.St_c_rep.New();
      AL4.Ref_obj V_last_nested_control = C_Control.NoneObj_C_Control.hard_link;
      double V_b_w = 0.0;
      long V_l2 = 0;
      long V_ii = 0;
      try
      {
        // A closed form or one under construction returns false without changes.
        if (((C_Form)(X_F.Obj)).F_is_closed || ((C_Form)(X_F.Obj)).F_in_construct)
        return Result;
        // Finds the position of X_CH in F_columns; if X_CH is not there, V_ctr_ch stays 0.
        for (V_h = ((C_Form)(X_F.Obj)).F_columns.Count, V_ind = 0; V_ind < V_h; V_ind = V_ind + 1)
        {
          V_col = ((C_Form)(X_F.Obj)).F_columns.get_int((int)V_ind);
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
          {
            AL4.AL4_system.check_long_operation();
          }//End if
          if (X_CH == V_col)
          {
            V_ctr_ch = V_ind;
            break;
          }//End if
        }//End for
        // With no alias at that position nothing can be queried, so false is returned.
        if (V_ctr_ch >= ((C_Form)(X_F.Obj)).F_aliases.Count)
        {
          return Result;
        }//End if
        // V_st keeps the real alias so that the finally block can put it back.
        V_st = ((C_Form)(X_F.Obj)).F_aliases.get_str((int)V_ctr_ch);
        // For the rest of the method the alias at this position is '#' followed by the index text,
        // and V_s, read back from the list, is the key passed to every Do.M_Column_ query. The
        // finally block restores the original alias on every exit, the early returns included.
        try
        {
          ((C_Form)(X_F.Obj.write)).F_aliases.set_str((int)V_ctr_ch, "#" + AL4.AL4_system.Str((double)V_ctr_ch));
          V_s = ((C_Form)(X_F.Obj)).F_aliases.get_str((int)V_ctr_ch);
          // Left and right columns (layouts 1 and 2) count as anchored left, and top and bottom
          // columns (3 and 4) as anchored top.
          if (AL4.AL4_system.ArrayContains(new byte[]{ 1, 2 }, ((C_Form)(X_F.Obj)).Do.M_Column_layout(V_s)))
          {
            V_anchor_left = true;
          }//End if
          if (AL4.AL4_system.ArrayContains(new byte[]{ 3, 4 }, ((C_Form)(X_F.Obj)).Do.M_Column_layout(V_s)))
          {
            V_anchor_top = true;
          }//End if
          // A column without children returns false.
          if (C_AL4_form.M_Column_children_count(X_CH) == 0)
          {
            return Result;
          }//End if
          // V_y is the horizontal margin, which is also the starting left position; V_x is the
          // vertical margin and the gap between rows. Without margins both stay 0, and in the
          // multiline case V_y is 2. Otherwise V_y is 2, or 8 for a left or right column, and V_x
          // is 2 for a top or bottom column. Example: a left column in a framed form with several
          // columns starts its first control at (8, 0).
          V_multiline = ((C_Form)(X_F.Obj)).F_No_frame || ((C_Form)(X_F.Obj)).F_No_borders || !(((C_Form)(X_F.Obj)).Do.M_Column_uses_margins(V_s)) || ((C_Form)(X_F.Obj)).F_columns.Count == 1;
          V_single = !(((C_Form)(X_F.Obj)).Do.M_Column_uses_margins(V_s));
          if (!(V_single))
          {
            if (!(V_multiline))
            {
              V_y = 2.0;
              if (V_anchor_top)
              {
                V_x = 2.0;
              }//End if
              if (V_anchor_left)
              {
                V_y = 8.0;
              }//End if
            }//End if
            else
            {
              V_y = 2.0;
            }//End if
          }//End if
          // Controls flow horizontally in one row only in top and bottom columns, and not with
          // controls layouts 5 or 6.
          V_flow = AL4.AL4_system.ArrayContains(new byte[]{ 3, 4 }, ((C_Form)(X_F.Obj)).Do.M_Column_layout(V_s)) && !(AL4.AL4_system.ArrayContains(new byte[]{ 5, 6 }, ((C_Form)(X_F.Obj)).Do.M_Column_controls_layout(V_s)));
          V_top_pos = V_x;
          V_left_pos = V_y;
          V_w = ((C_Form)(X_F.Obj)).Do.M_Column_width(V_s);
          // Layout 6, CONTROLS_VERTICAL_2 in Names_E_controls_layout, stacks the children in two
          // vertical halves: there is no flow, and each half gets half the column width until the
          // switch at the middle child.
          if (((C_Form)(X_F.Obj)).Do.M_Column_controls_layout(V_s) == 6)
          {
            V_double = true;
            V_flow = false;
            V_w = AL4.AL4_system.Safe_div(V_w, 2.0);
          }//End if
          // F_last_c is reset so that the first control of this run is never treated as following
          // a label.
          AL4.AL4_object.Object_assign_hard(ref ((C_Form)(X_F.Obj.write)).F_last_c, C_Control.NoneObj_C_Control.hard_link.Obj);
          if (V_flow)
          {
            // Measures the row. V_total_w starts with one margin and adds each visible, not hidden
            // control's width plus a margin; V_cnt counts those controls, and V_last_flow_ctrl
            // ends on the last of them.
            V_total_w = V_y;
            for (V_ind = 0; V_ind < C_AL4_form.M_Column_children_count(X_CH); V_ind = V_ind + 1)
            {
              if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
              {
                AL4.AL4_system.check_long_operation();
              }//End if
              // Children are fetched by index from C_AL4_form on each step, and only visual
              // controls take part.
              AL4.AL4_object.Object_assign_hard(ref V_ctrl, C_AL4_form.M_Column_child(X_CH, V_ind).Obj);
              V_ctrl.Ref_dec_hard();
              if (((C_Control)(V_ctrl.Obj)).Do.M_visual())
              {
                AL4.Ref_obj V_old_sender = C_Control.NoneObj_C_Control.hard_link;
                // F_sender_ is pointed at the control so that Do.M_hidden_control can judge it,
                // then restored in the finally block; a continue inside the try still runs that
                // restore.
                AL4.AL4_object.Object_assign_hard(ref V_old_sender, ((C_Form)(X_F.Obj)).F_sender_.Obj);
                try
                {
                  AL4.AL4_object.Object_assign_weak(ref ((C_Form)(X_F.Obj.write)).F_sender_, V_ctrl.Obj);
                  if (((C_Form)(X_F.Obj)).F_can_hide.IndexOf(V_ctrl) >= 0 && ((C_Form)(X_F.Obj)).Do.M_hidden_control())
                  {
                    continue;
                  }//End if
                }//End try
                finally
                {
                  AL4.AL4_object.Object_assign_weak(ref ((C_Form)(X_F.Obj.write)).F_sender_, V_old_sender.Obj);
                }//End finally
                V_total_w = V_total_w + ((C_Control)(V_ctrl.Obj)).Do.M_Width() + V_y;
                V_cnt = V_cnt + 1;
                AL4.AL4_object.Object_assign_hard(ref V_last_flow_ctrl, V_ctrl.Obj);
              }//End if
            }//End for
            // Turns the measured width into a start position and a gap, V_size_a. Layout 8 places
            // nothing. For 2 and 3 the free space is split into V_cnt + 1 gaps, never below 0;
            // layout 2 starts after one gap, layout 3 at the margin. Example: width 400 with two
            // controls 100 wide and margins of 2 gives a total of 206 and a gap of (400 - 206 - 2)
            // / 3 = 64. Layout 1 starts at 192 with no gap, 4 and 7 use the margin as the gap, and
            // 0 starts at the margin with no gap.
            switch (((C_Form)(X_F.Obj)).Do.M_Column_controls_layout(V_s))
            {
              case 8:
              return Result;
              case 2:
              case 3:
              V_size_a = AL4.AL4_system.Safe_div(V_w - V_total_w - (V_cnt - 1) * V_x, V_cnt + 1);
              if (V_size_a < 0.0)
              {
                V_size_a = 0.0;
              }//End if
              if (((C_Form)(X_F.Obj)).Do.M_Column_controls_layout(V_s) == 2)
              {
                V_left_pos = V_size_a;
              }//End if
              break;
              case 1:
              V_left_pos = V_w - V_total_w - (V_cnt - 1) * V_x;
              break;
              case 4:
              case 7:
              V_size_a = V_y;
              V_left_pos = V_size_a;
              break;
              case 0:
              break;
            }//End switch
            // Only layout 4 keeps V_last_flow_ctrl, so only there is the last control pinned to
            // the right edge below.
            if (((C_Form)(X_F.Obj)).Do.M_Column_controls_layout(V_s) != 4)
            {
              AL4.AL4_object.Object_assign_hard(ref V_last_flow_ctrl, C_Control.NoneObj_C_Control.hard_link.Obj);
            }//End if
          }//End if
          // A label width between -2 and 0 falls back to half the column width. A value below -2
          // is measured from the right edge: with a width of 300 and a label width of -100,
          // controls next to labels start at 200.
          V_label_width = C_AL4_form.M_Get_column_label_width(X_CH);
          if (-2.0 <= V_label_width && V_label_width <= 0.0)
          {
            V_label_width = AL4.AL4_system.Safe_div(V_w, 2.0);
          }//End if
          // V_c_reps is emptied before this run's placement records are collected.
          V_c_reps.Delete_range_struc(0, 2147483647);
          V_c_reps.Clear();
          for (V_ind = 0; V_ind < C_AL4_form.M_Column_children_count(X_CH); V_ind = V_ind + 1)
          {
            if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
            {
              AL4.AL4_system.check_long_operation();
            }//End if
            AL4.AL4_object.Object_assign_hard(ref V_ctrl, C_AL4_form.M_Column_child(X_CH, V_ind).Obj);
            V_ctrl.Ref_dec_hard();
            if (((C_Control)(V_ctrl.Obj)).Do.M_visual())
            {
              AL4.Ref_obj V_old_sender = C_Control.NoneObj_C_Control.hard_link;
              AL4.AL4_object.Object_assign_hard(ref V_old_sender, ((C_Form)(X_F.Obj)).F_sender_.Obj);
              try
              {
                AL4.AL4_object.Object_assign_weak(ref ((C_Form)(X_F.Obj.write)).F_sender_, V_ctrl.Obj);
                if (((C_Form)(X_F.Obj)).F_can_hide.IndexOf(V_ctrl) >= 0 && ((C_Form)(X_F.Obj)).Do.M_hidden_control())
                {
                  continue;
                }//End if
              }//End try
              finally
              {
                AL4.AL4_object.Object_assign_weak(ref ((C_Form)(X_F.Obj.write)).F_sender_, V_old_sender.Obj);
              }//End finally
              // V_max_w starts as the width planned for the previous record. If the previous
              // control was a label, it becomes that label's desired width instead, and the
              // previous record is widened to it when that is larger.
              V_max_w = ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_W;
              if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).F_last_c, C_Label.NoneObj_C_Label.hard_link))))
              {
                V_max_w = C_AL4_form.M_Get_label_desired_width(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).F_last_c, C_Label.NoneObj_C_Label.hard_link));
                if (V_max_w > ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_W)
                {
                  ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_W = V_max_w;
                }//End if
              }//End if
              V_appended = false;
              // The first control of a column without flow gets a new record at the current
              // position and is marked as appended.
              if (!(V_flow) && AL4.AL4_system.Is_none(((C_Form)(X_F.Obj)).F_last_c))
              {
                AL4.AL4_object.Object_assign_hard(ref V_rep, C_Form.St_c_rep.New().Obj);
                AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)(V_rep.Obj.write)).f_Control_, V_ctrl.Obj);
                AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)(V_rep.Obj.write)).f_Loc, C_Geometry.M_Pt(V_left_pos, V_top_pos).Obj);
                ((C_Form.St_c_rep)(V_rep.Obj)).f_Loc.Ref_dec_hard();
                // The list receives a clone, so reusing V_rep for the next control leaves the
                // collected records alone; later edits go through get_obj on the last entry.
                V_c_reps.Add(((AL4.Structure_any)(V_rep.Obj)).Clone());
                V_appended = true;
              }//End if
              else if (V_flow && V_last_flow_ctrl.Obj == V_ctrl.Obj)
              {
                // Layout 4's last control is pinned to the right at column width - V_x - control
                // width; with width 400, V_x 2 and a control 80 wide it lands at x 318. In a
                // column taller than twice the margin plus 8, it also spans vertically between the
                // margins.
                AL4.AL4_object.Object_assign_hard(ref V_rep_c_rep, C_Form.St_c_rep.New().Obj);
                AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)(V_rep_c_rep.Obj.write)).f_Control_, V_ctrl.Obj);
                AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)(V_rep_c_rep.Obj.write)).f_Loc, C_Geometry.M_Pt(V_w - V_x - ((C_Control)(V_ctrl.Obj)).Do.M_Width(), V_top_pos).Obj);
                ((C_Form.St_c_rep)(V_rep_c_rep.Obj)).f_Loc.Ref_dec_hard();
                V_c_reps.Add(((AL4.Structure_any)(V_rep_c_rep.Obj)).Clone());
                if (C_AL4_form.M_Get_column_height(X_CH) > 2.0 * V_y + 8.0)
                {
                  ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_Loc.Obj.write)).f_Y = V_y;
                  ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_H = C_AL4_form.M_Get_column_height(X_CH) - 2.0 * V_y;
                }//End if
              }//End if
              else if (V_flow && ((C_Form)(X_F.Obj)).Do.M_Column_controls_layout(V_s) == 7)
              {
                // Layout 7 puts labels above: a non-label that follows a label goes directly under
                // that label, at the label's x and at its y plus its height. Any other control
                // starts a new slot at the current x, with a label at the top and a non-label at
                // 45% of the column height, and its height set to 45% of the column height.
                // Example: a column 60 high gives y 27 and height 27. Either way x then moves past
                // the control plus one gap.
                if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).F_last_c, C_Label.NoneObj_C_Label.hard_link))) && AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(V_ctrl, C_Label.NoneObj_C_Label.hard_link)))
                {
                  V_left_pos = ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_Loc.Obj)).f_X;
                  V_next_y = ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_H + ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_Loc.Obj)).f_Y;
                  AL4.AL4_object.Object_assign_hard(ref V_lab_rep, C_Form.St_c_rep.New().Obj);
                  AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)(V_lab_rep.Obj.write)).f_Control_, V_ctrl.Obj);
                  AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)(V_lab_rep.Obj.write)).f_Loc, C_Geometry.M_Pt(V_left_pos, V_next_y).Obj);
                  ((C_Form.St_c_rep)(V_lab_rep.Obj)).f_Loc.Ref_dec_hard();
                  V_c_reps.Add(((AL4.Structure_any)(V_lab_rep.Obj)).Clone());
                  V_left_pos = V_left_pos + ((C_Control)(V_ctrl.Obj)).Do.M_Width() + V_size_a;
                }//End if
                else
                {
                  V_next_y = V_top_pos;
                  if (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(V_ctrl, C_Label.NoneObj_C_Label.hard_link)))
                  {
                    V_next_y = C_AL4_form.M_Get_column_height(X_CH) * 0.45;
                  }//End if
                  AL4.AL4_object.Object_assign_hard(ref V_b_rep, C_Form.St_c_rep.New().Obj);
                  AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)(V_b_rep.Obj.write)).f_Control_, V_ctrl.Obj);
                  AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)(V_b_rep.Obj.write)).f_Loc, C_Geometry.M_Pt(V_left_pos, V_next_y).Obj);
                  ((C_Form.St_c_rep)(V_b_rep.Obj)).f_Loc.Ref_dec_hard();
                  V_c_reps.Add(((AL4.Structure_any)(V_b_rep.Obj)).Clone());
                  ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_H = C_AL4_form.M_Get_column_height(X_CH) * 0.45;
                  V_left_pos = V_left_pos + ((C_Control)(V_ctrl.Obj)).Do.M_Width() + V_size_a;
                }//End if
              }//End if
              else if (V_flow)
              {
                // Other flow layouts may autosize the control first, then place it at the current
                // x with its own width. In a tall enough column it also spans vertically between
                // the margins, and x moves past it plus one gap.
                if (((C_Form)(X_F.Obj)).F_adjust_horizontal_controls)
                {
                  if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(V_ctrl, C_Label.NoneObj_C_Label.hard_link))) || !(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(V_ctrl, C_Button.NoneObj_C_Button.hard_link))) || !(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(V_ctrl, C_Checkbox.NoneObj_C_Checkbox.hard_link))))
                  {
                    // Only autosized labels, buttons and checkboxes are resized. Change handling
                    // is marked busy during the resize and its previous value restored afterwards;
                    // a label takes its desired width, and any other control gets its own text set
                    // again.
                    if (C_AL4_form.M_Is_autosized_control(((C_Control)(V_ctrl.Obj)).F_Handle))
                    {
                      V_size_before = ((C_Control)(V_ctrl.Obj)).Do.M_Width();
                      V_any_change = ((C_Form)(X_F.Obj)).F_any_change_handling;
                      try
                      {
                        ((C_Form)(X_F.Obj.write)).F_any_change_handling = true;
                        if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(V_ctrl, C_Label.NoneObj_C_Label.hard_link))))
                        {
                          ((C_Control)(V_ctrl.Obj)).Do.M_Set_width(C_AL4_form.M_Get_label_desired_width(V_ctrl));
                        }//End if
                        else
                        {
                          ((C_Control)(V_ctrl.Obj)).Do.M_Set_text(((C_Control)(V_ctrl.Obj)).Do.M_Text());
                        }//End if
                      }//End try
                      finally
                      {
                        ((C_Form)(X_F.Obj.write)).F_any_change_handling = V_any_change;
                      }//End finally
                      // A width change beyond M_Near's tolerance makes the result true.
                      Result = Result || !(C_Mathematics.M_Near(V_size_before, ((C_Control)(V_ctrl.Obj)).Do.M_Width()));
                    }//End if
                  }//End if
                }//End if
                AL4.AL4_object.Object_assign_hard(ref V_horiz_rep, C_Form.St_c_rep.New().Obj);
                AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)(V_horiz_rep.Obj.write)).f_Control_, V_ctrl.Obj);
                AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)(V_horiz_rep.Obj.write)).f_Loc, C_Geometry.M_Pt(V_left_pos, V_top_pos).Obj);
                ((C_Form.St_c_rep)(V_horiz_rep.Obj)).f_Loc.Ref_dec_hard();
                ((C_Form.St_c_rep)(V_horiz_rep.Obj.write)).f_W = ((C_Control)(V_ctrl.Obj)).Do.M_Width();
                V_c_reps.Add(((AL4.Structure_any)(V_horiz_rep.Obj)).Clone());
                if (C_AL4_form.M_Get_column_height(X_CH) > 2.0 * V_y + 8.0)
                {
                  ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_Loc.Obj.write)).f_Y = V_y;
                  ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_H = C_AL4_form.M_Get_column_height(X_CH) - 2.0 * V_y;
                }//End if
                V_left_pos = V_left_pos + ((C_Control)(V_ctrl.Obj)).Do.M_Width() + V_size_a;
              }//End if
              else if (!(((C_Control)(V_ctrl.Obj)).F_Anchor_bottom) && AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(V_ctrl, C_Label.NoneObj_C_Label.hard_link)) && !(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).F_last_c, C_Label.NoneObj_C_Label.hard_link))) && (V_max_w <= V_label_width && V_label_width >= 0.0 || V_label_width < 0.0 && V_max_w <= V_w + V_label_width + 1.0))
              {
                // In a column without flow, a control that is not a label and not anchored to the
                // bottom, following a label that fits the label width, goes on that label's row.
                // Its x is the label's x plus the label width, or the column width plus the label
                // width when that is negative, and the label shrinks to the label width minus 1.
                // Example: a label at x 8 with a label width of 120 puts the control at 128 and
                // gives the label a width of 119. The label record is marked f_Top_same, and the
                // label is right-aligned when F_aligns is set for this column.
                V_h0_x = ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_Loc.Obj)).f_X;
                V_y_y = ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_Loc.Obj)).f_Y;
                if (V_label_width < 0.0)
                {
                  V_x_x = V_w + V_label_width;
                  ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_W = V_w + V_label_width - 1.0;
                }//End if
                else
                {
                  V_x_x = V_h0_x + V_label_width;
                  if (V_label_width > 0.0)
                  {
                    ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_W = V_label_width - 1.0;
                  }//End if
                }//End if
                if (((C_Form)(X_F.Obj)).F_aligns.get_bool((int)V_ctr_ch))
                {
                  ((C_Control)(((C_Form)(X_F.Obj)).F_last_c.Obj)).Do.M_Set_align(2);
                }//End if
                ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_Top_same = true;
                AL4.AL4_object.Object_assign_hard(ref V_min_label_l_rep, C_Form.St_c_rep.New().Obj);
                AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)(V_min_label_l_rep.Obj.write)).f_Control_, V_ctrl.Obj);
                AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)(V_min_label_l_rep.Obj.write)).f_Loc, C_Geometry.M_Pt(V_x_x, V_y_y).Obj);
                ((C_Form.St_c_rep)(V_min_label_l_rep.Obj)).f_Loc.Ref_dec_hard();
                V_c_reps.Add(((AL4.Structure_any)(V_min_label_l_rep.Obj)).Clone());
              }//End if
              else if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(V_ctrl, C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link))) && !(AL4.AL4_system.Is_none(((C_Form)(X_F.Obj)).F_last_c)) && AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).F_last_c, C_Label.NoneObj_C_Label.hard_link)))
              {
                // A paint turtle that follows a non-label control shares that control's row at the
                // right. V_w_w is the column width minus V_y minus the turtle's width, and the
                // previous control ends V_y short of it. Example: width 300, V_y 2, a turtle 50
                // wide and a previous control at x 2 put the turtle at 248 and give the previous
                // control a width of 244.
                V_y_y = ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_Loc.Obj)).f_Y;
                ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_Top_same = true;
                V_w_w = V_w - V_y - C_AL4_form.M_Get_control_width(V_ctrl);
                ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_W = C_Sorting.M_Maximum_of_two_values(V_w_w - V_y - ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_Loc.Obj)).f_X, 0.0);
                AL4.AL4_object.Object_assign_hard(ref V_r_rep, C_Form.St_c_rep.New().Obj);
                AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)(V_r_rep.Obj.write)).f_Control_, V_ctrl.Obj);
                AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)(V_r_rep.Obj.write)).f_Loc, C_Geometry.M_Pt(V_w_w, V_y_y).Obj);
                ((C_Form.St_c_rep)(V_r_rep.Obj)).f_Loc.Ref_dec_hard();
                V_c_reps.Add(((AL4.Structure_any)(V_r_rep.Obj)).Clone());
                if (((C_Control)(V_ctrl.Obj)).Do.M_Width() > 0.0)
                {
                  ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_W = ((C_Control)(V_ctrl.Obj)).Do.M_Width();
                }//End if
              }//End if
              else
              {
                // Any other control starts a new row at the current position; a label gets the
                // full column width when a label width is set.
                AL4.AL4_object.Object_assign_hard(ref V_l_rep, C_Form.St_c_rep.New().Obj);
                AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)(V_l_rep.Obj.write)).f_Control_, V_ctrl.Obj);
                AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)(V_l_rep.Obj.write)).f_Loc, C_Geometry.M_Pt(V_left_pos, V_top_pos).Obj);
                ((C_Form.St_c_rep)(V_l_rep.Obj)).f_Loc.Ref_dec_hard();
                V_c_reps.Add(((AL4.Structure_any)(V_l_rep.Obj)).Clone());
                if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(V_ctrl, C_Label.NoneObj_C_Label.hard_link))) && !(C_Mathematics.M_Near(V_label_width, 0.0)))
                {
                  ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_W = V_w;
                }//End if
                V_appended = true;
              }//End if
              // A record still without a height gets the column height minus both vertical margins
              // in a flow column, and the control's own height otherwise.
              if (((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_H <= 0.0)
              {
                if (V_flow)
                {
                  ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_H = ((C_Form)(X_F.Obj)).Do.M_Column_height(V_s) - V_x - V_x;
                }//End if
                else
                {
                  ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_H = C_AL4_form.M_Get_control_height(V_ctrl);
                }//End if
              }//End if
              // This step overwrites the width chosen above. In a column without flow, a non-label
              // stretches to the right margin, column width - V_y - x. Everything else takes the
              // control's own width, and a label whose text is blank gets half its height for each
              // character. Example: height 20 and three spaces give a width of 30.
              if (!(V_flow) && AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(V_ctrl, C_Label.NoneObj_C_Label.hard_link)))
              {
                ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_W = V_w - V_y - ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_Loc.Obj)).f_X;
              }//End if
              else
              {
                ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_W = C_AL4_form.M_Get_control_width(V_ctrl);
                if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(V_ctrl, C_Label.NoneObj_C_Label.hard_link))) && "".Equals(C_String_functions.M_Trim(((C_Control)(V_ctrl.Obj)).Do.M_Text())))
                {
                  ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_W = AL4.AL4_system.Safe_div(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_H, 2.0) * ((C_Control)(V_ctrl.Obj)).Do.M_Text().Length;
                }//End if
              }//End if
              // A label that started a row gets the label width minus 1, counted from the right
              // edge when the label width is negative.
              if (V_appended && !(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(V_ctrl, C_Label.NoneObj_C_Label.hard_link))))
              {
                if (V_label_width > 0.0)
                {
                  ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_W = V_label_width - 1.0;
                }//End if
                else if (V_label_width < 0.0)
                {
                  ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj.write)).f_W = V_w + V_label_width - 1.0;
                }//End if
              }//End if
              // The last control that can anchor to the bottom and does so is remembered for the
              // pass after the loop.
              if (((C_Control)(V_ctrl.Obj)).F_Can_anchor_bottom && ((C_Control)(V_ctrl.Obj)).F_Anchor_bottom)
              {
                AL4.AL4_object.Object_assign_hard(ref V_last_nested_control, V_ctrl.Obj);
              }//End if
              AL4.AL4_object.Object_assign_hard(ref ((C_Form)(X_F.Obj.write)).F_last_c, V_ctrl.Obj);
              // In a column without flow, the next row starts below the new record plus the V_x
              // gap. The larger of the two values is kept, so a control placed beside a label
              // cannot move the row position back up.
              if (!(V_flow) && V_c_reps.Count > 0)
              {
                V_top_pos = C_Sorting.M_Maximum_of_two_values(V_top_pos, ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_Loc.Obj)).f_Y + ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_c_reps.Count - 1).Obj)).f_H + V_x);
              }//End if
              // In the two-half layout, after the child at index half the count minus 1 (index 2
              // of 6), the second half starts at the top of the right half and V_w is doubled back
              // to the full width. The index counts every child, visible or not.
              if (V_double && V_ind == AL4.AL4_system.Safe_div_int(C_AL4_form.M_Column_children_count(X_CH), 2) - 1)
              {
                V_left_pos = V_w + V_y;
                V_top_pos = V_x;
                V_w = V_w * 2.0;
              }//End if
            }//End if
          }//End for
          // With a bottom-anchored control, records are walked from the last back to that control.
          // Without flow, each later record is stacked upward from the column bottom, a record
          // sharing a row takes the y of the record after it, and the anchored control's height
          // grows to reach them, to at least 10. With flow, later records are packed against the
          // right edge and the anchored control's width grows instead. Example: a column 300 high,
          // V_x 2 and one later record 24 high put that record at y 274, and an anchored control
          // at y 50 gets height 222.
          if (!(AL4.AL4_system.Is_none(V_last_nested_control)))
          {
            V_top_pos = C_AL4_form.M_Get_column_height(X_CH);
            V_b_w = ((C_Form)(X_F.Obj)).Do.M_Column_width(V_s);
            for (V_l2 = V_c_reps.Count - 1; V_l2 > -1; V_l2 = V_l2 + -1)
            {
              if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
              {
                AL4.AL4_system.check_long_operation();
              }//End if
              if (V_last_nested_control.Obj == ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_l2).Obj)).f_Control_.Obj)
              {
                if (V_flow)
                {
                  ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_l2).Obj.write)).f_W = C_Sorting.M_Maximum_of_two_values(V_b_w - V_y - ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_l2).Obj)).f_Loc.Obj)).f_X, 10.0);
                  break;
                }//End if
                ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_l2).Obj.write)).f_H = C_Sorting.M_Maximum_of_two_values(V_top_pos - V_x - ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_l2).Obj)).f_Loc.Obj)).f_Y, 10.0);
                break;
              }//End if
              else if (V_flow)
              {
                ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_l2).Obj)).f_Loc.Obj.write)).f_X = V_b_w - V_y - ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_l2).Obj)).f_W;
                V_b_w = ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_l2).Obj)).f_Loc.Obj)).f_X;
              }//End if
              else if (((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_l2).Obj)).f_Top_same)
              {
                ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_l2).Obj)).f_Loc.Obj.write)).f_Y = ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)(V_l2 + 1)).Obj)).f_Loc.Obj)).f_Y;
              }//End if
              else
              {
                ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_l2).Obj)).f_Loc.Obj.write)).f_Y = V_top_pos - V_x - ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_l2).Obj)).f_H;
                V_top_pos = ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_l2).Obj)).f_Loc.Obj)).f_Y;
              }//End if
            }//End for
          }//End if
          // Applies every record: each control is moved, and resized unless it is a label with no
          // planned width; any applied record makes the result true.
          for (V_ii = 0; V_ii < V_c_reps.Count; V_ii = V_ii + 1)
          {
            if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
            {
              AL4.AL4_system.check_long_operation();
            }//End if
            // Records hold their controls weakly, so V_ctrl takes a hard reference to each while
            // it is applied.
            AL4.AL4_object.Object_assign_hard(ref V_ctrl, ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_ii).Obj)).f_Control_.Obj);
            C_AL4_form.M_Set_control_pos(((C_Control)(V_ctrl.Obj)).F_Handle, ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_ii).Obj)).f_Loc.Obj)).f_X, ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_ii).Obj)).f_Loc.Obj)).f_Y);
            if (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(V_ctrl, C_Label.NoneObj_C_Label.hard_link)) || !(((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_ii).Obj)).f_W <= 0.0))
            {
              C_AL4_form.M_Set_control_size(((C_Control)(V_ctrl.Obj)).F_Handle, ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_ii).Obj)).f_W, ((C_Form.St_c_rep)(V_c_reps.get_obj((int)V_ii).Obj)).f_H);
            }//End if
            Result = true;
          }//End for
        }//End try
        finally
        {
          ((C_Form)(X_F.Obj.write)).F_aliases.set_str((int)V_ctr_ch, V_st);
        }//End finally
        return Result;
      }//End try
      catch(System.OutOfMemoryException AL4AL4SEx)
      {
        //Save exception
        AL4.AL4_system.Any_exception(AL4AL4SEx);
        //End save exception
        if (AL4.AL4_system.Recursion_counter > 1) throw;
        // Running out of memory is recorded and rethrown when Recursion_counter is above 1;
        // otherwise false is returned, even when some controls were already moved.
        return false;
      }//End catch
      finally
      {
        // Temporaries are released on every path, including the early returns and the
        // out-of-memory path.
        V_ctrl.Ref_dec_hard();
        V_last_flow_ctrl.Ref_dec_hard();
        V_c_reps.Clear();
        V_rep.Discard_struct();
        V_rep_c_rep.Discard_struct();
        V_lab_rep.Discard_struct();
        V_b_rep.Discard_struct();
        V_horiz_rep.Discard_struct();
        V_min_label_l_rep.Discard_struct();
        V_r_rep.Discard_struct();
        V_l_rep.Discard_struct();
        V_last_nested_control.Ref_dec_hard();
      }//End finally
    }//End Method M_do_adjust_controls_1
    //End action M_do_adjust_controls_1
    public static bool M_do_ask(AL4.Ref_obj X_Parent_f, string X_Text, bool X_Ask)
    {
      // Shows a modal message dialog over X_Parent_f with X_Text and either Y and N buttons (X_Ask
      // true) or a single OK button. It returns true only when the dialog's answer equals 'Y', the
      // alias of the yes button.
      bool Result = false;
      AL4.Ref_obj V_dc = C_Dialog_common.NoneObj_C_Dialog_common.hard_link;
      AL4.Ref_obj V_p = C_Geometry.St_point.New();
      AL4.Ref_obj V_r = C_Geometry.St_rect.New();
      AL4.Ref_obj V_bo = C_Button.NoneObj_C_Button.hard_link;
      AL4.Ref_obj V_bn = C_Button.NoneObj_C_Button.hard_link;
      AL4.Ref_obj V_bok = C_Button.NoneObj_C_Button.hard_link;
      AL4.Ref_obj V_m = C_Memo.NoneObj_C_Memo.hard_link;
      string V_a = "";
      try
      {
        AL4.AL4_object.Object_assign_hard(ref V_dc, C_Dialog_common.New().Obj);
        // The dialog is given the parent's screen, held weakly, before CONSTRUCT runs, and its
        // caption is formed from M_if applied to F_Ask_app_name and the application name, followed
        // by F_Ask_caption.
        AL4.AL4_object.Object_assign_weak(ref ((C_Dialog_common)(V_dc.Obj.write)).F_Screen_, ((C_Form)(X_Parent_f.Obj)).F_Screen_.Obj);
        ((C_Dialog_common)(V_dc.Obj)).Do.CONSTRUCT();
        ((C_Dialog_common)(V_dc.Obj)).Do.M_Set_caption(C_String_functions.M_if(((C_Form)(X_Parent_f.Obj)).F_Ask_app_name, C_System_functions.M_Application_name()) + ((C_Form)(X_Parent_f.Obj)).F_Ask_caption);
        ((C_Dialog_common)(V_dc.Obj)).Do.M_Show_application_button(true);
        // The default size is 300 by 140; a positive F_Ask_size coordinate on the parent replaces
        // the default on that axis alone, so F_Ask_size (500, 0) gives 500 by 140.
        AL4.AL4_object.Object_assign_hard(ref V_p, C_Geometry.M_Pt(300.0, 140.0).Obj);
        V_p.Ref_dec_hard();
        if (((C_Geometry.St_point)(((C_Form)(X_Parent_f.Obj)).F_Ask_size.Obj)).f_X > 0.0)
        {
          ((C_Geometry.St_point)(V_p.Obj.write)).f_X = ((C_Geometry.St_point)(((C_Form)(X_Parent_f.Obj)).F_Ask_size.Obj)).f_X;
        }//End if
        if (((C_Geometry.St_point)(((C_Form)(X_Parent_f.Obj)).F_Ask_size.Obj)).f_Y > 0.0)
        {
          ((C_Geometry.St_point)(V_p.Obj.write)).f_Y = ((C_Geometry.St_point)(((C_Form)(X_Parent_f.Obj)).F_Ask_size.Obj)).f_Y;
        }//End if
        ((C_Dialog_common)(V_dc.Obj)).Do.M_Set_size(((C_Geometry.St_point)(V_p.Obj)).f_X, ((C_Geometry.St_point)(V_p.Obj)).f_Y, 2);
        // The position passed to the dialog is the centre point of the parent's bounds.
        AL4.AL4_object.Object_assign_hard(ref V_r, ((C_Form)(X_Parent_f.Obj)).Do.M_Bounds().Obj);
        V_r.Ref_dec_hard();
        ((C_Dialog_common)(V_dc.Obj)).Do.M_Set_position(C_Geometry.M_Left(V_r) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(V_r.Obj)).f_Width, 2.0), C_Geometry.M_Top(V_r) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(V_r.Obj)).f_Height, 2.0), 0);
        ((C_Dialog_common)(V_dc.Obj)).Do.M_Set_no_borders(true);
        ((C_Dialog_common)(V_dc.Obj)).Do.M_new_column("C2", 4, C_Form.St_sizes_col.New());
        ((C_Dialog_common)(V_dc.Obj)).Do.M_Set_column_controls_layout(2);
        // The button row is built first, in bottom column 'C2' with controls layout 2. While the Y
        // and N buttons are added the dialog's F_in_construct is true, which makes the control
        // layout skip; after it is restored, M_Do_adjust_controls lays out the first entry of the
        // dialog's F_columns once.
        if ((X_Ask))
        {
          bool V_any_change = ((C_Dialog_common)(V_dc.Obj)).F_in_construct;
          try
          {
            ((C_Dialog_common)(V_dc.Obj.write)).F_in_construct = true;
            // Button captions are the localised entries at First_localize_item_C_Form and the next
            // two indexes; Y is the default button and N the cancel button.
            AL4.AL4_object.Object_assign_hard(ref V_bo, C_Button.M_New_button(V_dc, "Y", AL4.AL4_system.Localize_str[First_localize_item_C_Form]).Obj);
            V_bo.Ref_dec_hard();
            ((C_Dialog_common)(V_dc.Obj)).Do.M_Set_default(V_bo);
            AL4.AL4_object.Object_assign_hard(ref V_bn, C_Button.M_New_button(V_dc, "N", AL4.AL4_system.Localize_str[1 + First_localize_item_C_Form]).Obj);
            V_bn.Ref_dec_hard();
            ((C_Dialog_common)(V_dc.Obj)).Do.M_Set_cancel(V_bn);
          }//End try
          finally
          {
            ((C_Dialog_common)(V_dc.Obj.write)).F_in_construct = V_any_change;
          }//End finally
          M_Do_adjust_controls(V_dc, ((C_Dialog_common)(V_dc.Obj)).F_columns.get_int(0));
        }//End if
        else
        {
          // In the message-only form the single OK button is both the default and the cancel
          // button.
          AL4.AL4_object.Object_assign_hard(ref V_bok, C_Button.M_New_button(V_dc, "OK", AL4.AL4_system.Localize_str[2 + First_localize_item_C_Form]).Obj);
          V_bok.Ref_dec_hard();
          ((C_Dialog_common)(V_dc.Obj)).Do.M_Set_default(V_bok);
          ((C_Dialog_common)(V_dc.Obj)).Do.M_Set_cancel(V_bok);
        }//End if
        ((C_Dialog_common)(V_dc.Obj)).Do.M_new_column("C1", 0, C_Form.St_sizes_col.New());
        // The text goes in memo 'M1' in centre column 'C1'; the memo is anchored to the bottom, so
        // the control layout stretches its height down its column.
        AL4.AL4_object.Object_assign_hard(ref V_m, C_Memo.M_New_memo(V_dc, "M1", 39).Obj);
        V_m.Ref_dec_hard();
        ((C_Memo)(V_m.Obj)).Do.M_Set_background(C_Canvas.M_System_color(4));
        ((C_Memo)(V_m.Obj)).Do.M_Set_foreground(C_Canvas.M_System_color(5));
        ((C_Memo)(V_m.Obj)).Do.M_Set_anchor_bottom(true);
        // Short single-line text, under 100 characters and without CR or LF, gets a CR LF line
        // break in front, which moves it one line down in the memo.
        if (X_Text.Length < 100 && X_Text.IndexOf('\n') < 0 && X_Text.IndexOf('\r') < 0)
        {
          ((C_Memo)(V_m.Obj)).Do.M_Set_text('\r'.ToString() + '\n'.ToString() + X_Text);
        }//End if
        else
        {
          ((C_Memo)(V_m.Obj)).Do.M_Set_text(X_Text);
        }//End if
        ((C_Form)(X_Parent_f.Obj)).Do.M_decorate_ask_message_dialog(V_dc);
        // The parent's M_decorate_ask_message_dialog has already received the finished dialog;
        // M_Show_modal blocks until it closes and returns the answer string.
        V_a = ((C_Dialog_common)(V_dc.Obj)).Do.M_Show_modal(X_Parent_f);
        Result = "Y".Equals(V_a);
        return Result;
      }//End try
      finally
      {
        // Dialog, buttons, memo and temporary structures are released on every exit.
        V_dc.Ref_dec_hard();
        V_p.Discard_struct();
        V_r.Discard_struct();
        V_bo.Ref_dec_hard();
        V_bn.Ref_dec_hard();
        V_bok.Ref_dec_hard();
        V_m.Ref_dec_hard();
      }//End finally
    }//End Method M_do_ask
    //End action M_do_ask
    #endregion
  }//End class C_Form
  //End Class
}//End namespace
