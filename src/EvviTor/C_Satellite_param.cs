// The "Satellite parameters" form: its fields, the satellite record St_satellite_param, and its NONE class; its methods are in the nine Methods_C_Satellite_param pieces.
using AL4;

namespace EvviTor {
	/// <summary>
	/// Holds the state of a form made of edits, labels, combos, a memo, buttons, a checkbox, file
	/// dialogs, paint-turtle buttons and timers, plus a list of per-satellite records and some
	/// flags and numbers. New builds an instance in a fixed order: links, then simple fields, then
	/// reference fields, each init step calling C_Form_common's first. Every control field starts
	/// at the NONE instance of its class, so a field read before it is assigned gives a typed NONE
	/// object, not null. St_satellite_param is the record kept in F_All_satellites, and
	/// Noneclass_C_Satellite_param gives the NONE and dummy forms methods that do nothing.
	/// </summary>
	public class C_Satellite_param : C_Form_common {
		/// <summary>
		/// The static new hides C_Form_common's field of the same name, so code typed as the base
		/// reads the base value, not this 7.
		/// </summary>
		public static new int First_localize_item_C_Satellite_param = 7;
		/// <summary>
		/// For the NONE instance write points at the dummy, so assignments made through Write land
		/// on the dummy instead.
		/// </summary>
		public new C_Satellite_param Write {
			get { return (C_Satellite_param)write; }
			set { write = value; }
		}
		public static new Ref_obj New() {
			C_Satellite_param Result = new C_Satellite_param();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			// Do casts DO, which the constructor already set to a Methods_C_Satellite_param;
			// This_obj is taken from weak_link, so this must come after that link is made.
			Result.Do.This_obj = Result.weak_link.Obj;
			// Simple fields first, then reference fields; each step calls C_Form_common's before
			// its own.
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static new void Do_init_fields_simple(C_Satellite_param Result) {
			C_Form_common.Do_init_fields_simple(Result);
			Result.F_setting_spiral = false;
			Result.F_need_invalidate = false;
			Result.F_Enable_filtering = false;
			Result.F_Bright_by_plasma_speed = false;
			Result.F_Each_10000_years = false;
			Result.F_Glove_all = false;
			Result.F_Glove_current = false;
			Result.F_Grab_markers = false;
			Result.F_All_ellipses = false;
			Result.F_Grab_to_grid = false;
			Result.F_Start_proj_together = false;
			Result.F_Scale_rotate_spirals = false;
			Result.F_Alter_plasma_speed = false;
			Result.F_range_fr = 0.0;
			Result.F_range_to = 0.0;
			Result.F_value_start = 0.0;
			Result.F_hint_n = 0L;
			Result.F_current_lang = "";
		}
		public static new void Do_init_fields_not_simple(C_Satellite_param Result) {
			C_Form_common.Do_init_fields_not_simple(Result);
			// Each control field gets its class's NONE hard link rather than null and keeps it
			// until another value is assigned, so calls through an unassigned field reach a NONE
			// object.
			Result.F_Box_width = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Period_rot = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Cone_angle = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Rotate_proj = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Inclination = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Starting_angle = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Activity_time = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Last_activity = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Rotate_image = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Scale_image = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Plasma_speed = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Final_plasma_speed = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Excentricity = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Deviation_angle = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_First_activity = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Final_deviation = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Mass_BH = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Filter_sat = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Edit_name = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Label_last_activity = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_box_width = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_period = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_cone_angle = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_rotate_proj = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_inclination = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_starting_a = C_Label.NoneObj_C_Label.hard_link;
			Result.F_LabelArmColors = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_activity_time = C_Label.NoneObj_C_Label.hard_link;
			Result.F_LabelXLang = C_Label.NoneObj_C_Label.hard_link;
			Result.F_LabelShow = C_Label.NoneObj_C_Label.hard_link;
			Result.F_LabelSelectSpiral = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_RotateImage = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_ScaleImage = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_plasma_speed = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_final_k = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_Excentricity = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_Mass = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_deviation_angle = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_first_activity = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_final_deviation = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_Filter = C_Label.NoneObj_C_Label.hard_link;
			Result.F_LabelName = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Satellite_num = C_Combo.NoneObj_C_Combo.hard_link;
			Result.F_Arm_colors = C_Combo.NoneObj_C_Combo.hard_link;
			Result.F_Show_spirals = C_Combo.NoneObj_C_Combo.hard_link;
			Result.F_List_lang = C_Combo.NoneObj_C_Combo.hard_link;
			Result.F_LabelHint1 = C_Memo.NoneObj_C_Memo.hard_link;
			Result.F_Load_under_image = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Make_screenshot = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Time_distortion = C_Checkbox.NoneObj_C_Checkbox.hard_link;
			Result.F_Dialog_file = C_Dialog_file.NoneObj_C_Dialog_file.hard_link;
			Result.F_Dialog_load = C_Dialog_file.NoneObj_C_Dialog_file.hard_link;
			Result.F_Dialog_image = C_Dialog_file.NoneObj_C_Dialog_file.hard_link;
			Result.F_Save_load = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
			Result.F_Add_spiral = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
			Result.F_Back_direction = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
			Result.F_Add_to_activity = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
			Result.F_Timer_invalidate = C_Timer.NoneObj_C_Timer.hard_link;
			Result.F_Timer_activate_filter = C_Timer.NoneObj_C_Timer.hard_link;
			Result.F_Main_ = C_Main_plasma_tides.NoneObj_C_Main_plasma_tides.hard_link;
			Result.F_dragging = C_Label.NoneObj_C_Label.hard_link;
			Result.F_editing = C_Edit.NoneObj_C_Edit.hard_link;
			// The list is built around the NONE record's hard link, the same way M_turtle_path
			// builds its point list around the NONE point.
			Result.F_All_satellites = new DynAObjHard(St_satellite_param.NoneObj_St_satellite_param.hard_link);
			Result.F_all_languages = new DynAStr();
			// Unlike the controls, the mouse point is a fresh St_point from its New, so each form
			// has its own.
			Result.F_mouse_pos0 = C_Geometry.St_point.New();
		}
		/// <summary>
		/// Makes the object and its links only: the hard link is IS_HARD_EXTERNAL and no init runs,
		/// so every Ref_obj, list and string field stays null. init_class_C_Satellite_param builds
		/// its NONE and dummy forms this way.
		/// </summary>
		public static new Ref_obj New_nofields() {
			C_Satellite_param Result = new C_Satellite_param();
			Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		/// <summary>
		/// New, then Owned_by ties the form to owner; the hard link from New is returned.
		/// </summary>
		public static new Ref_obj New_owned(Ref_obj owner) {
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		public static new C_Satellite_param NoneObj_C_Satellite_param;
		public static new C_Satellite_param DummyObj_C_Satellite_param;
		/// <summary>
		/// Order matters: NONE is made and given count -1 first, the dummy after, then NONE's
		/// writes are sent to the dummy and both get Noneclass methods in place of the
		/// Methods_C_Satellite_param the constructor set.
		/// </summary>
		public static new void init_class_C_Satellite_param() {
			NoneObj_C_Satellite_param = (C_Satellite_param)New_nofields().Obj;
			NoneObj_C_Satellite_param.hard_link.Count = -1;
			NoneObj_C_Satellite_param.Is_NONE_object = true;
			DummyObj_C_Satellite_param = (C_Satellite_param)New_nofields().Obj;
			NoneObj_C_Satellite_param.write = DummyObj_C_Satellite_param;
			NoneObj_C_Satellite_param.DO = new Noneclass_C_Satellite_param(NoneObj_C_Satellite_param);
			DummyObj_C_Satellite_param.DO = new Noneclass_C_Satellite_param(DummyObj_C_Satellite_param);
		}
		/// <summary>
		/// Returns the base form's NONE object, one step along the NONE chain, where C_Jpeg returns
		/// null.
		/// </summary>
		public override AL4_object NONE_base_obj() {
			return C_Form_common.NoneObj_C_Form_common;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Satellite_param.hard_link;
		}
		public new Methods_C_Satellite_param Do {
			get { return (Methods_C_Satellite_param)DO; }
		}
		/// <summary>
		/// One empty string; static new hides the base DATA.
		/// </summary>
		public static new FixAStr DATA = new FixAStr(new string[]{""});
		public Ref_obj F_Box_width;
		public Ref_obj F_Period_rot;
		public Ref_obj F_Cone_angle;
		public Ref_obj F_Rotate_proj;
		public Ref_obj F_Inclination;
		public Ref_obj F_Starting_angle;
		public Ref_obj F_Activity_time;
		public Ref_obj F_Last_activity;
		public Ref_obj F_Rotate_image;
		public Ref_obj F_Scale_image;
		public Ref_obj F_Plasma_speed;
		public Ref_obj F_Final_plasma_speed;
		public Ref_obj F_Excentricity;
		public Ref_obj F_Deviation_angle;
		public Ref_obj F_First_activity;
		public Ref_obj F_Final_deviation;
		public Ref_obj F_Mass_BH;
		public Ref_obj F_Filter_sat;
		public Ref_obj F_Edit_name;
		public Ref_obj F_Label_last_activity;
		public Ref_obj F_Label_box_width;
		public Ref_obj F_Label_period;
		public Ref_obj F_Label_cone_angle;
		public Ref_obj F_Label_rotate_proj;
		public Ref_obj F_Label_inclination;
		public Ref_obj F_Label_starting_a;
		public Ref_obj F_LabelArmColors;
		public Ref_obj F_Label_activity_time;
		public Ref_obj F_LabelXLang;
		public Ref_obj F_LabelShow;
		public Ref_obj F_LabelSelectSpiral;
		public Ref_obj F_Label_RotateImage;
		public Ref_obj F_Label_ScaleImage;
		public Ref_obj F_Label_plasma_speed;
		public Ref_obj F_Label_final_k;
		public Ref_obj F_Label_Excentricity;
		public Ref_obj F_Label_Mass;
		public Ref_obj F_Label_deviation_angle;
		public Ref_obj F_Label_first_activity;
		public Ref_obj F_Label_final_deviation;
		public Ref_obj F_Label_1;
		public Ref_obj F_Label_Filter;
		public Ref_obj F_LabelName;
		public Ref_obj F_Satellite_num;
		public Ref_obj F_Arm_colors;
		public Ref_obj F_Show_spirals;
		public Ref_obj F_List_lang;
		public Ref_obj F_LabelHint1;
		public Ref_obj F_Load_under_image;
		public Ref_obj F_Make_screenshot;
		public Ref_obj F_Time_distortion;
		public Ref_obj F_Dialog_file;
		public Ref_obj F_Dialog_load;
		public Ref_obj F_Dialog_image;
		public Ref_obj F_Save_load;
		public Ref_obj F_Add_spiral;
		public Ref_obj F_Back_direction;
		public Ref_obj F_Add_to_activity;
		public Ref_obj F_Timer_invalidate;
		public Ref_obj F_Timer_activate_filter;
		public Ref_obj F_Main_;
		public Ref_obj F_dragging;
		public Ref_obj F_editing;
		/// <summary>
		/// Holds St_satellite_param records, with the NONE record passed at creation.
		/// </summary>
		public DynAObjHard F_All_satellites;
		public DynAStr F_all_languages;
		/// <summary>
		/// A St_point reference, made in Do_init_fields_not_simple rather than left NONE.
		/// </summary>
		public Ref_obj F_mouse_pos0;
		/// <summary>
		/// All bool flags below start false, and the doubles and F_hint_n at zero, in
		/// Do_init_fields_simple.
		/// </summary>
		public bool F_setting_spiral;
		public bool F_need_invalidate;
		public bool F_Enable_filtering;
		public bool F_Bright_by_plasma_speed;
		public bool F_Each_10000_years;
		public bool F_Glove_all;
		public bool F_Glove_current;
		public bool F_Grab_markers;
		public bool F_All_ellipses;
		public bool F_Grab_to_grid;
		public bool F_Start_proj_together;
		public bool F_Scale_rotate_spirals;
		public bool F_Alter_plasma_speed;
		public double F_range_fr;
		public double F_range_to;
		public double F_value_start;
		public long F_hint_n;
		public string F_current_lang;
		/// <summary>
		/// Each new instance gets its own methods object; init_class later swaps it for Noneclass
		/// on the NONE and dummy instances.
		/// </summary>
		public C_Satellite_param() { DO = new Methods_C_Satellite_param(this); }
		/// <summary>
		/// One satellite's values: a name, thirteen doubles and two longs, all value fields, so
		/// Clone copies each one directly.
		/// </summary>
		public class St_satellite_param : Structure_any {
			public string f_Name;
			public double f_Period;
			public double f_Excentricity;
			public double f_Deviation;
			public double f_Deviation_final;
			public double f_Cone_a;
			public double f_Rotate;
			public double f_Inclin;
			public double f_StartA;
			public double f_SpeedK;
			public double f_FinalK;
			public double f_Activity;
			public double f_First_ac;
			public double f_Last_act;
			public long f_ArmsColors;
			public long f_Last_i_pos;
			public static St_satellite_param NoneObj_St_satellite_param;
			public static St_satellite_param DummyObj_St_satellite_param;
			public override Ref_obj Clone() {
				St_satellite_param Result = new St_satellite_param();
				// Both links of a record are IS_WEAK, in New and New_nofields as well, unlike the
				// form, whose hard link from New is IS_HARD.
				Result.hard_link = new Ref_obj(Result, IS_WEAK);
				Result.weak_link = new Ref_obj(Result, IS_WEAK);
				Result.Write = Result;
				// Strings are immutable in .NET, so sharing f_Name between original and copy
				// cannot let one change the other.
				Result.f_Name = f_Name;
				Result.f_Period = f_Period;
				Result.f_Excentricity = f_Excentricity;
				Result.f_Deviation = f_Deviation;
				Result.f_Deviation_final = f_Deviation_final;
				Result.f_Cone_a = f_Cone_a;
				Result.f_Rotate = f_Rotate;
				Result.f_Inclin = f_Inclin;
				Result.f_StartA = f_StartA;
				Result.f_SpeedK = f_SpeedK;
				Result.f_FinalK = f_FinalK;
				Result.f_Activity = f_Activity;
				Result.f_First_ac = f_First_ac;
				Result.f_Last_act = f_Last_act;
				Result.f_ArmsColors = f_ArmsColors;
				Result.f_Last_i_pos = f_Last_i_pos;
				return Result.hard_link;
			}
			public St_satellite_param Write {
				get { return (St_satellite_param)write; }
				set { write = value; }
			}
			/// <summary>
			/// A record with every number zero and an empty name.
			/// </summary>
			public static Ref_obj New() {
				St_satellite_param Result = new St_satellite_param();
				Result.hard_link = new Ref_obj(Result, IS_WEAK);
				Result.weak_link = new Ref_obj(Result, IS_WEAK);
				Result.Write = Result;
				Do_init_fields_simple(Result);
				Do_init_fields_not_simple(Result);
				return Result.hard_link;
			}
			/// <summary>
			/// No field init, so f_Name stays null; init_class_St_satellite_param builds the NONE
			/// and dummy records this way.
			/// </summary>
			public static Ref_obj New_nofields() {
				St_satellite_param Result = new St_satellite_param();
				Result.hard_link = new Ref_obj(Result, IS_WEAK);
				Result.weak_link = new Ref_obj(Result, IS_WEAK);
				Result.Write = Result;
				return Result.hard_link;
			}
			public static void Do_init_fields_simple(St_satellite_param Result) {
				Result.f_Name = "";
				Result.f_Period = 0.0;
				Result.f_Excentricity = 0.0;
				Result.f_Deviation = 0.0;
				Result.f_Deviation_final = 0.0;
				Result.f_Cone_a = 0.0;
				Result.f_Rotate = 0.0;
				Result.f_Inclin = 0.0;
				Result.f_StartA = 0.0;
				Result.f_SpeedK = 0.0;
				Result.f_FinalK = 0.0;
				Result.f_Activity = 0.0;
				Result.f_First_ac = 0.0;
				Result.f_Last_act = 0.0;
				Result.f_ArmsColors = 0L;
				Result.f_Last_i_pos = 0L;
			}
			/// <summary>
			/// Empty because the record holds no reference fields.
			/// </summary>
			public static void Do_init_fields_not_simple(St_satellite_param Result) {
			}
			/// <summary>
			/// As for the form, NONE gets count -1 and its writes are redirected to the dummy; no
			/// DO is set for records here.
			/// </summary>
			public static void init_class_St_satellite_param() {
				NoneObj_St_satellite_param = (St_satellite_param)New_nofields().Obj;
				NoneObj_St_satellite_param.hard_link.Count = -1;
				NoneObj_St_satellite_param.Is_NONE_object = true;
				DummyObj_St_satellite_param = (St_satellite_param)New_nofields().Obj;
				NoneObj_St_satellite_param.write = DummyObj_St_satellite_param;
			}
			public override Ref_obj NONE_obj_instance() {
				return NoneObj_St_satellite_param.hard_link;
			}
		}
	}
	/// <summary>
	/// Every override here does nothing: void methods return at once, string methods give an empty
	/// string and M_draw_to hands back X_to unchanged, so calls on the NONE or dummy form have no
	/// effect.
	/// </summary>
	public class Noneclass_C_Satellite_param : Methods_C_Satellite_param {
		public Noneclass_C_Satellite_param(C_Satellite_param obj_this) : base(obj_this) { }
		public override void Erase() { }
		public override void M_Undo() { }
		public override void M_Redo() { }
		public override void M_selected_satellite() { }
		public override string M_hint_a(long X_i_s, bool X_set_hint) { return ""; }
		public override string M_caption_loc() { return ""; }
		/// <summary>
		/// Returns its argument, so a caller that uses the result keeps the target it passed.
		/// </summary>
		public override Ref_obj M_draw_to(Ref_obj X_to) { return X_to; }
		public override void M_Change_hint() { }
		public override void M_copy_to_table() { }
		public override void M_paste_from_table() { }
		public override void M_before_CONSTRUCT() { }
		public override void M_button_colors() { }
		public override void M_after_CONSTRUCT() { }
		public override void M_fill_combos() { }
		public override void M_Fill_scale_rotate() { }
	}
}
