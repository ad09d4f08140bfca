// C_Elliptic_orbit: the satellite's Kepler orbit (points sampled in time, closest and farthest radius) that the galaxy drawing and the a/q hint use.
using AL4;

namespace EvviTor {
	/// <summary>
	/// THIS falls back to NoneObj_C_Elliptic_orbit when This_obj is null. CONSTRUCT reads
	/// F_Excentric through THIS and writes its results through THIS.Write.
	/// </summary>
	public class Methods_C_Elliptic_orbit : Methods_AL4_object {
		public new C_Elliptic_orbit THIS {
			get { return This_obj == null ? C_Elliptic_orbit.NoneObj_C_Elliptic_orbit : (C_Elliptic_orbit)This_obj; }
		}
		public Methods_C_Elliptic_orbit(C_Elliptic_orbit obj_this) { This_obj = obj_this; }
		public Methods_C_Elliptic_orbit() { }
		// The orbit of eccentricity F_Excentric, by Kepler's laws, sampled at equal steps of time over one period from
		// the periapsis (t = 0) to the end of the period (the last point is the periapsis again). Units are those of
		// the reference orbit that the drawing scales from: period 100000 years around 1e6 solar masses (the drawing
		// multiplies by ((Period/1e5)^2 * Mass/1e6)^(1/3)); f_T in years, f_R and F_Q_min/F_Q_max in metres (the hint
		// divides them by 9.46e15), f_X_LY/f_Y_LY in light-years. An eccentricity outside [0, 1) gives no points.
		public override void CONSTRUCT() {
			base.CONSTRUCT();
			double e = THIS.F_Excentric;
			// The points and both radii are reset before the eccentricity check, so a rejected
			// eccentricity leaves an empty orbit rather than the previous one.
			THIS.Write.F_Points.Clear();
			THIS.Write.F_Q_min = 0;
			THIS.Write.F_Q_max = 0;
			// Written as a negated range test, so NaN fails too.
			if (!(e >= 0 && e < 1)) return;
			// One period in seconds: 1e5 × 365.25 × 86400 ≈ 3.156e12 s.
			double period_s = C_Elliptic_orbit.Period_years * 365.25 * 86400;
			// Kepler's third law, a = (G·M·T²/4π²)^(1/3). With these constants a ≈ 3.22e16 m,
			// about 3.4 light-years.
			double a = System.Math.Pow(C_Elliptic_orbit.G * C_Elliptic_orbit.Mass_kg * period_s * period_s / (4 * System.Math.PI * System.Math.PI), 1.0 / 3);
			double b_a = System.Math.Sqrt(1 - e * e);
			// Periapsis and apoapsis distances from the central mass; for e = 0.5 they are about
			// 1.61e16 m and 4.83e16 m.
			THIS.Write.F_Q_min = a * (1 - e);
			THIS.Write.F_Q_max = a * (1 + e);
			// The loop is inclusive, so there are Steps + 1 = 1001 points, and point 1000 repeats
			// point 0 one period later.
			for (int i = 0; i <= C_Elliptic_orbit.Steps; i++) {
				double mean = 2 * System.Math.PI * i / C_Elliptic_orbit.Steps;
				double ea = System.Math.PI; // Kepler's equation ea - e sin(ea) = mean by Newton, from pi: it converges for every e < 1
				// Stops after 100 steps at most, or once the correction falls below 1e-14. The
				// denominator is at least 1 - e > 0, so it never divides by zero.
				for (int k = 0; k < 100; k++) {
					double d = (ea - e * System.Math.Sin(ea) - mean) / (1 - e * System.Math.Cos(ea));
					ea -= d;
					if (System.Math.Abs(d) < 1e-14) break;
				}
				// The derivative of the position by the eccentric anomaly is proportional to (-sin
				// ea, b/a·cos ea), giving the direction of motion. It is never zero for e < 1, so
				// dl > 0. At the periapsis (ea = 0) the direction is (0, 1).
				double dx = -System.Math.Sin(ea), dy = b_a * System.Math.Cos(ea), dl = System.Math.Sqrt(dx * dx + dy * dy);
				Ref_obj point = C_Elliptic_orbit.St_e_point.New();
				C_Elliptic_orbit.St_e_point p = (C_Elliptic_orbit.St_e_point)point.Obj.write;
				// For i = 500 the mean anomaly is π, Newton's first step is 0, ea stays π, and the
				// point lies at t = 50000 years with r = a(1 + e) = F_Q_max.
				p.f_T = C_Elliptic_orbit.Period_years * i / C_Elliptic_orbit.Steps;
				p.f_R = a * (1 - e * System.Math.Cos(ea));
				// The central mass is at the origin, at a focus of the ellipse. The periapsis lies
				// on the positive x axis at a(1 - e), and y is positive during the first half
				// period.
				p.f_X_LY = a * (System.Math.Cos(ea) - e) / C_Elliptic_orbit.Light_year;
				p.f_Y_LY = a * b_a * System.Math.Sin(ea) / C_Elliptic_orbit.Light_year;
				((C_Geometry.St_point)p.f_Dir.Obj.write).f_X = dx / dl;
				((C_Geometry.St_point)p.f_Dir.Obj.write).f_Y = dy / dl;
				THIS.Write.F_Points.Add(point);
			}
		}
		/// <summary>
		/// The finally block clears the points and calls base.DESTRUCT even if the try part throws.
		/// </summary>
		public override void DESTRUCT() {
			try {
			}
			finally {
				THIS.F_Points.Clear();
				base.DESTRUCT();
			}
		}
	}
	/// <summary>
	/// F_Excentric is the input. CONSTRUCT fills F_Points, F_Q_min and F_Q_max from it and the
	/// reference constants.
	/// </summary>
	public class C_Elliptic_orbit : AL4_object {
		public static int First_localize_item_C_Elliptic_orbit;
		public new C_Elliptic_orbit Write {
			get { return (C_Elliptic_orbit)write; }
			set { write = value; }
		}
		public static Ref_obj New() {
			C_Elliptic_orbit Result = new C_Elliptic_orbit();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_Elliptic_orbit Result) {
			Result.F_Excentric = 0.0;
			Result.F_Q_min = 0.0;
			Result.F_Q_max = 0.0;
		}
		/// <summary>
		/// St_e_point.init_class_St_e_point must already have run, or the list is given a null None
		/// link.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Elliptic_orbit Result) {
			Result.F_Points = new DynAObjHard(St_e_point.NoneObj_St_e_point.hard_link);
		}
		public static Ref_obj New_nofields() {
			C_Elliptic_orbit Result = new C_Elliptic_orbit();
			Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		public static Ref_obj New_owned(Ref_obj owner) {
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		public static C_Elliptic_orbit NoneObj_C_Elliptic_orbit;
		public static C_Elliptic_orbit DummyObj_C_Elliptic_orbit;
		public static void init_class_C_Elliptic_orbit() {
			NoneObj_C_Elliptic_orbit = (C_Elliptic_orbit)New_nofields().Obj;
			NoneObj_C_Elliptic_orbit.hard_link.Count = -1;
			NoneObj_C_Elliptic_orbit.Is_NONE_object = true;
			DummyObj_C_Elliptic_orbit = (C_Elliptic_orbit)New_nofields().Obj;
			NoneObj_C_Elliptic_orbit.write = DummyObj_C_Elliptic_orbit;
			NoneObj_C_Elliptic_orbit.DO = new Noneclass_C_Elliptic_orbit(NoneObj_C_Elliptic_orbit);
			DummyObj_C_Elliptic_orbit.DO = new Noneclass_C_Elliptic_orbit(DummyObj_C_Elliptic_orbit);
		}
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Elliptic_orbit.hard_link;
		}
		public new Methods_C_Elliptic_orbit Do {
			get { return (Methods_C_Elliptic_orbit)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public double F_Excentric;
		public DynAObjHard F_Points;
		public double F_Q_min;
		public double F_Q_max;
		public C_Elliptic_orbit() { DO = new Methods_C_Elliptic_orbit(this); }
		// the reference orbit: period (years) and central mass (kg, 1e6 solar masses); constants in SI; points per period
		public const double Period_years = 100000, Mass_kg = 1.98847E+36, G = 6.6743E-11, Light_year = 9.46E+15;
		public const int Steps = 1000;
		/// <summary>
		/// One sample of the orbit: the time, the distance from the centre, the position in
		/// light-years and the unit direction of motion in f_Dir.
		/// </summary>
		public class St_e_point : Structure_any {
			public double f_T;
			public double f_R;
			public double f_X_LY;
			public double f_Y_LY;
			public Ref_obj f_Dir;
			public static St_e_point NoneObj_St_e_point;
			public static St_e_point DummyObj_St_e_point;
			/// <summary>
			/// The four numbers are copied, and f_Dir goes through its own Clone instead of being
			/// shared as a reference.
			/// </summary>
			public override Ref_obj Clone() {
				St_e_point Result = new St_e_point();
				Result.hard_link = new Ref_obj(Result, IS_WEAK);
				Result.weak_link = new Ref_obj(Result, IS_WEAK);
				Result.Write = Result;
				Result.f_T = f_T;
				Result.f_R = f_R;
				Result.f_X_LY = f_X_LY;
				Result.f_Y_LY = f_Y_LY;
				Result.f_Dir = ((Structure_any)f_Dir.Obj).Clone();
				return Result.hard_link;
			}
			public St_e_point Write {
				get { return (St_e_point)write; }
				set { write = value; }
			}
			public static Ref_obj New() {
				St_e_point Result = new St_e_point();
				Result.hard_link = new Ref_obj(Result, IS_WEAK);
				Result.weak_link = new Ref_obj(Result, IS_WEAK);
				Result.Write = Result;
				Do_init_fields_simple(Result);
				Do_init_fields_not_simple(Result);
				return Result.hard_link;
			}
			public static Ref_obj New_nofields() {
				St_e_point Result = new St_e_point();
				Result.hard_link = new Ref_obj(Result, IS_WEAK);
				Result.weak_link = new Ref_obj(Result, IS_WEAK);
				Result.Write = Result;
				return Result.hard_link;
			}
			public static void Do_init_fields_simple(St_e_point Result) {
				Result.f_T = 0.0;
				Result.f_R = 0.0;
				Result.f_X_LY = 0.0;
				Result.f_Y_LY = 0.0;
			}
			/// <summary>
			/// CONSTRUCT writes into f_Dir, so points must come from New. New_nofields leaves f_Dir
			/// null.
			/// </summary>
			public static void Do_init_fields_not_simple(St_e_point Result) {
				Result.f_Dir = C_Geometry.St_point.New();
			}
			public static void init_class_St_e_point() {
				NoneObj_St_e_point = (St_e_point)New_nofields().Obj;
				NoneObj_St_e_point.hard_link.Count = -1;
				NoneObj_St_e_point.Is_NONE_object = true;
				DummyObj_St_e_point = (St_e_point)New_nofields().Obj;
				NoneObj_St_e_point.write = DummyObj_St_e_point;
			}
			public override Ref_obj NONE_obj_instance() {
				return NoneObj_St_e_point.hard_link;
			}
		}
	}
	public class Noneclass_C_Elliptic_orbit : Methods_C_Elliptic_orbit {
		public Noneclass_C_Elliptic_orbit(C_Elliptic_orbit obj_this) : base(obj_this) { }
		public override void Erase() { }
		/// <summary>
		/// An empty CONSTRUCT keeps the None and Dummy objects from computing an orbit.
		/// </summary>
		public override void CONSTRUCT() { }
	}
}
