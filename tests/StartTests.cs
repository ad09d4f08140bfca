// The program's start (issue 6): both forms as M_Main joins them, and the default galaxy they draw.
using System.Drawing;
using AL4;
using EvviTor;
using Xunit;
using static Main_plasma_tides.Tests.Program_start;

namespace Main_plasma_tides.Tests {
	public class StartTests {
		[Fact]
		public void Both_forms_open_and_the_default_satellite_is_drawn_as_two_arms() {
			C_Main_plasma_tides main = Program_start.Forms();
			C_Satellite_param param = (C_Satellite_param)main.F_Satellite_param.Obj;
			Assert.True(main.Do.M_Visible());
			Assert.True(param.Do.M_Visible());
			Assert.Equal("Satellite parameters", C_AL4_form.M_Get_form_caption(param.F_Handle));
			Assert.Equal(1, param.F_All_satellites.Count);
			Assert.Equal("0.5", ((C_Edit)param.F_Excentricity.Obj).Do.M_Text());

			Ref_obj bmp = New_bitmap(400, 400);
			main.Do.M_Paint_to(((C_Bitmap)bmp.Obj).Do.M_Canvas(), true);
			int left = 0, right = 0;
			for (int y = 0; y < 400; y += 2)
				for (int x = 0; x < 400; x += 2) {
					Color c = Pixel(bmp, x, y);
					if (c.R + c.G + c.B < 200) continue;
					if (x < 190) left++;
					if (x > 210) right++;
				}
			Assert.True(left > 20, "arm pixels left of the centre: " + left);
			Assert.True(right > 20, "arm pixels right of the centre: " + right);
		}

		[Fact]
		public void J24_a_moved_window_keeps_its_bounds_for_the_next_start() {
			C_Main_plasma_tides main = Program_start.Forms();
			AL4Form window = Native_form(main);
			Rectangle before = window.Bounds; // the other tests' view has this size
			window.Location = new Point(120, 90); // the window system moves it: M_moved saves the bounds
			window.Size = new Size(500, 420);
			Events();
			Ref_obj config = C_Config.M_New_read_config("Plasma-tides", 0, "");
			Assert.Equal(C_AL4_form.M_Pixels(120), ((C_Config)config.Obj).Do.M_Real("Left")); // in AL4 units
			Assert.Equal(C_AL4_form.M_Pixels(window.Width), ((C_Config)config.Obj).Do.M_Real("Width"));
			main.Write.F_in_construct = true; // a new start: the window at its first place, bounds not saved
			window.Location = new Point(10, 10);
			window.Size = new Size(300, 300);
			Events();
			main.Do.M_Restore_bounds("Plasma-tides", "", "whlt"); // as CONSTRUCT does
			main.Write.F_in_construct = false;
			Assert.Equal(new Point(120, 90), window.Location);
			Assert.Equal(new Size(500, 420), window.Size);
			window.Bounds = before;
			Events();
		}
	}
}
