/*
 * Defines a separator control on top of the paintbox class. It adds direction, style, margin, line
 * count, dot and column-resize state to the inherited painting, scrolling and mouse fields. New
 * builds an instance by wiring a hard and a weak reference to the object, pointing its method
 * object at it and then running both field initializers. New_nofields skips the initializers, and
 * New_owned adds an owner. init_class_C_Separator builds the shared None and Dummy instances and
 * gives both a method object whose overrides do nothing.
 */
using AL4;

namespace EvviTor {
	public class C_Separator : C_Paintbox {
		public static int First_localize_item_C_Separator;
		/// <summary>
		/// Reads the stored write target as a separator. New sets it to the instance itself, while
		/// init_class_C_Separator points the None object's target at the Dummy object.
		/// </summary>
		public new C_Separator Write {
			get { return (C_Separator)write; }
			set { write = value; }
		}
		/// <summary>
		/// Returns the hard link, not the object itself. The method object reaches the instance
		/// through the weak link, and the fields are initialized last, after both links and the
		/// write target exist.
		/// </summary>
		public static Ref_obj New() {
			C_Separator Result = new C_Separator();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		/// <summary>
		/// Gives value and string fields, including ones declared higher in the class chain, their
		/// starting values. For example, a new separator starts with direction 0, style 0, two
		/// lines, dots on and column splitting on.
		/// </summary>
		public static void Do_init_fields_simple(C_Separator Result) {
			Result.F_Alias = "";
			Result.F_Handle = 0;
			Result.F_Parent_column = "";
			Result.F_local_caption = "";
			Result.F_local_hidden = false;
			Result.F_local_disabled = false;
			Result.F_local_foreground = 0;
			Result.F_local_background = 0;
			Result.F_local_font_face = "";
			Result.F_local_font_size = 0;
			Result.F_local_font_styles = "";
			Result.F_last_set_w = 0;
			Result.F_last_set_h = 0;
			Result.F_Can_anchor_bottom = false;
			Result.F_Anchor_bottom = false;
			Result.F_Wrap = false;
			Result.F_Foreground = -1;
			Result.F_Background = -2;
			Result.F_Custom_background = false;
			Result.F_stop_handling = false;
			Result.F_debug_suspend = 0;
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
			Result.F_Buffer_oversize_w = 0;
			Result.F_Buffer_oversize_h = 0;
			Result.F_in_paint = false;
			Result.F_Cursor = 0;
			Result.F_Pan_content = false;
			Result.F_Indicate_pan = false;
			Result.F_is_mouse_down = false;
			Result.F_is_panning = false;
			Result.F_prev_period = 0;
			Result.F_event_count = 0;
			Result.F_frames_rest = 0;
			Result.F_Direction = 0;
			Result.F_Style = 0;
			Result.F_Margins = 0;
			Result.F_Split_col = true;
			Result.F_Dots = true;
			Result.F_Lines = 2;
			Result.F_Column_target = "";
			Result.F_resize_prev = false;
			Result.F_resize_col = "";
			Result.F_initial_size = 0;
		}
		/// <summary>
		/// Gives each reference field assigned here a non-null start. The form, bitmap and canvas
		/// fields share the hard link of their class's None object, while each point, rectangle and
		/// date-time field gets its own new object.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Separator Result) {
			Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_local_bounds = C_Geometry.St_rect.New();
			Result.F_invalid_rect = C_Geometry.St_rect.New();
			Result.F_buffer = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			Result.F_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
			Result.F_clip_next = C_Geometry.St_rect.New();
			Result.F_pos_start = C_Geometry.St_point.New();
			Result.F_start_loc = C_Geometry.St_point.New();
			Result.F_start = C_Date_time.St_date_time.New();
			Result.F_Pan_position = C_Geometry.St_point.New();
			Result.F_prev_time = C_Date_time.St_date_time.New();
			Result.F_prev_pos = C_Geometry.St_point.New();
			Result.F_last_time = C_Date_time.St_date_time.New();
			Result.F_last_pos = C_Geometry.St_point.New();
			Result.F_want_move = C_Geometry.St_point.New();
			Result.F_mouse_touch = C_Geometry.St_point.New();
			Result.F_mouse_on_me = C_Geometry.St_point.New();
		}
		/// <summary>
		/// Uses the external hard-link kind and runs no field initialization, so fields declared
		/// without an initializer keep C# defaults (null, zero or false).
		/// </summary>
		public static Ref_obj New_nofields() {
			C_Separator Result = new C_Separator();
			Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		public static Ref_obj New_owned(Ref_obj owner) {
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		public static C_Separator NoneObj_C_Separator;
		public static C_Separator DummyObj_C_Separator;
		/// <summary>
		/// Sets the None object's hard-link count to -1 and flags it as a NONE object, then
		/// redirects its write target to the Dummy object. It then replaces both objects'
		/// constructor-made method objects with Noneclass ones.
		/// </summary>
		public static void init_class_C_Separator() {
			NoneObj_C_Separator = (C_Separator)New_nofields().Obj;
			NoneObj_C_Separator.hard_link.Count = -1;
			NoneObj_C_Separator.Is_NONE_object = true;
			DummyObj_C_Separator = (C_Separator)New_nofields().Obj;
			NoneObj_C_Separator.write = DummyObj_C_Separator;
			NoneObj_C_Separator.DO = new Noneclass_C_Separator(NoneObj_C_Separator);
			DummyObj_C_Separator.DO = new Noneclass_C_Separator(DummyObj_C_Separator);
		}
		/// <summary>
		/// Names the paintbox None object as this class's None counterpart one level up the class
		/// chain.
		/// </summary>
		public override AL4_object NONE_base_obj() {
			return C_Paintbox.NoneObj_C_Paintbox;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Separator.hard_link;
		}
		/// <summary>
		/// The cast holds for the None and Dummy objects too, because Noneclass_C_Separator derives
		/// from Methods_C_Separator.
		/// </summary>
		public new Methods_C_Separator Do {
			get { return (Methods_C_Separator)DO; }
		}
		public byte F_Direction;
		public byte F_Style;
		/// <summary>
		/// Holds two quoted names in order, so an index into it must be 0 or 1.
		/// </summary>
		public static string[] Names_E_direction;
		/// <summary>
		/// Holds three quoted names in order, so valid indexes are 0 to 2.
		/// </summary>
		public static string[] Names_E_style_sepator;
		public double F_Margins;
		public bool F_Split_col;
		public bool F_Dots;
		public long F_Lines;
		public static FixAStr DATA;
		public string F_Column_target = "";
		public bool F_resize_prev;
		public string F_resize_col = "";
		public double F_initial_size;
		public Ref_obj F_mouse_touch;
		public Ref_obj F_mouse_on_me;
		/// <summary>
		/// Each instance gets its own method object here; New then re-aims its This_obj through the
		/// weak link.
		/// </summary>
		public C_Separator() { DO = new Methods_C_Separator(this); }
		static C_Separator() {
			First_localize_item_C_Separator = 0;
			Names_E_direction = new string[]{"'HORIZONTAL_LINE'", "'VERTICAL_LINE'"};
			Names_E_style_sepator = new string[]{"'FLAT'", "'RAISED'", "'LOWERED'"};
			DATA = new FixAStr(new string[]{""});
		}
	}
	/// <summary>
	/// Empties erasing, the paint hooks and the mouse handlers, so these calls on the None and
	/// Dummy objects return without effect.
	/// </summary>
	public class Noneclass_C_Separator : Methods_C_Separator {
		public Noneclass_C_Separator(C_Separator obj_this) : base(obj_this) { }
		public override void Erase() { }
		public override void M_before_paint() { }
		public override void M_after_paint() { }
		public override void M_mouse_down() { }
		public override void M_mouse_up() { }
		public override void M_mouse_move() { }
		public override void M_do_mouse_move_1time() { }
	}
}
