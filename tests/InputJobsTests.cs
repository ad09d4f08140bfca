// Jobs of the clipboard, the keyboard and the mouse: the parameter table, screenshots, gestures on the view, undo/redo,
// run from native events (keys, clicks, mouse messages) through the back end into the forms' handlers.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AL4;
using EvviTor;
using Xunit;
using static Main_plasma_tides.Tests.Program_start;

namespace Main_plasma_tides.Tests {
	/// <summary>
	/// the forms come from Program_start.Forms() and are shared by every test, so each test first
	/// sets the state it needs with Satellites
	/// </summary>
	public class InputJobsTests : IDisposable {
		readonly C_Main_plasma_tides main;
		readonly C_Satellite_param param;
		public InputJobsTests() {
			main = Program_start.Forms();
			param = (C_Satellite_param)main.F_Satellite_param.Obj;
		}
		// the forms are shared by all tests: left with the one default satellite of the start
		public void Dispose() {
			// Dispose leaves the one unnamed default satellite, and setting clean lets the next
			// Satellites("") skip the rebuild
			Satellites("");
			clean = true;
		}
		static bool clean; // the state left by Dispose, that Satellites("") makes

		// ---------------------------------------------------------------- the state a test starts from
		// default satellites (as M_after_CONSTRUCT makes the first one), the first one current, no filter, no undo
		void Satellites(params string[] names) {
			// the rebuild is skipped only for Satellites("") right after a Dispose; clean goes
			// false at once, so a second Satellites("") in the same test rebuilds
			bool same = clean && names.Length == 1 && names[0] == "";
			clean = false;
			if (same) return;
			param.F_All_satellites.Clear();
			foreach (string n in names) {
				Ref_obj r = C_Satellite_param.St_satellite_param.New();
				var s = (C_Satellite_param.St_satellite_param)r.Obj.write;
				s.f_Name = n; s.f_Period = 100000; s.f_Excentricity = 0.5; s.f_Cone_a = 90; s.f_SpeedK = 0.2;
				s.f_Deviation = 30; s.f_Deviation_final = 60; s.f_Activity = 200000;
				// the list gets a clone of the new record, not r itself
				param.F_All_satellites.Add(((Structure_any)r.Obj).Clone());
			}
			// the items are the numbers 1 to n, one per line: for three names "1\r\n2\r\n3"
			Combo(param.F_Satellite_num).Do.M_Set_items(string.Join("\r\n", names.Select((n, i) => (i + 1).ToString())));
			// selected only after the items are set, so that index 0 exists
			Select(0);
			param.Write.F_Enable_filtering = false;
			param.Write.F_Grab_to_grid = false;
			param.Write.F_Grab_markers = false;
			Edit(param.F_Filter_sat).Do.M_Set_text("");
			// emptied after Select, so the tests count undo and redo entries from zero
			main.F_Stack_undo.Clear();
			main.F_Stack_redo.Clear();
			// the pan test counts its offsets from 0.5
			main.Write.F_Offset_x = main.Write.F_Offset_y = 0.5;
			main.Write.F_rotate_s = main.Write.F_rotate_p = 0;
			AL4_object.Object_assign_hard(ref main.Write.F_last_mouse_shift, C_Geometry.M_Pt(0, 0).Obj);
			// the repaints the changes asked for are run before the test goes on
			Program_start.Events();
		}
		// the satellite picked in SATELLITE_NUM, its values in the edits
		void Select(int i) {
			Combo(param.F_Satellite_num).Do.M_Select(i);
			param.Do.M_selected_satellite();
		}

