// AL4 Windows Forms back end: the host form of every AL4 form, the handle registry, units, application and forms (part 1 of AL4Form).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvviTor;

namespace AL4 {
	public partial class AL4Form : Form {
		// Handles: the index of the native object (AL4Form, AL4Column, Control, Timer, FileDialog,
		// FolderBrowserDialog, Font) in All_descriptors; 0 is never used (it means "no handle"); freed slots are reused.
		public static List<object> All_descriptors = new List<object> { null };
		// Graphics of the Paint event being handled, per control handle.
		static Dictionary<long, Graphics> painting = new Dictionary<long, Graphics>();
		public static List<Rectangle> Monitors_stored = new List<Rectangle>();
		public static int Main_form_handle;
		static bool forms_autoscroll = true;

		/// <summary>
		/// Searches from index 1 for the first freed (null) slot, so slot 0 stays reserved, and
		/// reuses it; with no free slot it appends. Example: [null, A, null, B] puts X_O at 2;
		/// [null, A] appends it at 2.
		/// </summary>
		public static int New_descriptor(object X_O) {
			int i = All_descriptors.IndexOf(null, 1);
			if (i < 0) {
				All_descriptors.Add(X_O);
				return All_descriptors.Count - 1;
			}
			All_descriptors[i] = X_O;
			return i;
		}
		/// <summary>
		/// The explicit null test matters: IndexOf(null, 1) would return a freed slot. An object
		/// that is not registered gives -1 from IndexOf, which Math.Max turns into 0, the "no
		/// handle" value.
		/// </summary>
		public static int Handle_of(object X_O) {
			return X_O == null ? 0 : Math.Max(0, All_descriptors.IndexOf(X_O, 1));
		}
		/// <summary>
		/// Any handle outside 1..Count-1 yields null instead of throwing. The long is cast to int
		/// only after the range check.
		/// </summary>
		internal static object At(long X_H) { return X_H > 0 && X_H < All_descriptors.Count ? All_descriptors[(int)X_H] : null; }
		/// <summary>
		/// The typed lookups use "as", so a slot holding another kind of object reads as null and
		/// callers need only one null test.
		/// </summary>
		static AL4Form Form_at(long X_H) { return At(X_H) as AL4Form; }
		static Control Control_at(long X_H) { return At(X_H) as Control; }
		static AL4Column Column_at(long X_H) { return At(X_H) as AL4Column; }

		// the Graphics to draw on for a paint canvas of the control X_Control (null outside its Paint event)
		public static Graphics Paint_graphics(long X_Control) {
			Graphics g;
			return painting.TryGetValue(X_Control, out g) ? g : null;
		}

		// AL4 units are points (1/72 inch); Points gives device pixels, Pixels gives AL4 units
		static double scale = 0;
		/// <summary>
		/// Computed once, from the screen's horizontal DPI, and cached in scale; 0 means not yet
		/// computed. Example: 96 DPI gives 96 / 72 = 1.333 pixels per unit.
		/// </summary>
		static double Scale {
			get {
				if (scale == 0)
					using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) scale = g.DpiX / 72.0;
				return scale;
			}
		}
		/// <summary>
		/// Rounds to the nearest pixel. Example at 96 DPI: 72 units become 96 pixels.
		/// </summary>
		public static int Points(double X_P) { return (int)Math.Round(X_P * Scale); }
		/// <summary>
		/// No rounding is done here, so Pixels(Points(x)) can differ from x by up to half a pixel.
		/// </summary>
		public static double Pixels(double X_P) { return X_P / Scale; }

