// AL4 Windows Forms back end: the layout column of a form, the paint box control, and the event switch of the screen.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AL4 {
	// A column is a panel on the form holding controls; the AL4 layout (C_Form.M_Do_adjust_columns and
	// M_Do_adjust_controls) places columns and controls.
	public class AL4Column : Panel {
		public byte controls_layout;
		public byte Column_layout; // CENTER, LEFT, RIGHT, TOP, BOTTOM
		public long Nested_in;
		public int Fixed_width;
		public int Label_width;
		public bool No_margins;
		public bool auto_arrange;
		public bool Custom_font;
		public List<Control> Child_controls = new List<Control>();
		public string Alias = "";
		public bool Hidden;
		// the width for the controls: without a vertical scroll bar that covers the client area (as Mono's does)
		internal int Inner_width {
			get {
				int w = ClientSize.Width;
				// The bar width comes off only while the client area still spans it. Width 200,
				// bar 17: a client width of 200 gives 183, and one of 183 stays 183, so a bar
				// already left out of ClientSize is not taken off twice.
				if (VerticalScroll.Visible && w > Width - SystemInformation.VerticalScrollBarWidth) w -= SystemInformation.VerticalScrollBarWidth;
				return Math.Max(0, w);
			}
		}
		// the width the controls were last placed for: when a scroll bar comes or goes, they are placed again
		internal int Arranged_width = -1;
		bool arrange_posted;
		void Check_arrangement() {
			// Arranged_width below 0 means the layout has never placed this column, and that first
			// placement is left to the layout. arrange_posted allows only one pending re-placing.
			// BeginInvoke needs a window handle.
			if (Inner_width == Arranged_width || Arranged_width < 0 || arrange_posted || !IsHandleCreated) return;
			arrange_posted = true;
			// Posted rather than run here, because placing controls inside a size or layout event
			// would change the size that raised it.
			BeginInvoke((Action)(() => {
				arrange_posted = false;
				// The column may have been disposed, or its width may have settled back, before
				// the posted call runs.
				if (!IsDisposed && Inner_width != Arranged_width) AL4Form.Adjust_control_location(this);
			}));
		}
		protected override void OnClientSizeChanged(EventArgs e) {
			base.OnClientSizeChanged(e);
			Check_arrangement();
		}
		protected override void OnLayout(LayoutEventArgs e) {
			base.OnLayout(e);
			Check_arrangement();
		}
	}

	public static class Screen_handler {
		// native events reach the AL4 forms only while this is positive
		public static int Allow_handle_events = 1;
		public static DateTime Last_time = DateTime.Now;
	}

	// The paint box: the form's paint handlers draw on the Graphics of its Paint event (AL4Form.Paint_graphics).
	public class Paint_box : ScrollableControl {
		public int Suspended;
		public bool Invalidate_pending;
		public Rectangle Caret;
		public bool Caret_on;
		bool caret_phase;
		Timer caret_timer;
		internal bool Has_v, Has_h;

		public Paint_box(bool X_V, bool X_H, bool X_Focus, bool X_Buffered) {
			Has_v = X_V;
			Has_h = X_H;
			// All drawing happens in OnPaint with no separate background erase, and a resize
			// repaints the whole box.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, X_Buffered);
			// Without the Selectable style the box never takes focus from a click or the Tab key.
			SetStyle(ControlStyles.Selectable, X_Focus);
			TabStop = X_Focus;
			AutoScroll = X_V || X_H;
		}
		protected override bool IsInputKey(Keys X_K) {
			// Without this, these keys would move the focus instead of reaching the box as
			// KeyDown.
			switch (X_K & Keys.KeyCode) {
			case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down:
			case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown:
				return true;
			}
			return base.IsInputKey(X_K);
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			if (GetStyle(ControlStyles.Selectable) && CanFocus && !Focused) Focus();
			base.OnMouseDown(e);
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			AL4Form F = FindForm() as AL4Form;
			if (F != null) F.Paint_control(this, e.Graphics, e.ClipRectangle);
			// The caret is drawn after the form's painting so that it lies on top, and only in its
			// on phase while the box has focus.
			if (Caret_on && caret_phase && Focused)
				using (SolidBrush b = new SolidBrush(ForeColor)) e.Graphics.FillRectangle(b, Caret);
		}
		protected override void OnScroll(ScrollEventArgs e) {
			base.OnScroll(e);
			AL4Form F = FindForm() as AL4Form;
			if (F != null) F.Scrolled(this);
		}
		public void Invalidate_area(Rectangle X_R) {
			// While suspended, only the fact that something is pending is kept, not the area.
			if (Suspended > 0) Invalidate_pending = true;
			else Invalidate(X_R);
		}
		// a blinking caret, drawn over the painting
		public void Show_caret(Rectangle X_R) {
			// Repaints the old caret area, so no caret is left behind at its previous place.
			if (Caret_on) Invalidate(Caret);
			Caret = X_R;
			Caret_on = true;
			// Starting in the on phase shows the caret at once at its new place.
			caret_phase = true;
			if (caret_timer == null) {
				caret_timer = new Timer();
				// The interval never goes below 100 ms, whatever the system reports.
				caret_timer.Interval = Math.Max(100, SystemInformation.CaretBlinkTime);
				caret_timer.Tick += (s, e) => {
					caret_phase = !caret_phase;
					Invalidate(Caret);
				};
			}
			caret_timer.Start();
			Invalidate(Caret);
		}
		public void Hide_caret() {
			if (caret_timer != null) caret_timer.Stop();
			// Invalidate only queues a repaint, so Caret_on is already false when that repaint
			// runs and the caret is erased.
			if (Caret_on) Invalidate(Caret);
			Caret_on = false;
		}
		protected override void Dispose(bool X_Disposing) {
			// Disposing the timer with the box ensures its Tick never touches a disposed box.
			if (X_Disposing && caret_timer != null) caret_timer.Dispose();
			base.Dispose(X_Disposing);
		}
	}
}
