// The jobs of the Satellite parameters window (pick, edit, drag, turtles, display options, filter, reset),
// each run through the form's handlers as the back end joins them, and the record or the main view checked after.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AL4;
using EvviTor;
using Xunit;
using static Main_plasma_tides.Tests.Program_start;

namespace Main_plasma_tides.Tests {
	public class ParamJobsTests : IDisposable {
		// the screen shows the questions and the popup menus: here it keeps the menu and gives the answer set
		class Screen_answers : Methods_C_Screen {
			public string Menu = "", Question = "";
			public bool Answer;
			public Screen_answers(C_Screen X_S) : base(X_S) { }
			/// <summary>
			/// Records the menu definition and shows nothing. A test then picks an item through
			/// Menu_item, as a real choice from the popup would.
			/// </summary>
			public override void M_Menu_popup(Ref_obj X_Form_parent, string X_Menu_def) { Menu = X_Menu_def; }
			/// <summary>
			/// Returns the Answer set by the test, which is false unless a test sets it. A
			/// confirmation therefore reads as no by default.
			/// </summary>
			public override bool M_Ask(Ref_obj X_Form_parent, string X_A) { Question = X_A; return Answer; }
		}
		// the pointer and the left button of the X server (the slider drag reads the button's state from it)
		static class X {
			/// <summary>
			/// Xlib with a null name opens the display given by the DISPLAY environment variable,
			/// so the tests need a running X server.
			/// </summary>
			[DllImport("libX11.so.6")] public static extern IntPtr XOpenDisplay(IntPtr X_Name);
			[DllImport("libX11.so.6")] public static extern int XFlush(IntPtr X_D);
			/// <summary>
			/// In XTest, screen -1 means the pointer's current screen and a zero delay sends the
			/// event at once. The coordinates are absolute screen pixels, which is why the tests
			/// convert label points with PointToScreen.
			/// </summary>
			[DllImport("libXtst.so.6")] public static extern int XTestFakeMotionEvent(IntPtr X_D, int X_Screen, int X_X, int X_Y, UIntPtr X_Delay);
			[DllImport("libXtst.so.6")] public static extern int XTestFakeButtonEvent(IntPtr X_D, uint X_Button, int X_Press, UIntPtr X_Delay);
			[DllImport("libXtst.so.6")] public static extern int XTestFakeKeyEvent(IntPtr X_D, uint X_Keycode, int X_Press, UIntPtr X_Delay);
			[DllImport("libX11.so.6")] public static extern byte XKeysymToKeycode(IntPtr X_D, UIntPtr X_Keysym);
			/// <summary>
			/// Opened lazily on first use by Display and kept open for the rest of the run.
			/// </summary>
			static IntPtr display;
			public static void Move(Point X_P) { XTestFakeMotionEvent(Display, -1, X_P.X, X_P.Y, UIntPtr.Zero); Flush(); }
			public static void Button(bool X_Press) { XTestFakeButtonEvent(Display, 1, X_Press ? 1 : 0, UIntPtr.Zero); Flush(); }
			/// <summary>
			/// The keysym is turned into the server's keycode before the fake key event, because
			/// XTest takes keycodes and these depend on the keyboard map.
			/// </summary>
			public static void Shift(bool X_Press) { XTestFakeKeyEvent(Display, XKeysymToKeycode(Display, (UIntPtr)0xFFE1), X_Press ? 1 : 0, UIntPtr.Zero); Flush(); }
			static IntPtr Display { get { if (display == IntPtr.Zero) display = XOpenDisplay(IntPtr.Zero); return display; } }
			static void Flush() {
				XFlush(Display);
				// XFlush only sends the queued requests. Pumping the WinForms queue five times
				// over about 100 ms lets the form receive and handle the resulting events before
				// the test reads any value.
				for (int i = 0; i < 5; i++) { Thread.Sleep(20); Application.DoEvents(); }
			}
		}

		readonly C_Main_plasma_tides main;
		readonly C_Satellite_param p;
		readonly C_Screen screen;
		/// <summary>
		/// The original DO of the screen, saved so that Dispose can put it back after the
		/// constructor swaps in Screen_answers.
		/// </summary>
		readonly Methods_AL4_object screen_do;
		readonly Screen_answers answers;

