/*
 * Reads and writes text files as lists of lines, with an encoding code from 0 to 6 and a chosen
 * line ending. A C_Text_file object holds the path, encoding and line end. Its M_Load and M_Save
 * read those fields and pass them to the static M_do_Load and M_do_Save. M_From_text_file and
 * M_To_text_file make a short-lived object for a single call and release it in finally. The NONE
 * object's method class answers false to both Load and Save without touching any file.
 */
using AL4;
using System;
using System.IO;
using System.Text;
using IO = System.IO;
using Text = System.Text;
namespace EvviTor
{
	public class Methods_C_Text_file : Methods_AL4_object
	{
		public C_Text_file THIS
		{
			// A method object with no bound object falls back to the NONE sentinel.
			get
			{
				if (this.This_obj == null)
					return C_Text_file.NoneObj_C_Text_file;
				return (C_Text_file) this.This_obj;
			}
		}
		public Methods_C_Text_file(C_Text_file obj_this)
		{
			this.This_obj = obj_this;
		}
		public Methods_C_Text_file()
		{
		}
		public virtual bool M_Load(ArrayStr X_Lines)
		{
			bool M_Load;
			M_Load = C_Text_file.M_do_Load(
				((C_Text_file) THIS.hard_link.Obj).F_Path, X_Lines,
				((C_Text_file) THIS.hard_link.Obj).F_Encoding);
			return M_Load;
		} // M_Load

		/// <summary>
		/// The test-stage check runs before any write, so a disallowed path halts before the file
		/// is touched.
		/// </summary>
		public virtual bool M_Save(ArrayStr X_Lines)
		{
			bool M_Save;
			C_System_functions.M_Stop_if_test(
				((C_Text_file) THIS.hard_link.Obj).F_Path);
			M_Save = C_Text_file.M_do_Save(
				((C_Text_file) THIS.hard_link.Obj).F_Path, X_Lines,
				((C_Text_file) THIS.hard_link.Obj).F_Encoding,
				((C_Text_file) THIS.hard_link.Obj).F_Line_end);
			return M_Save;
		} // M_Save
	}
	public class C_Text_file : AL4_object
	{
		// class C_Text_file
		public static int First_localize_item_C_Text_file = 0; // to static int-constructor 

		public static C_Text_file NoneObj_C_Text_file; // to static obj-constructor 

		public static C_Text_file DummyObj_C_Text_file; // to static obj-constructor 
		/// <summary>
		/// Encoding code: 0 Default, 1 ASCII, 2 UTF-8, 3 UTF-16 LE, 4 UTF-16 BE, 5 UTF-7, 6 UTF-32.
		/// </summary>
		public byte F_Encoding; // fields 
		public static FixAStr DATA; // to static str-constructor 
		public C_Text_file Write
		{ 
			get { return (C_Text_file) write; }
			set { write = value; }
		}
		public static Ref_obj New()
		{
			C_Text_file Result = new C_Text_file();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			// inline-extended_fields-constructor 
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link; // allocate
		}
		/// <summary>
		/// Defaults are an empty path, encoding 0 and a CRLF line end.
		/// </summary>
		public static void Do_init_fields_simple(C_Text_file Result)
		{
			Result.F_Path = "";
			Result.F_Encoding = (byte) 0;
			Result.F_Line_end = '\r' + "\n";
		}
		public static void Do_init_fields_not_simple(C_Text_file Result)
		{
		}

		public static Ref_obj New_nofields()
		{
			C_Text_file Result = new C_Text_file();
			Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link; // allocate
		}
		// in owner's area as subobject
		public static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj New_owned;
			New_owned = New();
			New_owned.Obj.Owned_by(owner);
			return New_owned; // allocate;empty
		} // New_owned



