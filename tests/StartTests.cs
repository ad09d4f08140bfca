// The program's start: M_Main itself, both forms, the default galaxy they draw, and the end of the run.
using System.Drawing;
using AL4;
using EvviTor;
using Xunit;
using static Main_plasma_tides.Tests.Program_start;

namespace Main_plasma_tides.Tests {
	/// <summary>
	/// Runs the program's real start and checks what it shows and what it saves. The first fact
	/// writes saved bounds into the config. It then starts a WinForms timer before the blocking
	/// M_Main, so the tick fires inside the program's message loop. The first tick records both
	/// forms' state and paints the main form into a bitmap, then closes the parameters window,
	/// which must end the run. A second tick would mean it did not. The second fact moves the main
	/// window and reads the config back.
	/// </summary>
	public class StartTests {
		[Fact]
		public void The_start_opens_both_forms_draws_the_default_satellite_as_two_arms_and_ends_when_the_parameters_window_closes() {
			// This class has no constructor, so each fact sets up the classes itself.
			Program_start.Classes();
			Ref_obj config = C_Config.M_New_write_config("Plasma-tides", 0, ""); // the bounds an earlier run saved
			foreach (var b in new[] { ("Left", 100), ("Top", 80), ("Width", 360), ("Height", 330) }) ((C_Config)config.Obj).Do.M_Set_r(b.Item1, b.Item2);
			config.Ref_dec_hard();
			Rectangle bounds = Rectangle.Empty;
			bool main_shown = false, param_shown = false, went_on = false;
			string caption = "", e_text = "";
			int ticks = 0, satellites = 0, left = 0, right = 0;
			// A Forms timer ticks on the thread that runs the message loop, so the handler only
			// fires while M_Main is running.
			var t = new System.Windows.Forms.Timer { Interval = 300 };
			t.Tick += (s, e) => {
				AL4Form window = (AL4Form)AL4Form.All_descriptors[AL4Form.Main_form_handle];
				if (++ticks > 1) { // the run went on after the parameters window was closed
					went_on = true;
					window.Close();
					return;
				}
				C_Main_plasma_tides main = (C_Main_plasma_tides)window.AL4Object.Obj;
				C_Satellite_param param = (C_Satellite_param)main.F_Satellite_param.Obj;
				bounds = window.Bounds;
				main_shown = main.Do.M_Visible();
				param_shown = param.Do.M_Visible();
				caption = C_AL4_form.M_Get_form_caption(param.F_Handle);
				satellites = (int)param.F_All_satellites.Count;
				e_text = ((C_Edit)param.F_Excentricity.Obj).Do.M_Text();
				Ref_obj bmp = New_bitmap(400, 400);
				main.Do.M_Paint_to(((C_Bitmap)bmp.Obj).Do.M_Canvas(), true);
				// Every second pixel is sampled, 200 by 200 in all. A pixel whose R + G + B is
				// under 200 counts as background. The band from 190 to 210 around the centre
				// column is left out of both counts.
				for (int y = 0; y < 400; y += 2)
					for (int x = 0; x < 400; x += 2) {
						Color c = Pixel(bmp, x, y);
						if (c.R + c.G + c.B < 200) continue;
						if (x < 190) left++;
						if (x > 210) right++;
					}
				Native_form(param).Close(); // as the window system closes it
			};
			t.Start();
			// This call blocks until the run ends; the timer stops only afterwards.
			C_Main_plasma_tides.M_Main();
			t.Stop();
			Assert.True(main_shown && param_shown, "main form shown: " + main_shown + ", parameters window shown: " + param_shown);
			Assert.False(went_on, "the program went on after the parameters window was closed");
			// The saved values are in AL4 units, so each is converted with Points before comparing
			// with the window's pixel bounds.
			Assert.Equal(new Rectangle(AL4Form.Points(100), AL4Form.Points(80), AL4Form.Points(360), AL4Form.Points(330)), bounds); // restored
			Assert.Equal("Satellite parameters", caption);
			Assert.Equal(1, satellites);
			Assert.Equal("0.5", e_text);
			Assert.True(left > 20, "arm pixels left of the centre: " + left);
			Assert.True(right > 20, "arm pixels right of the centre: " + right);
		}

		[Fact]
		public void a_moved_window_saves_its_bounds_for_the_next_start() {
			C_Main_plasma_tides main = Program_start.Forms();
			AL4Form window = Native_form(main);
			Rectangle before = window.Bounds; // the other tests' view has this size
			window.Location = new Point(120, 90); // the window system moves it: M_moved saves the bounds
			window.Size = new Size(500, 420);
			// Pending window messages are handled here, so the move has been saved before the
			// config is read.
			Events();
			Ref_obj config = C_Config.M_New_read_config("Plasma-tides", 0, "");
			Assert.Equal(C_AL4_form.M_Pixels(120), ((C_Config)config.Obj).Do.M_Real("Left")); // in AL4 units
			Assert.Equal(C_AL4_form.M_Pixels(window.Width), ((C_Config)config.Obj).Do.M_Real("Width"));
			// The window gets its earlier bounds back, and Events lets that change be handled as
			// well.
			window.Bounds = before;
			Events();
		}
	}
}