		// ---------------------------------------------------------------- the form instance
		public Ref_obj AL4Object;
		/// <summary>
		/// The visibility the program asked for, set by the show and hide functions; it is kept
		/// apart from Visible.
		/// </summary>
		public bool Hidden;
		/// <summary>
		/// Read by Do_Make_form_tool_window, which shows a taskbar button only for a form that is
		/// not a tool window.
		/// </summary>
		public bool button_in_taskbar;
		public bool defined_button_in_taskbar;
		public bool No_borders;
		public PointF Popup_point;
		public PointF Mouse_point;
		public byte Mouse_button;
		public double Mouse_wheel_vertical;
		public double Mouse_wheel_horizontal;
		internal AL4Column Current_column;
		internal List<Timer> Timers = new List<Timer>();
		/// <summary>
		/// closing_by_program is true only during the Close call in Do_form_close, and no_activate
		/// only during the Show in Do_show_noactivate. dispose_pending records that Do_Destroy_form
		/// skipped Dispose because busy was above zero.
		/// </summary>
		bool closing_by_program, shown_once, no_activate, dispose_pending;
		/// <summary>
		/// While busy is above zero, Do_Destroy_form defers disposal by setting dispose_pending.
		/// </summary>
		int busy;

		public AL4Form() {
			// KeyPreview lets the form see key events before its focused control does.
			KeyPreview = true;
			// Turning automatic scaling off keeps sizes exactly as set, since they are already
			// converted to pixels through Points.
			AutoScaleMode = AutoScaleMode.None;
			Wire_form();
		}
		/// <summary>
		/// Null when no AL4 object is attached or when that object is not a C_Form.
		/// </summary>
		public C_Form Form_obj { get { return AL4Object == null ? null : AL4Object.Obj as C_Form; } }
		bool Is_main { get { return Main_form_handle != 0 && Form_at(Main_form_handle) == this; } }
		/// <summary>
		/// WinForms reads this when the form is shown; it is true only inside Do_show_noactivate.
		/// </summary>
		protected override bool ShowWithoutActivation { get { return no_activate; } }
		/// <summary>
		/// The timers stay in Timers and keep their handles; they only stop firing.
		/// </summary>
		public void Deactivate_trays_timers() {
			foreach (Timer t in Timers) t.Enabled = false;
		}
		public void Adjust_columns_docking() { Do_adjust_form_columns(Handle_of(this)); }

		// ---------------------------------------------------------------- application
		public static void Do_Screen_created(Ref_obj X_S) {
			// Visual styles are enabled here, before forms are shown, and the monitor list is
			// snapshotted.
			Application.EnableVisualStyles();
			Do_list_monitors();
			Screen_handler.Last_time = DateTime.Now;
		}
		public static Ref_obj call_do_long_operation(Ref_obj X_Caller, Ref_obj X_Exist) {
			return C_Long_operation.M_do_long_operation_synchronously(X_Caller, X_Exist);
		}
		// the message loop; it ends when the main form closes
		public static void Do_Application_Run() {
			// With a live main form the loop returns when that form closes. Without one,
			// Application.Run() keeps running until the application is told to exit.
			AL4Form main = Form_at(Main_form_handle);
			if (main != null && !main.IsDisposed) Application.Run(main);
			else Application.Run();
		}
		/// <summary>
		/// Applies the value at once to every registered AL4Column and also stores it in
		/// forms_autoscroll.
		/// </summary>
		public static void Set_forms_autoscroll(bool X_A) {
			forms_autoscroll = X_A;
			foreach (AL4Column c in All_descriptors.OfType<AL4Column>()) c.AutoScroll = X_A;
		}
		public static void Do_list_monitors() {
			// The list is rebuilt from scratch, so a stale snapshot stays in place until this runs
			// again.
			Monitors_stored.Clear();
			foreach (Screen s in Screen.AllScreens) Monitors_stored.Add(s.Bounds);
		}
		public static long Count_screen_monitors() { return Monitors_stored.Count; }
		public static bool Is_mouse_button_pressed(byte X_B) {
			// Index 1..5 selects Left, Right, Middle, XButton1 or XButton2. 0 and values above 5
			// return false. Example: X_B = 3 tests Middle.
			MouseButtons[] b = { MouseButtons.None, MouseButtons.Left, MouseButtons.Right, MouseButtons.Middle, MouseButtons.XButton1, MouseButtons.XButton2 };
			return X_B > 0 && X_B < b.Length && (Control.MouseButtons & b[X_B]) != 0;
		}
		// keys pressed while one of the program's forms had the keyboard (there is no global key state here)
		static HashSet<Keys> keys_down = new HashSet<Keys>();
		public static bool Is_keyboard_key_pressed(int X_Key) {
			// X_Key is a virtual-key code, which the Keys enum mirrors. Codes 1, 2, 4, 5 and 6 are
			// the mouse buttons. Left, right and generic Shift, Ctrl and Alt all read the combined
			// modifier state, so left and right are not told apart.
			switch (X_Key) {
			case 1: return Is_mouse_button_pressed(1);
			case 2: return Is_mouse_button_pressed(2);
			case 4: return Is_mouse_button_pressed(3);
			case 5: return Is_mouse_button_pressed(4);
			case 6: return Is_mouse_button_pressed(5);
			case 16: case 160: case 161: return (Control.ModifierKeys & Keys.Shift) != 0;
			case 17: case 162: case 163: return (Control.ModifierKeys & Keys.Control) != 0;
			case 18: case 164: case 165: return (Control.ModifierKeys & Keys.Alt) != 0;
			}
			// Any other key is reported only if it was recorded in keys_down.
			return keys_down.Contains((Keys)X_Key);
		}
		// the timer resolution of Mono's timers needs no request
		public static void Do_Time_BeginPrecision(int X_Prec) { }
		public static void Do_Time_EndPrecision(int X_Prec) { }