		// ---------------------------------------------------------------- the user's hands
		// a key pressed and released in a form: the KeyDown / KeyUp messages the back end gets
		static void Key(C_Form f, Keys k) {
			AL4Form F = Native_form(f);
			Raise(F, "OnKeyDown", new KeyEventArgs(k));
			Raise(F, "OnKeyUp", new KeyEventArgs(k));
		}
		// the mouse messages of a control (its own coordinates); a button is held (for M_Global_key) from down to up
		static void Mouse(Ref_obj x, string what, MouseButtons b, int X, int Y) {
			Control c = Native(x);
			// the global button state is set before the down message and cleared only after the up
			// message, so handlers that read it see the button held
			if (what == "Down") Hold(b);
			// a move message carries no button and a click count of 0; down and up carry the
			// button and 1
			Raise(c, "OnMouse" + what, new MouseEventArgs(what == "Move" ? MouseButtons.None : b, what == "Move" ? 0 : 1, X, Y, 0));
			if (what == "Up") Hold(MouseButtons.None);
			Program_start.Events(); // the paint asked for (the paint box takes no move while a paint is pending)
		}
		static void Drag(Ref_obj x, MouseButtons b, int X0, int Y0, int X1, int Y1) {
			Mouse(x, "Down", b, X0, Y0);
			Mouse(x, "Move", b, X1, Y1);
			Mouse(x, "Up", b, X1, Y1);
		}
		// the state of the mouse buttons and of the Shift key as Mono's X11 driver keeps it from the X server
		static readonly Type X11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
		static void Hold(MouseButtons b) {
			X11.GetField("MouseState", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, b);
		}
		static void Hold_shift(bool on) {
			object kb = X11.GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			byte[] state = (byte[])kb.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(kb);
			// 0x80 marks the entry as held, 0 as released; the table is static, so a test that
			// sets it must clear it
			state[16] = (byte)(on ? 0x80 : 0);
		}

		static string[] Rows(string text) { return text.Split(new[] { "\r\n" }, StringSplitOptions.None); }
		// the view as its paint box paints itself (M_paint)
		Bitmap View() {
			Control pb = Native(main.F_PBox);
			Bitmap b = new Bitmap(pb.Width, pb.Height);
			pb.DrawToBitmap(b, new Rectangle(0, 0, pb.Width, pb.Height));
			return b;
		}
		/// <summary>
		/// a teal pixel has little red and a lot of green and blue, for example (0, 128, 128)
		/// </summary>
		static bool Overlay(Color c) { return c.R < 40 && c.G > 100 && c.B > 100; } // 0xFF808000: teal
		static int Count(Bitmap b, Rectangle r, Func<Color, bool> f) {
			int n = 0;
			// the rectangle is clamped to the bitmap, so a rectangle that crosses the edge only
			// counts the pixels inside
			for (int y = Math.Max(0, r.Top); y < Math.Min(b.Height, r.Bottom); y++)
				for (int x = Math.Max(0, r.Left); x < Math.Min(b.Width, r.Right); x++)
					if (f(b.GetPixel(x, y))) n++;
			return n;
		}
		int W { get { return Native(main.F_PBox).Width; } }
		int H { get { return Native(main.F_PBox).Height; } }

		// ---------------------------------------------------------------- the parameter table (M_key_down of Param)
		[Fact]
		public void F5_copies_13_tab_separated_rows_with_a_column_per_satellite() {
			Satellites("", "Io");
			Select(1);
			Edit(param.F_Excentricity).Do.M_Set_text("0.7");
			Key(param, Keys.F5);
			string[] rows = Rows(Clipboard.GetText());
			Assert.Equal(14, rows.Length); // 13 rows, each ending in CRLF
			Assert.Equal("", rows[13]);
			Assert.Equal("Parameter \\ Satellite\t1\tIo", rows[0]);
			Assert.Equal("e\t0.5\t0.7", rows[2]);
			Assert.Equal("Starting angle\t0\t0", rows[10]);
			Assert.StartsWith("a\t", rows[11]);
		}

