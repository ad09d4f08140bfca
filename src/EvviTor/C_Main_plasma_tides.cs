/*
 * Defines the main window form class and the program entry point that starts it. The static
 * factory methods give each instance a hard and a weak reference and fill its fields with
 * defaults. They also build the shared None and Dummy placeholder objects, which stand in for
 * references that point at nothing. Main records the command-line arguments and runs every class's
 * init_class. It then fills the reference fields of each class's None and Dummy pair, and finally
 * runs M_Main inside a handler for AL4.Stop. M_Main picks the language folder, builds the screen,
 * the main form and its satellite parameter object with weak back links, runs the screen, and
 * releases its hard references in a finally block. Two numeric helpers square a value and wrap an
 * angle into 0 to 360.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Resources;
using AL4;


namespace EvviTor
{
/// <summary>
/// Form class derived from C_Form_common. Its fields hold a paint box, a timer, a satellite
/// parameter object, two bitmaps and several matrices. They also hold mouse-drag flags with their
/// starting values, a list of orbits and undo and redo stacks. This file only creates instances and
/// sets the starting values of these fields; the other code that uses them does not appear here.
/// </summary>
public class C_Main_plasma_tides : C_Form_common
{
/// <summary>
/// The static constructor sets this to 1. The new modifier hides a member of the same name in a
/// base class, so code that goes through a base-class reference sees the base member instead.
/// </summary>
public static new int First_localize_item_C_Main_plasma_tides;
/// <summary>
/// Placeholder instance that init_class_C_Main_plasma_tides creates. Its hard link's count is -1
/// and Is_NONE_object is true. M_Main uses its hard link as the starting value of the form
/// reference before a real form exists.
/// </summary>
public static new
     C_Main_plasma_tides NoneObj_C_Main_plasma_tides;
/// <summary>
/// Second placeholder instance created by init_class. The None object's write field points here, so
/// anything written through None.Write lands on this object and not on None itself.
/// </summary>
public static new
     C_Main_plasma_tides DummyObj_C_Main_plasma_tides;
/* lvar */
public AL4.Ref_obj F_PBox;
/* lvar */
public AL4.Ref_obj F_Timer_clear;
/* lvar */
public AL4.Ref_obj F_Satellite_param;
/* lvar */
public AL4.Ref_obj F_resize_time;
/* lvar: ::Step 0.05 none -2000 2000 */
public double F_Offset_x;
/* lvar: ::Step 0.05 none -2000 2000 */
public double F_Offset_y;
/* lvar */
public AL4.Ref_obj F_Image;
/* lvar */
public AL4.Ref_obj F_Scaled_image;
/* lvar */
public double F_Rotation_image;
/* lvar: :: ::Round_tick 1 none 100 -50 200 */
public double F_Scaling_image;
/* lvar */
public double F_last_step_off;
/* lvar */
public double F_rotate_p;
/* lvar */
public double F_rotate_s;
/* lvar */
public AL4.Ref_obj F_M_rot_proj;
/* lvar */
public AL4.Ref_obj F_M_incl;
/* lvar */
public AL4.Ref_obj F_M_start;
/* lvar */
public AL4.Ref_obj F_M_transform;
/* lvar */
public AL4.Ref_obj F_mat_rotate_s;
/* lvar */
public AL4.Ref_obj F_mat_rotate_p;
/* lvar */
public bool F_rmb_down;
/* lvar */
public bool F_drag_center;
/* lvar */
public AL4.Ref_obj F_mouse_down0;
/* lvar */
public AL4.Ref_obj F_offset0;
/* lvar */
public bool F_rotate_proj;
/* lvar */
public double F_proj0;
/* lvar */
public bool F_change_incl;
/* lvar */
public double F_incl0;
/* lvar */
public bool F_change_start;
/* lvar */
public double F_start0;
/* lvar */
public long F_time_0;
/* lvar */
public double F_rotate_p0;
/* lvar */
public double F_rotate_s0;
/* lvar */
public bool F_change_excen;
/* lvar */
public double F_excen0;
/* lvar */
public AL4.Ref_obj F_last_mouse_shift;
/* lvar */
public bool F_drawn_dist;
/* lvar */
public AL4.DynAObjHard F_orbits;
/* lvar */
public AL4.DynAObjHard F_Stack_undo;
/* lvar */
public AL4.DynAObjHard F_Stack_redo;
/// <summary>
/// Fixed string array that the static constructor builds from a one-element source array.
/// </summary>
static public AL4.FixAStr DATA;

/// <summary>
/// Typed view of the base field write. New and New_nofields set it to the object itself. init_class
/// redirects it for the None object to the Dummy object. The cast throws InvalidCastException if
/// write holds an object that is not of this class.
/// </summary>
public new C_Main_plasma_tides Write
{
get { return (C_Main_plasma_tides)write; }
set { write = value; }
}

/// <summary>
/// Creates a fully initialised instance and returns its hard link. The instance constructor has
/// already created DO, so Do.This_obj can be set here. Simple fields are set before reference
/// fields, and callers own the returned hard reference.
/// </summary>
static public new AL4.Ref_obj New()
{
C_Main_plasma_tides Result = new C_Main_plasma_tides();
// Ordinary hard link, unlike New_nofields, which tags its hard link IS_HARD_EXTERNAL.
Result.hard_link = new AL4.Ref_obj(Result,IS_HARD);
Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
Result.Write = Result;
// Points the method object, which the constructor created, back at this instance through the weak
// link's target.
Result.Do.This_obj = Result.weak_link.Obj;
// Value and string fields first, then reference fields. The order does not matter for the fields
// shown, because neither step reads what the other writes.
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link;
}

/// <summary>
/// Assigns every value-type and string field, including the ones inherited from the form base
/// classes, to its starting value. The numbers used later by the view come from here: both offsets
/// are 0.5, scaling is 100, and rotations and the saved drag values are 0. It does not touch
/// reference fields, so an object built only by New_nofields keeps those null until
/// Do_init_fields_not_simple runs.
/// </summary>
static public new void Do_init_fields_simple(
       C_Main_plasma_tides Result)
{
Result.F_Alias = "";
Result.F_Handle = 0L;
Result.F_in_construct = false;
Result.F_local_window_handle = 0L;
Result.F_local_caption = "";
Result.F_No_frame = false;
Result.F_No_borders = false;
Result.F_Custom_colors = false;
Result.F_Custom_foreground = 0L;
Result.F_Custom_background = 0L;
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
Result.F_count_sel_change = 0L;
Result.F_any_change_handling = false;
Result.F_level_event = 0L;
Result.F_level_inc_on_event_kind = 0;
Result.F_need_any_change = false;
Result.F_suspended_count = 0L;
Result.F_any_change_while_suspended = false;
Result.F_adjust_horizontal_controls = false;
// One of the few flags that start true; F_Ask_app_name is the other.
Result.F_Can_stop_long_operation = true;
Result.F_In_long_operation = 0L;
// This string is stored as it stands and is not interpreted anywhere in this file.
Result.F_how_to_handle = 
"kiiqiqqqqqssssskkkqkkiiiqqk";
Result.F_Current_event = 0;
Result.F_Alias_current_event = "";
Result.F_loaded_bounds = false;
Result.F_local_form_state = 0;
Result.F_in_process_count = 0L;
Result.F_Ready = false;
Result.F_Answer = "";
Result.F_total_adj = 0L;
Result.F_anchoring = 0L;
Result.F_Ask_app_name = true;
Result.F_Ask_caption = "";
Result.F_Hint = "";
// The X and Y offsets both start at 0.5.
Result.F_Offset_x = .5;
Result.F_Offset_y = .5;
Result.F_Rotation_image = 0;
// Scaling starts at 100. F_Rotation_image, the two rotation angles and F_last_step_off start at 0.
Result.F_Scaling_image = 100;
Result.F_last_step_off = 0;
Result.F_rotate_p = 0;
Result.F_rotate_s = 0;
Result.F_rmb_down = false;
Result.F_drag_center = false;
Result.F_rotate_proj = false;
Result.F_proj0 = 0;
Result.F_change_incl = false;
Result.F_incl0 = 0;
Result.F_change_start = false;
Result.F_start0 = 0;
Result.F_time_0 = 0L;
Result.F_rotate_p0 = 0;
Result.F_rotate_s0 = 0;
Result.F_change_excen = false;
Result.F_excen0 = 0;
Result.F_drawn_dist = false;
}

