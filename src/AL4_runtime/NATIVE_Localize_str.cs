// AL4 back end of C_NATIVE_Localize_str (src/game/C_NATIVE_Localize_str.cs): the program's own (English) string table.
namespace AL4 {
	public static class NATIVE_Localize_str {
		// the lines of the English language file: "[C_X]" before each class's texts, then "name=text" per text
		public static void do_Get_untranslated_strings(ArrayStr X_S) {
			for (int i = 0; i < Localize_table.Names.Length; i++)
				X_S.Add(Localize_table.Names[i].StartsWith("[") ? Localize_table.Names[i] : Localize_table.Names[i] + "=" + Localize_table.Texts[i]);
		}
	}
}