		// to static-constructor
		public static void init_class_C_Text_file()
		{
			NoneObj_C_Text_file = (C_Text_file) New_nofields().Obj;
			NoneObj_C_Text_file.hard_link.Count = -1; // for correct error_diagnostics 
			NoneObj_C_Text_file.Is_NONE_object = true;
			DummyObj_C_Text_file = (C_Text_file) New_nofields().Obj;
			NoneObj_C_Text_file.write = DummyObj_C_Text_file;
			NoneObj_C_Text_file.DO = new Noneclass_C_Text_file(NoneObj_C_Text_file);
			DummyObj_C_Text_file.DO = new Noneclass_C_Text_file(DummyObj_C_Text_file);
		}
		public override AL4_object NONE_base_obj()
		{
			return null;
		}
		public override Ref_obj NONE_obj_instance()
		{
			return NoneObj_C_Text_file.hard_link;
		}
		public Methods_C_Text_file Do
		{
			get { return (Methods_C_Text_file)this.DO; }
		}
		// class_variable 
		public string F_Path = ""; // fields 
		/// <summary>
		/// M_To_text_file never sets this field, so it always saves with the CRLF default.
		/// </summary>
		public String F_Line_end = "";
		public C_Text_file()
		{
			this.DO = new Methods_C_Text_file(this);
		}

		/// <summary>
		/// X_Lines is cleared first, and the boolean from M_Load is dropped, so a caller cannot
		/// tell an empty file from a failed read.
		/// </summary>
		public static void M_From_text_file(ArrayStr X_Lines, string X_Path,
			byte X_Encoding)
		{
			Ref_obj L_Tf = C_Text_file.NoneObj_C_Text_file.hard_link; // Loc_obj_var 
			try
			{
				AL4_object.Object_assign_hard(ref L_Tf, C_Text_file.New().Obj);
				((C_Text_file) L_Tf.Obj).Write.F_Path = X_Path;
				((C_Text_file) L_Tf.Obj).Write.F_Encoding = X_Encoding;
				X_Lines.Clear();
				((C_Text_file) L_Tf.Obj).Do.M_Load(X_Lines);
			}
			finally
			{
				L_Tf.Ref_dec_hard(); // allocate 
			}
			return;
		} // M_From_text_file

		public static void M_To_text_file(ArrayStr X_Lines, string X_Path,
			byte X_Encoding)
		{
			Ref_obj L_Tf = C_Text_file.NoneObj_C_Text_file.hard_link; // Loc_obj_var 
			try
			{
				AL4_object.Object_assign_hard(ref L_Tf, C_Text_file.New().Obj);
				((C_Text_file) L_Tf.Obj).Write.F_Path = X_Path;
				((C_Text_file) L_Tf.Obj).Write.F_Encoding = X_Encoding;
				((C_Text_file) L_Tf.Obj).Do.M_Save(X_Lines);
			}
			finally
			{
				L_Tf.Ref_dec_hard(); // allocate 
			}
			return;
		} // M_To_text_file

		/// <summary>
		/// Returns false for an empty path, a missing file or any exception. Lines read before an
		/// exception stay in X_Lines. A code outside 0 to 6 leaves the encoding null, and
		/// StreamReader then uses its default detection.
		/// </summary>
		public static bool M_do_Load(string X_Path, ArrayStr X_Lines,
			byte X_Encoding)
		{
			bool M_do_Load;
			IO.StreamReader reader;
			Text.Encoding encoding;
			string S;
			M_do_Load = false;
			if (X_Path == "")
				return false;
			try
			{
				if (!IO.File.Exists(X_Path))
					return false;
				reader = null;
				encoding = null;
				switch (X_Encoding)
				{
					case 0 :
						encoding = Text.Encoding.Default;
						break;
					case 1 :
						encoding = Text.Encoding.ASCII;
						break;
					case 2 :
						encoding = Text.Encoding.UTF8;
						break;
					case 3 :
						encoding = Text.Encoding.Unicode;
						break;
					case 4 :
						encoding = Text.Encoding.BigEndianUnicode;
						break;
					case 5 :
						encoding = Text.Encoding.UTF7;
						break;
					case 6 :
						encoding = Text.Encoding.UTF32;
						break;
				}
				if (encoding == null)
					reader = new IO.StreamReader(X_Path);
				else
					reader = new IO.StreamReader(X_Path, encoding);
				try
				{
					while (!reader.EndOfStream)
					{
						// ReadLine strips CR, LF or CRLF, so the lines are stored without
						// terminators.
						S = reader.ReadLine();
						X_Lines.Add(S);
					}
					M_do_Load = true;
				}
				finally
				{
					reader.Close();
				}
			}
			catch
			{
				M_do_Load = false;
			}
			return M_do_Load;
		} // M_do_Load