/// <summary>
/// Assigns every reference field. Dynamic object arrays are created with their element type's None
/// hard link. Single object references get the None hard link of their type, so they are never
/// null. Rect, point, key-info and date-time structures get a fresh New() instance, so each form
/// owns its own. Because it reads other classes' None objects, it only works after those classes'
/// init_class has run.
/// </summary>
static public new void Do_init_fields_not_simple(
       C_Main_plasma_tides Result)
{
// The child-control list starts empty, and its constructor receives the None link of C_Control.
Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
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
Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
// Paint box, timer, satellite parameter object, bitmaps and matrices all start at their class's
// None hard link. M_Main replaces the satellite parameter reference after construction.
Result.F_PBox = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Timer_clear = C_Timer.NoneObj_C_Timer.hard_link;
Result.F_Satellite_param = C_Satellite_param.NoneObj_C_Satellite_param.hard_link;
// Each instance gets its own date-time structure here, not a shared None object.
Result.F_resize_time = C_Date_time.St_date_time.New();
Result.F_Image = C_Bitmap.NoneObj_C_Bitmap.hard_link;
Result.F_Scaled_image = C_Bitmap.NoneObj_C_Bitmap.hard_link;
Result.F_M_rot_proj = C_Matrix.NoneObj_C_Matrix.hard_link;
Result.F_M_incl = C_Matrix.NoneObj_C_Matrix.hard_link;
Result.F_M_start = C_Matrix.NoneObj_C_Matrix.hard_link;
Result.F_M_transform = C_Matrix.NoneObj_C_Matrix.hard_link;
Result.F_mat_rotate_s = C_Matrix.NoneObj_C_Matrix.hard_link;
Result.F_mat_rotate_p = C_Matrix.NoneObj_C_Matrix.hard_link;
// The drag start point, the offset snapshot and the last mouse shift each get separate point
// instances. The code can then change them in place without affecting other forms.
Result.F_mouse_down0 = C_Geometry.St_point.New();
Result.F_offset0 = C_Geometry.St_point.New();
Result.F_last_mouse_shift = C_Geometry.St_point.New();
// The orbit list and the undo and redo stacks start empty, each typed by its element's None hard
// link.
Result.F_orbits = new DynAObjHard(C_Elliptic_orbit.NoneObj_C_Elliptic_orbit.hard_link);
Result.F_Stack_undo = new DynAObjHard(C_Satellite_param.St_satellite_param.NoneObj_St_satellite_param.hard_link);
Result.F_Stack_redo = new DynAObjHard(C_Satellite_param.St_satellite_param.NoneObj_St_satellite_param.hard_link);
}

/// <summary>
/// Builds an instance with the same link wiring as New but skips both field-initialisation steps.
/// The hard link is tagged IS_HARD_EXTERNAL. In this file it is called only from init_class to make
/// the None and Dummy objects.
/// </summary>
static public new AL4.Ref_obj New_nofields()
{
C_Main_plasma_tides Result = new C_Main_plasma_tides();
Result.hard_link = new AL4.Ref_obj(Result,IS_HARD_EXTERNAL);
Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}

/// <summary>
/// Creates an instance through New, registers the given owner on it with Owned_by, and returns the
/// hard link from New.
/// </summary>
static public new AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
AL4.Ref_obj Result = New();
Result.Obj.Owned_by(owner);
return Result;
}
/// <summary>
/// Builds this class's None and Dummy placeholders. Their reference fields stay null here; Main
/// fills them later through Do_init_fields_not_simple, once all other classes have their None
/// objects. It must run before any use of NoneObj_C_Main_plasma_tides, such as the default
/// reference in M_Main.
/// </summary>
static public new void init_class_C_Main_plasma_tides()
{
NoneObj_C_Main_plasma_tides = (C_Main_plasma_tides)New_nofields().Obj;
// Sets the reference count to -1 on the placeholder's hard link, which separates it from links
// counted by normal use.
NoneObj_C_Main_plasma_tides.hard_link.Count = -1;
NoneObj_C_Main_plasma_tides.Is_NONE_object = true;
DummyObj_C_Main_plasma_tides = (C_Main_plasma_tides)New_nofields().Obj;
// Writes addressed to the None object through Write are redirected to the Dummy object.
NoneObj_C_Main_plasma_tides.write = DummyObj_C_Main_plasma_tides;
// Replaces the Methods object that the constructor installed with a Noneclass methods object, for
// both placeholders.
NoneObj_C_Main_plasma_tides.DO =
   new Noneclass_C_Main_plasma_tides(NoneObj_C_Main_plasma_tides);
DummyObj_C_Main_plasma_tides.DO =
   new Noneclass_C_Main_plasma_tides(DummyObj_C_Main_plasma_tides);
}

/// <summary>
/// Returns the base class's None object itself, not its hard link, unlike NONE_obj_instance.
/// </summary>
public override AL4.AL4_object NONE_base_obj()
{
return C_Form_common.NoneObj_C_Form_common; }

/// <summary>
/// Returns the hard link of this class's None placeholder.
/// </summary>
public override AL4.Ref_obj NONE_obj_instance()
{ return NoneObj_C_Main_plasma_tides.hard_link; }

