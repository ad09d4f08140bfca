/*
 * Defines a tab-strip drawing control that extends C_Paintbox and uses paired hard and weak
 * reference links. New creates an instance, wires its links, points its write alias and its Do
 * method table back at itself, then fills the value fields and the object fields in two passes.
 * init_class_C_Paint_tabs builds a shared None instance and a Dummy instance from bare objects.
 * Writes aimed at the None instance land on the Dummy, and both use a method table whose overrides
 * do nothing or return zero. M_clip_from_shape turns a four-point shape into a bounding rectangle.
 */
using AL4;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace EvviTor
{
	public class C_Paint_tabs : C_Paintbox
	{
		public static int First_localize_item_C_Paint_tabs = 0;

		/// <summary>
		/// Typed view of the inherited write field: New sets it to the object itself, while
		/// init_class points the None instance's write at the Dummy instance.
		/// </summary>
		public C_Paint_tabs Write {get {return (C_Paint_tabs)this.write;} set {this.write = value;}}

		public static AL4.Ref_obj New()
		{
			C_Paint_tabs Result = new C_Paint_tabs();
			// The object carries a hard link and a weak link; New hands the hard link to the
			// caller, and the method table reaches its object through the weak link.
			Result.hard_link = new AL4.Ref_obj(Result,IS_HARD);
			Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			// Value fields must be set before the object fields; both passes run on every object
			// made by New, but New_nofields skips them.
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}

		public static void Do_init_fields_simple(C_Paint_tabs Result)
		{
			Result.F_Alias = "";
			Result.F_Handle = 0L;
			Result.F_Parent_column = "";
			Result.F_local_caption = "";
			Result.F_local_hidden = false;
			Result.F_local_disabled = false;
			Result.F_local_foreground = 0L;
			Result.F_local_background = 0L;
			Result.F_local_font_face = "";
			Result.F_local_font_size = 0;
			Result.F_local_font_styles = "";
			Result.F_last_set_w = 0;
			Result.F_last_set_h = 0;
			Result.F_Can_anchor_bottom = false;
			Result.F_Anchor_bottom = false;
			Result.F_Wrap = false;
			Result.F_Foreground = -1L;
			Result.F_Background = -2L;
			Result.F_Custom_background = false;
			Result.F_stop_handling = false;
			Result.F_debug_suspend = 0L;
			Result.F_Has_vertical_scroll = false;
			Result.F_Has_horizontal_scroll = false;
			Result.F_Can_focus = false;
			Result.F_options = "";
			Result.F_Handle_tab = true;
			Result.F_Invalidated = false;
			Result.F_need_repaint = false;
			Result.F_detect_if_scharp = false;
			Result.F_yes_is_c_sharp = false;
			Result.F_Content_width = 0;
			Result.F_Content_height = 0;
			Result.F_Line_height = 1;
			Result.F_h_scroll_set = 0;
			Result.F_v_scroll_set = 0;
			Result.F_Buffer_oversize_w = 0L;
			Result.F_Buffer_oversize_h = 0L;
			Result.F_in_paint = false;
			Result.F_Cursor = 0;
			Result.F_Pan_content = false;
			Result.F_Indicate_pan = false;
			Result.F_is_mouse_down = false;
			Result.F_is_panning = false;
			Result.F_prev_period = 0;
			Result.F_event_count = 0L;
			Result.F_frames_rest = 0L;
			Result.F_Color_highlight = 4278190335L;
			Result.F_Current_tab = 0L;
			Result.F_need_move_to_view = false;
			Result.F_lmb_down = false;
			Result.F_x_down = 0;
			Result.F_offset_down = 0;
			Result.F_offset_x = 0;
			Result.F_Drawing_tab = 0L;
			// Tab width restriction starts at 100; the other numeric layout and drag state starts
			// at zero.
			Result.F_Restrict_tab_width = 100;
			Result.F_Ht = 0;
			Result.F_start_offset = 0;
			Result.F_end_offset = 0;
		}

		public static void Do_init_fields_not_simple(C_Paint_tabs Result)
		{
			// Object fields start at the shared None instances' hard links rather than null, while
			// each geometry and time struct is a fresh instance owned by this object.
			Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_local_bounds = EvviTor.C_Geometry.St_rect.New();
			Result.F_invalid_rect = EvviTor.C_Geometry.St_rect.New();
			Result.F_buffer = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			Result.F_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
			Result.F_clip_next = EvviTor.C_Geometry.St_rect.New();
			Result.F_pos_start = EvviTor.C_Geometry.St_point.New();
			Result.F_start_loc = EvviTor.C_Geometry.St_point.New();
			Result.F_start = EvviTor.C_Date_time.St_date_time.New();
			Result.F_Pan_position = EvviTor.C_Geometry.St_point.New();
			Result.F_prev_time = EvviTor.C_Date_time.St_date_time.New();
			Result.F_prev_pos = EvviTor.C_Geometry.St_point.New();
			Result.F_last_time = EvviTor.C_Date_time.St_date_time.New();
			Result.F_last_pos = EvviTor.C_Geometry.St_point.New();
			Result.F_want_move = EvviTor.C_Geometry.St_point.New();
			Result.F_Tabs = new AL4.DynAStr();
			// Weak array whose default element is the None AL4 object.
			Result.F_Data_ = new AL4.DynAObjWeak(AL4.AL4_object.NoneObj_AL4_object.hard_link);
			Result.F_Highlight = new AL4.DynABool();
			Result.F_tabs_coord_x = new AL4.DynAReal();
			Result.F_tabs_widths = new AL4.DynAReal();
			Result.F_shape = new AL4.DynAObjHard(EvviTor.C_Geometry.St_point.NoneObj_St_point.hard_link);
		}

		/// <summary>
		/// Builds a bare object with an IS_HARD_EXTERNAL hard link and no field initialisation;
		/// init_class uses it for the None and Dummy instances.
		/// </summary>
		public static AL4.Ref_obj New_nofields()
		{
			C_Paint_tabs Result = new C_Paint_tabs();
			Result.hard_link = new AL4.Ref_obj(Result,IS_HARD_EXTERNAL);
			Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}

		/// <summary>
		/// Same as New, then records owner as the owner of the new object before returning its hard
		/// link.
		/// </summary>
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
		{
			AL4.Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}

		public static C_Paint_tabs NoneObj_C_Paint_tabs;
		public static C_Paint_tabs DummyObj_C_Paint_tabs;

		/// <summary>
		/// Must run before NoneObj_C_Paint_tabs or DummyObj_C_Paint_tabs is read; until then both
		/// static fields are null.
		/// </summary>
		public static void init_class_C_Paint_tabs()
		{
			NoneObj_C_Paint_tabs = (C_Paint_tabs)New_nofields().Obj;
			// The None instance gets a hard-link count of -1 and is flagged as the NONE object.
			NoneObj_C_Paint_tabs.hard_link.Count = -1;
			((AL4.AL4_object)NoneObj_C_Paint_tabs).Is_NONE_object = true;
			DummyObj_C_Paint_tabs = (C_Paint_tabs)New_nofields().Obj;
			// Redirects writes made through the None instance to the Dummy, so the shared None
			// object's own fields are left untouched.
			NoneObj_C_Paint_tabs.write = DummyObj_C_Paint_tabs;
			// Both special instances replace the method table set by the constructor with
			// Noneclass_C_Paint_tabs.
			NoneObj_C_Paint_tabs.DO = new Noneclass_C_Paint_tabs(NoneObj_C_Paint_tabs);
			DummyObj_C_Paint_tabs.DO = new Noneclass_C_Paint_tabs(DummyObj_C_Paint_tabs);
		}

		public override AL4.AL4_object NONE_base_obj()
		{return EvviTor.C_Paintbox.NoneObj_C_Paintbox;}

		public override AL4.Ref_obj NONE_obj_instance()
		{return NoneObj_C_Paint_tabs.hard_link;}

		public AL4.DynAStr F_Tabs;
		public AL4.DynAObjWeak F_Data_;
		public AL4.DynABool F_Highlight;
		public long F_Color_highlight;
		public long F_Current_tab;
		public bool F_need_move_to_view;
		public bool F_lmb_down;
		public double F_x_down;
		public double F_offset_down;
		public double F_offset_x;
		public AL4.DynAReal F_tabs_coord_x;
		public AL4.DynAReal F_tabs_widths;
		public long F_Drawing_tab;
		public double F_Restrict_tab_width;
		public double F_Ht;
		public AL4.DynAObjHard F_shape;
		public double F_start_offset;
		public double F_end_offset;
		public static AL4.FixAStr DATA = new AL4.FixAStr(new string []{""});

		public Methods_C_Paint_tabs Do {get {return (Methods_C_Paint_tabs)this.DO;}}

		/// <summary>
		/// Every instance starts with a Methods_C_Paint_tabs table; the Do property casts DO back
		/// to that type.
		/// </summary>
		public C_Paint_tabs()
		{
			this.DO = new Methods_C_Paint_tabs(this);
		}

		/// <summary>
		/// Returns X_A unless it is strictly smaller, so ties give X_A; M_max(3,5) gives 5. A NaN
		/// in X_B fails the comparison and yields X_A.
		/// </summary>
		public static double M_max(
			double X_A,
			double X_B)
		{
			double R_Max = 0;
			R_Max = X_A;
			if(X_A < X_B)
			{
				R_Max = X_B;
			}
			return R_Max;
		}

		/// <summary>
		/// Mirror of M_max: ties return X_A, and X_B wins only when strictly smaller.
		/// </summary>
		public static double M_min(
			double X_A,
			double X_B)
		{
			double R_Min = 0;
			R_Min = X_A;
			if(X_A > X_B)
			{
				R_Min = X_B;
			}
			return R_Min;
		}

		/// <summary>
		/// Reads indices 0 to 3 of X_v, so the shape needs at least four points. The start corner
		/// takes the minima of points 0 and 1, and the end corner takes the maxima of points 2 and
		/// 3. For (10,5),(2,8),(30,1),(25,20) it gives Loc (2,5), width 28 and height 15.
		/// </summary>
		public static AL4.Ref_obj M_clip_from_shape(
			AL4.ArrayObjHard X_v)
		{
			AL4.Ref_obj R_Clip = C_Geometry.St_rect.New();
			AL4.Ref_obj Os = C_Geometry.St_point.New();
			AL4.Ref_obj Oe = C_Geometry.St_point.New();
			try
			{
				AL4.AL4_object.Object_assign_hard(ref Os,EvviTor.C_Geometry.M_Pt(EvviTor.C_Sorting.M_Minimum_of_two_values(((EvviTor.C_Geometry.St_point)X_v.get_obj(0).Obj).f_X,((EvviTor.C_Geometry.St_point)X_v.get_obj(1).Obj).f_X),EvviTor.C_Sorting.M_Minimum_of_two_values(((EvviTor.C_Geometry.St_point)X_v.get_obj(0).Obj).f_Y,((EvviTor.C_Geometry.St_point)X_v.get_obj(1).Obj).f_Y)).Obj);
				// Drops the extra hard reference from M_Pt once Os holds the point.
				Os.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard(ref Oe,EvviTor.C_Geometry.M_Pt(EvviTor.C_Sorting.M_Maximum_of_two_values(((EvviTor.C_Geometry.St_point)X_v.get_obj(2).Obj).f_X,((EvviTor.C_Geometry.St_point)X_v.get_obj(3).Obj).f_X),EvviTor.C_Sorting.M_Maximum_of_two_values(((EvviTor.C_Geometry.St_point)X_v.get_obj(2).Obj).f_Y,((EvviTor.C_Geometry.St_point)X_v.get_obj(3).Obj).f_Y)).Obj);
				Oe.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard(ref R_Clip,C_Geometry.St_rect.New().Obj);
				// Loc receives a clone of Os, because Os is discarded in the finally block.
				AL4.AL4_object.Object_assign_hard(ref ((EvviTor.C_Geometry.St_rect)R_Clip.Obj.write).f_Loc,((AL4.Structure_any)Os.Obj).Clone().Obj);
				((EvviTor.C_Geometry.St_rect)R_Clip.Obj).f_Loc.Ref_dec_hard();
				((EvviTor.C_Geometry.St_rect)R_Clip.Obj.write).f_Width = (double)(((EvviTor.C_Geometry.St_point)Oe.Obj).f_X - ((EvviTor.C_Geometry.St_point)Os.Obj).f_X);
				((EvviTor.C_Geometry.St_rect)R_Clip.Obj.write).f_Height = (double)(((EvviTor.C_Geometry.St_point)Oe.Obj).f_Y - ((EvviTor.C_Geometry.St_point)Os.Obj).f_Y);
				return R_Clip;
			}
			finally
			{
				// Runs on return and on exception, so the two temporary corner points are released
				// either way.
				Os.Discard_struct();
				Oe.Discard_struct();
			}
		}
	}

	/// <summary>
	/// Method table for the None and Dummy instances: erasing, selecting, mouse handling, drawing
	/// and animation do nothing. Count, current tab, calculate_max and correct return zero.
	/// </summary>
	public class Noneclass_C_Paint_tabs : Methods_C_Paint_tabs
	{
		public Noneclass_C_Paint_tabs(C_Paint_tabs obj_this) : base(obj_this) {}
		public override void Erase() {}
		public override long M_Count() {return (long)0;}
		public override long M_Current() {return (long)0;}
		public override void M_Select(
			long X_Index) {}
		public override void M_mouse_down() {}
		public override double M_calculate_max() {return 0;}
		public override void M_mouse_up() {}
		public override void M_mouse_move() {}
		public override double M_correct(
			double X_N) {return 0;}
		public override void M_before_paint() {}
		public override void M_draw_text(
			double X_X,
			double X_Y,
			string X_Text) {}
		public override void M_animation() {}
	} 
}
