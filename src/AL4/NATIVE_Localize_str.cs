// AL4 back end of C_NATIVE_Localize_str (src/EvviTor/C_NATIVE_Localize_str.cs): the program's string table, as it stands now.
namespace AL4 {
	public static class NATIVE_Localize_str {
		// the lines of the string table as it is now (English until a language is applied, hence C_Localize_str saves
		// the untranslated ones once, before translating): "[C_X]" before each class's texts, then "name=text" per text
		public static void do_Get_untranslated_strings(ArrayStr X_S) {
			// Localize_name and Localize_str are parallel; a "[C_X]" header entry has no text of
			// its own.
			for (int i = 0; i < AL4_system.Localize_name.Length; i++)
				X_S.Add(AL4_system.Localize_name[i].StartsWith("[") ? AL4_system.Localize_name[i] : AL4_system.Localize_name[i] + "=" + AL4_system.Localize_str[i]);
		}
	}
}