/// <summary>
/// Windows Forms needs the UI thread in a single-threaded COM apartment; clipboard and common
/// dialogs depend on it.
/// </summary>
[STAThread]
static private void Main(string[] args)
{
// Copies every command-line argument, in order, into the runtime's system parameter list before
// any class starts up.
for (int arg_i = 0; arg_i < args.Length; arg_i++)
{
 AL4_system.System_parameters.Add(args[arg_i]);
}
// First phase: each init_class call creates that class's None and Dummy placeholders. AL4_object
// goes first and this class second. The structure types follow after all the classes.
AL4.AL4_object.init_class_AL4_object();
init_class_C_Main_plasma_tides();
C_Basic_types.init_class_C_Basic_types();
C_Form_common.init_class_C_Form_common();
C_Satellite_param.init_class_C_Satellite_param();
C_Elliptic_orbit.init_class_C_Elliptic_orbit();
C_Localize_str.init_class_C_Localize_str();
C_Vector.init_class_C_Vector();
C_Matrix.init_class_C_Matrix();
C_Screen.init_class_C_Screen();
C_Long_operation.init_class_C_Long_operation();
C_Form.init_class_C_Form();
C_Dialog.init_class_C_Dialog();
C_Dialog_common.init_class_C_Dialog_common();
C_Menu.init_class_C_Menu();
C_Control.init_class_C_Control();
C_Label.init_class_C_Label();
C_Button.init_class_C_Button();
C_Checkbox.init_class_C_Checkbox();
C_Edit.init_class_C_Edit();
C_Date.init_class_C_Date();
C_Memo.init_class_C_Memo();
C_Combo.init_class_C_Combo();
C_Listbox.init_class_C_Listbox();
C_Progress.init_class_C_Progress();
C_Paintbox.init_class_C_Paintbox();
C_Paint_turtle.init_class_C_Paint_turtle();
C_Paint_lines.init_class_C_Paint_lines();
C_Paint_table.init_class_C_Paint_table();
C_Paint_tabs.init_class_C_Paint_tabs();
C_Paint_tree.init_class_C_Paint_tree();
C_Dialog_file.init_class_C_Dialog_file();
C_Dialog_dir.init_class_C_Dialog_dir();
C_Timer.init_class_C_Timer();
C_Separator.init_class_C_Separator();
C_Canvas.init_class_C_Canvas();
C_Colors.init_class_C_Colors();
C_Geometry.init_class_C_Geometry();
C_Font.init_class_C_Font();
C_Bitmap.init_class_C_Bitmap();
C_String_functions.init_class_C_String_functions();
C_System_functions.init_class_C_System_functions();
C_Date_time.init_class_C_Date_time();
C_Mathematics.init_class_C_Mathematics();
C_Sorting.init_class_C_Sorting();
C_Keyboard.init_class_C_Keyboard();
C_Random_soft.init_class_C_Random_soft();
C_Config.init_class_C_Config();
C_In_file_config.init_class_C_In_file_config();
C_Clipboard.init_class_C_Clipboard();
C_Long_int.init_class_C_Long_int();
C_File_path.init_class_C_File_path();
C_Text_file.init_class_C_Text_file();
C_Stream.init_class_C_Stream();
C_File_stream.init_class_C_File_stream();
C_Memory_stream.init_class_C_Memory_stream();
C_Memory_stream_contig.init_class_C_Memory_stream_contig();
C_AL4_form.init_class_C_AL4_form();
C_Global_var.init_class_C_Global_var();
C_Alien_windows.init_class_C_Alien_windows();
C_Bmp.init_class_C_Bmp();
C_Gif.init_class_C_Gif();
C_Jpeg.init_class_C_Jpeg();
C_Png.init_class_C_Png();
C_Tiff.init_class_C_Tiff();
C_NATIVE_Localize_str.init_class_C_NATIVE_Localize_str();
C_AL4_drawing.init_class_C_AL4_drawing();
C_HSV.init_class_C_HSV();
C_AL4_file_dialog.init_class_C_AL4_file_dialog();
C_AL4_dir_dialog.init_class_C_AL4_dir_dialog();
C_AL4_font.init_class_C_AL4_font();
C_NATIVE_String_functions.init_class_C_NATIVE_String_functions();
C_NATIVE_Date_time.init_class_C_NATIVE_Date_time();
C_NATIVE_Mathematics.init_class_C_NATIVE_Mathematics();
C_NATIVE_Console.init_class_C_NATIVE_Console();
C_NATIVE_Random_soft.init_class_C_NATIVE_Random_soft();
C_NATIVE_Configuration.init_class_C_NATIVE_Configuration();
C_NATIVE_Clipboard.init_class_C_NATIVE_Clipboard();
C_NATIVE_Errors.init_class_C_NATIVE_Errors();
C_NATIVE_Long_int.init_class_C_NATIVE_Long_int();
C_Hardware.init_class_C_Hardware();
C_NATIVE_File_stream.init_class_C_NATIVE_File_stream();
C_Fake_parameters.init_class_C_Fake_parameters();
C_NATIVE_Alien_windows.init_class_C_NATIVE_Alien_windows();
C_Bitmap_direct.init_class_C_Bitmap_direct();
C_Lzw.init_class_C_Lzw();
C_Icon.init_class_C_Icon();
C_NATIVE_Stream_on_C_Stream.init_class_C_NATIVE_Stream_on_C_Stream();
C_NATIVE_Hardware.init_class_C_NATIVE_Hardware();
// Nested structure types get their placeholders only after every outer class has been set up.
C_Satellite_param.St_satellite_param.init_class_St_satellite_param();
C_Geometry.St_point.init_class_St_point();
C_Elliptic_orbit.St_e_point.init_class_St_e_point();
C_Form.St_sizes_col.init_class_St_sizes_col();
C_Form.St_key_info.init_class_St_key_info();
C_Form.St_event_q.init_class_St_event_q();
C_Form.St_i_rect.init_class_St_i_rect();
C_Form.St_c_rep.init_class_St_c_rep();
C_Control.St_from_to.init_class_St_from_to();
C_Geometry.St_rect.init_class_St_rect();
C_Paint_turtle.St_turtle_data.init_class_St_turtle_data();
C_Paint_table.St_table_row.init_class_St_table_row();
C_Paint_table.St_column.init_class_St_column();
C_Paint_table.St_drawing_item.init_class_St_drawing_item();
C_Paint_tree.St_tree_node.init_class_St_tree_node();
C_Canvas.St_arc.init_class_St_arc();
C_Date_time.St_date_time.init_class_St_date_time();
C_Random_soft.St_seed.init_class_St_seed();
C_Long_int.St_long.init_class_St_long();
C_File_path.St_file_detail.init_class_St_file_detail();
C_Gif.St_extension.init_class_St_extension();
C_Gif.St_extensions.init_class_St_extensions();
C_Gif.St_color_item.init_class_St_color_item();
C_Gif.St_gif_frame.init_class_St_gif_frame();
C_Gif.St_screen_descriptor.init_class_St_screen_descriptor();
C_HSV.St_hsv.init_class_St_hsv();
C_HSV.St_hsl.init_class_St_hsl();
C_Hardware.St_memory.init_class_St_memory();
C_Hardware.St_power_status.init_class_St_power_status();
// Second phase: fills the placeholders' reference fields now that every None object exists.
// Do_init_fields_not_simple for this class reads C_Control.NoneObj_C_Control. That object is
// created at C_Control's init_class, which runs after this class's, so the read would get null if
// it happened during the first phase.
Do_init_fields_not_simple(NoneObj_C_Main_plasma_tides);
Do_init_fields_not_simple(DummyObj_C_Main_plasma_tides);
C_Basic_types.Do_init_fields_not_simple(C_Basic_types.NoneObj_C_Basic_types);
C_Basic_types.Do_init_fields_not_simple(C_Basic_types.DummyObj_C_Basic_types);
C_Form_common.Do_init_fields_not_simple(C_Form_common.NoneObj_C_Form_common);
C_Form_common.Do_init_fields_not_simple(C_Form_common.DummyObj_C_Form_common);
C_Satellite_param.Do_init_fields_not_simple(C_Satellite_param.NoneObj_C_Satellite_param);
C_Satellite_param.Do_init_fields_not_simple(C_Satellite_param.DummyObj_C_Satellite_param);
C_Satellite_param.St_satellite_param.Do_init_fields_not_simple(C_Satellite_param.St_satellite_param.NoneObj_St_satellite_param);
C_Satellite_param.St_satellite_param.Do_init_fields_not_simple(C_Satellite_param.St_satellite_param.DummyObj_St_satellite_param);
C_Elliptic_orbit.Do_init_fields_not_simple(C_Elliptic_orbit.NoneObj_C_Elliptic_orbit);
C_Elliptic_orbit.Do_init_fields_not_simple(C_Elliptic_orbit.DummyObj_C_Elliptic_orbit);
C_Elliptic_orbit.St_e_point.Do_init_fields_not_simple(C_Elliptic_orbit.St_e_point.NoneObj_St_e_point);
C_Elliptic_orbit.St_e_point.Do_init_fields_not_simple(C_Elliptic_orbit.St_e_point.DummyObj_St_e_point);
C_Localize_str.Do_init_fields_not_simple(C_Localize_str.NoneObj_C_Localize_str);
C_Localize_str.Do_init_fields_not_simple(C_Localize_str.DummyObj_C_Localize_str);
C_Vector.Do_init_fields_not_simple(C_Vector.NoneObj_C_Vector);
C_Vector.Do_init_fields_not_simple(C_Vector.DummyObj_C_Vector);
C_Matrix.Do_init_fields_not_simple(C_Matrix.NoneObj_C_Matrix);
C_Matrix.Do_init_fields_not_simple(C_Matrix.DummyObj_C_Matrix);
C_Screen.Do_init_fields_not_simple(C_Screen.NoneObj_C_Screen);
C_Screen.Do_init_fields_not_simple(C_Screen.DummyObj_C_Screen);
C_Long_operation.Do_init_fields_not_simple(C_Long_operation.NoneObj_C_Long_operation);
C_Long_operation.Do_init_fields_not_simple(C_Long_operation.DummyObj_C_Long_operation);
C_Form.Do_init_fields_not_simple(C_Form.NoneObj_C_Form);
C_Form.Do_init_fields_not_simple(C_Form.DummyObj_C_Form);
C_Form.St_sizes_col.Do_init_fields_not_simple(C_Form.St_sizes_col.NoneObj_St_sizes_col);
C_Form.St_sizes_col.Do_init_fields_not_simple(C_Form.St_sizes_col.DummyObj_St_sizes_col);
C_Form.St_key_info.Do_init_fields_not_simple(C_Form.St_key_info.NoneObj_St_key_info);
C_Form.St_key_info.Do_init_fields_not_simple(C_Form.St_key_info.DummyObj_St_key_info);
C_Form.St_event_q.Do_init_fields_not_simple(C_Form.St_event_q.NoneObj_St_event_q);
C_Form.St_event_q.Do_init_fields_not_simple(C_Form.St_event_q.DummyObj_St_event_q);
C_Form.St_i_rect.Do_init_fields_not_simple(C_Form.St_i_rect.NoneObj_St_i_rect);
C_Form.St_i_rect.Do_init_fields_not_simple(C_Form.St_i_rect.DummyObj_St_i_rect);
C_Form.St_c_rep.Do_init_fields_not_simple(C_Form.St_c_rep.NoneObj_St_c_rep);
C_Form.St_c_rep.Do_init_fields_not_simple(C_Form.St_c_rep.DummyObj_St_c_rep);
C_Dialog.Do_init_fields_not_simple(C_Dialog.NoneObj_C_Dialog);
C_Dialog.Do_init_fields_not_simple(C_Dialog.DummyObj_C_Dialog);
C_Dialog_common.Do_init_fields_not_simple(C_Dialog_common.NoneObj_C_Dialog_common);
C_Dialog_common.Do_init_fields_not_simple(C_Dialog_common.DummyObj_C_Dialog_common);
C_Menu.Do_init_fields_not_simple(C_Menu.NoneObj_C_Menu);
C_Menu.Do_init_fields_not_simple(C_Menu.DummyObj_C_Menu);
C_Control.Do_init_fields_not_simple(C_Control.NoneObj_C_Control);
C_Control.Do_init_fields_not_simple(C_Control.DummyObj_C_Control);
C_Control.St_from_to.Do_init_fields_not_simple(C_Control.St_from_to.NoneObj_St_from_to);
C_Control.St_from_to.Do_init_fields_not_simple(C_Control.St_from_to.DummyObj_St_from_to);
C_Label.Do_init_fields_not_simple(C_Label.NoneObj_C_Label);
C_Label.Do_init_fields_not_simple(C_Label.DummyObj_C_Label);
C_Button.Do_init_fields_not_simple(C_Button.NoneObj_C_Button);
C_Button.Do_init_fields_not_simple(C_Button.DummyObj_C_Button);
C_Checkbox.Do_init_fields_not_simple(C_Checkbox.NoneObj_C_Checkbox);
C_Checkbox.Do_init_fields_not_simple(C_Checkbox.DummyObj_C_Checkbox);
C_Edit.Do_init_fields_not_simple(C_Edit.NoneObj_C_Edit);
C_Edit.Do_init_fields_not_simple(C_Edit.DummyObj_C_Edit);
C_Date.Do_init_fields_not_simple(C_Date.NoneObj_C_Date);
C_Date.Do_init_fields_not_simple(C_Date.DummyObj_C_Date);
C_Memo.Do_init_fields_not_simple(C_Memo.NoneObj_C_Memo);
C_Memo.Do_init_fields_not_simple(C_Memo.DummyObj_C_Memo);
C_Combo.Do_init_fields_not_simple(C_Combo.NoneObj_C_Combo);
C_Combo.Do_init_fields_not_simple(C_Combo.DummyObj_C_Combo);
C_Listbox.Do_init_fields_not_simple(C_Listbox.NoneObj_C_Listbox);
C_Listbox.Do_init_fields_not_simple(C_Listbox.DummyObj_C_Listbox);
C_Progress.Do_init_fields_not_simple(C_Progress.NoneObj_C_Progress);
C_Progress.Do_init_fields_not_simple(C_Progress.DummyObj_C_Progress);
C_Paintbox.Do_init_fields_not_simple(C_Paintbox.NoneObj_C_Paintbox);
C_Paintbox.Do_init_fields_not_simple(C_Paintbox.DummyObj_C_Paintbox);
C_Paint_turtle.Do_init_fields_not_simple(C_Paint_turtle.NoneObj_C_Paint_turtle);
C_Paint_turtle.Do_init_fields_not_simple(C_Paint_turtle.DummyObj_C_Paint_turtle);
C_Paint_turtle.St_turtle_data.Do_init_fields_not_simple(C_Paint_turtle.St_turtle_data.NoneObj_St_turtle_data);
C_Paint_turtle.St_turtle_data.Do_init_fields_not_simple(C_Paint_turtle.St_turtle_data.DummyObj_St_turtle_data);
C_Paint_lines.Do_init_fields_not_simple(C_Paint_lines.NoneObj_C_Paint_lines);
C_Paint_lines.Do_init_fields_not_simple(C_Paint_lines.DummyObj_C_Paint_lines);
C_Paint_table.Do_init_fields_not_simple(C_Paint_table.NoneObj_C_Paint_table);
C_Paint_table.Do_init_fields_not_simple(C_Paint_table.DummyObj_C_Paint_table);
C_Paint_table.St_table_row.Do_init_fields_not_simple(C_Paint_table.St_table_row.NoneObj_St_table_row);
C_Paint_table.St_table_row.Do_init_fields_not_simple(C_Paint_table.St_table_row.DummyObj_St_table_row);
C_Paint_table.St_column.Do_init_fields_not_simple(C_Paint_table.St_column.NoneObj_St_column);
C_Paint_table.St_column.Do_init_fields_not_simple(C_Paint_table.St_column.DummyObj_St_column);
C_Paint_table.St_drawing_item.Do_init_fields_not_simple(C_Paint_table.St_drawing_item.NoneObj_St_drawing_item);
C_Paint_table.St_drawing_item.Do_init_fields_not_simple(C_Paint_table.St_drawing_item.DummyObj_St_drawing_item);
C_Paint_tabs.Do_init_fields_not_simple(C_Paint_tabs.NoneObj_C_Paint_tabs);
C_Paint_tabs.Do_init_fields_not_simple(C_Paint_tabs.DummyObj_C_Paint_tabs);
C_Paint_tree.Do_init_fields_not_simple(C_Paint_tree.NoneObj_C_Paint_tree);
C_Paint_tree.Do_init_fields_not_simple(C_Paint_tree.DummyObj_C_Paint_tree);
C_Paint_tree.St_tree_node.Do_init_fields_not_simple(C_Paint_tree.St_tree_node.NoneObj_St_tree_node);
C_Paint_tree.St_tree_node.Do_init_fields_not_simple(C_Paint_tree.St_tree_node.DummyObj_St_tree_node);
C_Dialog_file.Do_init_fields_not_simple(C_Dialog_file.NoneObj_C_Dialog_file);
C_Dialog_file.Do_init_fields_not_simple(C_Dialog_file.DummyObj_C_Dialog_file);
C_Dialog_dir.Do_init_fields_not_simple(C_Dialog_dir.NoneObj_C_Dialog_dir);
C_Dialog_dir.Do_init_fields_not_simple(C_Dialog_dir.DummyObj_C_Dialog_dir);
C_Timer.Do_init_fields_not_simple(C_Timer.NoneObj_C_Timer);
C_Timer.Do_init_fields_not_simple(C_Timer.DummyObj_C_Timer);
C_Separator.Do_init_fields_not_simple(C_Separator.NoneObj_C_Separator);
C_Separator.Do_init_fields_not_simple(C_Separator.DummyObj_C_Separator);
C_Canvas.Do_init_fields_not_simple(C_Canvas.NoneObj_C_Canvas);
C_Canvas.Do_init_fields_not_simple(C_Canvas.DummyObj_C_Canvas);
C_Canvas.St_arc.Do_init_fields_not_simple(C_Canvas.St_arc.NoneObj_St_arc);
C_Canvas.St_arc.Do_init_fields_not_simple(C_Canvas.St_arc.DummyObj_St_arc);
C_Colors.Do_init_fields_not_simple(C_Colors.NoneObj_C_Colors);
C_Colors.Do_init_fields_not_simple(C_Colors.DummyObj_C_Colors);
C_Geometry.Do_init_fields_not_simple(C_Geometry.NoneObj_C_Geometry);
C_Geometry.Do_init_fields_not_simple(C_Geometry.DummyObj_C_Geometry);
C_Geometry.St_point.Do_init_fields_not_simple(C_Geometry.St_point.NoneObj_St_point);
C_Geometry.St_point.Do_init_fields_not_simple(C_Geometry.St_point.DummyObj_St_point);
C_Geometry.St_rect.Do_init_fields_not_simple(C_Geometry.St_rect.NoneObj_St_rect);
C_Geometry.St_rect.Do_init_fields_not_simple(C_Geometry.St_rect.DummyObj_St_rect);
C_Font.Do_init_fields_not_simple(C_Font.NoneObj_C_Font);
C_Font.Do_init_fields_not_simple(C_Font.DummyObj_C_Font);
C_Bitmap.Do_init_fields_not_simple(C_Bitmap.NoneObj_C_Bitmap);
C_Bitmap.Do_init_fields_not_simple(C_Bitmap.DummyObj_C_Bitmap);
C_String_functions.Do_init_fields_not_simple(C_String_functions.NoneObj_C_String_functions);
C_String_functions.Do_init_fields_not_simple(C_String_functions.DummyObj_C_String_functions);
C_System_functions.Do_init_fields_not_simple(C_System_functions.NoneObj_C_System_functions);
C_System_functions.Do_init_fields_not_simple(C_System_functions.DummyObj_C_System_functions);
C_Date_time.Do_init_fields_not_simple(C_Date_time.NoneObj_C_Date_time);
C_Date_time.Do_init_fields_not_simple(C_Date_time.DummyObj_C_Date_time);
C_Date_time.St_date_time.Do_init_fields_not_simple(C_Date_time.St_date_time.NoneObj_St_date_time);
C_Date_time.St_date_time.Do_init_fields_not_simple(C_Date_time.St_date_time.DummyObj_St_date_time);
C_Mathematics.Do_init_fields_not_simple(C_Mathematics.NoneObj_C_Mathematics);
C_Mathematics.Do_init_fields_not_simple(C_Mathematics.DummyObj_C_Mathematics);
C_Sorting.Do_init_fields_not_simple(C_Sorting.NoneObj_C_Sorting);
C_Sorting.Do_init_fields_not_simple(C_Sorting.DummyObj_C_Sorting);
C_Keyboard.Do_init_fields_not_simple(C_Keyboard.NoneObj_C_Keyboard);
C_Keyboard.Do_init_fields_not_simple(C_Keyboard.DummyObj_C_Keyboard);
C_Random_soft.Do_init_fields_not_simple(C_Random_soft.NoneObj_C_Random_soft);
C_Random_soft.Do_init_fields_not_simple(C_Random_soft.DummyObj_C_Random_soft);
C_Random_soft.St_seed.Do_init_fields_not_simple(C_Random_soft.St_seed.NoneObj_St_seed);
C_Random_soft.St_seed.Do_init_fields_not_simple(C_Random_soft.St_seed.DummyObj_St_seed);
C_Config.Do_init_fields_not_simple(C_Config.NoneObj_C_Config);
C_Config.Do_init_fields_not_simple(C_Config.DummyObj_C_Config);
C_In_file_config.Do_init_fields_not_simple(C_In_file_config.NoneObj_C_In_file_config);
C_In_file_config.Do_init_fields_not_simple(C_In_file_config.DummyObj_C_In_file_config);
C_Clipboard.Do_init_fields_not_simple(C_Clipboard.NoneObj_C_Clipboard);
C_Clipboard.Do_init_fields_not_simple(C_Clipboard.DummyObj_C_Clipboard);
C_Long_int.Do_init_fields_not_simple(C_Long_int.NoneObj_C_Long_int);
C_Long_int.Do_init_fields_not_simple(C_Long_int.DummyObj_C_Long_int);
C_Long_int.St_long.Do_init_fields_not_simple(C_Long_int.St_long.NoneObj_St_long);
C_Long_int.St_long.Do_init_fields_not_simple(C_Long_int.St_long.DummyObj_St_long);
C_File_path.Do_init_fields_not_simple(C_File_path.NoneObj_C_File_path);
C_File_path.Do_init_fields_not_simple(C_File_path.DummyObj_C_File_path);
C_File_path.St_file_detail.Do_init_fields_not_simple(C_File_path.St_file_detail.NoneObj_St_file_detail);
C_File_path.St_file_detail.Do_init_fields_not_simple(C_File_path.St_file_detail.DummyObj_St_file_detail);
C_Text_file.Do_init_fields_not_simple(C_Text_file.NoneObj_C_Text_file);
C_Text_file.Do_init_fields_not_simple(C_Text_file.DummyObj_C_Text_file);
C_Stream.Do_init_fields_not_simple(C_Stream.NoneObj_C_Stream);
C_Stream.Do_init_fields_not_simple(C_Stream.DummyObj_C_Stream);
C_File_stream.Do_init_fields_not_simple(C_File_stream.NoneObj_C_File_stream);
C_File_stream.Do_init_fields_not_simple(C_File_stream.DummyObj_C_File_stream);
C_Memory_stream.Do_init_fields_not_simple(C_Memory_stream.NoneObj_C_Memory_stream);
C_Memory_stream.Do_init_fields_not_simple(C_Memory_stream.DummyObj_C_Memory_stream);
C_Memory_stream_contig.Do_init_fields_not_simple(C_Memory_stream_contig.NoneObj_C_Memory_stream_contig);
C_Memory_stream_contig.Do_init_fields_not_simple(C_Memory_stream_contig.DummyObj_C_Memory_stream_contig);
C_AL4_form.Do_init_fields_not_simple(C_AL4_form.NoneObj_C_AL4_form);
C_AL4_form.Do_init_fields_not_simple(C_AL4_form.DummyObj_C_AL4_form);
C_Global_var.Do_init_fields_not_simple(C_Global_var.NoneObj_C_Global_var);
C_Global_var.Do_init_fields_not_simple(C_Global_var.DummyObj_C_Global_var);
C_Alien_windows.Do_init_fields_not_simple(C_Alien_windows.NoneObj_C_Alien_windows);
C_Alien_windows.Do_init_fields_not_simple(C_Alien_windows.DummyObj_C_Alien_windows);
C_Bmp.Do_init_fields_not_simple(C_Bmp.NoneObj_C_Bmp);
C_Bmp.Do_init_fields_not_simple(C_Bmp.DummyObj_C_Bmp);
C_Gif.Do_init_fields_not_simple(C_Gif.NoneObj_C_Gif);
C_Gif.Do_init_fields_not_simple(C_Gif.DummyObj_C_Gif);
C_Gif.St_gif_frame.Do_init_fields_not_simple(C_Gif.St_gif_frame.NoneObj_St_gif_frame);
C_Gif.St_gif_frame.Do_init_fields_not_simple(C_Gif.St_gif_frame.DummyObj_St_gif_frame);
C_Gif.St_screen_descriptor.Do_init_fields_not_simple(C_Gif.St_screen_descriptor.NoneObj_St_screen_descriptor);
C_Gif.St_screen_descriptor.Do_init_fields_not_simple(C_Gif.St_screen_descriptor.DummyObj_St_screen_descriptor);
C_Gif.St_color_item.Do_init_fields_not_simple(C_Gif.St_color_item.NoneObj_St_color_item);
C_Gif.St_color_item.Do_init_fields_not_simple(C_Gif.St_color_item.DummyObj_St_color_item);
C_Gif.St_extensions.Do_init_fields_not_simple(C_Gif.St_extensions.NoneObj_St_extensions);
C_Gif.St_extensions.Do_init_fields_not_simple(C_Gif.St_extensions.DummyObj_St_extensions);
C_Gif.St_extension.Do_init_fields_not_simple(C_Gif.St_extension.NoneObj_St_extension);
C_Gif.St_extension.Do_init_fields_not_simple(C_Gif.St_extension.DummyObj_St_extension);
C_Jpeg.Do_init_fields_not_simple(C_Jpeg.NoneObj_C_Jpeg);
C_Jpeg.Do_init_fields_not_simple(C_Jpeg.DummyObj_C_Jpeg);
C_Png.Do_init_fields_not_simple(C_Png.NoneObj_C_Png);
C_Png.Do_init_fields_not_simple(C_Png.DummyObj_C_Png);
C_Tiff.Do_init_fields_not_simple(C_Tiff.NoneObj_C_Tiff);
C_Tiff.Do_init_fields_not_simple(C_Tiff.DummyObj_C_Tiff);
C_NATIVE_Localize_str.Do_init_fields_not_simple(C_NATIVE_Localize_str.NoneObj_C_NATIVE_Localize_str);
C_NATIVE_Localize_str.Do_init_fields_not_simple(C_NATIVE_Localize_str.DummyObj_C_NATIVE_Localize_str);
C_AL4_drawing.Do_init_fields_not_simple(C_AL4_drawing.NoneObj_C_AL4_drawing);
C_AL4_drawing.Do_init_fields_not_simple(C_AL4_drawing.DummyObj_C_AL4_drawing);
C_HSV.Do_init_fields_not_simple(C_HSV.NoneObj_C_HSV);
C_HSV.Do_init_fields_not_simple(C_HSV.DummyObj_C_HSV);
C_HSV.St_hsv.Do_init_fields_not_simple(C_HSV.St_hsv.NoneObj_St_hsv);
C_HSV.St_hsv.Do_init_fields_not_simple(C_HSV.St_hsv.DummyObj_St_hsv);
C_HSV.St_hsl.Do_init_fields_not_simple(C_HSV.St_hsl.NoneObj_St_hsl);
C_HSV.St_hsl.Do_init_fields_not_simple(C_HSV.St_hsl.DummyObj_St_hsl);
C_AL4_file_dialog.Do_init_fields_not_simple(C_AL4_file_dialog.NoneObj_C_AL4_file_dialog);
C_AL4_file_dialog.Do_init_fields_not_simple(C_AL4_file_dialog.DummyObj_C_AL4_file_dialog);
C_AL4_dir_dialog.Do_init_fields_not_simple(C_AL4_dir_dialog.NoneObj_C_AL4_dir_dialog);
C_AL4_dir_dialog.Do_init_fields_not_simple(C_AL4_dir_dialog.DummyObj_C_AL4_dir_dialog);
C_AL4_font.Do_init_fields_not_simple(C_AL4_font.NoneObj_C_AL4_font);
C_AL4_font.Do_init_fields_not_simple(C_AL4_font.DummyObj_C_AL4_font);
C_NATIVE_String_functions.Do_init_fields_not_simple(C_NATIVE_String_functions.NoneObj_C_NATIVE_String_functions);
C_NATIVE_String_functions.Do_init_fields_not_simple(C_NATIVE_String_functions.DummyObj_C_NATIVE_String_functions);
C_NATIVE_Date_time.Do_init_fields_not_simple(C_NATIVE_Date_time.NoneObj_C_NATIVE_Date_time);
C_NATIVE_Date_time.Do_init_fields_not_simple(C_NATIVE_Date_time.DummyObj_C_NATIVE_Date_time);
C_NATIVE_Mathematics.Do_init_fields_not_simple(C_NATIVE_Mathematics.NoneObj_C_NATIVE_Mathematics);
C_NATIVE_Mathematics.Do_init_fields_not_simple(C_NATIVE_Mathematics.DummyObj_C_NATIVE_Mathematics);
C_NATIVE_Console.Do_init_fields_not_simple(C_NATIVE_Console.NoneObj_C_NATIVE_Console);
C_NATIVE_Console.Do_init_fields_not_simple(C_NATIVE_Console.DummyObj_C_NATIVE_Console);
C_NATIVE_Random_soft.Do_init_fields_not_simple(C_NATIVE_Random_soft.NoneObj_C_NATIVE_Random_soft);
C_NATIVE_Random_soft.Do_init_fields_not_simple(C_NATIVE_Random_soft.DummyObj_C_NATIVE_Random_soft);
C_NATIVE_Configuration.Do_init_fields_not_simple(C_NATIVE_Configuration.NoneObj_C_NATIVE_Configuration);
C_NATIVE_Configuration.Do_init_fields_not_simple(C_NATIVE_Configuration.DummyObj_C_NATIVE_Configuration);
C_NATIVE_Clipboard.Do_init_fields_not_simple(C_NATIVE_Clipboard.NoneObj_C_NATIVE_Clipboard);
C_NATIVE_Clipboard.Do_init_fields_not_simple(C_NATIVE_Clipboard.DummyObj_C_NATIVE_Clipboard);
C_NATIVE_Errors.Do_init_fields_not_simple(C_NATIVE_Errors.NoneObj_C_NATIVE_Errors);
C_NATIVE_Errors.Do_init_fields_not_simple(C_NATIVE_Errors.DummyObj_C_NATIVE_Errors);
C_NATIVE_Long_int.Do_init_fields_not_simple(C_NATIVE_Long_int.NoneObj_C_NATIVE_Long_int);
C_NATIVE_Long_int.Do_init_fields_not_simple(C_NATIVE_Long_int.DummyObj_C_NATIVE_Long_int);
C_Hardware.Do_init_fields_not_simple(C_Hardware.NoneObj_C_Hardware);
C_Hardware.Do_init_fields_not_simple(C_Hardware.DummyObj_C_Hardware);
C_Hardware.St_memory.Do_init_fields_not_simple(C_Hardware.St_memory.NoneObj_St_memory);
C_Hardware.St_memory.Do_init_fields_not_simple(C_Hardware.St_memory.DummyObj_St_memory);
C_Hardware.St_power_status.Do_init_fields_not_simple(C_Hardware.St_power_status.NoneObj_St_power_status);
C_Hardware.St_power_status.Do_init_fields_not_simple(C_Hardware.St_power_status.DummyObj_St_power_status);
C_NATIVE_File_stream.Do_init_fields_not_simple(C_NATIVE_File_stream.NoneObj_C_NATIVE_File_stream);
C_NATIVE_File_stream.Do_init_fields_not_simple(C_NATIVE_File_stream.DummyObj_C_NATIVE_File_stream);
C_Fake_parameters.Do_init_fields_not_simple(C_Fake_parameters.NoneObj_C_Fake_parameters);
C_Fake_parameters.Do_init_fields_not_simple(C_Fake_parameters.DummyObj_C_Fake_parameters);
C_NATIVE_Alien_windows.Do_init_fields_not_simple(C_NATIVE_Alien_windows.NoneObj_C_NATIVE_Alien_windows);
C_NATIVE_Alien_windows.Do_init_fields_not_simple(C_NATIVE_Alien_windows.DummyObj_C_NATIVE_Alien_windows);
C_Bitmap_direct.Do_init_fields_not_simple(C_Bitmap_direct.NoneObj_C_Bitmap_direct);
C_Bitmap_direct.Do_init_fields_not_simple(C_Bitmap_direct.DummyObj_C_Bitmap_direct);
C_Lzw.Do_init_fields_not_simple(C_Lzw.NoneObj_C_Lzw);
C_Lzw.Do_init_fields_not_simple(C_Lzw.DummyObj_C_Lzw);
C_Icon.Do_init_fields_not_simple(C_Icon.NoneObj_C_Icon);
C_Icon.Do_init_fields_not_simple(C_Icon.DummyObj_C_Icon);
C_NATIVE_Stream_on_C_Stream.Do_init_fields_not_simple(C_NATIVE_Stream_on_C_Stream.NoneObj_C_NATIVE_Stream_on_C_Stream);
C_NATIVE_Stream_on_C_Stream.Do_init_fields_not_simple(C_NATIVE_Stream_on_C_Stream.DummyObj_C_NATIVE_Stream_on_C_Stream);
C_NATIVE_Hardware.Do_init_fields_not_simple(C_NATIVE_Hardware.NoneObj_C_NATIVE_Hardware);
C_NATIVE_Hardware.Do_init_fields_not_simple(C_NATIVE_Hardware.DummyObj_C_NATIVE_Hardware);
// Only AL4.Stop is caught here. Any other exception leaves Main unhandled.
try
 {
  // Console output is enabled before M_Main runs, so the STOP message below has somewhere to go.
  AL4_system.Need_console = true;
  M_Main();
 }
catch (AL4.Stop ex_stop)
 {
 // The runtime's exception hook always runs first. The message is printed only when it is not
 // empty.
 AL4_system.Any_exception(ex_stop);
 if (ex_stop.Stop_message != "")
 {
 // Prints the message with a STOP prefix. Console.ReadLine then holds the process until the user
 // presses Enter, so the message stays visible.
 AL4_system.WriteLine("STOP: " + ex_stop.Stop_message);
 Console.ReadLine();
 }
 }
}
/// <summary>
/// Typed view of DO, the methods object that the instance constructor creates.
/// </summary>
public new
       Methods_C_Main_plasma_tides Do { get {
return (Methods_C_Main_plasma_tides)DO; } }
/// <summary>
/// Each instance gets its own methods object bound to itself. New later sets that object's This_obj
/// to the weak link's target.
/// </summary>
public C_Main_plasma_tides()
 {
 DO = new Methods_C_Main_plasma_tides(this);
 }

