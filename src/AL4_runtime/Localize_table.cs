// AL4 runtime: the program's string table, which the AL4 compiler builds from the texts of every class.
// Localize_str[First_localize_item_C_X + k] is text k of class C_X; a line "[C_X]" stands before each class's
// texts, so that the table is also the list of lines of the language file English_EN.lng.
namespace AL4 {
	static class Localize_table {
		public static readonly string[] Names = { };
		public static readonly string[] Texts = { };
	}
}