		/// <summary>
		/// The answers must be installed before One_default_satellite, because RESET asks a
		/// question that this object answers with yes.
		/// </summary>
		public ParamJobsTests() {
			main = Program_start.Forms();
			p = (C_Satellite_param)main.F_Satellite_param.Obj;
			screen = (C_Screen)main.F_Screen_.Obj;
			screen_do = screen.DO;
			screen.DO = answers = new Screen_answers(screen);
			One_default_satellite();
		}
		/// <summary>
		/// The reset runs while Screen_answers is still installed, so RESET's question is answered
		/// here rather than shown. Only after that is the screen's DO restored.
		/// </summary>
		public void Dispose() {
			One_default_satellite();
			// The chained assignment sets both the filter switch (through Write) and the
			// brightness-by-plasma-speed option to false.
			p.Write.F_Enable_filtering = p.F_Bright_by_plasma_speed = false;
			Edit(p.F_Filter_sat).Do.M_Set_text("");
			screen.DO = screen_do;
			p.Do.M_Set_caption(p.Do.M_caption_loc());
			Program_start.Events();
		}

		// ---------------------------------------------------------------- helpers
		void One_default_satellite() {
			// RESET is confirmed with yes, then Answer goes back to false so that later questions
			// in a test read as no.
			answers.Answer = true;
			Menu_item("RESET");
			answers.Answer = false;
		}
		AL4Form Host { get { return Native_form(p); } }
		// the item chosen in the popup menu, as the menu reports it to the form
		void Menu_item(string X_Alias) {
			// Calls the non-public Menu_chosen of the form by reflection, the same path a popup
			// choice takes. If the method were missing, GetMethod would return null and Invoke
			// would throw.
			typeof(AL4Form).GetMethod("Menu_chosen", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Host, new object[] { X_Alias });
		}
		// three satellites named A, B, C (B with deviation 90, C with red-red arms), the current one is X_Current
		void Three_satellites(int X_Current) {
			// Each Add (part 0 of 2) appends a copy of the current record and makes it current. B
			// thus starts as a copy of A and C as a copy of B, so C also has deviation 90.
			// X_Current is a zero-based index into the number combo.
			Edit(p.F_Edit_name).Do.M_Set_text("A");
			Click(p.F_Add_spiral, 0, 2);
			Edit(p.F_Edit_name).Do.M_Set_text("B");
			Edit(p.F_Deviation_angle).Do.M_Set_text("90");
			Click(p.F_Add_spiral, 0, 2);
			Edit(p.F_Edit_name).Do.M_Set_text("C");
			Combo(p.F_Arm_colors).Do.M_Select(2);
			Combo(p.F_Satellite_num).Do.M_Select(X_Current);
		}
		/// <summary>
		/// Samples every second pixel in both directions, about a quarter of the bitmap. The
		/// thresholds such as "&gt; 50" in the tests count sampled pixels.
		/// </summary>
		static int Count(Ref_obj X_Bmp, Func<Color, bool> X_Kind) {
			Bitmap b = Native_bitmap(X_Bmp);
			int n = 0;
			for (int y = 0; y < b.Height; y += 2)
				for (int x = 0; x < b.Width; x += 2)
					if (X_Kind(b.GetPixel(x, y))) n++;
			return n;
		}
		// "a = A L.Y. q = Q L.Y."
		static double[] Hint_a_q(string X_Hint) {
			// With the format above, splitting on spaces puts the value of a at w[2] and that of q
			// at w[6]. The invariant culture reads the dot as the decimal separator whatever the
			// machine's locale.
			string[] w = X_Hint.Split(' ');
			return new[] { double.Parse(w[2], CultureInfo.InvariantCulture), double.Parse(w[6], CultureInfo.InvariantCulture) };
		}
		/// <summary>
		/// Loose thresholds, so antialiased arm pixels still count as their colour while grey and
		/// mixed pixels fall into none of the three kinds.
		/// </summary>
		static bool Red(Color X_C) { return X_C.R > 150 && X_C.G < 90 && X_C.B < 90; }
		static bool Blue(Color X_C) { return X_C.B > 150 && X_C.R < 90 && X_C.G < 90; }
		static bool White(Color X_C) { return X_C.R > 150 && X_C.G > 150 && X_C.B > 150; }

