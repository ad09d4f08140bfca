// AL4 Windows Forms back end: how native events reach the AL4 form and its controls (part 3 of AL4Form).
using System;
using System.Drawing;
using System.Windows.Forms;
using EvviTor;

namespace AL4 {
	// The event protocol: for an event of kind K (C_Form.Names_E_event) with sender S (an AL4 control, or the
	// NONE control for the form itself) the form gets M_operation_started(K, S); if that did not queue the
	// event (F_level_event went up), the handlers run and M_operation_ended(K) follows, which replays the
	// events queued meanwhile. Control handlers run before the form's; a control setting F_stop_handling
	// keeps the event from the form. Changes made by the program while the form handles an event (value,
	// selection, scroll) are told to the form at once, with the changed control as sender.
	public partial class AL4Form {
		const byte CLICK = 0, CLOSING = 1, CLOSED = 2, ACTIVATED = 3, VALUE_CHANGE = 5, SELECTION_CHANGE = 6,
			RESIZE = 7, MOVED = 8, SHOWN = 9, MOUSE_MOVE = 10, MOUSE_DOWN = 11, MOUSE_UP = 12, MOUSE_DOUBLE_CLICK = 13,
			MOUSE_WHEEL = 14, KEY_DOWN = 15, KEY_UP = 16, KEY_PRESS = 17, MENU = 20, PAINT = 22, KEYBOARD_FOCUS = 24, SCROLLED = 25;
		static Ref_obj None_control { get { return C_Control.NoneObj_C_Control.hard_link; } }

		bool Ready_for_events() {
			C_Form f = Form_obj;
			// Events are dropped until the AL4 form has a nonzero handle, and after the form is
			// disposed.
			return f != null && !f.Is_NONE_object && f.F_Handle != 0 && !IsDisposed;
		}
		// runs one event through the protocol; false if it was queued (or not handled)
		internal bool Fire(byte X_Kind, Ref_obj X_Sender, Action X_Handler) {
			// PAINT passes even while events are blocked, so the window still repaints.
			if (!Ready_for_events() || (X_Kind != PAINT && Screen_handler.Allow_handle_events <= 0)) return false;
			C_Form f = Form_obj;
			long level = f.F_level_event;
			// busy counts nested Fire calls. A Dispose requested meanwhile waits until the
			// outermost call returns.
			busy++;
			try {
				f.Do.M_operation_started(X_Kind, X_Sender);
				// An unchanged level means the event was queued, so neither the handler nor
				// M_operation_ended runs here.
				if (f.F_level_event == level) return false;
				try { X_Handler(); }
				finally { f.Do.M_operation_ended(X_Kind); }
				return true;
			}
			catch (Stop) { throw; }
			catch (Exception e) {
				AL4_system.Any_exception(e);
				return false;
			}
			finally {
				busy--;
				if (busy == 0 && dispose_pending) {
					dispose_pending = false;
					Dispose();
				}
			}
		}
		// a call outside the protocol: an error in it is reported, not thrown into the message loop (a STOP is)
		static void Guarded(Action X_Do) {
			try { X_Do(); }
			catch (Stop) { throw; }
			catch (Exception x) { AL4_system.Any_exception(x); }
		}
		// a change: told at once while the form handles an event, else an event of its own
		void Notify(byte X_Kind, Ref_obj X_Sender, Action X_Handler) {
			if (!Ready_for_events() || Screen_handler.Allow_handle_events <= 0) return;
			// Inside a handled event the change runs directly instead of as a nested event.
			if (Form_obj.F_level_event > 0) X_Handler();
			else Fire(X_Kind, X_Sender, X_Handler);
		}

