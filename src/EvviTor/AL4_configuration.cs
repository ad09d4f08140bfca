// AL4 back end of C_Config and C_Clipboard: a settings store of named configurations (INI files in the user's
// configuration directory) and the text of the clipboard.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AL4;

namespace EvviTor {
	// A configuration (area USER=0 / MACHINE=1, name, path) is the section "path" of the file
	// <ApplicationData or CommonApplicationData>/AL4-config/<name>.ini; subkeys of a path are the sections
	// "path\subkey". Values written are saved at once.
	public static class AL4_configuration {
		/// <summary>
		/// One opened configuration: the INI file it lives in, its section, whether writes are
		/// allowed, and `Data`, a parsed copy of the whole file. Reads use the copy from creation
		/// or from this configuration's last write.
		/// </summary>
		public class Config {
			public string File;
			public string Section;
			public bool Write;
			public Dictionary<string, Dictionary<string, string>> Data;
		}
		/// <summary>
		/// A handle is an index into this list. Index 0 holds null, and `At` rejects 0 and any
		/// index out of range, so 0 is never a valid handle.
		/// </summary>
		public static List<Config> All_configs = new List<Config> { null };

		/// <summary>
		/// Area 1 picks `CommonApplicationData`; any other value picks `ApplicationData`. An empty
		/// name becomes "AL4". Characters not allowed in file names become '_', so "a/b" gives
		/// "a_b.ini".
		/// </summary>
		static string File_of(byte X_Area, string X_Name) {
			string dir = Environment.GetFolderPath(X_Area == 1 ? Environment.SpecialFolder.CommonApplicationData : Environment.SpecialFolder.ApplicationData);
			string name = X_Name == "" ? "AL4" : X_Name;
			foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
			return Path.Combine(Path.Combine(dir, "AL4-config"), name + ".ini");
		}
		/// <summary>
		/// Lines before any header go to the section "". A header seen twice adds to the same
		/// section, and a later duplicate key overwrites the earlier one. Lines with no '=' or with
		/// '=' first are skipped. A missing file gives only the empty "" section.
		/// </summary>
		static Dictionary<string, Dictionary<string, string>> Load(string X_File) {
			Dictionary<string, Dictionary<string, string>> d = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> sec = d[""] = new Dictionary<string, string>();
			if (!File.Exists(X_File)) return d;
			foreach (string line in File.ReadAllLines(X_File, Encoding.UTF8)) {
				if (line.StartsWith("[") && line.EndsWith("]")) {
					string n = line.Substring(1, line.Length - 2);
					if (!d.TryGetValue(n, out sec)) sec = d[n] = new Dictionary<string, string>();
					continue;
				}
				// Only the first '=' splits the line, so "a=b=c" gives key "a" and value "b=c".
				int eq = line.IndexOf('=');
				if (eq > 0) sec[line.Substring(0, eq)] = line.Substring(eq + 1);
			}
			return d;
		}
		static void Save(string X_File, Dictionary<string, Dictionary<string, string>> X_D) {
			StringBuilder b = new StringBuilder();
			// Sections are sorted ordinally, so "" comes first and its keys are written before any
			// header, which is where `Load` puts them back.
			foreach (KeyValuePair<string, Dictionary<string, string>> s in X_D.OrderBy(x => x.Key, StringComparer.Ordinal)) {
				if (s.Key != "") b.Append("[" + s.Key + "]\n");
				foreach (KeyValuePair<string, string> v in s.Value) b.Append(v.Key + "=" + v.Value + "\n");
			}
			Directory.CreateDirectory(Path.GetDirectoryName(X_File));
			// UTF-8 is written without a byte order mark.
			File.WriteAllText(X_File, b.ToString(), new UTF8Encoding(false));
		}
		static Config At(int X_H) { return X_H > 0 && X_H < All_configs.Count ? All_configs[X_H] : null; }
		static Dictionary<string, string> Section(Config X_C) {
			Dictionary<string, string> s;
			// A missing section gives a new empty dictionary that is not stored, so reads on it
			// find nothing.
			return X_C.Data.TryGetValue(X_C.Section, out s) ? s : new Dictionary<string, string>();
		}
		// changes the stored file as it is now (other configurations of the same name may have written it)
		static void Change(Config X_C, Action<Dictionary<string, Dictionary<string, string>>> X_Do) {
			// On a read-only configuration every write is dropped silently, and `Data` is left as
			// it was.
			if (!X_C.Write) return;
			Dictionary<string, Dictionary<string, string>> d = Load(X_C.File);
			X_Do(d);
			Save(X_C.File, d);
			X_C.Data = d;
		}