		// ---------------------------------------------------------------- M_selection_change
		[Fact]
		public void picking_a_satellite_shows_its_record_in_the_edits_and_clears_undo_and_redo() {
			Three_satellites(2);
			// Entries are pushed on both stacks so the test can see that the selection empties
			// them.
			main.F_Stack_undo.Add(((Structure_any)Sat(0)).Clone());
			main.F_Stack_redo.Add(((Structure_any)Sat(0)).Clone());
			// Index 1 is B, whose arm colours were never changed, so the combo must show 0.
			Combo(p.F_Satellite_num).Do.M_Select(1);
			Assert.Equal("B", Edit(p.F_Edit_name).Do.M_Text());
			Assert.Equal("90", Edit(p.F_Deviation_angle).Do.M_Text());
			Assert.Equal(0L, Combo(p.F_Arm_colors).Do.M_Current());
			Assert.Equal(0, main.F_Stack_undo.Count);
			Assert.Equal(0, main.F_Stack_redo.Count);
			// C's name and colours and A's default deviation of 30 are unchanged, so filling the
			// edits did not write back into any record.
			Assert.Equal("C", Sat(2).f_Name); // loading the edits changed no record
			Assert.Equal(2L, Sat(2).f_ArmsColors);
			Assert.Equal(30.0, Sat(0).f_Deviation);
		}

		[Fact]
		public void SHOW_SPIRALS_single_spiral_draws_the_current_satellite_only() {
			Three_satellites(2); // C red, A and B white
			Assert.True(Count(Picture(), White) > 50);
			Combo(p.F_Show_spirals).Do.M_Select(6); // "Single spiral, bold"
			Ref_obj v = Picture();
			Assert.True(Count(v, Red) > 50);
			// With the single-spiral mode only C, the current one, is drawn, so the white arms of
			// A and B must be gone.
			Assert.Equal(0, Count(v, White));
			Combo(p.F_Show_spirals).Do.M_Select(8); // "None"
			Assert.Equal(0, Count(Picture(), c => White(c) || Red(c)));
		}

		[Fact]
		public void ARM_COLORS_sets_the_current_record_and_the_arms_take_the_pair_of_colours() {
			Combo(p.F_Arm_colors).Do.M_Select(5); // Red-blue
			// The combo index itself is stored in the record as the arm-colour value.
			Assert.Equal(5L, Sat(0).f_ArmsColors);
			Ref_obj v = Picture();
			Assert.True(Count(v, Red) > 50);
			Assert.True(Count(v, Blue) > 50);
			Assert.Equal(0, Count(v, White));
		}