		void Wire_form() {
			MouseDown += (s, e) => Mouse_event(this, e, MOUSE_DOWN);
			MouseMove += (s, e) => Mouse_event(this, e, MOUSE_MOVE);
			MouseUp += (s, e) => Mouse_event(this, e, MOUSE_UP);
			MouseDoubleClick += (s, e) => Mouse_event(this, e, MOUSE_DOUBLE_CLICK);
			MouseWheel += (s, e) => Mouse_event(this, e, MOUSE_WHEEL);
			Click += (s, e) => Control_clicked(this, e);
			KeyDown += (s, e) => Key_event(e, KEY_DOWN);
			KeyUp += (s, e) => Key_event(e, KEY_UP);
			KeyPress += (s, e) => Key_press(e);
		}
		// a column: its background belongs to the form
		internal void Wire_background(Control X_C) {
			X_C.MouseDown += (s, e) => Mouse_event(X_C, e, MOUSE_DOWN);
			X_C.MouseMove += (s, e) => Mouse_event(X_C, e, MOUSE_MOVE);
			X_C.MouseUp += (s, e) => Mouse_event(X_C, e, MOUSE_UP);
			X_C.MouseDoubleClick += (s, e) => Mouse_event(X_C, e, MOUSE_DOUBLE_CLICK);
			X_C.Click += (s, e) => Control_clicked(X_C, e);
		}
		internal void Wire(Control X_C) {
			Wire_background(X_C);
			X_C.MouseWheel += (s, e) => Mouse_event(X_C, e, MOUSE_WHEEL);
			X_C.Enter += (s, e) => Focus_event(X_C, true);
			X_C.Leave += (s, e) => Focus_event(X_C, false);
			X_C.SizeChanged += (s, e) => Control_resized(X_C);
			if (X_C is TextBox) X_C.TextChanged += (s, e) => Value_changed(X_C);
			if (X_C is CheckBox) ((CheckBox)X_C).CheckedChanged += (s, e) => Value_changed(X_C);
			if (X_C is DateTimePicker) ((DateTimePicker)X_C).ValueChanged += (s, e) => Value_changed(X_C);
			if (X_C is ComboBox) ((ComboBox)X_C).SelectedIndexChanged += (s, e) => Selection_changed(X_C);
			if (X_C is ListBox) ((ListBox)X_C).SelectedIndexChanged += (s, e) => Selection_changed(X_C);
		}

