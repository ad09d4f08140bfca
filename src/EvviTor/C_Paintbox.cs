using AL4;
using System;
namespace EvviTor {
	/// <summary>
	/// Write = <see cref="C_Paintbox"/>, ID = <see cref="AL4.ID.Class"/>
	/// </summary>
	public class C_Paintbox: C_Control {
		public static int First_localize_item_C_Paintbox;
		/// <summary>
		/// Write = <see cref="C_Paintbox"/><br/>
		/// Meta = Class None instance. NONE handling methods are in <see cref="Noneclass_C_Paintbox"/>
		/// </summary>
		public static C_Paintbox NoneObj_C_Paintbox;
		/// <summary>
		/// Write = <see cref="C_Paintbox"/><br/>
		/// Meta = Class Dummy instance.
		/// </summary>
		public static C_Paintbox DummyObj_C_Paintbox;
		/// <summary>
		/// Write = [<see cref="E_cursor"/>]
		/// </summary>
		public static string[] Names_E_cursor;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public bool F_Has_vertical_scroll;

		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public bool F_Has_horizontal_scroll;

		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public bool F_Can_focus;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public bool F_Handle_tab;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public bool F_Invalidated;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public AL4.Ref_obj F_invalid_rect;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public bool F_need_repaint;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public bool F_detect_if_scharp;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public bool F_yes_is_c_sharp;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public double F_Content_width;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public double F_Content_height;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public double F_Line_height;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public double F_h_scroll_set;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public double F_v_scroll_set;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public AL4.Ref_obj F_buffer;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public long F_Buffer_oversize_w;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public long F_Buffer_oversize_h;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public bool F_in_paint;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public AL4.Ref_obj F_Canvas;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.ID.Local"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public AL4.Ref_obj F_clip_next;
		/// <summary>
		/// See <see cref="E_cursor"/>
		/// </summary>
		public byte F_Cursor;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public bool F_Pan_content;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public bool F_Indicate_pan;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.ID.Local"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public AL4.Ref_obj F_pos_start;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.ID.Local"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public AL4.Ref_obj F_start_loc;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.ID.Local"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public AL4.Ref_obj F_start;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public bool F_is_mouse_down;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public bool F_is_panning;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public AL4.Ref_obj F_Pan_position;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.ID.Local"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public double F_prev_period;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.ID.Local"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public AL4.Ref_obj F_prev_time;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.ID.Local"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public AL4.Ref_obj F_prev_pos;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.ID.Local"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public AL4.Ref_obj F_last_time;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.ID.Local"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public AL4.Ref_obj F_last_pos;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public long F_event_count;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public AL4.Ref_obj F_want_move;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public long F_frames_rest;
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Is_recur"/>, <see cref="AL4.EA.Local_fields"/>, <see cref="AL4.EA.Not_write_this"/>
		/// </summary>
		public static AL4.FixAStr DATA;
		/// <summary>
		/// ID = <see cref="AL4.ID.Method"/>, <see cref="AL4.ID.Method_assign"/>
		/// </summary>
		public C_Paintbox Write {
			get {
				return (C_Paintbox)write;
			}
			set {
				write = value;
			}
		}
		/// <summary>
		/// Write = <see cref="C_Paintbox"/>, ID = <see cref="AL4.ID.Method_static"/>, <see cref="AL4.ID.Is_new"/><br/>
		/// </summary>
		public static AL4.Ref_obj New() {
			// The links, Write and Do.This_obj are in place before the field initialisers run. The
			// caller receives the hard link.
			C_Paintbox Result = new C_Paintbox();
			Result.hard_link = new AL4.Ref_obj(Result, IS_HARD);
			Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		/// <summary>
		/// ID = <see cref="AL4.ID.Method_static"/>, <see cref="AL4.ID.Local_objs"/><br/>
		/// Meta = Initialize simple fields.<br/>
		/// </summary>
		public static void Do_init_fields_simple(C_Paintbox Result) {
			// Sets inherited C_Control fields as well as this class's own. C_Paint_turtle's
			// initialiser calls this one before setting its own fields.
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
			Result.F_Foreground = (long)(-1);
			Result.F_Background = (long)(-2);
			Result.F_Custom_background = false;
			Result.F_stop_handling = false;
			Result.F_debug_suspend = 0;
			Result.F_Has_vertical_scroll = false;
			Result.F_Has_horizontal_scroll = false;
			Result.F_Can_focus = false;
			Result.F_options = "";
			// F_Handle_tab is the only flag here that starts true.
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
		}
		/// <summary>
		/// ID = <see cref="AL4.ID.Method_static"/>, <see cref="AL4.ID.Local_objs"/><br/>
		/// </summary>
		public static void Do_init_fields_not_simple(C_Paintbox Result) {
			// Object fields start as NONE objects or new structures, never null. M_New_paintbox
			// replaces F_Form_ with the parent.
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
		}
		/// <summary>
		/// ID = <see cref="AL4.ID.Method_static"/>, <see cref="AL4.ID.Global"/>, <see cref="AL4.ID.Local_objs"/>, <see cref="AL4.ID.Global"/><br/>
		/// Write = <see cref="C_Paintbox"/>, ID = <see cref="AL4.ID.Init"/><br/>
		/// Meta = Create a <see cref="C_Paintbox"/> object, but do not initialize any fields.
		/// </summary>
		public static AL4.Ref_obj New_nofields() {
			C_Paintbox Result = new C_Paintbox();
			// Unlike New, the hard link is IS_HARD_EXTERNAL and no field initialiser runs. Ref_obj
			// fields stay null, though F_options still gets "" from its declaration, which runs in
			// the constructor. init_class_C_Paintbox builds the NONE and Dummy objects this way.
			Result.hard_link = new AL4.Ref_obj(Result, IS_HARD_EXTERNAL);
			Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		/// <summary>
		/// ID = <see cref="AL4.ID.Method_static"/>, <see cref="AL4.ID.Is_new"/><br/>
		/// </summary>
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
			// A fully initialised paintbox, then handed to owner through Owned_by.
			AL4.Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		public static void init_class_C_Paintbox() {
			// NONE looks like an ordinary paintbox, but writes through its write go to the Dummy.
			// Both get Noneclass_C_Paintbox, whose methods do nothing.
			NoneObj_C_Paintbox = (C_Paintbox)New_nofields().Obj;
			NoneObj_C_Paintbox.hard_link.Count = -1;
			NoneObj_C_Paintbox.Is_NONE_object = true;
			DummyObj_C_Paintbox = (C_Paintbox)New_nofields().Obj;
			NoneObj_C_Paintbox.write = DummyObj_C_Paintbox;
			NoneObj_C_Paintbox.DO = new Noneclass_C_Paintbox(NoneObj_C_Paintbox);
			DummyObj_C_Paintbox.DO = new Noneclass_C_Paintbox(DummyObj_C_Paintbox);
		}
		/// <summary>
		/// The NONE object of the base class C_Control.
		/// </summary>
		public override AL4.AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control; }
		public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Paintbox.hard_link; }
		public Methods_C_Paintbox Do { get { return (Methods_C_Paintbox)DO; } }
		/// <summary>
		/// ID = <see cref="AL4.ID.Field"/>, <see cref="AL4.EA.Local_fields"/>
		/// </summary>
		public string F_options = "";
		#region NoneObj functions
		/// <summary>
		/// Every instance gets a Methods_C_Paintbox; init_class_C_Paintbox swaps in
		/// Noneclass_C_Paintbox for NONE and Dummy.
		/// </summary>
		public C_Paintbox() { DO = new Methods_C_Paintbox(this); }
		#endregion