		// ---------------------------------------------------------------- M_value_change
		[Fact]
		public void an_edit_sets_the_current_record_the_hint_follows_and_the_timer_redraws_the_view() {
			Ref_obj before = Picture();
			Edit(p.F_Excentricity).Do.M_Set_text("0.8");
			Assert.Equal(0.8, Sat(0).f_Excentricity);
			Assert.True(p.F_need_invalidate);
			// Waits up to 100 rounds of 10 ms for the timer to clear the flag, pumping events so
			// that the timer can fire.
			for (int i = 0; i < 100 && p.F_need_invalidate; i++) { Thread.Sleep(10); Program_start.Events(); }
			Assert.False(p.F_need_invalidate); // TIMER_INVALIDATE redrew the main view
			Ref_obj after = Picture();
			Bitmap old_view = Native_bitmap(before), new_view = Native_bitmap(after);
			int moved = 0; // the arms of e = 0.8 where those of e = 0.5 were not
			for (int y = 0; y < new_view.Height; y += 2)
				for (int x = 0; x < new_view.Width; x += 2)
					if (White(new_view.GetPixel(x, y)) && !White(old_view.GetPixel(x, y))) moved++;
			Assert.True(moved > 50, "white pixels moved: " + moved);
			Edit(p.F_Mass_BH).Do.M_Set_text("4000104"); // a = 5.408252...: a 5 and more after the 4th digit round it up
			Assert.StartsWith("a = 5.4083 ", ((C_Memo)p.F_LabelHint1.Obj).Do.M_Text());
			Edit(p.F_Mass_BH).Do.M_Set_text("4000000"); // the hint, from the record now stored: e = 0.8
			double[] aq = Hint_a_q(((C_Memo)p.F_LabelHint1.Obj).Do.M_Text());
			// a grows with the cube root of the mass. 5.527 × (4000000 / 4270000)^(1/3) ≈ 5.527 ×
			// 0.9785 ≈ 5.408, compared to two decimal places.
			Assert.Equal(5.527 * Math.Pow(4000000 / 4270000.0, 1 / 3.0), aq[0], 2); // the default's 5.527 light-years, by Kepler's third law
			// q = a(1 − e). With e = 0.8 this gives about 5.408 × 0.2 ≈ 1.082.
			Assert.True(Math.Abs(aq[0] * (1 - 0.8) - aq[1]) < 1e-3, string.Join(" ", aq));
			Edit(p.F_Period_rot).Do.M_Set_text("200000"); // the hint follows the period at once
			double a = Hint_a_q(((C_Memo)p.F_LabelHint1.Obj).Do.M_Text())[0];
			// Going from the default period 100000 to 200000 doubles T, so a³ ∝ T² multiplies a by
			// 2^(2/3) ≈ 1.587, about 5.408 to 8.585.
			Assert.True(Math.Abs(aq[0] * Math.Pow(2, 2 / 3.0) - a) < 1e-3, aq[0] + " " + a);
			Edit(p.F_Excentricity).Do.M_Set_text("abc"); // not a number: read as 0
			Assert.Equal(0.0, Sat(0).f_Excentricity);
			Edit(p.F_Box_width).Do.M_Set_text("50000"); // a global value: read at paint, no record changes
			Assert.Equal(0.0, Sat(0).f_Excentricity);
		}

		// ---------------------------------------------------------------- M_mouse_down / M_mouse_move (label as a slider)
		[Fact]
		public void dragging_a_label_moves_its_value_within_the_range_and_pushes_the_start_on_undo() {
			// Brought to the front so that the real pointer events from the X server reach this
			// window.
			Host.BringToFront();
			Control label = Native(p.F_Label_Excentricity);
			int undo = main.F_Stack_undo.Count;
			// The press in the middle of the label starts the drag. Moving 30 pixels past the
			// right edge drives the value to the top of its range.
			X.Move(label.PointToScreen(new Point(label.Width / 2, label.Height / 2)));
			X.Button(true);
			X.Move(label.PointToScreen(new Point(label.Width + 30, label.Height / 2)));
			Assert.Equal("0.9999", Edit(p.F_Excentricity).Do.M_Text()); // the end of [0, 0.99999], at 4 digits
			// Moving past the left edge drives the value to the bottom of the range, 0.
			X.Move(label.PointToScreen(new Point(-30, label.Height / 2)));
			X.Button(false);
			Assert.Equal("0", Edit(p.F_Excentricity).Do.M_Text());
			Assert.Equal(0.0, Sat(0).f_Excentricity);
			// The whole drag adds one undo entry, and that entry holds the value from before the
			// drag, the default 0.5.
			Assert.Equal(undo + 1, main.F_Stack_undo.Count);
			Assert.Equal(0.5, ((C_Satellite_param.St_satellite_param)main.F_Stack_undo.get_obj(undo).Obj).f_Excentricity);
			X.Move(label.PointToScreen(new Point(label.Width / 2, label.Height / 2)));
			Native(p.F_Excentricity).Focus(); // the keys go to the window of the focused control
			X.Shift(true); // fine steps: a fifth of the range, not rounded
			Assert.True(((C_Form.St_key_info)p.F_Key.Obj).f_Shift);
			X.Button(true);
			X.Move(label.PointToScreen(new Point(label.Width + 30, label.Height / 2)));
			X.Button(false);
			X.Shift(false);
			// With Shift the drag covers a fifth of the range, 0.99999 / 5 = 0.199998, unrounded.
			// Nine decimal places show that it was not cut to four digits.
			Assert.Equal(0.199998, Sat(0).f_Excentricity, 9);
		}