		// ---------------------------------------------------------------- form events
		protected override void OnShown(EventArgs e) {
			base.OnShown(e);
			shown_once = true;
			Fire(SHOWN, None_control, () => Form_obj.Do.M_shown());
		}
		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			// The first show gets its SHOWN from OnShown only. Later re-shows of a hidden form get
			// it here.
			if (Visible && shown_once) Fire(SHOWN, None_control, () => Form_obj.Do.M_shown());
		}
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			if (!Ready_for_events()) return;
			// Columns are placed first, so M_resize sees their new sizes.
			Guarded(() => Do_adjust_form_columns(Handle_of(this)));
			Fire(RESIZE, None_control, () => Form_obj.Do.M_resize());
		}
		protected override void OnLocationChanged(EventArgs e) {
			base.OnLocationChanged(e);
			Fire(MOVED, None_control, () => Form_obj.Do.M_moved());
		}
		protected override void OnActivated(EventArgs e) {
			base.OnActivated(e);
			Fire(ACTIVATED, None_control, () => Form_obj.Do.M_activated());
		}
		protected override void OnDeactivate(EventArgs e) {
			base.OnDeactivate(e);
			// Deactivation is outside the event protocol, so it is called directly and guarded.
			if (Ready_for_events()) Guarded(() => Form_obj.Do.M_deactivated());
		}
		// M_closing answers 0 to let the form close; a form other than the main one is then hidden (it can be
		// shown again), the main form closes and so ends the message loop
		protected override void OnFormClosing(FormClosingEventArgs e) {
			base.OnFormClosing(e);
			if (e.Cancel || !Ready_for_events()) return;
			((C_Form)AL4Object.Obj.write).F_reason_closing =
				(byte)(closing_by_program ? 1 : e.CloseReason == CloseReason.WindowsShutDown ? 2 : 0);
			// If the event is queued or dropped, answer stays 0 and the form closes.
			byte answer = 0;
			Fire(CLOSING, None_control, () => answer = Form_obj.Do.M_closing());
			if (answer != 0) {
				e.Cancel = true;
				return;
			}
			// Modal forms and the closing of the application close for real. For the other forms,
			// CLOSED is fired here because a cancelled close never reaches OnFormClosed.
			if (!Modal && !Is_main && e.CloseReason != CloseReason.ApplicationExitCall) {
				e.Cancel = true;
				Hidden = true;
				Hide();
				Fire(CLOSED, None_control, () => Form_obj.Do.M_closed());
			}
		}
		protected override void OnFormClosed(FormClosedEventArgs e) {
			base.OnFormClosed(e);
			Fire(CLOSED, None_control, () => Form_obj.Do.M_closed());
		}

		// ---------------------------------------------------------------- mouse
		static byte Button_code(MouseButtons X_B) {
			switch (X_B) {
			case MouseButtons.Left: return 1;
			case MouseButtons.Right: return 2;
			case MouseButtons.Middle: return 3;
			case MouseButtons.XButton1: return 4;
			case MouseButtons.XButton2: return 5;
			}
			return 0;
		}
		// the mouse point is kept in the form's client coordinates; a control's handler runs before the form's
		void Mouse_event(Control X_C, MouseEventArgs e, byte X_Kind) {
			// These run before the readiness check, so they stay current even while events are
			// dropped.
			if (X_Kind == MOUSE_MOVE) Follow_move();
			if (X_Kind == MOUSE_UP) moving = null;
			if (!Ready_for_events()) return;
			// the mouse messages carry the state of Shift, Ctrl and Alt: the handlers read it in F_Key
			C_Form.St_key_info k = (C_Form.St_key_info)Form_obj.F_Key.Obj.write;
			k.f_Shift = (ModifierKeys & Keys.Shift) != 0;
			k.f_Ctrl = (ModifierKeys & Keys.Control) != 0;
			k.f_Alt = (ModifierKeys & Keys.Alt) != 0;
			Point p = X_C == this ? e.Location : PointToClient(X_C.PointToScreen(e.Location));
			Mouse_point = new PointF((float)Pixels(p.X), (float)Pixels(p.Y));
			// For a move, the buttons held now are used. With two buttons held the code is 0.
			Mouse_button = Button_code(X_Kind == MOUSE_MOVE ? Control.MouseButtons : e.Button);
			if (X_Kind == MOUSE_DOWN) {
				Popup_point = Mouse_point;
				mouse_down_control = X_C;
			}
			if (X_Kind == MOUSE_WHEEL) {
				// One notch of 120 units gives 1.0.
				Mouse_wheel_vertical = e.Delta / 120.0;
				Mouse_wheel_horizontal = 0;
			}
			Ref_obj r = Tag_ref(X_C);
			C_Form f = Form_obj;
			bool handled = false;
			Fire(X_Kind, r ?? None_control, () => {
				if (r != null) {
					C_Control c = (C_Control)r.Obj;
					((C_Control)r.Obj.write).F_stop_handling = false;
					switch (X_Kind) {
					case MOUSE_MOVE: c.Do.M_mouse_move(); break;
					case MOUSE_DOWN: c.Do.M_mouse_down(); break;
					case MOUSE_UP: c.Do.M_mouse_up(); break;
					case MOUSE_DOUBLE_CLICK: c.Do.M_mouse_double_click(); break;
					case MOUSE_WHEEL: c.Do.M_mouse_wheel(); break;
					}
					if (c.F_stop_handling) return;
				}
				switch (X_Kind) {
				case MOUSE_MOVE: f.Do.M_mouse_move(); break;
				case MOUSE_DOWN: f.Do.M_mouse_down(); break;
				case MOUSE_UP: f.Do.M_mouse_up(); break;
				case MOUSE_DOUBLE_CLICK: f.Do.M_mouse_double_click(); break;
				case MOUSE_WHEEL: handled = f.Do.M_mouse_wheel(); break;
				}
			});
			// Cleared only after the UP handlers, so a native click raised on mouse release still
			// sees the pressed control and counts as a mouse click, not a key click.
			if (X_Kind == MOUSE_UP) mouse_down_control = null;
			HandledMouseEventArgs h = e as HandledMouseEventArgs;
			// When the form handled the wheel, it is not passed on for default handling.
			if (h != null && handled) h.Handled = true;
		}

		// ---------------------------------------------------------------- clicks
		// A native click (X_E given) is a CLICK event; the program's click of a control (X_E null, from
		// C_Control.M_Click) clicks a button or check box as the user would, and any other control directly.
		// A key click of a button is done once: natively (Enter) or by the form's M_key_up (then the native
		// one of Space is kept back).
		Control key_clicked, key_native_clicked, mouse_down_control;
		bool in_key_up, invoking;
		public void Control_clicked(Control X_C, EventArgs X_E) {
			if (X_E == null && X_C is ButtonBase) {
				// This button was already clicked natively during this key stroke, so it is not
				// clicked again.
				if (in_key_up && key_native_clicked == X_C) return;
				if (in_key_up) key_clicked = X_C;
				// Marks the click as made by the program, so the native branch does not record it
				// as a key click.
				invoking = true;
				try { InvokeOnClick(X_C, EventArgs.Empty); } finally { invoking = false; }
				return;
			}
			// A native click not started by a mouse press on this control came from a key.
			if (X_E != null && !invoking && X_C != mouse_down_control) key_native_clicked = X_C;
			Ref_obj r = Tag_ref(X_C);
			Fire(CLICK, r ?? None_control, () => Form_obj.Do.M_click());
		}

		// ---------------------------------------------------------------- changes of controls
		void Value_changed(Control X_C) {
			Ref_obj r = Tag_ref(X_C);
			if (r != null) Notify(VALUE_CHANGE, r, () => Form_obj.Do.M_Notify_value_change(r));
		}
		void Selection_changed(Control X_C) {
			Ref_obj r = Tag_ref(X_C);
			if (r != null) Notify(SELECTION_CHANGE, r, () => C_AL4_form.M_Control_selection_change(r));
		}
		internal void Scrolled(Control X_C) {
			Ref_obj r = Tag_ref(X_C);
			if (r != null) Notify(SCROLLED, r, () => {
				Ref_obj prev = Form_obj.F_sender_;
				// F_sender_ points to the scrolled control for both handlers and is restored
				// afterwards, even when a handler throws.
				AL4_object.Object_assign_weak(ref ((C_Form)AL4Object.Obj.write).F_sender_, r.Obj);
				try {
					((C_Control)r.Obj).Do.M_scrolled();
					Form_obj.Do.M_scrolled();
				} finally { AL4_object.Object_assign_weak(ref ((C_Form)AL4Object.Obj.write).F_sender_, prev.Obj); }
			});
		}
		void Control_resized(Control X_C) {
			Ref_obj r = X_C.Tag as Ref_obj;
			// Resizing a control is outside the event protocol.
			if (r != null && Ready_for_events()) Guarded(() => ((C_Control)r.Obj).Do.M_resized());
		}
		void Focus_event(Control X_C, bool X_Enter) {
			Ref_obj r = X_C.Tag as Ref_obj;
			if (r == null) return;
			Fire(KEYBOARD_FOCUS, r, () => {
				if (X_Enter) Form_obj.Do.M_enter();
				else Form_obj.Do.M_leave();
			});
		}
		internal void Menu_chosen(string X_Alias) {
			if (!Ready_for_events()) return;
			((C_Form)AL4Object.Obj.write).F_menu_alias = X_Alias;
			try { Fire(MENU, None_control, () => Form_obj.Do.M_menu_item()); }
			finally {
				// The alias is cleared after the event unless the form went away meanwhile.
				if (Ready_for_events()) ((C_Form)AL4Object.Obj.write).F_menu_alias = "";
			}
		}

		// ---------------------------------------------------------------- paint
		// the paint box's M_before_paint, the form's M_paint and the paint box's M_after_paint, with the
		// Graphics of this Paint event given to the paint canvas; the area to repaint (that the canvas erases)
		// takes in the area the window system asks for
		internal void Paint_control(Paint_box X_P, Graphics X_G, Rectangle X_Clip) {
			Ref_obj r = Tag_ref(X_P);
			if (r == null) return;
			long h = ((C_Control)r.Obj).F_Handle;
			// The Graphics is valid only during this Paint event, so it is removed even on an
			// error.
			painting[h] = X_G;
			try {
				Fire(PAINT, r, () => {
					C_Paintbox pb = r.Obj as C_Paintbox;
					if (pb != null) {
						Add_invalid_rect(r, X_Clip);
						pb.Do.M_before_paint();
					}
					try { Form_obj.Do.M_paint(); }
					finally { if (pb != null) pb.Do.M_after_paint(); }
				});
			} finally { painting.Remove(h); }
		}

		static void Add_invalid_rect(Ref_obj X_Box, Rectangle X_R) {
			C_Geometry.St_rect ir = (C_Geometry.St_rect)((C_Paintbox)X_Box.Obj).F_invalid_rect.Obj;
			double x = Pixels(X_R.X), y = Pixels(X_R.Y), r = Pixels(X_R.Right), b = Pixels(X_R.Bottom);
			// A pending rectangle is merged with the new one. Pending (10,10, 20×20) with new
			// (25,5)-(40,15) gives (10,5, 30×25). An empty pending rectangle is simply replaced.
			if (ir.f_Width > 0 && ir.f_Height > 0) {
				C_Geometry.St_point loc = (C_Geometry.St_point)ir.f_Loc.Obj;
				r = Math.Max(r, loc.f_X + ir.f_Width);
				b = Math.Max(b, loc.f_Y + ir.f_Height);
				x = Math.Min(x, loc.f_X);
				y = Math.Min(y, loc.f_Y);
			}
			Ref_obj n = C_Geometry.St_rect.New();
			AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)n.Obj.write).f_Loc, C_Geometry.M_Pt(x, y).Obj);
			((C_Geometry.St_rect)n.Obj).f_Loc.Ref_dec_hard();
			((C_Geometry.St_rect)n.Obj.write).f_Width = r - x;
			((C_Geometry.St_rect)n.Obj.write).f_Height = b - y;
			AL4_object.Object_assign_hard(ref ((C_Paintbox)X_Box.Obj.write).F_invalid_rect, n.Obj);
		}

		// ---------------------------------------------------------------- keys
		// the key goes to the form (KeyPreview) with the focused AL4 control as sender and F_Key filled in;
		// an answer other than 0 from M_key_down / M_key_press / M_key_up keeps the key from the control
		// (the focused AL4 control, or the NONE control; also C_Form's active control)
		Ref_obj Key_sender() {
			Control a = ActiveControl;
			// Descends through nested containers to the innermost active control, stopping at a
			// container that is itself an AL4 control.
			while (a is ContainerControl && ((ContainerControl)a).ActiveControl != null && !(a.Tag is Ref_obj))
				a = ((ContainerControl)a).ActiveControl;
			return Tag_ref(a) ?? None_control;
		}
		C_Form.St_key_info Fill_key(Keys X_Code, bool X_Shift, bool X_Ctrl, bool X_Alt, string X_Char) {
			C_Form.St_key_info k = (C_Form.St_key_info)Form_obj.F_Key.Obj.write;
			k.f_Special = (long)X_Code;
			k.f_Char = X_Char;
			k.f_Shift = X_Shift;
			k.f_Ctrl = X_Ctrl;
			k.f_Alt = X_Alt;
			// ModifierKeys does not report the Windows keys, so they are tracked in keys_down.
			k.f_Win = keys_down.Contains(Keys.LWin) || keys_down.Contains(Keys.RWin);
			k.f_Caps = IsKeyLocked(Keys.CapsLock);
			// Reset for every key, so an f_Ignore set by a handler of an earlier key does not
			// carry over.
			k.f_Right = false;
			k.f_Ignore = false;
			return k;
		}
		void Key_event(KeyEventArgs e, byte X_Kind) {
			// Tracked before the readiness check, so keys_down stays right while events are
			// dropped.
			if (X_Kind == KEY_DOWN) keys_down.Add(e.KeyCode);
			else keys_down.Remove(e.KeyCode);
			if (!Ready_for_events()) return;
			Ref_obj r = Key_sender();
			C_Form.St_key_info k = Fill_key(e.KeyCode, e.Shift, e.Control, e.Alt, "");
			byte answer = 0;
			// active is set only when the focused control is an AL4 control.
			Control active = Tag_ref(ActiveControl) == null ? null : ActiveControl;
			in_key_up = X_Kind == KEY_UP;
			key_clicked = null;
			try {
				Fire(X_Kind, r, () => answer = X_Kind == KEY_DOWN ? Form_obj.Do.M_key_down() : Form_obj.Do.M_key_up());
			} finally { in_key_up = false; }
			// A handler that clicked the focused button in M_key_up keeps back the native click of
			// that key.
			if (answer != 0 || k.f_Ignore || (key_clicked != null && key_clicked == active)) {
				e.Handled = true;
				// Suppressing on KEY_DOWN also keeps back the KeyPress that follows.
				if (X_Kind == KEY_DOWN) e.SuppressKeyPress = true;
			}
			// The record of a native click lasts one key stroke.
			if (X_Kind == KEY_UP) key_native_clicked = null;
		}
		void Key_press(KeyPressEventArgs e) {
			if (!Ready_for_events()) return;
			C_Form.St_key_info k = Fill_key(Keys.None, (ModifierKeys & Keys.Shift) != 0, (ModifierKeys & Keys.Control) != 0,
				(ModifierKeys & Keys.Alt) != 0, e.KeyChar.ToString());
			byte answer = 0;
			Fire(KEY_PRESS, Key_sender(), () => answer = Form_obj.Do.M_key_press());
			if (answer != 0 || k.f_Ignore) e.Handled = true;
		}
	}
}