/// <summary>
/// Sets up and runs the application's single main form. The order is: language folder, then screen
/// with a default font, then form with a weak link to the screen, then the form's CONSTRUCT. After
/// that come the satellite parameter object with weak links to screen and form, its CONSTRUCT,
/// M_after_CONSTRUCT, and finally M_Run. The finally block drops the two local hard references
/// after M_Run returns or any step throws.
/// </summary>
static public void M_Main()
{
//'   Main Form : C_Screen 
AL4.Ref_obj Main_screen_ = C_Screen.NoneObj_C_Screen.hard_link;
// Starts as the None placeholder's hard link, so the finally block always has a link to release,
// even if creating the form fails.
AL4.Ref_obj Main_Main_form_ = C_Main_plasma_tides.NoneObj_C_Main_plasma_tides.hard_link;
try {
{
// Joins the folder of argument 0 with ".." and English_EN.lng. If that file exists, the parent
// folder becomes the language folder; otherwise the folder of argument 0 is used. For example, a
// program in folder bin checks bin/../English_EN.lng first.
if (C_File_path.M_Exists(C_String_functions.M_Trailing_slash(C_File_path.M_Extract_path(C_System_functions.M_argument_0())) + C_String_functions.M_Trailing_slash("..") + "English_EN.lng"))
{
 C_Localize_str.M_Set_directory_lang(
 C_String_functions.M_Trailing_slash(C_File_path.M_Extract_path(C_System_functions.M_argument_0())) + "..");
}
else
{
 C_Localize_str.M_Set_directory_lang(
 C_String_functions.M_Trailing_slash(C_File_path.M_Extract_path(C_System_functions.M_argument_0())));
}
 // Called after the language folder is set, with the language code and name passed as they stand.
 C_Localize_str.M_Save_untranslated("EN", "English");
// Create form Main_screen 
AL4.AL4_object.Object_assign_hard(ref Main_screen_, 
C_Screen.New().Obj);
((C_Screen)Main_screen_.Obj).Do.CONSTRUCT();
((C_Screen)Main_screen_.Obj.write).F_Default_font_face = "Arial";
((C_Screen)Main_screen_.Obj.write).F_Default_font_size = 12;
// Create form Main_Main_form
AL4.AL4_object.Object_assign_hard(ref Main_Main_form_, 
New().Obj);
// The form refers to the screen through a weak link. It is set before the form's CONSTRUCT runs,
// so the screen is already in place during construction.
AL4.AL4_object.Object_assign_weak(ref ((C_Main_plasma_tides)Main_Main_form_.Obj.write).F_Screen_, Main_screen_.Obj);
((C_Main_plasma_tides)Main_Main_form_.Obj).Do.CONSTRUCT();
//'--------------------- ccp2v Additional statements on the beginning of M_Main
AL4.AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)Main_Main_form_.Obj.write).F_Satellite_param, 
C_Satellite_param.New().Obj);
// The satellite parameter object receives weak links to the screen and the main form before its
// own CONSTRUCT runs. The form, for its part, holds the satellite parameter object through a hard
// link.
AL4.AL4_object.Object_assign_weak(ref ((C_Satellite_param)((C_Main_plasma_tides)Main_Main_form_.Obj).F_Satellite_param.Obj.write).F_Screen_, Main_screen_.Obj);
// This back link to the form is weak, while the form's link to this object is hard.
// M_after_CONSTRUCT runs after this object is built, so the form's follow-up step can rely on it.
AL4.AL4_object.Object_assign_weak(ref ((C_Satellite_param)((C_Main_plasma_tides)Main_Main_form_.Obj).F_Satellite_param.Obj.write).F_Main_, Main_Main_form_.Obj);
((C_Satellite_param)((C_Main_plasma_tides)Main_Main_form_.Obj).F_Satellite_param.Obj).Do.CONSTRUCT();
((C_Main_plasma_tides)Main_Main_form_.Obj).Do.M_after_CONSTRUCT();
//'--------------------- ccp2v End of additional statements on the beginning of M_Main
// Run the main form 
((C_Screen)Main_screen_.Obj).Do.M_Run(Main_Main_form_);

}
} finally { Main_screen_.Ref_dec_hard();  Main_Main_form_.Ref_dec_hard();  }
}