		[Fact]
		public void a_negative_value_is_dragged_by_its_magnitude_and_keeps_its_sign() {
			Host.BringToFront();
			// The period becomes -100000 first, so the drag starts from a negative value.
			Click(p.F_Back_direction);
			Control label = Native(p.F_Label_period);
			X.Move(label.PointToScreen(new Point(label.Width / 2, label.Height / 2)));
			X.Button(true);
			X.Move(label.PointToScreen(new Point(label.Width + 30, label.Height / 2)));
			X.Button(false);
			Assert.Equal(-200000.0, Sat(0).f_Period); // |v| to |2v|
		}

		// ---------------------------------------------------------------- M_click of the turtle buttons
		[Fact]
		public void BACK_DIRECTION_flips_the_period_and_the_arms_turn_the_other_way() {
			// The arms before the flip are kept as b0 and compared with the view after it.
			Bitmap b0 = Native_bitmap(Picture());
			Click(p.F_Back_direction);
			Assert.Equal("-100000", Edit(p.F_Period_rot).Do.M_Text());
			Assert.Equal(-100000.0, Sat(0).f_Period);
			Bitmap b1 = Native_bitmap(Picture());
			int lit = 0, mirrored = 0, same = 0;
			for (int y = 0; y < b0.Height; y += 2)
				for (int x = 0; x < b0.Width; x += 2)
					if (White(b0.GetPixel(x, y))) {
						lit++;
						if (White(b1.GetPixel(x, y))) same++;
						// Looks at the row mirrored across the horizontal middle, H − 1 − y,
						// allowing one row either way and clamping to the bitmap. At least 90% of
						// the lit pixels must find a match there, while fewer than half may stay
						// where they were.
						for (int d = -1; d <= 1; d++)
							if (White(b1.GetPixel(x, Math.Min(b1.Height - 1, Math.Max(0, b1.Height - 1 - y + d))))) { mirrored++; break; }
					}
			Assert.True(mirrored > lit * 9 / 10, mirrored + " of " + lit);
			Assert.True(same < lit / 2, same + " of " + lit);
		}

		[Fact]
		public void ADD_TO_ACTIVITY_Inc_adds_a_period_and_Dec_takes_one_only_while_activity_exceeds_the_period() {
			// Part 0 of 2 is Inc. With the default period 100000 it lifts activity to 300000, so
			// two Decs (part 1) bring it down to 100000, equal to the period.
			Click(p.F_Add_to_activity, 0, 2);
			Assert.Equal(300000.0, Sat(0).f_Activity);
			Click(p.F_Add_to_activity, 1, 2);
			Click(p.F_Add_to_activity, 1, 2);
			Assert.Equal(100000.0, Sat(0).f_Activity);
			Click(p.F_Add_to_activity, 1, 2); // activity = period: no change
			Assert.Equal("100000", Edit(p.F_Activity_time).Do.M_Text());
			// F_Current names the turtle part being pressed. Click releases the button, so it is
			// empty again.
			Assert.Equal("", ((C_Paint_turtle)p.F_Add_to_activity.Obj).F_Current); // the part pressed is gone after mouse-up
		}

		[Fact]
		public void ADD_SPIRAL_Add_appends_a_copy_of_the_current_satellite_and_selects_its_number() {
			Edit(p.F_Edit_name).Do.M_Set_text("Alpha");
			Edit(p.F_Deviation_angle).Do.M_Set_text("45");
			Click(p.F_Add_spiral, 0, 2);
			// The combo lists the numbers from 1, so the appended second satellite shows as "2".
			Assert.Equal(2, p.F_All_satellites.Count);
			Assert.Equal(2L, Combo(p.F_Satellite_num).Do.M_Count());
			Assert.Equal("2", Combo(p.F_Satellite_num).Do.M_Text());
			Assert.Equal("Alpha", Sat(1).f_Name);
			Assert.Equal(45.0, Sat(1).f_Deviation);
			Assert.Equal("", answers.Menu); // the Add part opens no menu
			// The edit changes only the new, current record, and the copied record at index 0
			// keeps its 45.
			Edit(p.F_Deviation_angle).Do.M_Set_text("-20"); // the new one is the current one
			Assert.Equal(-20.0, Sat(1).f_Deviation);
			Assert.Equal(45.0, Sat(0).f_Deviation);
		}

