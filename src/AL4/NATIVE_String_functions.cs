// AL4 back end of C_String_functions' code-page conversions (src/EvviTor/C_String_functions.cs).
using System;
using System.Globalization;
using System.Text;

namespace AL4 {
	public static class NATIVE_String_functions {
		// X_A becomes the bytes of X_U in the system's ANSI code page (Encoding.Default)
		public static void Do_unicode16_to_ansi(string X_U, ArrayByte X_A) {
			// Cleared first, so X_A holds only this conversion.
			X_A.Clear();
			foreach (byte b in Encoding.Default.GetBytes(X_U)) X_A.Add(b);
		}
		// X_S, whose characters are bytes in the OEM code page read as ANSI, as the text it means; unchanged outside Windows
		public static string Do_oem_to_string(string X_S) {
			if (Environment.OSVersion.Platform != PlatformID.Win32NT) return X_S;
			// The text goes back to its bytes through ANSI, and those bytes are then read in the
			// OEM code page.
			return Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.OEMCodePage).GetString(Encoding.Default.GetBytes(X_S));
		}
	}
}