		/// <summary>
		/// Creates the parent folder when needed, deletes any existing file, then writes each line
		/// plus X_Line_end. Code 2 writes UTF-8 without a byte-order mark.
		/// </summary>
		public static bool M_do_Save(string X_Path, ArrayStr X_Lines,
			byte X_Encoding, string X_Line_end)
		{
			bool M_do_Save;
			string path;
			String dir;
			IO.StreamWriter SW;
			M_do_Save = false;
			path = C_File_path.M_Extract_path(X_Path);
			if (!"".Equals(path) && !C_File_path.M_Directory_exists(path))
				C_File_path.M_Create_dir(path);
			Text.Encoding encoding;
			// The old file is deleted before the writer opens, outside the try block.
			if (C_File_path.M_Exists(X_Path))
				C_File_path.M_Delete_file(X_Path);
			try
			{
				dir = IO.Path.GetDirectoryName(X_Path);
				if ((dir != "" && !IO.Directory.Exists(dir)))
					IO.Directory.CreateDirectory(dir);
				if ((dir != "" && !IO.Directory.Exists(dir)))
					return false;
				encoding = null;
				switch (X_Encoding)
				{
					case 0 :
						encoding = Text.Encoding.Default;
						break;
					case 1 :
						encoding = Text.Encoding.ASCII;
						break;
					case 2 :
						encoding = new Text.UTF8Encoding(false);
						break;
					case 3 :
						encoding = Text.Encoding.Unicode;
						break;
					case 4 :
						encoding = Text.Encoding.BigEndianUnicode;
						break;
					case 5 :
						encoding = Text.Encoding.UTF7;
						break;
					case 6 :
						encoding = Text.Encoding.UTF32;
						break;
				}
				if (encoding == null)
					SW = new IO.StreamWriter(X_Path, false);
				else
					SW = new IO.StreamWriter(X_Path, false, encoding);
				try
				{
					for (int ii = 0; ii < X_Lines.Count; ii++)
					{
						string S = X_Lines[ii];
						// The scan runs backwards so that each insertion does not shift indexes
						// still to be checked. A \r in the last position is never touched.
						// Example: "a\rb" with a CRLF end is written as "a\r\nb\r\n".
						if (X_Line_end!="\n")
							for (int jj = S.Length-2; jj>=0; jj--)
								if (S[jj]=='\r' && S[jj+1]!='\n')
									S = S.Substring(0,jj+1)+'\n'+S.Substring(jj+1);
						// a lone internal \r becomes \r\n when the line end is not \n
						SW.Write(S + X_Line_end);
					}
					M_do_Save = true;
				}
				finally
				{
					SW.Close();
				}
			}
			catch
			{
				M_do_Save = false;
			}
			return M_do_Save;
		} // M_do_Save
		static C_Text_file()
		{
			First_localize_item_C_Text_file = 0; // to static int-constructor 
			DATA = new FixAStr(new string[] {
			""}); // to static str-constructor 
		}
	}
	/// <summary>
	/// Load and Save on sentinel objects report false and do no file I/O.
	/// </summary>
	public class Noneclass_C_Text_file : Methods_C_Text_file
	{
		public Noneclass_C_Text_file(C_Text_file obj_this) : base(obj_this)
		{
		}
		public override void Erase()
		{
		}
		public override bool M_Load(ArrayStr X_Lines)
		{
			bool M_Load;
			M_Load = false;
			return M_Load;
		} // M_Load

		public override bool M_Save(ArrayStr X_Lines)
		{
			bool M_Save;
			M_Save = Boolean.Parse("false");
			return M_Save;
		} // M_Save

	}
}