		[Fact]
		public void ADD_SPIRAL_Also_offers_delete_and_moves_disabled_where_they_cannot_apply() {
			// Part 1 of 2 opens the menu. With a single satellite there is nothing to delete or
			// swap, so all three items are marked disabled in the menu definition.
			Click(p.F_Add_spiral, 1, 2);
			Assert.Contains("DEL_SPIRAL,disabled:", answers.Menu);
			Assert.Contains("MOVE_UP,disabled:", answers.Menu);
			Assert.Contains("MOVE_DOWN,disabled:", answers.Menu);
			// The middle of three can move both ways and be deleted, so nothing is disabled.
			Three_satellites(1);
			Click(p.F_Add_spiral, 1, 2);
			Assert.DoesNotContain("disabled", answers.Menu);
			// The last one can only move up, so MOVE_DOWN alone is disabled.
			Combo(p.F_Satellite_num).Do.M_Select(2);
			Click(p.F_Add_spiral, 1, 2);
			Assert.Contains("MOVE_DOWN,disabled:", answers.Menu);
			Assert.DoesNotContain("MOVE_UP,disabled:", answers.Menu);
		}

		[Fact]
		public void MOVE_UP_MOVE_DOWN_swap_with_the_neighbour_and_DEL_SPIRAL_deletes_after_yes_only() {
			Three_satellites(1);
			// B goes up past A and stays current at the new index 0.
			Menu_item("MOVE_UP");
			Assert.Equal("B A C", Sat(0).f_Name + " " + Sat(1).f_Name + " " + Sat(2).f_Name);
			Assert.Equal(0L, Combo(p.F_Satellite_num).Do.M_Current());
			Assert.Equal("B", Edit(p.F_Edit_name).Do.M_Text());
			// B goes down twice: A B C, then A C B, ending current at index 2.
			Menu_item("MOVE_DOWN");
			Menu_item("MOVE_DOWN");
			Assert.Equal("A C B", Sat(0).f_Name + " " + Sat(1).f_Name + " " + Sat(2).f_Name);
			Assert.Equal(2L, Combo(p.F_Satellite_num).Do.M_Current());
			Menu_item("DEL_SPIRAL"); // answered no
			// The question uses the one-based number of the current satellite, 3. The answer is
			// no, so all three records remain.
			Assert.Equal("Spiral number 3 will be deleted. Continue?", answers.Question);
			Assert.Equal(3, p.F_All_satellites.Count);
			answers.Answer = true;
			Menu_item("DEL_SPIRAL");
			// After deleting the last record, the new last one, C numbered 2, becomes current and
			// fills the edits.
			Assert.Equal("A C", Sat(0).f_Name + " " + Sat(1).f_Name);
			Assert.Equal(2L, Combo(p.F_Satellite_num).Do.M_Count());
			Assert.Equal("2", Combo(p.F_Satellite_num).Do.M_Text());
			Assert.Equal("C", Edit(p.F_Edit_name).Do.M_Text());
		}

