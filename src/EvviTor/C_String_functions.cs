using System;
using System.Text;

using AL4;

namespace EvviTor {
	/// <summary> Simple string functions 
	/// </summary>
	public class C_String_functions: AL4_object {

		/// <summary> Gives the number of the first item to be used in localization procedures
		/// </summary>*/
		public static int First_localize_item_C_String_functions = 0;

		public static C_String_functions NoneObj_C_String_functions;
		public static C_String_functions DummyObj_C_String_functions;

		public C_String_functions Write {
			get { return (C_String_functions)(write); }
			set { write = value; }
		}

		/// <summary> Creates instances with initializing the object fields
		/// </summary>*/
		public static Ref_obj New() {
			var Result = new C_String_functions();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		/// <summary> Set all non-reference type and all reference type but non-object fields to their implicit initial value
		/// </summary>*/
		public static void Do_init_fields_simple(C_String_functions Result) {
		}
		/// <summary> Set all fields that denote objects to their implicit initial value
		/// </summary>*/
		public static void Do_init_fields_not_simple(C_String_functions Result) {
		}
		/// <summary> Create an instance w/o initializing the fields
		/// </summary>*/
		public static Ref_obj New_nofields() {
			var Result = new C_String_functions();
			Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		/// <summary> Set the owner of all fields that are ownable
		/// </summary>*/
		public static Ref_obj New_owned(Ref_obj owner) {
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		/// <summary> Set all class fields to their implicit initial value
		/// </summary>*/
		public static void init_class_C_String_functions() {
			NoneObj_C_String_functions = (C_String_functions)(New_nofields().Obj);
			NoneObj_C_String_functions.hard_link.Count = -1;
			NoneObj_C_String_functions.Is_NONE_object = true;
			DummyObj_C_String_functions = (C_String_functions)(New_nofields().Obj);
			NoneObj_C_String_functions.write = DummyObj_C_String_functions;
			NoneObj_C_String_functions.DO = new Noneclass_C_String_functions(NoneObj_C_String_functions);
			DummyObj_C_String_functions.DO = new Noneclass_C_String_functions(DummyObj_C_String_functions);
		}
		/// <summary> Used for implementation of NONE
		/// </summary>*/
		public override AL4.AL4_object NONE_base_obj() {
			return null;
		}
		/// <summary> Used for implementation of NONE
		/// </summary>*/
		public override AL4.Ref_obj NONE_obj_instance() {
			return NoneObj_C_String_functions.hard_link;
		}
		public Methods_C_String_functions Do { get {
			return (Methods_C_String_functions)(DO);
		}}
		public C_String_functions() {
			DO = new Methods_C_String_functions(this);
		}

		/// <summary> Integer codes of encodings
		/// </summary>*/
		public static String[] Names_E_encoding = new string[]{"'DEFAULT'", "'ASCII'", "'UTF8'", "'UTF16'", "'UTF16_BIG'", "'UTF7'", "'UTF32'", "'UTF32_BIG'"};

		/// <summary> Add X_Trail to X_S if X_S ends not with X_Trail
		/// </summary>
		/// <param name="X_S">  </param>*/
		/// <param name="X_Trail">  </param>*/
		/// <param name="Result=X_S"> if X_S ends in X_Trail,
		/// = X_S X_Trail else
		/// </param>*/
		public static string M_Add_trail(string X_S, string X_Trail) {
			string Result = "";
			/* Result=X_S */
			if ( M_Ending(X_S, X_Trail) ) {
				Result = X_S;
				return Result;
			}
			Result = X_S + X_Trail;
			return Result;
		}
		/// <summary> Add PATH_SEPARATOR to X_P if does not present that end
		/// </summary>
		/// <param name="X_P">  </param>*/
		/// <param name="Result=X_P"> = X_P PATH_SEPARATOR if it does not present
		/// </param>*/
		public static string M_Trailing_slash(string X_P) {
			string Result = "";
			/* Result=X_P */
			if ( "".Equals(X_P) ) {
				return Result;
			}
			Result = M_Add_trail(X_P, M_Path_sep());
			return Result;
		}
		/// <summary> 
		/// </summary>
		/// <param name="Result"> path separator symbol '\' for Windows
		/// </param>*/
		public static string M_Path_sep() {
			string Result = "";
			Result = System.IO.Path.DirectorySeparatorChar.ToString();
			return Result;
		}
		/// <summary> Remove X_T from ending of X_S if X_S ends with X_T
		/// </summary>
		/// <param name="X_S">  </param>*/
		/// <param name="X_T">  </param>*/
		/// <param name="Result=X_S"> if X_S don't ends with X_T,
		/// = X_S until X_T else
		/// </param>*/
		public static string M_Remove_ending(string X_S, string X_T) {
			string Result = "";
			/* Result=X_S */
			Result = X_S;
			if ( M_Ending(X_S, X_T) ) {
				// Ends passed to AL4_system.Substring are inclusive, as the Length - 1 bounds
				// elsewhere show. Example: "abc.txt" without ".txt" gives end 7 - 1 - 4 = 2, which
				// is "abc".
				Result = AL4_system.Substring(X_S, 0, X_S.Length - 1 - X_T.Length);
			}
			return Result;
		}
		/// <summary> Result is true iff X_S starts with X_B
		/// </summary>*/
		public static bool M_Starting(string X_S, string X_B) {
			bool Result = false;
			// An empty X_B always counts as a prefix. The first-symbol check rejects most
			// mismatches before the full compare.
			Result = "".Equals(X_B) ||
			AL4_system.Single_symbol(X_B, 0).Equals(AL4_system.Single_symbol(X_S, 0)) && 
			AL4_system.CompareSubstrWithStr(X_S, 0, X_B.Length-1, X_B) == 0	;
			return Result;
		}
		/// <summary> Result is true iff X_S ends with X_E
		/// </summary>*/
		public static bool M_Ending(string X_S, string X_E) {
			bool Result = false;
			Result = AL4_system.CompareSubstrWithStr(X_S, X_S.Length-1-X_E.Length+1, X_S.Length-1, X_E) == 0;
			return Result;
		}
		/// <summary> Position of last occurrence of X_W in X_S or -1 if not found
		/// </summary>*/
		public static long M_Find_last(string X_S, string X_W) {
			long Result = 0;
			long I = 0;
			long D = 0;
			I = X_W.Length - 1;
			long TFVar_0 = X_S.Length - X_W.Length;
			long TFVar_1 = 0;
			TFVar_1--;
			D = TFVar_0;
			// The scan runs from the rightmost possible start down to 0, so the first hit is the
			// last occurrence. If X_W is longer than X_S the loop never runs and -1 is returned.
			// Example: "a/b/c" and "/" give 3.
			for (; D>TFVar_1; D--) {
			// check_long_operation is called each time the global activity counter drops below
			// zero.
			if (!(--AL4_system.global_activity_counter >= 0)) AL4_system.check_long_operation();
				if ( AL4_system.CompareSubstrWithStr(X_S, (int)(D), (int)(D)+(int)(I), X_W) == 0 ) {
					Result = D;
					return Result;
				}
			}
			Result = -1;
			return Result;
		}
		/// <summary> X_S if X_Cond else ""
		/// </summary>*/
		public static string M_if(bool X_Cond, string X_S) {
			string Result = "";
			if ( X_Cond ) {
				Result = X_S;
			}
			return Result;
		}
		/// <summary> Similar to fast_like but without different cases, working at any Unicode symbol
		/// </summary>*/
		public static bool M_Like(string X_S1, string X_S2) {
			bool Result = false;
			// Both the text and the pattern are lowercased, so matching ignores case.
			Result = M_fast_like(M_Lower(X_S1), M_Lower(X_S2), 0, 0);
			return Result;
		}
		/// <summary> Итог есть {X_S1[X_Pos1..]-«похоже на»--image-of-X_S2[X_Pos2..], if "?" и "%"
		///  значит как служебным символам.
		/// </summary>*/
		public static bool M_fast_like(string X_S1, string X_S2, long X_Pos1, long X_Pos2) {
			// Every nested call counts against Max_recursion_deep, because each '%' can recurse
			// once for every remaining start position in X_S1.
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); ++AL4_system.Recursion_counter;
			try {
			bool Result = false;
			long I2 = 0;
			long I1 = 0;
			long J = 0;
			I2 = X_Pos2;
			long TFVar_2 = X_Pos1;
			long TFVar_3 = X_S1.Length - 1 + 1;
			I1 = TFVar_2;
			// Matching rules: '?' matches any single symbol, and '%' matches any run of symbols,
			// including an empty one. Any other pattern symbol must match exactly.
			for (; I1<TFVar_3; I1++) {
			if (!(--AL4_system.global_activity_counter >= 0)) AL4_system.check_long_operation();
				// If the pattern runs out while X_S1 still has symbols, there is no match.
				if ( I2>=X_S2.Length ) {return Result;};
				if ( (AL4_system.Single_symbol(X_S2, (int)(I2)).Equals(AL4_system.Single_symbol(X_S1, (int)(I1))) || "?".Equals(AL4_system.Single_symbol(X_S2, (int)(I2)))) ) {
					I2 = I2 + 1;
				} else {
					if ( "%".Equals(AL4_system.Single_symbol(X_S2, (int)(I2))) ) {
						// A '%' that ends the pattern accepts whatever is left of X_S1.
						if ( I2 >= X_S2.Length - 1 ) {
							Result = true;
							return Result;
						}
						J = I1;
						long K = I2 + 1;
						bool TFVar_4 = M_Find_last(X_S2, "%") >= K;
						bool TFVar_5 = M_Find_last(X_S2, "?") >= K;
						// When no '%' or '?' follows, only the tails need comparing. Example: X_S1
						// "abcdef" with pattern "a%ef" gives K = 2 and J = 6 - 2 = 4, so "ef" is
						// compared with "ef".
						if ( ! TFVar_4 && ! TFVar_5 ) {
							if ( X_S1.Length - J > X_S2.Length - K ) {
								J = X_S1.Length - (X_S2.Length - K);
							}
							Result = AL4_system.CompareSubstrings(X_S1, X_S2, (int)(J), X_S1.Length - 1, (int)(K), X_S2.Length - 1) == 0;
							return Result;
						}
						// Otherwise each start position J from I1 onward is tried in turn as the
						// end of the run matched by '%'.
						Result = M_fast_like(X_S1, X_S2, J, K);
						if ( Result ) {
							return Result;
						}
						long TFVar_6 = J + 1;
						long TFVar_8 = TFVar_6;
						long TFVar_9 = X_S1.Length - 1 + 1;
						J = TFVar_8;
						for (; J<TFVar_9; J++) {
						if (!(--AL4_system.global_activity_counter >= 0)) AL4_system.check_long_operation();
							Result = M_fast_like(X_S1, X_S2, J, K);
							if ( Result ) {
								return Result;
							}
						}
					}
					// A literal mismatch, or a '%' for which no start position works, means no
					// match.
					return Result;
				}
			}
			if ( I2 == X_S2.Length ) {
				Result = true;
				return Result;
			}
			// X_S1 is used up but the pattern is not. The rest can only match if it consists
			// solely of '%', which the recursion on an empty string checks.
			if ( "%".Equals(AL4_system.Single_symbol(X_S2, (int)(I2))) ) {
				Result = M_fast_like("", X_S2, 0, I2 + 1);
			}
			return Result;
			}
			catch (TooDeepRecursionException Ex) {
				AL4_system.Any_exception(Ex);
				// Inner frames rethrow. Once the counter is back to 1, the error is reported and
				// the match counts as failed.
				if (AL4_system.Recursion_counter > 1) throw;
				return false;
			}
			finally { --AL4_system.Recursion_counter; }
		}
		/// <summary> Convert code to string of one symbol
		/// </summary>*/
		public static string M_Char(long X_I) {
			string Result = "";
			// The cast keeps only the low 16 bits, so codes above 0xFFFF wrap. Example: 0x1F600
			// becomes 0xF600.
			Result = string.Concat((char)(X_I));
			return Result;
		}
		/// <summary> Get Unicode code of symbol
		/// </summary>*/
		public static long M_Ord(string X_Ch) {
			long Result = 0;
			// The appended '\0' makes an empty X_Ch yield 0 rather than fail. Only the first
			// UTF-16 unit is read.
			Result = (int)(string.Concat(X_Ch, '\0')[0]);
			return Result;
		}
		/// <summary> Convert the string into a string with all the symbols converted into upper case
		/// </summary>*/
		public static string M_Upper(string X_S) {
			string Result = "";
			Result = AL4_system.ToUpper1(X_S);
			return Result;
		}
		/// <summary> Convert the string into a string with all the symbols converted into lower case
		/// </summary>*/
		public static string M_Lower(string X_S) {
			string Result = "";
			Result = AL4_system.ToLower1(X_S);
			return Result;
		}
		/// <summary> Result=X_S after first X_Sep, or empty if X_S does not contain X_Sep
		/// </summary>*/
		public static string M_After(string X_S, string X_Sep) {
			String Result = "";
			long I1 = 0;
			Result = "";
			I1 = X_S.IndexOf(X_Sep);
			if ( I1 >= 0 ) {
				// A missing separator leaves Result empty. The text after the separator runs to
				// the inclusive end X_S.Length - 1.
				Result = AL4_system.Substring(X_S, (int)(I1 + X_Sep.Length), X_S.Length - 1);
			}
			return Result;
		}
		/// <summary> Trim spaces (see is_space definition) from both sides of X_S
		/// </summary>*/
		public static string M_Trim(string X_S) {
			String Result = "";
			Result = C_NATIVE_String_functions.M_Trim_string(X_S);
			return Result;
		}
		/// <summary> Trim spaces (see is_space definition) from rigth side of X_S
		/// </summary>*/
		public static string M_TrimR(string X_S) {
			String Result = "";
			Result = C_NATIVE_String_functions.M_Trim_right_string(X_S);
			return Result;
		}
		/// <summary> Trim spaces (see is_space definition) from left side of X_S
		/// </summary>*/
		public static string M_TrimL(string X_S) {
			String Result = "";
			Result = C_NATIVE_String_functions.M_Trim_left_string(X_S);
			return Result;
		}
		/// <summary> Trim spaces (see is_space definition) from rigth side of X_S
		/// </summary>*/
		public static string M_RTrim(string X_S) {
			String Result = "";
			Result = C_NATIVE_String_functions.M_Trim_right_string(X_S);
			return Result;
		}
		/// <summary> Parse string by substrings, stored in X_Dest array. X_By is space string with any amount of whitespace symbols
		/// </summary>*/
		public static void M_Split(ArrayStr X_Dest, string X_S, string X_By) {
			// X_Dest is always cleared, and an empty X_S leaves it empty without calling the
			// native split.
			X_Dest.Clear();
			if ( "".Equals(X_S) ) {return;};
			C_NATIVE_String_functions.M_Split_string_native(X_Dest, X_S, X_By);
		}
		/// <summary> Result is X_S in which the first occurrence of X_F is
		/// replaced with X_T
		/// </summary>*/
		public static string M_Replace(string X_S, string X_F, string X_T) {
			string Result = "";
			long I1 = 0;
			Result = X_S;
			I1 = Result.IndexOf(X_F);
			if ( I1 < 0 ) {
				return Result;
			}
			// I1 - 1 is the inclusive end of the text before the match, so a match at position 0
			// leaves no prefix.
			Result = AL4_system.Substring(Result, 0, (int)(I1 - 1))
					+ X_T
					+ AL4_system.Substring(Result, (int)(I1 + X_F.Length), Result.Length - 1);
			return Result;
		}
		/// <summary> Result is X_S in which the last occurrence of X_F is
		/// replaced with X_T
		/// </summary>*/
		public static string M_Replace_last(string X_S, string X_F, string X_T) {
			string Result = "";
			long I1 = 0;
			Result = X_S;
			I1 = M_Find_last(Result, X_F);
			if ( I1 < 0 ) {
				return Result;
			}
			Result = AL4_system.Substring(Result, 0, (int)(I1 - 1))
					+ X_T 
					+ AL4_system.Substring(Result, (int)(I1 + X_F.Length), Result.Length - 1);
			return Result;
		}
		/// <summary> Result is X_S in which all occurrences of X_F are
		/// replaced with X_T
		/// </summary>*/
		public static string M_Replace_all(string X_S, string X_F, string X_T) {
			string Result = "";
			long I1 = 0;
			string PrevRes = "";
			Result = X_S;
			long TFVar_10 = X_S.Length - 1;
			long TFVar_11 =  0;
			TFVar_11--;
			I1 = TFVar_10;
			// Each pass replaces the rightmost occurrence. The loop stops at the first pass that
			// changes nothing and runs at most X_S.Length passes, so an empty X_S is returned as
			// is.
			for (; I1>TFVar_11; I1--) {
			if (!(--AL4_system.global_activity_counter >= 0)) AL4_system.check_long_operation();
				PrevRes = Result;
				Result = M_Replace_last(Result, X_F, X_T);
				if ( PrevRes.Equals(Result) ) {
					return Result;
				}
			}
			return Result;
		}
		/// <summary> X_What repeated X_Count times
		/// </summary>*/
		public static string M_Repeat(string X_What, long X_Count) {
			string Result = "";
			// This one check covers a zero or negative X_Count as well as an empty X_What.
			if ( X_Count * X_What.Length <= 0 ) {
				return Result;
			}
			Result = M_do_repeat_string(X_What, X_Count);
			return Result;
		}
		/// <summary> 
		/// </summary>
		/// <param name="Result"> X_What repeated X_Count times
		/// </param>*/
		public static string M_do_repeat_string(string X_What, long X_Count) {
			string Result = "";
			StringBuilder ResultBuff = new StringBuilder(X_What.Length * (int)X_Count);
			for (int I = 0; I < X_Count; I += 1) {
				ResultBuff.Append(X_What);
			}
			Result = ResultBuff.ToString();
			return Result;
		}
		/// <summary> Get code of inner (system) encoding
		/// </summary>*/
		public static byte M_Inner_encoding() {
			byte Result = 0;
			// 3 is the position of 'UTF16' in Names_E_encoding.
			Result = 3;
			return Result;
		}
		/// <summary> Convert sequence of bytes with default encoding into string
		/// </summary>*/
		public static string M_Bytes_to_ascii(ArrayByte X_B) {
			string Result = "";
			byte[] BytesArr = new byte[1 + X_B.Count - 1];
			X_B.ToBytes(BytesArr, 0, X_B.Count);
			Result = System.Text.Encoding.Default.GetString(BytesArr);
			return Result;
		}
		/// <summary> Convert sequence of bytes with utf8 encoding into string
		/// </summary>*/
		public static string M_Bytes_to_utf8(ArrayByte X_B) {
			string Result = "";
			byte[] BytesArr = new byte[1 + X_B.Count - 1];
			X_B.ToBytes(BytesArr, 0, X_B.Count);
			Result = System.Text.Encoding.UTF8.GetString(BytesArr);
			return Result;
		}
		/// <summary> Convert sequence of bytes with utf7 encoding into string
		/// </summary>*/
		public static string M_Bytes_to_utf7(ArrayByte X_B) {
			string Result = "";
			byte[] BytesArr = new byte[1 + X_B.Count - 1];
			X_B.ToBytes(BytesArr, 0, X_B.Count);
			Result = System.Text.Encoding.UTF7.GetString(BytesArr);
			return Result;
		}
		/// <summary> Convert sequence of bytes with utf16 encoding into string
		/// </summary>*/
		public static string M_Bytes_to_utf16(ArrayByte X_B) {
			string Result = "";
			byte[] BytesArr = new byte[1 + X_B.Count - 1];
			X_B.ToBytes(BytesArr, 0, X_B.Count);
			Result = System.Text.Encoding.Unicode.GetString(BytesArr);
			return Result;
		}
		/// <summary> Convert sequence of bytes with utf16 big endian encoding into string
		/// </summary>*/
		public static string M_Bytes_to_utf16_big(ArrayByte X_B) {
			string Result = "";
			byte[] BytesArr = new byte[1 + X_B.Count - 1];
			X_B.ToBytes(BytesArr, 0, X_B.Count);
			Result = System.Text.Encoding.BigEndianUnicode.GetString(BytesArr);
			return Result;
		}
		/// <summary> Convert sequence of bytes with utf32 encoding into string
		/// </summary>*/
		public static string M_Bytes_to_utf32(ArrayByte X_B) {
			string Result = "";
			byte[] BytesArr = new byte[1 + X_B.Count - 1];
			X_B.ToBytes(BytesArr, 0, X_B.Count);
			Result = System.Text.Encoding.UTF32.GetString(BytesArr);
			return Result;
		}
		/// <summary> Convert sequence of bytes with utf32 big endian encoding into string
		/// </summary>*/
		public static string M_Bytes_to_utf32_big(ArrayByte X_B) {
			string Result = "";
			byte[] BytesArr = new byte[1 + X_B.Count - 1];
			X_B.ToBytes(BytesArr, 0, X_B.Count);
			// Each 4-byte group is reversed so that the little-endian UTF32 decoder reads
			// big-endian input. Trailing bytes that do not fill a group are left as they are.
			for (int I = 0; I <= BytesArr.Length - 4; I += 4) {
				byte TmpCh3Bytes = BytesArr[I];
				byte TmpCh2Bytes = BytesArr[I + 1];
				byte TmpCh1Bytes = BytesArr[I + 2];
				byte TmpCh0Bytes = BytesArr[I + 3];
				BytesArr[I] = TmpCh0Bytes;
				BytesArr[I + 1] = TmpCh1Bytes;
				BytesArr[I + 2] = TmpCh2Bytes;
				BytesArr[I + 3] = TmpCh3Bytes;
			}
			Result = System.Text.Encoding.UTF32.GetString(BytesArr);
			return Result;
		}
		/// <summary> Convert string into sequence of bytes with default encoding
		/// </summary>*/
		public static void M_Bytes_from_default(ArrayByte X_D, string X_S) {
			C_NATIVE_String_functions.M_Get_bytes_from_default(X_D, X_S);
		}
		/// <summary> Convert string into sequence of bytes with ascii encoding
		/// </summary>*/
		public static void M_Bytes_from_ascii(ArrayByte X_D, string X_S) {
			X_D.Clear();
			byte[] TFVar_12 = System.Text.Encoding.ASCII.GetBytes(X_S);
			((DynAByte)(X_D)).Capacity = TFVar_12.Length;
			for (int I = 0; I < TFVar_12.Length; I += 1) {
			X_D.Add(TFVar_12[I]);
			}
		}
		/// <summary> Convert string into sequence of bytes with utf8 encoding
		/// </summary>*/
		public static void M_Bytes_from_utf8(ArrayByte X_D, string X_S) {
			X_D.Clear();
			byte[] TFVar_13 = System.Text.Encoding.UTF8.GetBytes(X_S);
			((DynAByte)(X_D)).Capacity = TFVar_13.Length;
			for (int I = 0; I < TFVar_13.Length; I += 1) {
			X_D.Add(TFVar_13[I]);
			}
		}
		/// <summary> Convert string into sequence of bytes with utf7 encoding
		/// </summary>*/
		public static void M_Bytes_from_utf7(ArrayByte X_D, string X_S) {
			X_D.Clear();
			byte[] TFVar_14 = System.Text.Encoding.UTF7.GetBytes(X_S);
			((DynAByte)(X_D)).Capacity = TFVar_14.Length;
			for (int I = 0; I < TFVar_14.Length; I += 1) {
			X_D.Add(TFVar_14[I]);
			}
		}
		/// <summary> Convert string into sequence of bytes with utf16 encoding
		/// </summary>*/
		public static void M_Bytes_from_utf16(ArrayByte X_D, string X_S) {
			X_D.Clear();
			byte[] TFVar_15 = System.Text.Encoding.Unicode.GetBytes(X_S);
			((DynAByte)(X_D)).Capacity = TFVar_15.Length;
			for (int I = 0; I < TFVar_15.Length; I += 1) {
			X_D.Add(TFVar_15[I]);
			}
		}
		/// <summary> Convert string into sequence of bytes with utf16 big endian
		/// </summary>*/
		public static void M_Bytes_from_utf16_big_endian(ArrayByte X_D, string X_S) {
			X_D.Clear();
			byte[] TFVar_16 = System.Text.Encoding.BigEndianUnicode.GetBytes(X_S);
			((DynAByte)(X_D)).Capacity = TFVar_16.Length;
			for (int I = 0; I < TFVar_16.Length; I += 1) {
			X_D.Add(TFVar_16[I]);
			}
		}
		/// <summary> Convert string into sequence of bytes with utf32 encoding
		/// </summary>*/
		public static void M_Bytes_from_utf32(ArrayByte X_D, string X_S) {
			X_D.Clear();
			byte[] TFVar_17 = System.Text.Encoding.UTF32.GetBytes(X_S);
			((DynAByte)(X_D)).Capacity = TFVar_17.Length;
			for (int I = 0; I < TFVar_17.Length; I += 1) {
			X_D.Add(TFVar_17[I]);
			}
		}
		/// <summary> Convert string into sequence of bytes with utf32 big_endian
		/// </summary>*/
		public static void M_Bytes_from_utf32_big_endian(ArrayByte X_D, string X_S) {
			X_D.Clear();
			byte[] TFVar_18 = System.Text.Encoding.UTF32.GetBytes(X_S);
			// UTF32 output is always a multiple of 4 bytes, so I + 3 stays in range.
			for (int I = 0; I < TFVar_18.Length; I += 4) {
			byte TmpCh3Bytes = TFVar_18[I];
			byte TmpCh2Bytes = TFVar_18[I + 1];
			byte TmpCh1Bytes = TFVar_18[I + 2];
			byte TmpCh0Bytes = TFVar_18[I + 3];
			TFVar_18[I] = TmpCh0Bytes;
			TFVar_18[I + 1] = TmpCh1Bytes;
			TFVar_18[I + 2] = TmpCh2Bytes;
			TFVar_18[I + 3] = TmpCh3Bytes;
			}
			((DynAByte)(X_D)).Capacity = TFVar_18.Length;
			for (int I = 0; I < TFVar_18.Length; ++I) {
			X_D.Add(TFVar_18[I]);
			}
		}
		/// <summary> Converts Unicode utf16 symbols into bytes with current ansi-codepage
		/// </summary>*/
		public static void M_Unicode16_to_Ansi(string X_U, ArrayByte X_A) {
			NATIVE_String_functions.Do_unicode16_to_ansi(X_U, X_A);
		}
		/// <summary> Convert oem string into ansi at Windows, other systems do nat change anything
		/// </summary>*/
		public static void M_do_Oem_to_string(ArrayStr X_S) {
			// X_S needs at least two items: the input is read from index 0 and the result is
			// written to index 1.
			X_S[1] = NATIVE_String_functions.Do_oem_to_string(X_S[0]);
		}
		/// <summary> Converts series of bytes with Ansi encoding into Unicode utf8 symbols
		/// </summary>*/
		public static string M_Ansi_bytes_to_utf8(ArrayByte X_B) {
			string Result = "";
			return Result;
		}

		public static FixAStr DATA = new FixAStr((new String[]{""}));
	}
	/// <summary> A dummy class for the purpose of dispatching
	/// </summary>*/
	public class Noneclass_C_String_functions: Methods_C_String_functions {
		public Noneclass_C_String_functions(C_String_functions obj_this): base(obj_this) {
		}
		public override void Erase() { }}
	/// <summary> Represents utility functions for the project
	/// </summary>
	public class Methods_C_System_functions: Methods_AL4_object {
		public C_System_functions THIS { get {
			if (This_obj == null) return C_System_functions.NoneObj_C_System_functions;
			return (C_System_functions)(This_obj);
		}}
		public Methods_C_System_functions(C_System_functions obj_this) { This_obj = obj_this; }
		public Methods_C_System_functions() {}

		public override void CONSTRUCT() {
			base.CONSTRUCT();
		}
    }
}
