// The model the jobs rest on: the satellite's orbit.
using System;
using AL4;
using EvviTor;
using Xunit;

namespace Main_plasma_tides.Tests {
	public class ModelTests {
		public ModelTests() { Program_start.Classes(); }

		/// <summary>
		/// Builds an orbit through a hard link and sets the eccentricity before CONSTRUCT, because
		/// the assertions read F_Points and F_Q_min/F_Q_max right after this returns and expect
		/// them to match e.
		/// </summary>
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
			// At e = 0 every point lies at the same radius, so a point a third of the way round
			// must sit at F_Q_min.
			Assert.Equal(circle.F_Q_min, Point(circle, circle.F_Points.Count / 3).f_R, 3);
			C_Elliptic_orbit o = Orbit(0.5);
			int n = o.F_Points.Count;
			// The ratio of the two extremes is (1 + e) / (1 − e); at e = 0.5 that is 1.5 / 0.5 =
			// 3.
			Assert.Equal(3.0, o.F_Q_max / o.F_Q_min, 9);
			for (int i = 1; i < n; i++) Assert.True(Point(o, i).f_T > Point(o, i - 1).f_T);
			Assert.Equal(Point(o, 0).f_X_LY, Point(o, n - 1).f_X_LY, 9); // one whole period: closed
			Assert.Equal(Point(o, 0).f_Y_LY, Point(o, n - 1).f_Y_LY, 9);
			Assert.Equal(o.F_Q_min, Point(o, 0).f_R, 3);
			// Point 0 is at the nearest distance and point n/2 at the farthest.
			Assert.Equal(o.F_Q_max, Point(o, n / 2).f_R, 3);
			C_Geometry.St_point dir = (C_Geometry.St_point)Point(o, 10).f_Dir.Obj;
			Assert.Equal(1.0, Math.Sqrt(dir.f_X * dir.f_X + dir.f_Y * dir.f_Y), 9);
		}

		[Fact]
		public void An_eccentricity_of_one_or_more_gives_no_points() {
			// Both e = 1 and a negative e leave the point list empty.
			Assert.Equal(0, Orbit(1).F_Points.Count);
			Assert.Equal(0, Orbit(-0.1).F_Points.Count);
		}
	}
}
