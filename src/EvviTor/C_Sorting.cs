/*
 * Provides a sorting object whose compare and swap hooks are meant to be overridden. It also
 * offers static min, max and clamp helpers for strings, doubles and longs. The object's own state
 * is an integer stack, which New creates and the method object's DESTRUCT clears. New wires the
 * hard and weak links, New_nofields skips field setup, and init_class_C_Sorting builds shared None
 * and Dummy instances with no-op methods.
 */
using AL4;

namespace EvviTor {
	public class Methods_C_Sorting : Methods_AL4_object {
		public new C_Sorting THIS {
			// Falls back to the None object whenever no target object is set.
			get { return This_obj == null ? C_Sorting.NoneObj_C_Sorting : (C_Sorting)This_obj; }
		}
		public Methods_C_Sorting(C_Sorting obj_this) { This_obj = obj_this; }
		public Methods_C_Sorting() { }
		/// <summary>
		/// The base compare reports every pair as equal (0) and the base swap does nothing, so a
		/// real ordering needs both overridden.
		/// </summary>
		public virtual long M_data_compare(long X_E1, long X_E2) { long Result = 0; return Result; }
		public virtual void M_data_swap(long X_E1, long X_E2) { }
		/// <summary>
		/// The finally block clears the levels stack before the base destruct runs, even if the
		/// empty try were to throw.
		/// </summary>
		public override void DESTRUCT() {
			try {
			}
			finally {
				THIS.F_levels_stack.Clear();
				base.DESTRUCT();
			}
		}
	}
	public class C_Sorting : AL4_object {
		public static int First_localize_item_C_Sorting;
		public new C_Sorting Write {
			get { return (C_Sorting)write; }
			set { write = value; }
		}
		public static Ref_obj New() {
			C_Sorting Result = new C_Sorting();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_Sorting Result) { }
		public static void Do_init_fields_not_simple(C_Sorting Result) { Result.F_levels_stack = new DynAInt(); }
		public static Ref_obj New_nofields() {
			C_Sorting Result = new C_Sorting();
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
		public static C_Sorting NoneObj_C_Sorting;
		public static C_Sorting DummyObj_C_Sorting;
		public static void init_class_C_Sorting() {
			NoneObj_C_Sorting = (C_Sorting)New_nofields().Obj;
			NoneObj_C_Sorting.hard_link.Count = -1;
			NoneObj_C_Sorting.Is_NONE_object = true;
			DummyObj_C_Sorting = (C_Sorting)New_nofields().Obj;
			NoneObj_C_Sorting.write = DummyObj_C_Sorting;
			NoneObj_C_Sorting.DO = new Noneclass_C_Sorting(NoneObj_C_Sorting);
			DummyObj_C_Sorting.DO = new Noneclass_C_Sorting(DummyObj_C_Sorting);
		}
		/// <summary>
		/// Returns null because there is no None counterpart above this class.
		/// </summary>
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Sorting.hard_link;
		}
		public new Methods_C_Sorting Do {
			get { return (Methods_C_Sorting)DO; }
		}
		public static FixAStr DATA;
		public DynAInt F_levels_stack;
		public C_Sorting() { DO = new Methods_C_Sorting(this); }
		/// <summary>
		/// Uses string.CompareTo, which compares by the current culture. On a tie it returns X_A,
		/// and a null X_A throws.
		/// </summary>
		public static string M_Max(string X_A, string X_B) {
			string Result = "";
			if (X_A.CompareTo(X_B) < 0) {
				Result = X_B;
				return Result;
			}
			Result = X_A;
			return Result;
		}
		/// <summary>
		/// If either value is NaN, the comparison is false and X_A is returned: (NaN, 3) gives NaN
		/// but (3, NaN) gives 3.
		/// </summary>
		public static double M_Maximum_of_two_values(double X_A, double X_B) {
			double Result = 0;
			if (X_A < X_B) {
				Result = X_B;
				return Result;
			}
			Result = X_A;
			return Result;
		}
		public static long M_Max1(long X_A, long X_B) {
			long Result = 0;
			if (X_A < X_B) {
				Result = X_B;
				return Result;
			}
			Result = X_A;
			return Result;
		}
		/// <summary>
		/// On a tie it returns X_B, whereas M_Max returns X_A on a tie.
		/// </summary>
		public static string M_Min(string X_A, string X_B) {
			string Result = "";
			if (X_A.CompareTo(X_B) < 0) {
				Result = X_A;
				return Result;
			}
			Result = X_B;
			return Result;
		}
		/// <summary>
		/// With a NaN the comparison is false and X_B is returned: (NaN, 3) gives 3.
		/// </summary>
		public static double M_Minimum_of_two_values(double X_A, double X_B) {
			double Result = 0;
			if (X_A < X_B) {
				Result = X_A;
				return Result;
			}
			Result = X_B;
			return Result;
		}
		public static long M_Min1(long X_A, long X_B) {
			long Result = 0;
			if (X_A < X_B) {
				Result = X_A;
				return Result;
			}
			Result = X_B;
			return Result;
		}
		/// <summary>
		/// Clamps X_Value into the closed range between the bounds, which may come in either order.
		/// For value 15 with bounds 10 and 0, the else branch gives Max(0, Min(15, 10)) = 10. Value
		/// -3 with bounds 0 and 10 gives 0, and equal bounds return that bound.
		/// </summary>
		public static double M_Restrict(double X_Value, double X_Range1, double X_Range2) {
			double Result = 0;
			if (X_Range1 < X_Range2) {
				Result = M_Maximum_of_two_values(X_Range1, M_Minimum_of_two_values(X_Value, X_Range2));
			}
			else {
				Result = M_Maximum_of_two_values(X_Range2, M_Minimum_of_two_values(X_Value, X_Range1));
			}
			return Result;
		}
		/// <summary>
		/// Does the same for longs; only comparisons are made, so no value can overflow.
		/// </summary>
		public static long M_Restrict_by_range(long X_Value, long X_Range1, long X_Range2) {
			long Result = 0;
			if (X_Range1 < X_Range2) {
				Result = M_Max1(X_Range1, M_Min1(X_Value, X_Range2));
			}
			else {
				Result = M_Max1(X_Range2, M_Min1(X_Value, X_Range1));
			}
			return Result;
		}
		static C_Sorting() {
			First_localize_item_C_Sorting = 0;
			DATA = new FixAStr(new string[]{""});
		}
	}
	public class Noneclass_C_Sorting : Methods_C_Sorting {
		public Noneclass_C_Sorting(C_Sorting obj_this) : base(obj_this) { }
		public override void Erase() { }
		public override long M_data_compare(long X_E1, long X_E2) { return 0; }
		public override void M_data_swap(long X_E1, long X_E2) { }
	}
}