		// ---------------------------------------------------------------- forms
		public static long Do_Form_create(Ref_obj X_F, string X_Face, double X_Size) {
			AL4Form F = new AL4Form();
			F.AL4Object = X_F;
			// An empty face keeps the default family, and a size of 0 or less keeps the default
			// size. Example: face "" and size 12 gives the default family at 12 points.
			if (X_Face != "" || X_Size > 0)
				F.Font = new Font(X_Face == "" ? F.Font.FontFamily.Name : X_Face, X_Size > 0 ? (float)X_Size : F.Font.Size);
			return New_descriptor(F);
		}
		public static void Do_Destroy_form(int X_H) {
			AL4Form F = Form_at(X_H);
			if (F == null) return;
			// Frees the slot of every registered control that sits on this form, so those handles
			// read as null and can be reused.
			for (int i = 1; i < All_descriptors.Count; i++) {
				Control c = All_descriptors[i] as Control;
				if (c != null && c != F && c.FindForm() == F) All_descriptors[i] = null;
			}
			// Each timer's slot is freed before the timer is disposed.
			foreach (Timer t in F.Timers) {
				All_descriptors[Handle_of(t)] = null;
				t.Dispose();
			}
			F.Timers.Clear();
			All_descriptors[X_H] = null;
			if (Main_form_handle == X_H) Main_form_handle = 0;
			// The slot is already freed, so the form is unreachable by handle even when its
			// disposal is deferred.
			if (F.busy > 0) F.dispose_pending = true;
			else F.Dispose();
		}
		public static void Do_form_close(int X_H) {
			AL4Form F = Form_at(X_H);
			// Freed handles and already disposed forms are ignored.
			if (F == null || F.IsDisposed) return;
			F.closing_by_program = true;
			// The finally clause resets the flag even if a close handler throws.
			try { F.Close(); } finally { F.closing_by_program = false; }
		}
		public static void Do_show_hide(int X_H, bool X_Show) {
			AL4Form F = Form_at(X_H);
			if (F == null) return;
			F.Hidden = !X_Show;
			// Showing an already visible form only brings it to the front.
			if (!X_Show) F.Hide();
			else if (!F.Visible) F.Show();
			else F.BringToFront();
		}
		public static void Do_show_noactivate(int X_H) {
			AL4Form F = Form_at(X_H);
			if (F == null) return;
			F.Hidden = false;
			F.no_activate = true;
			try { F.Show(); } finally { F.no_activate = false; }
		}
		public static void Do_show_modal(int X_D, int X_P) {
			AL4Form D = Form_at(X_D), P = Form_at(X_P);
			if (D == null) return;
			// ShowDialog cannot be called on a form that is already visible, so the form is hidden
			// first.
			if (D.Visible) D.Hide();
			D.Hidden = false;
			// A manual start position keeps any location set through Do_Set_form_pos, and
			// DialogResult is reset. The parent becomes the owner only when it is visible. The
			// call blocks until the dialog closes.
			D.StartPosition = FormStartPosition.Manual;
			D.DialogResult = DialogResult.None;
			if (P != null && P.Visible) D.ShowDialog(P);
			else D.ShowDialog();
		}
		public static string Do_Get_form_caption(int X_H) {
			AL4Form F = Form_at(X_H);
			return F == null ? "" : F.Text;
		}
		public static void Do_Set_form_caption(int X_H, string X_V) {
			AL4Form F = Form_at(X_H);
			if (F != null) F.Text = X_V;
		}
		// there is no task bar button progress for the program's windows here
		public static void Taskbar_set_value(int X_H, int X_Value, int X_Max) { }
		public static double Do_get_form_left(int X_H) {
			AL4Form F = Form_at(X_H);
			// An invalid handle reads as 0. Otherwise pixels are converted to AL4 units.
			return F == null ? 0 : Pixels(F.Left);
		}
		public static double Do_get_form_top(int X_H) {
			AL4Form F = Form_at(X_H);
			return F == null ? 0 : Pixels(F.Top);
		}
		public static void Do_Set_form_pos(int X_H, double X_L, double X_T) {
			AL4Form F = Form_at(X_H);
			if (F == null) return;
			// Without a manual start position, the first Show could relocate the form.
			F.StartPosition = FormStartPosition.Manual;
			F.Location = new Point(Points(X_L), Points(X_T));
		}
		public static double Do_Get_form_width(int X_H) {
			AL4Form F = Form_at(X_H);
			return F == null ? 0 : Pixels(F.Width);
		}
		public static double Do_Get_form_height(int X_H) {
			AL4Form F = Form_at(X_H);
			return F == null ? 0 : Pixels(F.Height);
		}
		public static void Do_Set_form_size(int X_H, double X_W, double X_Ht) {
			AL4Form F = Form_at(X_H);
			if (F != null) F.Size = new Size(Points(X_W), Points(X_Ht));
		}
		public static void Do_Set_form_min_size(int X_H, double X_W, double X_Ht) {
			AL4Form F = Form_at(X_H);
			if (F != null) F.MinimumSize = new Size(Points(X_W), Points(X_Ht));
		}
		// the form follows the mouse until the left button is released
		static AL4Form moving;
		static Point move_start, move_origin;
		/// <summary>
		/// Records where the cursor and the form were when the move started.
		/// </summary>
		public static void Do_Start_move_form(int X_H) {
			moving = Form_at(X_H);
			if (moving == null) return;
			move_start = Cursor.Position;
			move_origin = moving.Location;
		}
		/// <summary>
		/// Moves the form by the cursor's offset from that start point. Example: origin (100,50),
		/// start (300,200), cursor (310,195) puts the form at (110,45). Moving stops once the left
		/// button is up or the form is disposed.
		/// </summary>
		static void Follow_move() {
			if (moving == null) return;
			if ((Control.MouseButtons & MouseButtons.Left) == 0 || moving.IsDisposed) {
				moving = null;
				return;
			}
			Point p = Cursor.Position;
			moving.Location = new Point(move_origin.X + p.X - move_start.X, move_origin.Y + p.Y - move_start.Y);
		}
		public static void Do_Set_form_alpha_tran(int X_H, int X_Alpha) {
			AL4Form F = Form_at(X_H);
			// Alpha is clamped to 0..255 and mapped to Opacity 0..1. Example: 128 gives about
			// 0.502.
			if (F != null) F.Opacity = Math.Max(0, Math.Min(255, X_Alpha)) / 255.0;
		}
		public static void Do_Make_form_tool_window(AL4Form X_F, bool X_Yes) {
			if (X_F == null) return;
			X_F.FormBorderStyle = X_Yes ? FormBorderStyle.SizableToolWindow : FormBorderStyle.Sizable;
			X_F.ShowInTaskbar = !X_Yes && X_F.button_in_taskbar;
		}
		public static bool Do_Is_form_active(int X_H) {
			AL4Form F = Form_at(X_H);
			return F != null && Form.ActiveForm == F;
		}
		public static void Do_Make_form_active(int X_H) {
			AL4Form F = Form_at(X_H);
			// Only a visible form is activated.
			if (F != null && F.Visible) F.Activate();
		}