/// <summary>
/// Returns the square of its argument. For example, 3 and -3 both give 9, and 0.5 gives 0.25.
/// </summary>
static public double M_qq(double X_q)
       /* line 480 "" */
{double result_M_qq = 0;
//'// Sq
result_M_qq = X_q * X_q;

// The result is never negative; inputs beyond about 1.3e154 overflow to positive infinity.
return result_M_qq;
}

/// <summary>
/// Wraps an angle into the closed range 0 to 360 by adding or subtracting 360 once per pass. After
/// at most 10 passes it returns whatever value it holds. For example, -30 becomes 330 and 725
/// becomes 365 and then 5. Both 0 and 360 come back unchanged. Since 4000 needs more than ten
/// subtractions, it comes back as 400, not 40.
/// </summary>
static public double M_mod360(double X_v)
       /* line 465 "" */
{double result_M_mod360 = 0;
// Pass counter for the bounded loop; its value is not used after the loop.
long I_loop;
// Works on a copy of the input and returns that copy.
result_M_mod360 = X_v;
//'   loop 
{long upto_1=10; for (
I_loop = 1L;  I_loop <= upto_1; I_loop++) //: for_start
{
// Each pass decrements the runtime's shared activity counter. When the counter drops below zero,
// check_long_operation is called.
if(--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
 // Negative angles move up by 360; angles above 360 move down by 360.
 if (result_M_mod360 < 0)
 {
 result_M_mod360 += 360;
}
else if (result_M_mod360 > 360)
{
 result_M_mod360 -= 360;
}
else
{
 // The value is already between 0 and 360 inclusive, so the loop stops early.
 break; // exit do
}
}
}//: for_finish
// Returns after the first pass that found the value in range, or after all ten passes.
return result_M_mod360;
}

/// <summary>
/// Runs once before this class's static members are first used. It sets
/// First_localize_item_C_Main_plasma_tides to 1 and builds DATA.
/// </summary>
static C_Main_plasma_tides()
{
  First_localize_item_C_Main_plasma_tides = 1;
  // DATA is built from this one-element array, so the array always exists even though its only
  // entry holds no text.
  string[] DATA_src = { "" };
  DATA = new AL4.FixAStr(DATA_src);
}
} // C_Main_plasma_tides class definition

} // namespace EvviTor