		public static long Create_new_configure(byte X_Area, string X_Path, string X_Name, bool X_Write, bool X_Can_create) {
			Config c = new Config();
			c.File = File_of(X_Area, X_Name);
			// Only outer separators are trimmed: "\Soft\App\" gives "Soft\App".
			c.Section = X_Path.Trim('\\', '/');
			c.Write = X_Write;
			c.Data = Load(c.File);
			// Without `X_Can_create`, a configuration whose section is not in the file yet becomes
			// read-only.
			if (!X_Can_create && !c.Data.ContainsKey(c.Section)) c.Write = false;
			All_configs.Add(c);
			return All_configs.Count - 1;
		}
		// the value before the call; with X_Set the value becomes X_Val
		public static string Value_string(int X_H, string X_Name, string X_Val, bool X_Set) {
			Config c = At(X_H);
			if (c == null) return "";
			string Result;
			// The old value comes from the cached `Data`, before any change is made.
			if (!Section(c).TryGetValue(X_Name, out Result)) Result = "";
			if (X_Set) Change(c, d => {
				if (!d.ContainsKey(c.Section)) d[c.Section] = new Dictionary<string, string>();
				d[c.Section][X_Name] = X_Val;
			});
			return Result;
		}
		public static string Binary_get(int X_H, string X_Name) { return Value_string(X_H, X_Name, "", false); }
		public static long Value_integer(int X_H, string X_Name, int X_Val, bool X_Set) {
			long Result;
			string s = Value_string(X_H, X_Name, X_Val.ToString(CultureInfo.InvariantCulture), X_Set);
			// A missing or non-numeric value reads as 0.
			return long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out Result) ? Result : 0;
		}
		public static bool Value_boolean(int X_H, string X_Name, bool X_Val, bool X_Set) {
			string s = Value_string(X_H, X_Name, X_Val ? "1" : "0", X_Set);
			// A missing value reads as false; "1" or "true" in any case reads as true.
			return s == "1" || s.ToLowerInvariant() == "true";
		}
		public static bool Value_present(int X_H, string X_Name) {
			Config c = At(X_H);
			return c != null && Section(c).ContainsKey(X_Name);
		}
		public static void Values_list(int X_H, ArrayStr X_List) {
			Config c = At(X_H);
			if (c != null) foreach (string n in Section(c).Keys) X_List.Add(n);
		}
		public static void Value_delete(int X_H, string X_Name) {
			Config c = At(X_H);
			if (c != null) Change(c, d => { if (d.ContainsKey(c.Section)) d[c.Section].Remove(X_Name); });
		}
		/// <summary>
		/// The root section "" has no prefix, so every non-empty section counts as one of its
		/// subkeys.
		/// </summary>
		static string Sub(Config X_C) { return X_C.Section == "" ? "" : X_C.Section + "\\"; }
		public static void Subkeys_list(int X_H, ArrayStr X_List) {
			Config c = At(X_H);
			if (c == null) return;
			string p = Sub(c);
			// Only the first name below the path is listed, once each. With section "A", the
			// sections "A\B" and "A\B\C" both give "B".
			foreach (string n in c.Data.Keys.Where(k => k != "" && k != c.Section && k.StartsWith(p)).Select(k => k.Substring(p.Length).Split('\\')[0]).Distinct())
				X_List.Add(n);
		}
		public static void Subkey_delete(int X_H, string X_Name) {
			Config c = At(X_H);
			if (c == null) return;
			string key = Sub(c) + X_Name;
			Change(c, d => {
				// This removes the subkey together with every section nested under it. The keys
				// are copied to a list first, because removing entries while enumerating `Keys`
				// would throw.
				foreach (string k in d.Keys.Where(k => k == key || k.StartsWith(key + "\\")).ToList()) d.Remove(k);
			});
		}
	}

	public static class AL4_clipboard {
		public static string Get_text_from_clipboard() {
			return Clipboard.ContainsText() ? Clipboard.GetText() : "";
		}
		public static void Set_text_to_clipboard(string X_Text) {
			// `Clipboard.SetText` throws on an empty string, so empty text clears the clipboard
			// instead.
			if (X_Text == "") Clipboard.Clear();
			else Clipboard.SetText(X_Text);
		}
	}
}
