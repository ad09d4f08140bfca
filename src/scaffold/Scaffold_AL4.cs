// SCAFFOLD
namespace AL4 {
	public class AL4Form : System.Windows.Forms.Form { }
	public class AL4Column : System.Windows.Forms.Panel { }
	public class BitmapEx { }
	public static class Screen_handler { }
	public static class NATIVE_File_stream { }
	public static class NATIVE_Hardware { }
	public static class NATIVE_String_functions { }
	public static class NATIVE_Localize_str { }
}
namespace EvviTor {
	public static class AL4_configuration { }
	public static class AL4_clipboard { }
}
