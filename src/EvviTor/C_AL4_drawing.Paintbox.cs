// C_AL4_drawing (part): the natives of the paint box control (creation, invalidation, scrolling, cursor, caret, suspension).
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;

namespace EvviTor {
	public partial class C_AL4_drawing {
		static Paint_box Box(long X_H) { return AL4Form.At(X_H) as Paint_box; }
		public static long M_do_Create_paint_box(long X_Form, Ref_obj X_Box, bool X_V, bool X_H, bool X_Focus, bool X_Buffered) {
			return AL4Form.Do_Create_paint_box(X_Form, X_Box, X_V, X_H, X_Focus, X_Buffered);
		}
		public static void M_do_Invalidate(long X_H, double X_X, double X_Y, double X_W, double X_Ht) {
			Paint_box b = Box(X_H);
			if (b == null) return;
			Rectangle r = Rectangle.Intersect(b.ClientRectangle, new Rectangle(AL4Form.Points(X_X), AL4Form.Points(X_Y),
				AL4Form.Points(Math.Min(X_W, 1e6)), AL4Form.Points(Math.Min(X_Ht, 1e6))));
			b.Invalidate_area(r);
		}
		// the scrollable size of the content (the scroll bars the paint box was created with)
		public static void M_Set_paintbox_content_area(long X_H, double X_Content_w, double X_Content_h, double X_Buffered_w, double X_Line_h) {
			Paint_box b = Box(X_H);
			if (b == null || !b.AutoScroll) return;
			b.AutoScrollMinSize = new Size(b.Has_h ? AL4Form.Points(X_Content_w) : 0, b.Has_v ? AL4Form.Points(X_Content_h) : 0);
		}
		public static double M_Paintbox_client_width(long X_H) {
			Paint_box b = Box(X_H);
			return b == null ? 0 : AL4Form.Pixels(b.ClientSize.Width);
		}
		public static double M_Paintbox_client_height(long X_H) {
			Paint_box b = Box(X_H);
			return b == null ? 0 : AL4Form.Pixels(b.ClientSize.Height);
		}
		public static double M_Get_scroll_position(long X_H, string X_VH) {
			Paint_box b = Box(X_H);
			if (b == null) return 0;
			return AL4Form.Pixels(X_VH.ToUpper().IndexOf('V') >= 0 ? -b.AutoScrollPosition.Y : -b.AutoScrollPosition.X);
		}
		public static void M_Set_scroll_position(long X_H, string X_VH, double X_Pos) {
			Paint_box b = Box(X_H);
			if (b == null) return;
			Point p = new Point(-b.AutoScrollPosition.X, -b.AutoScrollPosition.Y);
			if (X_VH.ToUpper().IndexOf('V') >= 0) p.Y = AL4Form.Points(X_Pos);
			else p.X = AL4Form.Points(X_Pos);
			b.AutoScrollPosition = p;
		}
		// codes: ARROW, IBEAM, NO, CROSS, HAND, WAIT, APP_START, UP_ARROW, SIZE_ALL, SIZE_WE, SIZE_NS, SIZE_NESW, SIZE_NWSE, HELP
		static readonly Cursor[] cursors = { Cursors.Arrow, Cursors.IBeam, Cursors.No, Cursors.Cross, Cursors.Hand, Cursors.WaitCursor,
			Cursors.AppStarting, Cursors.UpArrow, Cursors.SizeAll, Cursors.SizeWE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeNWSE, Cursors.Help };
		public static void M_Set_control_cursor_shape(long X_H, byte X_Shape) {
			Control c = AL4Form.At(X_H) as Control;
			if (c != null) c.Cursor = X_Shape < cursors.Length ? cursors[X_Shape] : Cursors.Default;
		}
		// the paint box tells its form that it was scrolled (SCROLLED, with the paint box as sender)
		public static void M_Call_form_scrolled(long X_H) {
			Paint_box b = Box(X_H);
			AL4Form F = b == null ? null : b.FindForm() as AL4Form;
			if (F != null) F.Scrolled(b);
		}
		// the paint box is drawn on the Graphics of its Paint event (the control is double buffered itself)
		public static bool M_Direct_draw_canvas(long X_H) {
			return AL4Form.Paint_graphics(X_H) != null;
		}
		// a new buffer bitmap is transparent black: it has to be erased
		public static bool M_Need_erase_paintbox_1() {
			return true;
		}
		// invalidations of a suspended paint box wait for its resumption
		public static void M_Suspend_paintbox(Ref_obj X_Box) {
			Paint_box b = Box(((C_Control)X_Box.Obj).F_Handle);
			if (b != null) b.Suspended++;
		}
		public static void M_Resume_paintbox(Ref_obj X_Box) {
			Paint_box b = Box(((C_Control)X_Box.Obj).F_Handle);
			if (b == null || b.Suspended <= 0) return;
			if (--b.Suspended == 0 && b.Invalidate_pending) {
				b.Invalidate_pending = false;
				b.Invalidate();
			}
		}
		public static void M_Provide_window_caret(long X_H, double X_X, double X_Y, double X_W, double X_Ht) {
			Paint_box b = Box(X_H);
			if (b != null) b.Show_caret(new Rectangle(AL4Form.Points(X_X), AL4Form.Points(X_Y), Math.Max(1, AL4Form.Points(X_W)), Math.Max(1, AL4Form.Points(X_Ht))));
		}
		public static void M_Destroy_window_caret(long X_H) {
			Paint_box b = Box(X_H);
			if (b != null) b.Hide_caret();
		}
		// one line of a paint lines control is the step of its vertical scroll bar
		public static void M_Set_paint_lines_line_height(long X_H, double X_Line_h) {
			Paint_box b = Box(X_H);
			if (b != null && b.AutoScroll) b.VerticalScroll.SmallChange = Math.Max(1, AL4Form.Points(X_Line_h));
		}
		// a paint lines control being made the active control gets the keyboard
		public static void M_Paint_lines_activated(long X_H) {
			Paint_box b = Box(X_H);
			if (b != null && b.CanFocus && !b.Focused) b.Focus();
		}
	}
}
