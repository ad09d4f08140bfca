// C_In_file_config: the settings file behind Save/Load of a .gal file: an INI-style text, "[section]" lines and "key=value" lines.
using AL4;

namespace EvviTor {
	/// <summary>
	/// All methods work on F_Lines of the object reached through THIS, and look up keys only inside
	/// the section named by F_Section.
	/// </summary>
	public class Methods_C_In_file_config : Methods_AL4_object {
		public new C_In_file_config THIS {
			get { return This_obj == null ? C_In_file_config.NoneObj_C_In_file_config : (C_In_file_config)This_obj; }
		}
		public Methods_C_In_file_config(C_In_file_config obj_this) { This_obj = obj_this; }
		public Methods_C_In_file_config() { }
		// the key's line in the current section, or -1
		public virtual long M_find(string X_Key) {
			// Matching is ordinal and case-sensitive, and the first matching line wins. The first
			// '=' must come right after the key, so key "a" matches "a=1" but not "ab=1" or "a
			// =1".
			long Result = -1;
			long start = M_section_start();
			if (start < 0) return Result;
			long end = M_section_end(start);
			for (long i = start; i < end; i++) {
				string line = THIS.F_Lines.get_str((int)i);
				if (line.IndexOf('=') == X_Key.Length && line.StartsWith(X_Key, System.StringComparison.Ordinal)) return i;
			}
			return Result;
		}
		// the first line of the current section (the lines before any "[...]" for the section ""), or -1 when absent
		public virtual long M_section_start() {
			if (THIS.F_Section == "") return 0;
			long Result = THIS.F_Lines.IndexOf("[" + THIS.F_Section + "]");
			// One past the header line, so the section's body excludes the header; -1 passes
			// through unchanged.
			return Result < 0 ? Result : Result + 1;
		}
		// the line after the section that starts at X_Start: the next "[...]" or the end
		public virtual long M_section_end(long X_Start) {
			// For lines ["a=1", "[s]", "b=2"], section "" spans 0 to 1 and section "s" spans 2 to
			// 3.
			long Result = X_Start;
			while (Result < THIS.F_Lines.Count && !THIS.F_Lines.get_str((int)Result).StartsWith("[")) Result++;
			return Result;
		}
		public virtual bool M_Present(string X_Key) {
			return M_find(X_Key) >= 0;
		}
		public virtual string M_Str(string X_Key) {
			long i = M_find(X_Key);
			// The value is everything after "key=", spaces included, so "name= x" gives " x". A
			// missing key gives "".
			return i < 0 ? "" : THIS.F_Lines.get_str((int)i).Substring(X_Key.Length + 1);
		}
		public virtual long M_Int(string X_Key) {
			return AL4_system.Int(M_Str(X_Key));
		}
		public virtual double M_Real(string X_Key) {
			double Result = 0;
			// The value is trimmed and parsed with the invariant culture. A missing key or
			// unparsable text such as "1,5" leaves 0.
			double.TryParse(M_Str(X_Key).Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out Result);
			return Result;
		}
		public virtual bool M_Bool(string X_Key) {
			// Only "true", in any case and with surrounding whitespace, counts; "1" or "yes" gives
			// false.
			return string.Equals(M_Str(X_Key).Trim(), "true", System.StringComparison.OrdinalIgnoreCase);
		}
		// "key=value" replaces the key's line, or goes at the end of the section (a new section goes at the end of the file)
		public virtual void M_Set_s(string X_Key, string X_Value) {
			string line = X_Key + "=" + X_Value;
			long i = M_find(X_Key);
			if (i >= 0) {
				THIS.Write.F_Lines.set_str((int)i, line);
				return;
			}
			long start = M_section_start();
			// Only a named section can be missing. Its header and the line are then appended at
			// the end of the file.
			if (start < 0) {
				THIS.Write.F_Lines.Add("[" + THIS.F_Section + "]");
				THIS.Write.F_Lines.Add(line);
			}
			else THIS.Write.F_Lines.Insert((int)M_section_end(start), line);
		}
		public virtual void M_Set_i(string X_Key, long X_Value) {
			M_Set_s(X_Key, AL4_system.Str(X_Value));
		}
		// shortest text that reads back the same double
		public virtual void M_Set_r(string X_Key, double X_Value) {
			// Invariant culture keeps '.' as the decimal point, matching M_Real. If "R" does not
			// parse back to the same value, G17, which always round-trips a double, is used.
			string s = X_Value.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
			if (!double.Parse(s, System.Globalization.CultureInfo.InvariantCulture).Equals(X_Value)) s = X_Value.ToString("G17", System.Globalization.CultureInfo.InvariantCulture);
			M_Set_s(X_Key, s);
		}
		public virtual void M_Set_b(string X_Key, bool X_Value) {
			// Writes the lowercase words that M_Bool reads back.
			M_Set_s(X_Key, X_Value ? "true" : "false");
		}
		// a config opened for writing goes to its file when released
		public override void DESTRUCT() {
			try {
				// Only write configs are saved. The whole file is replaced, with every line, the
				// last included, ending in "\r\n". If writing throws, the finally block still
				// clears the lines and calls base.DESTRUCT.
				if (THIS.F_For_write) {
					System.Text.StringBuilder text = new System.Text.StringBuilder();
					for (int i = 0; i < THIS.F_Lines.Count; i++) text.Append(THIS.F_Lines.get_str(i)).Append("\r\n");
					System.IO.File.WriteAllText(THIS.F_Path, text.ToString());
				}
			}
			finally {
				THIS.F_Lines.Clear();
				base.DESTRUCT();
			}
		}
	}
	/// <summary>
	/// F_Path and F_Section are set by the two factory methods, and F_For_write only by
	/// M_New_write_in_file_config. F_Lines holds the file's lines without line endings.
	/// </summary>
	public class C_In_file_config : AL4_object {
		public static int First_localize_item_C_In_file_config;
		public new C_In_file_config Write {
			get { return (C_In_file_config)write; }
			set { write = value; }
		}
		public static Ref_obj New() {
			C_In_file_config Result = new C_In_file_config();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_In_file_config Result) {
			Result.F_Section = "";
			Result.F_Path = "";
			Result.F_For_write = false;
		}
		public static void Do_init_fields_not_simple(C_In_file_config Result) {
			Result.F_Lines = new DynAStr();
		}
		public static Ref_obj New_nofields() {
			C_In_file_config Result = new C_In_file_config();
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
		public static C_In_file_config NoneObj_C_In_file_config;
		public static C_In_file_config DummyObj_C_In_file_config;
		public static void init_class_C_In_file_config() {
			NoneObj_C_In_file_config = (C_In_file_config)New_nofields().Obj;
			NoneObj_C_In_file_config.hard_link.Count = -1;
			NoneObj_C_In_file_config.Is_NONE_object = true;
			DummyObj_C_In_file_config = (C_In_file_config)New_nofields().Obj;
			NoneObj_C_In_file_config.write = DummyObj_C_In_file_config;
			NoneObj_C_In_file_config.DO = new Noneclass_C_In_file_config(NoneObj_C_In_file_config);
			DummyObj_C_In_file_config.DO = new Noneclass_C_In_file_config(DummyObj_C_In_file_config);
		}
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_In_file_config.hard_link;
		}
		public new Methods_C_In_file_config Do {
			get { return (Methods_C_In_file_config)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public string F_Section;
		public string F_Path;
		public bool F_For_write;
		public DynAStr F_Lines;
		public C_In_file_config() { DO = new Methods_C_In_file_config(this); }
		// settings of the file X_Path, section X_Section, to be written there when released
		public static Ref_obj M_New_write_in_file_config(string X_Path, string X_Section) {
			Ref_obj Result = NoneObj_C_In_file_config.hard_link;
			// The lines start empty and the file is not read, so when released the file holds only
			// the lines set through this object.
			AL4_object.Object_assign_hard(ref Result, New().Obj);
			((C_In_file_config)Result.Obj.write).F_Path = X_Path;
			((C_In_file_config)Result.Obj.write).F_Section = X_Section;
			((C_In_file_config)Result.Obj.write).F_For_write = true;
			return Result;
		}
		// settings read from the file X_Path (none when it is absent), section X_Section
		public static Ref_obj M_New_read_in_file_config(string X_Path, string X_Section) {
			Ref_obj Result = NoneObj_C_In_file_config.hard_link;
			AL4_object.Object_assign_hard(ref Result, New().Obj);
			((C_In_file_config)Result.Obj.write).F_Path = X_Path;
			((C_In_file_config)Result.Obj.write).F_Section = X_Section;
			// An absent file leaves F_Lines empty, so every getter returns its default.
			// F_For_write stays false, so nothing is written back.
			if (System.IO.File.Exists(X_Path))
				foreach (string line in System.IO.File.ReadAllLines(X_Path)) ((C_In_file_config)Result.Obj.write).F_Lines.Add(line);
			return Result;
		}
	}
	/// <summary>
	/// For the None and Dummy objects the getters return "", 0 or false and the setters do nothing.
	/// M_find, M_section_start and M_section_end are not overridden.
	/// </summary>
	public class Noneclass_C_In_file_config : Methods_C_In_file_config {
		public Noneclass_C_In_file_config(C_In_file_config obj_this) : base(obj_this) { }
		public override void Erase() { }
		public override bool M_Present(string X_Key) { return false; }
		public override string M_Str(string X_Key) { return ""; }
		public override long M_Int(string X_Key) { return 0; }
		public override double M_Real(string X_Key) { return 0; }
		public override bool M_Bool(string X_Key) { return false; }
		public override void M_Set_s(string X_Key, string X_Value) { }
		public override void M_Set_i(string X_Key, long X_Value) { }
		public override void M_Set_r(string X_Key, double X_Value) { }
		public override void M_Set_b(string X_Key, bool X_Value) { }
	}
}