		[Fact]
		public void While_filtering_F5_copies_only_the_filtered_satellites() {
			Satellites("", "", "");
			param.Write.F_Enable_filtering = true;
			Edit(param.F_Filter_sat).Do.M_Set_text("3");
			Key(param, Keys.F5);
			Assert.Equal("Parameter \\ Satellite\t3", Rows(Clipboard.GetText())[0]);
		}

		[Fact]
		public void F6_pastes_a_table_into_the_satellites_its_columns_name() {
			Satellites("", "", "Io");
			Select(1);
			Clipboard.SetText("Parameter \\ Satellite\t2\r\nPeriod\t-50000\r\ne\t0.3\r\nv1\t0.4\r\nv2\t0.6\r\nd1\t10\r\nd2\t20\r\n" +
				"cone\t45\r\nRot projeciion\t90\r\nInclination\t-30\r\nStarting angle\t180\r\na\t1\r\nq\t2\r\n");
			Key(param, Keys.F6);
			var s = Sat(1);
			double[] want = { -50000, 0.3, 0.4, 0.6, 10, 20, 45, 90, -30, 180 };
			double[] got = { s.f_Period, s.f_Excentricity, s.f_SpeedK, s.f_FinalK, s.f_Deviation, s.f_Deviation_final, s.f_Cone_a, s.f_Rotate, s.f_Inclin, s.f_StartA };
			// each value is compared to 9 decimal places
			for (int i = 0; i < want.Length; i++) Assert.Equal(want[i], got[i], 9);
			Assert.Equal(200000, s.f_Activity); // not in the table
			Assert.Equal("0.3", Edit(param.F_Excentricity).Do.M_Text());
			Assert.Equal(0.5, Sat(0).f_Excentricity);
			Clipboard.SetText("Parameter \\ Satellite\tIo\r\nPeriod\t1\r\ne\t0.2\r\n"); // F5 heads a named satellite's column with its name
			Key(param, Keys.F6);
			Assert.Equal(0.2, Sat(2).f_Excentricity, 9);
			Assert.Equal(0.3, Sat(1).f_Excentricity, 9);
		}

		[Fact]
		public void F6_with_any_other_text_changes_nothing() {
			Satellites("");
			Clipboard.SetText("hello");
			Key(param, Keys.F6);
			Clipboard.SetText("Period\t1\r\ne\t0.9\r\n");
			Key(param, Keys.F6);
			Assert.Equal(0.5, Sat(0).f_Excentricity);
			Assert.Equal(100000, Sat(0).f_Period);
		}

