// Canvases and bitmaps under Mono: drawing read back by pixels, a turtle picture.
using System.Drawing;
using AL4;
using EvviTor;
using Xunit;
using static Main_plasma_tides.Tests.Program_start;

namespace Main_plasma_tides.Tests {
	public class DrawingTests {
		/// <summary>
		/// xUnit builds a new instance for every test, so Program_start.Classes() sets up the
		/// program's classes before each one.
		/// </summary>
		public DrawingTests() { Program_start.Classes(); }

		/// <summary>
		/// Builds a rectangle structure with only its width and height set; the turtle test passes
		/// it as the box to draw into.
		/// </summary>
		static Ref_obj Rect(double w, double h) {
			Ref_obj r = C_Geometry.St_rect.New();
			((C_Geometry.St_rect)r.Obj.write).f_Width = w;
			((C_Geometry.St_rect)r.Obj.write).f_Height = h;
			return r;
		}

		[Fact]
		public void A_canvas_on_a_bitmap_erases_and_draws_in_its_colours() {
			Ref_obj bmp = New_bitmap(40, 20);
			C_Canvas canvas = (C_Canvas)((C_Bitmap)bmp.Obj).Do.M_Canvas().Obj;
			canvas.Write.F_Units = 1; // pixels
			canvas.Write.F_Background = 0xFF000000L;
			canvas.Do.M_Erase();
			canvas.Write.F_Foreground = 0xFF0000FFL; // COLORREF 0xAABBGGRR: red
			canvas.Write.F_Pen_width = 3;
			canvas.Do.M_Line(C_Geometry.M_Pt(0, 10), C_Geometry.M_Pt(40, 10));
			// Read back in ARGB, the COLORREF foreground gives red 255, green 0, blue 0 on the
			// line's middle row. Row 2 lies 8 rows from the middle of the 3-pixel pen, so it keeps
			// the black of the erase.
			Assert.Equal(Color.FromArgb(255, 255, 0, 0), Pixel(bmp, 20, 10));
			Assert.Equal(Color.FromArgb(255, 0, 0, 0), Pixel(bmp, 20, 2));
		}

		[Fact]
		public void A_turtle_command_draws_a_plus_sign_centred_in_its_box() {
			Ref_obj bmp = New_bitmap(50, 50);
			Ref_obj canvas = ((C_Bitmap)bmp.Obj).Do.M_Canvas();
			C_Canvas c = (C_Canvas)canvas.Obj;
			c.Write.F_Units = 1;
			c.Write.F_Background = 0xFFFFFFFFL;
			c.Do.M_Erase();
			Ref_obj data = C_Paint_turtle.St_turtle_data.New();
			C_Paint_turtle.St_turtle_data d = (C_Paint_turtle.St_turtle_data)data.Obj.write;
			d.f_Angle = 45;
			d.f_Dest = Rect(50, 50);
			d.f_Ink = 0xFF000000L;
			d.f_Pen_width = 2;
			C_Paint_turtle.M_Paint_turtle(canvas, data, "20R30DLL60B30RR30B60"); // ADD_TO_ACTIVITY's "Inc" part
			// In the 50 by 50 box the centre is 25, 25, and the points 13 pixels above it and 13
			// to its left lie on the strokes. 12, 12 lies on the diagonal between them, where the
			// white erase shows.
			Assert.Equal(Color.FromArgb(255, 0, 0, 0), Pixel(bmp, 25, 25)); // the crossing
			Assert.Equal(Color.FromArgb(255, 0, 0, 0), Pixel(bmp, 25, 12)); // the vertical stroke
			Assert.Equal(Color.FromArgb(255, 0, 0, 0), Pixel(bmp, 12, 25)); // the horizontal stroke
			Assert.Equal(Color.FromArgb(255, 255, 255, 255), Pixel(bmp, 12, 12)); // between the strokes
		}
	}
}