		// ---------------------------------------------------------------- messages and menus
		// over form X_H, with its caption, when it is shown
		static DialogResult Message_box(int X_H, string X_Text, MessageBoxButtons X_Buttons) {
			// When the form is visible, the box is owned by it and titled with its caption;
			// otherwise it is titled with the product name.
			AL4Form F = Form_at(X_H);
			return F != null && F.Visible ? MessageBox.Show(F, X_Text, F.Text, X_Buttons)
				: MessageBox.Show(X_Text, Application.ProductName, X_Buttons);
		}
		public static void Do_show_message(int X_H, string X_Text) { Message_box(X_H, X_Text, MessageBoxButtons.OK); }
		public static bool Do_ask_yes_no(int X_H, string X_Text) {
			return Message_box(X_H, X_Text, MessageBoxButtons.YesNo) == DialogResult.Yes;
		}
		public static void Do_list_fonts(int X_Op, ArrayStr X_Names) {
			// X_Op is not used. Names are appended to X_Names without clearing it first.
			foreach (FontFamily f in FontFamily.Families) X_Names.Add(f.Name);
		}
		// X_Menu: lines "ALIAS[,disabled][,checked]:Text[<tab>Hotkey]" or "-"; the chosen item comes as a MENU event
		public static void Do_Popup_menu(int X_H, string X_Menu, double X_X, double X_Y) {
			AL4Form F = Form_at(X_H);
			if (F == null) return;
			ContextMenuStrip m = new ContextMenuStrip();
			foreach (string line in X_Menu.Replace("\r", "").Split('\n')) {
				if (line.Trim() == "") continue;
				if (line.Trim() == "-") {
					m.Items.Add(new ToolStripSeparator());
					continue;
				}
				// Only the first colon splits the head from the text. A line without a colon uses
				// the whole line as both alias and text. Example: "SAVE,disabled:Save\tCtrl+S"
				// gives alias SAVE, a disabled item "Save" and the display hint "Ctrl+S".
				int colon = line.IndexOf(':');
				string[] head = (colon < 0 ? line : line.Substring(0, colon)).Split(',');
				string text = colon < 0 ? line : line.Substring(colon + 1), hot = "";
				int tab = text.IndexOf('\t');
				if (tab >= 0) {
					hot = text.Substring(tab + 1);
					text = text.Substring(0, tab);
				}
				string alias = head[0].Trim();
				ToolStripMenuItem it = new ToolStripMenuItem(text);
				// The hotkey is shown as display text only; no shortcut is bound.
				it.ShortcutKeyDisplayString = hot;
				it.Enabled = !head.Skip(1).Any(x => x.Trim() == "disabled");
				it.Checked = head.Skip(1).Any(x => x.Trim() == "checked");
				it.Click += (s, e) => F.Menu_chosen(alias);
				m.Items.Add(it);
			}
			// The disposal is posted with BeginInvoke, so it runs after the Closed handler has
			// returned.
			m.Closed += (s, e) => F.BeginInvoke((Action)(() => m.Dispose()));
			// The point (0,0) means at the cursor. Any other point is in AL4 units relative to the
			// form's client area.
			Point p = X_X == 0 && X_Y == 0 ? F.PointToClient(Cursor.Position) : new Point(Points(X_X), Points(X_Y));
			m.Show(F, p);
		}
	}
}
