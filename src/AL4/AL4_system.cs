// AL4 runtime: the system functions that the generated code calls (recursion guard, safe arithmetic,
// string helpers, the localized string table), written for this project from its callers.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace AL4 {
	public static class AL4_system {
		/// <summary>
		/// These counters and limits are only read and written by callers. stack_functions has a
		/// fixed length of 2000, twice the initial Max_recursion_deep.
		/// </summary>
		public static int Recursion_counter;
		public static int Max_recursion_deep = 1000;
		public static int global_activity_counter = 1000;
		public static long[] stack_functions = new long[2 * 1000];
		public static int SP_fun;
		public static int Level_trace_blocks;
		public static List<string> System_parameters = new List<string>();
		public static bool Need_console;
		public static byte[] App_icon = new byte[0];
		/// <summary>
		/// The localized tables are taken from Localize_table once, when this class is initialized.
		/// </summary>
		public static string[] Localize_str = Localize_table.Texts;
		public static string[] Localize_name = Localize_table.Names;

		/// <summary>
		/// Resets the activity counter back to its starting value of 1000.
		/// </summary>
		public static void check_long_operation() { global_activity_counter = 1000; }
		public static void Any_exception(Exception e) { Console.Error.WriteLine(e); }
		public static void STOP(string X_Message) { throw new Stop(X_Message); }
		public static bool Is_TEST_stage() { return false; }
		public static void Profiler_save_reset() { }
		/// <summary>
		/// Only the level count is tracked; function names and counters read as "" and 0.
		/// </summary>
		public static long Get_trace_levels() { return SP_fun; }
		public static string Get_trace_fun(int X_Level) { return ""; }
		public static long Get_trace_counter(int X_Level) { return 0; }
		public static void WriteLine(string X_S) { Console.WriteLine(X_S); }

		/// <summary>
		/// A zero divisor gives 0 rather than infinity, NaN or an exception. Example:
		/// Safe_div_int(7, 0) = 0, and Safe_rest(-7, 3) = -1 because the remainder takes the
		/// dividend's sign.
		/// </summary>
		public static double Safe_div(double X_A, double X_B) { return X_B == 0 ? 0 : X_A / X_B; }
		public static long Safe_div_int(long X_A, long X_B) { return X_B == 0 ? 0 : X_A / X_B; }
		public static long Safe_rest(long X_A, long X_B) { return X_B == 0 ? 0 : X_A % X_B; }
		/// <summary>
		/// This is an arithmetic shift, so the sign is kept: -8 &gt;&gt; 1 = -4. For long, the
		/// shift count uses only its low 6 bits.
		/// </summary>
		public static long ShiftRight(long X_V, int X_N) { return X_V >> X_N; }
		public static long imax(long X_A, long X_B) { return Math.Max(X_A, X_B); }
		public static long imin(long X_A, long X_B) { return Math.Min(X_A, X_B); }

		public static bool Is_none(Ref_obj X) { return X.Obj.Is_NONE_object; }
		// the object itself when it is of the class of the NONE given, else that NONE
		public static Ref_obj As_obj(Ref_obj X, Ref_obj X_None) {
			// An instance of a subclass of the NONE's class also passes and is returned as is.
			return X_None.Obj.GetType().IsInstanceOfType(X.Obj) ? X : X_None;
		}
		public static bool ArrayContains<T>(T[] X_A, T X_V) { return Array.IndexOf(X_A, X_V) >= 0; }

		/// <summary>
		/// The invariant culture always writes a "." decimal point. Example: Str(0.5) is "0.5".
		/// </summary>
		public static string Str(long X_V) { return X_V.ToString(CultureInfo.InvariantCulture); }
		public static string Str(double X_V) { return X_V.ToString(CultureInfo.InvariantCulture); }
		public static long Int(string X_S) {
			long Result;
			// Text that fails to parse or overflows gives 0. Example: " -3 " gives -3, and "12.5"
			// gives 0.
			return long.TryParse(X_S.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out Result) ? Result : 0;
		}
		public static string From_character_code(int X_C) { return ((char)X_C).ToString(); }
		public static string Single_symbol(string X_S, int X_I) {
			// An index out of range gives "".
			return X_I < 0 || X_I >= X_S.Length ? "" : X_S.Substring(X_I, 1);
		}
		// characters from..to, both included, clamped to the string
		public static string Substring(string X_S, int X_From, int X_To) {
			// Example: ("hello", 1, 3) gives "ell", (-2, 10) gives "hello", and (4, 2) gives "".
			if (X_From < 0) X_From = 0;
			if (X_To >= X_S.Length) X_To = X_S.Length - 1;
			return X_From > X_To ? "" : X_S.Substring(X_From, X_To - X_From + 1);
		}
		public static int CompareSubstrWithStr(string X_S, int X_From, int X_To, string X_W) {
			// The comparison is ordinal: the sign says which text orders first, and 0 means equal.
			return string.CompareOrdinal(Substring(X_S, X_From, X_To), X_W);
		}
		public static int CompareSubstrings(string X_A, string X_B, int X_F1, int X_T1, int X_F2, int X_T2) {
			return string.CompareOrdinal(Substring(X_A, X_F1, X_T1), Substring(X_B, X_F2, X_T2));
		}
		public static string ToUpper1(string X_S) { return X_S.ToUpper(); }
		public static string ToLower1(string X_S) { return X_S.ToLower(); }
	}
}