		// ---------------------------------------------------------------- "Additionally" (SAVE_LOAD) and M_menu_item
		[Fact]
		public void each_Additionally_toggle_flips_its_option_and_the_menu_shows_it_checked() {
			// These ten options are each switched on and then off, checking the "Additionally"
			// menu after each step.
			string[] aliases = { "BRIGHT_BY_K", "EACH_10000_Y", "GLOVE", "GLOVE_CUR", "GRAB_MARKERS", "ALL_ELLIPSES", "GRAB_GRID",
				"START_PROJ_TOGETHER", "SCALE_ROTATE_ALL", "PLASMA_SPEED_ALTER" };
			int plain = Count(Picture(), White);
			foreach (string a in aliases) {
				Menu_item(a);
				// Part 2 of 3 of the SAVE_LOAD turtle opens the "Additionally" menu, whose
				// definition Screen_answers keeps.
				Click(p.F_Save_load, 2, 3);
				Assert.Contains(a + ",checked:", answers.Menu);
				if (a == "BRIGHT_BY_K") Assert.True(Count(Picture(), White) > plain * 3 / 2); // the pen doubled
				Menu_item(a);
				Click(p.F_Save_load, 2, 3);
				Assert.DoesNotContain(a + ",checked:", answers.Menu);
			}
			// Each toggle was done twice, so the final menu must have no checked item at all.
			Assert.DoesNotContain(",checked", answers.Menu);
		}

		[Fact]
		public void RESET_after_yes_leaves_one_default_satellite() {
			Three_satellites(2);
			Edit(p.F_Excentricity).Do.M_Set_text("0.7");
			// With the default answer of no, nothing is reset even after the edit to 0.7.
			Menu_item("RESET"); // answered no
			Assert.Equal(3, p.F_All_satellites.Count);
			answers.Answer = true;
			Menu_item("RESET");
			Assert.Equal(1, p.F_All_satellites.Count);
			Assert.Equal(1L, Combo(p.F_Satellite_num).Do.M_Count());
			Assert.Equal(0L, Combo(p.F_Satellite_num).Do.M_Current());
			Assert.Equal("", Sat(0).f_Name);
			Assert.Equal(0.5, Sat(0).f_Excentricity);
			Assert.Equal(30.0, Sat(0).f_Deviation);
			Assert.Equal(0L, Sat(0).f_ArmsColors);
			// The edits are reloaded from the fresh default record, not kept from before the
			// reset.
			Assert.Equal("0.5", Edit(p.F_Excentricity).Do.M_Text());
			Assert.Equal("Satellite /galaxy parameters", C_AL4_form.M_Get_form_caption(p.F_Handle));
			Assert.True(Count(Picture(), White) > 50);
		}

		// ---------------------------------------------------------------- filter (LABEL_FILTER, FILTER_SAT, M_Get_filters)
		[Fact]
		public void clicking_LABEL_FILTER_enables_the_filter_and_only_the_satellites_typed_are_drawn() {
			// A is current here, so the filter and not the current number decides what is drawn.
			Three_satellites(0); // C red, A and B white
			// The filter edit stays disabled until the filter label is clicked.
			Assert.False(Native(p.F_Filter_sat).Enabled);
			Click(p.F_Label_Filter);
			Assert.True(p.F_Enable_filtering);
			Assert.True(Native(p.F_Filter_sat).Enabled);
			// "3" keeps only C, whose arms are red, so no white remains.
			Edit(p.F_Filter_sat).Do.M_Set_text("3");
			Ref_obj v = Picture();
			Assert.True(Count(v, Red) > 50);
			Assert.Equal(0, Count(v, White));
			// "1" keeps only A, with white arms.
			Edit(p.F_Filter_sat).Do.M_Set_text("1");
			v = Picture();
			Assert.Equal(0, Count(v, Red));
			Assert.True(Count(v, White) > 50);
			// A second click switches the filter off, and C's red arms are drawn again.
			Click(p.F_Label_Filter);
			Assert.False(p.F_Enable_filtering);
			Assert.True(Count(Picture(), Red) > 50);
		}

		[Fact]
		public void the_filter_reads_star_as_the_current_number_names_as_their_numbers_and_ranges_inclusive() {
			Three_satellites(1);
			DynAStr names = new DynAStr();
			// B, number 2, is current, so "*" gives 2 and "C" gives 3. "Zeta" names no satellite
			// and stays as typed. The asserted list has an empty entry where "A-B" stands and that
			// range's inclusive bounds 1 and 2 after "Zeta".
			main.Do.M_Get_filters(names, "* C A-B Zeta");
			Assert.Equal("2|3||Zeta|1|2", string.Join("|", Enumerable.Range(0, names.Count).Select(i => names.get_str(i))));
		}
	}
}