		static C_Paintbox() {
			First_localize_item_C_Paintbox = 0;
			// One quoted name per cursor, 14 in all, indexed by E_cursor as the Names_E_cursor
			// summary states.
			Names_E_cursor = new string[] { "'ARROW'", "'IBEAM'", "'NO'", "'CROSS'", "'HAND'", "'WAIT'", "'APP_START'", "'UP_ARROW'", "'SIZE_ALL'", "'SIZE_WE'", "'SIZE_NS'", "'SIZE_NESW'", "'SIZE_NWSE'", "'HELP'" };
			string[] V_data = new string[1];
			V_data[0] = "";
			DATA = new AL4.FixAStr(V_data);
		}

		#region Object methods.
		/// <summary>
		/// ID = <see cref="AL4.ID.Method_static"/> ,Global
		/// </summary>
		public static AL4.Ref_obj M_New_paintbox(AL4.Ref_obj X_Parent, string X_Alias, string X_Scrollbars) {
			AL4.Ref_obj Result = NoneObj_C_Paintbox.hard_link;
			string V_f = "";
			// Lowercased, so the scrollbar letters may come in either case.
			V_f = C_String_functions.M_Lower(X_Scrollbars);
			AL4.AL4_object.Object_assign_hard(ref Result, New().Obj);
			// The parent is held by a weak link. The scroll flags below are set before CONSTRUCT
			// and again after it from the same letters, so on return they match X_Scrollbars
			// whatever CONSTRUCT did. Any string containing v or h counts: "both" gives a
			// horizontal bar only.
			AL4.AL4_object.Object_assign_weak(ref ((C_Paintbox)Result.Obj.write).F_Form_, X_Parent.Obj);
			((C_Paintbox)Result.Obj.write).F_Alias = X_Alias;
			((C_Paintbox)Result.Obj.write).F_Has_vertical_scroll = (("v".Length > 0) && (V_f.IndexOf("v") >= 0));

			((C_Paintbox)Result.Obj.write).F_Has_horizontal_scroll = (("h".Length > 0) && (V_f.IndexOf("h") >= 0));

			((C_Control)Result.Obj).Do.CONSTRUCT();
			((C_Paintbox)Result.Obj.write).F_Has_vertical_scroll = (("v".Length > 0) && (V_f.IndexOf("v") >= 0));

			((C_Paintbox)Result.Obj.write).F_Has_horizontal_scroll = (("h".Length > 0) && (V_f.IndexOf("h") >= 0));

			((C_Paintbox)Result.Obj).Do.M_Set_content_size(((C_Paintbox)Result.Obj).Do.M_Visible_size("H"), ((C_Paintbox)Result.Obj).Do.M_Visible_size("V"));
			return Result;
		}
		/// <summary>
		/// ID = <see cref="AL4.ID.Method_static"/> ,Global
		/// </summary>
		public static bool M_Is_dark(long X_C) {
			bool Result = false;
			long V_w = 0;
			// Adds the low three bytes and leaves out bit 24 and up. The sum runs from 0 to 765,
			// and below 384 counts as dark: 0xFF808080 sums to 384 and is not dark, while
			// 0xFF7F7F7F sums to 381 and is.
			V_w = ((X_C & 255) + ((AL4.AL4_system.ShiftRight(X_C, 8) & 255))) + ((AL4.AL4_system.ShiftRight(X_C, 16) & 255));
			Result = (V_w < 384);
			return Result;
		}
		/// <summary>
		/// ID = <see cref="AL4.ID.Method_static"/> ,Global
		/// </summary>
		public static long M_Lighten_color(long X_C) {
			long Result = 0;
			AL4.Ref_obj V_in = C_HSV.St_hsl.New();
			AL4.Ref_obj V_out = C_HSV.St_hsl.New();
			try {
				// -(16777216) is -0x1000000, so this keeps everything from bit 24 up and clears
				// the low 24 bits, which the HSL result then fills: 0x80112233 starts as
				// 0x80000000.
				Result = -(16777216) & X_C;

				AL4.AL4_object.Object_assign_hard(ref V_in, C_HSV.M_RGB_to_HSL(X_C).Obj);
				V_in.Ref_dec_hard();
				// Hue and saturation are kept and lightness becomes 1 - L, so a lightness of 0.2
				// becomes 0.8 and 0.9 becomes 0.1.
				AL4.AL4_object.Object_assign_hard(ref V_out, C_HSV.St_hsl.New().Obj);
				((C_HSV.St_hsl)V_out.Obj.write).f_H = ((C_HSV.St_hsl)V_in.Obj).f_H;
				((C_HSV.St_hsl)V_out.Obj.write).f_S = ((C_HSV.St_hsl)V_in.Obj).f_S;
				((C_HSV.St_hsl)V_out.Obj.write).f_L = (1-(((C_HSV.St_hsl)V_in.Obj).f_L));
				Result = (Result|C_HSV.M_HSL_to_RGB(V_out));
				// The finally block discards both structures, whether the method returns or
				// throws.
				return Result;
			} finally {
				V_in.Discard_struct();
				V_out.Discard_struct();
			}
		}
		/// <summary>
		/// ID = <see cref="AL4.ID.Method_static"/> ,Global
		/// </summary>
		public static long M_Invert_back(long X_C) {
			long Result = 0;
			AL4.Ref_obj V_in = C_HSV.St_hsl.New();
			AL4.Ref_obj V_out = C_HSV.St_hsl.New();
			try {
				// These NONE values are overwritten below before use. From here on the steps, and
				// so the colour returned, are those of M_Lighten_color.
				AL4.AL4_object.Object_assign_hard(ref V_in, C_HSV.St_hsl.NoneObj_St_hsl.hard_link.Obj);
				AL4.AL4_object.Object_assign_hard(ref V_out, C_HSV.St_hsl.NoneObj_St_hsl.hard_link.Obj);
				Result = -(16777216) & X_C;

				AL4.AL4_object.Object_assign_hard(ref V_in, C_HSV.M_RGB_to_HSL(X_C).Obj);
				V_in.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard(ref V_out, C_HSV.St_hsl.New().Obj);
				((C_HSV.St_hsl)V_out.Obj.write).f_H = ((C_HSV.St_hsl)V_in.Obj).f_H;
				((C_HSV.St_hsl)V_out.Obj.write).f_S = ((C_HSV.St_hsl)V_in.Obj).f_S;
				((C_HSV.St_hsl)V_out.Obj.write).f_L = (1-(((C_HSV.St_hsl)V_in.Obj).f_L));
				Result = (Result|C_HSV.M_HSL_to_RGB(V_out));
				return Result;
			} finally {
				V_in.Discard_struct();
				V_out.Discard_struct();
			}
		}
		#endregion
	}
	#region Class methods.
	/// <summary>
	/// Methods for the NONE and Dummy paintboxes. Each does nothing, and queries answer 0, false or
	/// the NONE rect rather than null.
	/// </summary>
	public class Noneclass_C_Paintbox: Methods_C_Paintbox {
		public Noneclass_C_Paintbox(C_Paintbox obj_this): base(obj_this) { }
		public override void Erase() { }
		public override void M_create_control() { }
		public override AL4.Ref_obj M_Invalid_rect() { return C_Geometry.St_rect.NoneObj_St_rect.hard_link; }
		public override void M_Invalidate_rect(AL4.Ref_obj X_Rect) { }
		public override bool M_is_c_sharp() { return false; }
		public override void M_Invalidate_all() { }
		public override void M_Reinvalidate_all() { }
		public override void M_Set_content_size(double X_Area_w, double X_Area_h) { }
		public override double M_Visible_size(string X_VH) { return 0; }
		public override AL4.Ref_obj M_Visible_area() { return C_Geometry.St_rect.NoneObj_St_rect.hard_link; }
		public override void M_Move_top_left_to(AL4.Ref_obj X_N) { }
		public override double M_Client_width() { return 0; }
		public override double M_Client_height() { return 0; }
		public override void M_before_paint() { }
		public override void M_after_paint() { }
		public override double M_Width() { return 0; }
		public override double M_Height() { return 0; }
		public override void M_draw_indicators() { }
		public override void M_Set_cursor(byte X_New_c) { }
		public override void M_Set_background(long X_C) { }
		public override void M_Set_pan_content(bool X_P, bool X_Ind) { }
		public override void M_mouse_down() { }
		public override void M_mouse_move() { }
		public override void M_scrolled() { }
		public override void M_mouse_up() { }
		public override void M_animation() { }
		public override void M_do_suspend() { }
		public override void M_do_resume() { }
		public override void M_resized() { }
	}
	#endregion
}