		// ---------------------------------------------------------------- screenshots (M_click of Param)
		Bitmap Screenshot() {
			// the click only asks for the copy, and the clipboard is filled once the events run
			C_AL4_form.M_Control_click(param.F_Make_screenshot);
			Program_start.Events();
			return Clipboard_image();
		}
		// the image as Mono's X11 clipboard gives it to a program asking for it: its source, serialized (Mono reads no image back itself)
		static Bitmap Clipboard_image() {
			object data = X11.GetField("Clipboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			object img = data.GetType().GetField("image_source", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(data);
			// the round trip through the formatter gives a new Bitmap, so the test does not keep
			// the clipboard's own object
			var f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			using (var m = new System.IO.MemoryStream()) {
				f.Serialize(m, img);
				m.Position = 0;
				return (Bitmap)f.Deserialize(m);
			}
		}

		[Fact]
		public void Screenshot_puts_the_view_on_the_clipboard_as_a_32_bit_image() {
			Satellites("");
			((C_Form.St_key_info)param.F_Key.Obj.write).f_Ctrl = false;
			Bitmap b = Screenshot(); // the program's bitmap is released by now: the clipboard keeps its own
			Assert.Equal(new Size(W, H), b.Size);
			Assert.Equal(32, Image.GetPixelFormatSize(b.PixelFormat));
			// more than half of the pixels are opaque black
			Assert.True(Count(b, new Rectangle(0, 0, W, H), c => c == Color.FromArgb(255, 0, 0, 0)) > W * H / 2, "a black sky");
			Assert.True(Count(b, new Rectangle(0, 0, W, H), c => c.R > 200 && c.G > 200 && c.B > 200) > 100, "the arms in white");
		}

		[Fact]
		public void With_GRAB_GRID_the_screenshot_is_cut_into_100_pixel_tiles_between_white_lines() {
			Satellites("");
			((C_Form.St_key_info)param.F_Key.Obj.write).f_Ctrl = false;
			Bitmap view = Screenshot();
			param.Write.F_Grab_to_grid = true;
			Bitmap b = Screenshot();
			param.Write.F_Grab_to_grid = false;
			// there is one white line per 100 pixels: for a view 800 × 600 the image is 808 × 606
			Assert.Equal(new Size(W * 101 / 100, H * 101 / 100), b.Size);
			// the first tile covers x 0 to 99, so x = 100 is the first line
			Assert.Equal(Color.FromArgb(255, 255, 255, 255), b.GetPixel(100, 50)); // the lines after the first tiles
			// tiles at y 0–99 and 101–200, with the lines at y 100 and 201
			Assert.Equal(Color.FromArgb(255, 255, 255, 255), b.GetPixel(50, 201));
			foreach (Point p in new[] { new Point(3, 3), new Point(150, 60), new Point(W - 10, H - 10), new Point(W / 2, H / 2) })
				Assert.Equal(view.GetPixel(p.X, p.Y), b.GetPixel(p.X + p.X / 100, p.Y + p.Y / 100));
		}

		[Fact]
		public void Ctrl_and_Screenshot_puts_the_parameter_panel_on_the_clipboard() {
			Satellites("");
			((C_Form.St_key_info)param.F_Key.Obj.write).f_Ctrl = true;
			Bitmap b = Screenshot();
			((C_Form.St_key_info)param.F_Key.Obj.write).f_Ctrl = false;
			Assert.Equal(Native_form(param).ClientSize.Width, b.Width);
			// more than 10 rows of 17 points, and less than twice the view's height
			Assert.True(b.Height > 10 * 17 && b.Height < H * 2, "rows of 17 points: " + b.Height);
			Assert.Equal(Color.FromArgb(255, 0xC0, 0xC0, 0xC0), b.GetPixel(1, 1));
		}

		// ---------------------------------------------------------------- gestures on the view (M_mouse_down/move/up of Main)
		[Fact]
		public void Left_drags_in_the_bands_change_projection_start_inclination_and_eccentricity() {
			Satellites("");
			// each band is an eighth of the view, and every press starts in the middle of its band
			int dx = W / 8, dy = H / 8;
			Drag(main.F_PBox, MouseButtons.Left, W / 2, H / 8, W / 2 + dx, H / 8); // top
			Drag(main.F_PBox, MouseButtons.Left, W / 2, H - H / 8, W / 2 - dx, H - H / 8); // bottom
			Drag(main.F_PBox, MouseButtons.Left, W - W / 8, H / 2, W - W / 8, H / 2 + dy); // right
			Drag(main.F_PBox, MouseButtons.Left, W / 8, H / 2, W / 8, H / 2 - dy); // left
			// worked numbers for 800 × 600: dx = 100 gives a projection of 45 and a start of 315;
			// dy = 75 gives an inclination of 22 and e = 0.5 + 75/600 = 0.625
			double proj = Math.Truncate(dx * 360.0 / W), start = Math.Truncate(360 - dx * 360.0 / W), incl = Math.Truncate(dy * 180.0 / H);
			double e = Math.Truncate((0.5 + (double)dy / H) * 10000) / 10000;
			Assert.Equal(new[] { proj, start, incl }, new[] { Sat(0).f_Rotate, Sat(0).f_StartA, Sat(0).f_Inclin });
			Assert.Equal(e, Sat(0).f_Excentricity, 9);
			Assert.Equal(AL4_system.Str(e), Edit(param.F_Excentricity).Do.M_Text());
			Assert.Equal(4, main.F_Stack_undo.Count); // a snapshot at every press
		}

		[Fact]
		public void A_left_drag_in_the_middle_pans_and_a_move_without_a_button_changes_nothing() {
			Satellites("");
			Mouse(main.F_PBox, "Move", MouseButtons.None, W / 8, H / 2 - 40);
			Assert.Equal(0.5, Sat(0).f_Excentricity);
			Drag(main.F_PBox, MouseButtons.Left, W / 2, H / 2, W / 2 + 20, H / 2 - 10);
			double side = Math.Min(W, H);
			// the pan is scaled by the shorter side: 0.5 + 20/600 ≈ 0.5333 for 800 × 600
			Assert.Equal(0.5 + 20 / side, main.F_Offset_x, 9);
			Assert.Equal(0.5 - 10 / side, main.F_Offset_y, 9);
			// a drag ten widths to the left, far past the edge, to reach the clamp
			Drag(main.F_PBox, MouseButtons.Left, W / 2, H / 2, W / 2 - 10 * W, H / 2);
			Assert.Equal(0.001, main.F_Offset_x, 9); // clamped
		}

		[Fact]
		public void The_eccentricity_drag_stays_within_0_and_0_9999() {
			Satellites("");
			Drag(main.F_PBox, MouseButtons.Left, W / 8, H / 2, W / 8, H / 2 - 5 * H);
			Assert.Equal(0.9999, Sat(0).f_Excentricity);
			Drag(main.F_PBox, MouseButtons.Left, W / 8, H / 2, W / 8, H / 2 + 5 * H);
			Assert.Equal(0, Sat(0).f_Excentricity);
		}

		[Fact]
		public void A_right_drag_in_the_bottom_band_turns_the_view_and_a_right_press_elsewhere_resets_it() {
			Satellites("");
			Drag(main.F_PBox, MouseButtons.Right, W / 2, H - H / 8, W / 2 + W / 4, H - H / 8 + H / 8);
			// W / 4 across gives 90 degrees; H / 8 down gives 45
			Assert.Equal((W / 4) * 360.0 / W, main.F_rotate_s, 9);
			Assert.Equal((H / 8) * 360.0 / H, main.F_rotate_p, 9);
			Mouse(main.F_PBox, "Down", MouseButtons.Right, W / 2, H / 2);
			Bitmap held = View(); // only the image (none here) while the right button is held
			Mouse(main.F_PBox, "Up", MouseButtons.Right, W / 2, H / 2);
			Assert.Equal(0, main.F_rotate_s);
			Assert.Equal(0, main.F_rotate_p);
			Assert.Equal(0, Count(held, new Rectangle(0, 0, W, H), c => c.R > 200 && c.G > 200 && c.B > 200));
			Assert.Equal(0.5, Sat(0).f_Excentricity); // the satellite is not changed
		}

		// ---------------------------------------------------------------- hover, distance, hint box
		[Fact]
		public void Hovering_the_top_band_shows_its_hint_and_TIMER_CLEAR_clears_the_overlay_once_the_mouse_is_away() {
			Satellites("");
			Control pb = Native(main.F_PBox);
			Rectangle hint = new Rectangle(W / 4 + 24, 0, 80, 30); // at the mouse + (20, -20), not above the top
			// the real pointer is placed as well as the message being sent
			Cursor.Position = pb.PointToScreen(new Point(W / 2, H / 2)); // the real pointer: over the form
			Mouse(main.F_PBox, "Move", MouseButtons.None, W / 2, H / 2);
			int middle = Count(View(), hint, Overlay);
			Cursor.Position = pb.PointToScreen(new Point(W / 4 + 4, H / 16));
			Mouse(main.F_PBox, "Move", MouseButtons.None, W / 4 + 4, H / 16);
			int top = Count(View(), hint, Overlay);
			Assert.True(main.F_drawn_dist);
			// the pointer goes to the bottom right corner of the primary screen, off the form, so
			// the timer finds the mouse away
			Cursor.Position = new Point(Screen.PrimaryScreen.Bounds.Right - 1, Screen.PrimaryScreen.Bounds.Bottom - 1);
			var timer = (System.Windows.Forms.Timer)AL4Form.All_descriptors[(int)((C_Control)main.F_Timer_clear.Obj).F_Handle];
			// the timer's tick is run directly instead of waiting for it
			typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
			pb.Update(); // the paint the timer asked for
			Assert.Equal(0, middle);
			Assert.True(top > 20, "hint pixels: " + top);
			Assert.False(main.F_drawn_dist);
			Assert.Equal(0, Count(View(), new Rectangle(0, 0, W, H), Overlay));
		}

		[Fact]
		public void Shift_and_move_draws_the_distance_from_the_centre_and_the_next_screenshot_takes_it_once() {
			Satellites("");
			// finally releases Shift even if the move throws, since the key table outlives the
			// test
			try {
				Hold_shift(true);
				Mouse(main.F_PBox, "Move", MouseButtons.None, W / 2, H / 2 + H / 3);
			} finally { Hold_shift(false); }
			Rectangle line = new Rectangle(W / 2 - 3, H / 2 + H / 6, 7, 1); // half way from the centre to the mouse
			Assert.True(Count(Screenshot(), line, Overlay) > 0, "the line from the centre to the mouse");
			// the second screenshot no longer has the line
			Assert.Equal(0, Count(Screenshot(), line, Overlay));
		}

		[Fact]
		public void Clicking_the_hint_box_copies_a_from_its_left_half_and_q_from_its_right_half() {
			Satellites("");
			int w = Native(param.F_LabelHint1).Width;
			Mouse(param.F_LabelHint1, "Down", MouseButtons.Left, 5, 5);
			Mouse(param.F_LabelHint1, "Up", MouseButtons.Left, 5, 5);
			string a = Clipboard.GetText();
			Mouse(param.F_LabelHint1, "Down", MouseButtons.Left, w - 5, 5);
			Mouse(param.F_LabelHint1, "Up", MouseButtons.Left, w - 5, 5);
			// the text for a may end with a space
			Assert.Matches(@"^a = [0-9.]+ L\.Y\. ?$", a);
			Assert.Matches(@"^q = [0-9.]+ L\.Y\.$", Clipboard.GetText());
		}

		// ---------------------------------------------------------------- undo / redo (M_key_down of either form)
		[Fact]
		public void Ctrl_Z_brings_the_values_before_a_drag_back_and_Ctrl_Shift_Z_the_dragged_ones() {
			Satellites("");
			Drag(main.F_PBox, MouseButtons.Left, W / 8, H / 2, W / 8, H / 2 - H / 10);
			double dragged = Sat(0).f_Excentricity;
			Assert.NotEqual(0.5, dragged);
			// undo keys work in either form: this one goes to main, the redo to param
			Key(main, Keys.Z | Keys.Control);
			Assert.Equal(0.5, Sat(0).f_Excentricity);
			Assert.Equal("0.5", Edit(param.F_Excentricity).Do.M_Text());
			Assert.Equal(0, main.F_Stack_undo.Count);
			Key(param, Keys.Z | Keys.Control | Keys.Shift);
			Assert.Equal(dragged, Sat(0).f_Excentricity);
			Assert.Equal(dragged.ToString(System.Globalization.CultureInfo.InvariantCulture), Edit(param.F_Excentricity).Do.M_Text());
			Assert.Equal(1, main.F_Stack_undo.Count);
			Assert.Equal(0, main.F_Stack_redo.Count);
			Key(param, Keys.Z | Keys.Control | Keys.Shift); // an empty redo stack: nothing
			Assert.Equal(1, main.F_Stack_undo.Count);
		}
	}
}
