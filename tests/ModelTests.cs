// The model the jobs rest on: the satellite's orbit, the .gal settings file, the string table.
using System;
using System.IO;
using AL4;
using EvviTor;
using Xunit;

namespace Main_plasma_tides.Tests {
	public class ModelTests {
		public ModelTests() { Program_start.Classes(); }

		static C_Elliptic_orbit Orbit(double e) {
			Ref_obj orbit = C_Elliptic_orbit.NoneObj_C_Elliptic_orbit.hard_link;
			AL4_object.Object_assign_hard(ref orbit, C_Elliptic_orbit.New().Obj);
			((C_Elliptic_orbit)orbit.Obj.write).F_Excentric = e;
			((C_Elliptic_orbit)orbit.Obj).Do.CONSTRUCT();
			return (C_Elliptic_orbit)orbit.Obj;
		}
		static C_Elliptic_orbit.St_e_point Point(C_Elliptic_orbit o, int i) {
			return (C_Elliptic_orbit.St_e_point)o.F_Points.get_obj(i).Obj;
		}

		[Fact]
		public void An_orbit_is_a_circle_at_eccentricity_0_and_three_times_farther_at_apoapsis_at_one_half() {
			C_Elliptic_orbit circle = Orbit(0);
			Assert.Equal(circle.F_Q_min, circle.F_Q_max, 6);
			Assert.Equal(circle.F_Q_min, Point(circle, circle.F_Points.Count / 3).f_R, 3);
			C_Elliptic_orbit o = Orbit(0.5);
			int n = o.F_Points.Count;
			Assert.Equal(3.0, o.F_Q_max / o.F_Q_min, 9);
			for (int i = 1; i < n; i++) Assert.True(Point(o, i).f_T > Point(o, i - 1).f_T);
			Assert.Equal(Point(o, 0).f_X_LY, Point(o, n - 1).f_X_LY, 9); // one whole period: closed
			Assert.Equal(Point(o, 0).f_Y_LY, Point(o, n - 1).f_Y_LY, 9);
			Assert.Equal(o.F_Q_min, Point(o, 0).f_R, 3);
			Assert.Equal(o.F_Q_max, Point(o, n / 2).f_R, 3);
			C_Geometry.St_point dir = (C_Geometry.St_point)Point(o, 10).f_Dir.Obj;
			Assert.Equal(1.0, Math.Sqrt(dir.f_X * dir.f_X + dir.f_Y * dir.f_Y), 9);
		}

		[Fact]
		public void An_eccentricity_of_one_or_more_gives_no_points() {
			Assert.Equal(0, Orbit(1).F_Points.Count);
			Assert.Equal(0, Orbit(-0.1).F_Points.Count);
		}

		[Fact]
		public void A_gal_file_written_is_read_back_the_same() {
			string path = Path.Combine(Path.GetTempPath(), "model_test.gal");
			Ref_obj ini = C_In_file_config.M_New_write_in_file_config(path, "");
			C_In_file_config w = (C_In_file_config)ini.Obj;
			w.Do.M_Set_r("Box_width", 100000);
			w.Do.M_Set_i("Count_spirals", 2);
			w.Do.M_Set_b("Scale_rotate_spirals", true);
			w.Write.F_Section = "2";
			w.Do.M_Set_s("Name", "Beta");
			w.Do.M_Set_r("Excentricity", 0.1 + 0.2);
			Assert.False(File.Exists(path) && File.ReadAllText(path).Contains("Beta"));
			ini.Ref_dec_hard(); // released: written
			Ref_obj rd = C_In_file_config.M_New_read_in_file_config(path, "");
			C_In_file_config r = (C_In_file_config)rd.Obj;
			Assert.Equal(100000.0, r.Do.M_Real("Box_width"));
			Assert.Equal(2L, r.Do.M_Int("Count_spirals"));
			Assert.True(r.Do.M_Bool("Scale_rotate_spirals"));
			Assert.False(r.Do.M_Present("Name"));
			r.Write.F_Section = "2";
			Assert.Equal("Beta", r.Do.M_Str("Name"));
			Assert.Equal(0.1 + 0.2, r.Do.M_Real("Excentricity"));
			Assert.Equal(0.0, r.Do.M_Real("Mass_BH"));
			File.Delete(path);
		}

		[Fact]
		public void A_text_is_read_by_its_index_after_a_language_file_is_loaded() {
			int caption = 40 + C_Satellite_param.First_localize_item_C_Satellite_param;
			Assert.Equal("Satellite parameters", AL4_system.Localize_str[caption]);
			string dir = Path.Combine(Path.GetTempPath(), "lng_test");
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "Deutsch_DE.lng"), "[C_Satellite_param]\r\nCaption=Satellitenparameter\r\n");
			string old = C_Localize_str.M_Get_directory_lang();
			string[] english = (string[])AL4_system.Localize_str.Clone();
			try {
				C_Localize_str.M_Set_directory_lang(dir);
				C_Localize_str.M_Localize("DE", "", false);
				Assert.Equal("Satellitenparameter", AL4_system.Localize_str[caption]);
				Assert.Equal("Period, years:", AL4_system.Localize_str[21 + C_Satellite_param.First_localize_item_C_Satellite_param]);
			}
			finally {
				AL4_system.Localize_str = english;
				C_Localize_str.M_Set_directory_lang(old);
			}
		}
	}
}
