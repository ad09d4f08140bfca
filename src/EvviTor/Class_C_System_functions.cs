/*
 * Exposes static helpers that the AL4 runtime calls for the process, the operating system,
 * environment variables, paths, child processes, recursion depth, tracing, sounds and plain array
 * copying, plus the object-construction pattern shared by AL4 classes. Apart from M_Windows_ver,
 * which borrows a C_Config object, the helpers hold no state and mostly pass straight through to
 * .NET, System_functions or AL4_system. Construction goes through New, New_nofields or New_owned,
 * which give back a hard Ref_obj. init_class_C_System_functions must run once before
 * NoneObj_C_System_functions or NONE_obj_instance is used, since both rely on the sentinel it
 * builds.
 */
using AL4;
using System;
using System.IO;
using IO = System.IO;
namespace EvviTor
{
	public class C_System_functions : AL4_object
	{
		// class C_System_functions
		public static int First_localize_item_C_System_functions = 0; // to static int-constructor 

		/// <summary>
		/// The NONE sentinel built by init_class: its hard link count is -1, Is_NONE_object is set,
		/// and its write target is the Dummy object.
		/// </summary>
		public static C_System_functions NoneObj_C_System_functions; // to static obj-constructor 

		/// <summary>
		/// The object that receives writes made through NoneObj's Write property, so that those
		/// writes never change the sentinel itself.
		/// </summary>
		public static C_System_functions DummyObj_C_System_functions; // to static obj-constructor 
		/// <summary>
		/// Seven quoted command names in a fixed order, from 'PLAY' to 'VOLUME', filled in by the
		/// static constructor.
		/// </summary>
		public static string[] Names_E_play_command; // to static str-constructor 

		public static FixAStr DATA; // to static str-constructor 
		/// <summary>
		/// Returns whatever write holds. New sets it to the instance itself, while init_class
		/// points the NONE object's write at the Dummy.
		/// </summary>
		public C_System_functions Write
		{ 
			get { return (C_System_functions) write; }
			set { write = value; }
		}
		/// <summary>
		/// Builds a hard link (IS_HARD) and a weak link. The method object's This_obj is bound to
		/// the weak link's object before the field initializers run, and the caller owns the hard
		/// link that comes back.
		/// </summary>
		public static Ref_obj New()
		{
			C_System_functions Result = new C_System_functions();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			// inline-extended_fields-constructor 
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link; // allocate
		}
		public static void Do_init_fields_simple(C_System_functions Result)
		{
		}
		public static void Do_init_fields_not_simple(C_System_functions Result)
		{
		}

		/// <summary>
		/// Same as New but with an IS_HARD_EXTERNAL hard link and no field initializers. init_class
		/// uses it for both sentinels.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			C_System_functions Result = new C_System_functions();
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
		public static void init_class_C_System_functions()
		{
			NoneObj_C_System_functions = (C_System_functions) New_nofields().Obj;
			NoneObj_C_System_functions.hard_link.Count = -1; // for correct error_diagnostics 
			NoneObj_C_System_functions.Is_NONE_object = true;
			DummyObj_C_System_functions = (C_System_functions) New_nofields().Obj;
			NoneObj_C_System_functions.write = DummyObj_C_System_functions;
			// Both sentinels get Noneclass method objects, whose Erase does nothing.
			NoneObj_C_System_functions.DO =
				new Noneclass_C_System_functions(NoneObj_C_System_functions);
			DummyObj_C_System_functions.DO =
				new Noneclass_C_System_functions(DummyObj_C_System_functions);
		}
		public override AL4_object NONE_base_obj()
		{
			return null;
		}
		/// <summary>
		/// Every instance reports the one shared sentinel's hard link as its NONE instance.
		/// </summary>
		public override Ref_obj NONE_obj_instance()
		{
			return NoneObj_C_System_functions.hard_link;
		}
		public Methods_C_System_functions Do
		{
			get { return (Methods_C_System_functions)this.DO; }
		}
		/// <summary>
		/// The method object is first bound to this; New and New_nofields then rebind its This_obj
		/// to the weak link's object.
		/// </summary>
		public C_System_functions()
		{
			this.DO = new Methods_C_System_functions(this);
		}
		/// <summary>
		/// Boolean.Parse("true") makes this return true on every call.
		/// </summary>
		public static bool M_Is_int32()
		{
			bool M_Is_int32;
			M_Is_int32 = Boolean.Parse("true");
			return M_Is_int32;
		} // M_Is_int32

		// 
		public static bool M_Is_int64()
		{
			bool M_Is_int64;
			M_Is_int64 = Boolean.Parse("false");
			return M_Is_int64;
		} // M_Is_int64

		// 
		public static string M_Platform_info()
		{
			string M_Platform_info;
			M_Platform_info = "C#" + ";" + ".Net" + "(" + M_Dot_net_version() +
				")" + ";" + "Windows" + "(" + M_Windows_ver() + ")";
			return M_Platform_info;
		} // M_Platform_info

		public static string M_platform_info_lowered()
		{
			string M_platform_info_lowered;
			M_platform_info_lowered =
				C_String_functions.M_Lower(M_Platform_info());
			return M_platform_info_lowered;
		}
		// 
		public static string M_Dot_net_version()
		{
			string M_Dot_net_version;
			M_Dot_net_version = Environment.Version.ToString();
			return M_Dot_net_version;
		} // M_Dot_net_version

		// 
		public static string M_Windows_ver()
		{
			string M_Windows_ver;
			Ref_obj Reg = C_Config.NoneObj_C_Config.hard_link; // Loc_obj_var 
			M_Windows_ver = "";
			try
			{
				M_Windows_ver = M_windows_version();
				// The length test on the literal is always true, so only the IndexOf test decides.
				if ((("Windows NT 6.2").Length > 0 &&
					M_Windows_ver.IndexOf("Windows NT 6.2") >= 0))
				{
					AL4_object.Object_assign_hard(ref Reg,
						C_Config.M_New_read_config("", 1,
							"HKEY_LOCAL_MACHINE" +
							"\\SOFTWARE\\Microsoft\\Windows NT\\" +
							"CurrentVersion").Obj);
					Reg.Ref_dec_hard();
					M_Windows_ver = "Windows " +
						AL4_system.Str(((C_Config) Reg.Obj).Do.M_Int(
							"CurrentMajorVersionNumber")) + "." +
						AL4_system.Str(((C_Config) Reg.Obj).Do.M_Int(
							"CurrentMinorVersionNumber")) + ", " +
						M_Windows_ver;
				}
			}
			finally
			{
				Reg.Ref_dec_hard();
			}
			return M_Windows_ver;
		} // M_Windows_ver

		// 
		public static string M_windows_version()
		{
			string M_windows_version;
			M_windows_version = Environment.OSVersion.ToString();
			return M_windows_version;
		} // M_windows_version

		// 
		public static bool M_TEST()
		{
			bool M_TEST;
			M_TEST = AL4_system.Is_TEST_stage();
			return M_TEST;
		} // M_TEST

		// 
		public static long M_Maximum_recursion()
		{
			long M_Maximum_recursion;
			M_Maximum_recursion = AL4_system.Max_recursion_deep;
			return M_Maximum_recursion;
		} // M_Maximum_recursion

		/// <summary>
		/// Caps the requested depth at 10240, stores it, and replaces the function stack with a new
		/// array twice as long. Then it copies over the first SP_fun entries that fit in both
		/// arrays. Example: X_Desired 50000 gives deep 10240 and a stack of 20480 entries.
		/// </summary>
		public static void M_Set_maximum_recursion(long X_Desired)
		{
			long deep;
			long[] old_arr;
			int ii;
			deep = X_Desired;
			if ((deep > 10240))
				deep = 10240;
			AL4_system.Max_recursion_deep = (int) deep;
			old_arr = AL4_system.stack_functions;
			AL4_system.stack_functions = new long[(deep * 2)];
			// Copying stops at the shorter array, so shrinking keeps only the lowest entries.
			for (ii = 0; ii < AL4_system.SP_fun; ii++)
			{
				if (ii >= AL4_system.stack_functions.Length)
					break;
				if (ii >= old_arr.Length)
					break;
				AL4_system.stack_functions[ii] = old_arr[ii];
			}
			return;
		} // M_Set_maximum_recursion

		// 
		public static long M_Count_param()
		{
			long M_Count_param;
			M_Count_param = System_functions.Get_count_param();
			return M_Count_param;
		} // M_Count_param

		public static string M_do_get_parameter(long X_Index)
		{
			string M_do_get_parameter;
			// The index is narrowed to int before it is passed on.
			M_do_get_parameter =
				System_functions.Get_parameter((int) X_Index);
			return M_do_get_parameter;
		} // M_do_get_parameter

		// 
		public static string M_Get_command_line()
		{
			string M_Get_command_line;
			M_Get_command_line = "";
			// A non-empty test_command_line replaces the real process command line.
			if (System_functions.test_command_line != "")
				M_Get_command_line = System_functions.test_command_line;
			else
				M_Get_command_line = Environment.CommandLine;
			return M_Get_command_line;
		} // M_Get_command_line

		// 
		public static string M_Get_environment_var(string X_Name)
		{
			string M_Get_environment_var;
			string str;
			M_Get_environment_var = "";
			str = System_functions.Do_Get_environment_var(X_Name);
			// A missing variable, reported as null, comes back as an empty string.
			if (str == null)
			{
				str = "";
			}
			M_Get_environment_var = str;
			return M_Get_environment_var;
		} // M_Get_environment_var

		// 
		public static string M_Computer_name()
		{
			string M_Computer_name;
			M_Computer_name = Environment.MachineName;
			return M_Computer_name;
		} // M_Computer_name

		// 
		public static string M_User_name()
		{
			string M_User_name;
			M_User_name = Environment.UserName;
			return M_User_name;
		} // M_User_name

		// 
		public static void M_Set_working_dir(string X_Path)
		{
			// A path that does not exist is ignored without error.
			if (IO.Directory.Exists(X_Path))
				IO.Directory.SetCurrentDirectory(X_Path);
			return;
		} // M_Set_working_dir

		// 
		public static string M_Get_working_dir()
		{
			string M_Get_working_dir;
			// Always appends a backslash, so C:\Work becomes C:\Work\.
			M_Get_working_dir = IO.Directory.GetCurrentDirectory() + '\\';
			return M_Get_working_dir;
		} // M_Get_working_dir

		// 
		public static string M_Get_windows_dir()
		{
			string M_Get_windows_dir;
			// The parent folder of the system directory.
			M_Get_windows_dir =
				IO.Path.GetDirectoryName(Environment.SystemDirectory);
			return M_Get_windows_dir;
		} // M_Get_windows_dir

		// 
		public static string M_Start_dir()
		{
			string M_Start_dir;
			// The folder part of argument 0, ending with a trailing slash.
			M_Start_dir = C_String_functions.M_Trailing_slash(
				C_File_path.M_Extract_path(M_argument_0()));
			return M_Start_dir;
		} // M_Start_dir

		// 
		public static string M_argument_0()
		{
			string M_argument_0;
			// The first entry of GetCommandLineArgs, which is the program's own path.
			M_argument_0 = Environment.GetCommandLineArgs()[0];
			return M_argument_0;
		} // M_argument_0

		// 
		public static string M_Application_name()
		{
			string M_Application_name;
			M_Application_name =
				C_File_path.M_Extract_file_name(M_argument_0());
			return M_Application_name;
		} // M_Application_name

		// 
		public static string M_Get_application_data_dir()
		{
			string M_Get_application_data_dir;
			M_Get_application_data_dir =
				C_String_functions.M_Trailing_slash(C_String_functions
				.M_Trailing_slash(M_Get_special_dir(26)) +
				C_File_path.M_Extract_file_name(M_argument_0()));
			return M_Get_application_data_dir;
		} // M_Get_application_data_dir

		// 
		public static string M_do_get_temp_dir()
		{
			string M_do_get_temp_dir;
			M_do_get_temp_dir = IO.Path.GetTempPath();
			return M_do_get_temp_dir;
		} // M_do_get_temp_dir

		// 
		public static string M_Get_special_dir(long X_Sp)
		{
			string M_Get_special_dir;
			// X_Sp is cast to Environment.SpecialFolder; this method does no range check.
			M_Get_special_dir =
				Environment.GetFolderPath((Environment.SpecialFolder)
				(int) X_Sp);
			return M_Get_special_dir;
		} // M_Get_special_dir

		// 
		public static string M_execute_program_LOCAL(string X_App,
			string X_Param, long X_Redirect)
		{
			string M_execute_program_LOCAL;
			System.Diagnostics.Process Process;
			string Error_text;
			M_execute_program_LOCAL = "";
			Error_text = "";
			try
			{
				Process = new System.Diagnostics.Process();
				Process.StartInfo = 
					new System.Diagnostics.ProcessStartInfo(X_App, X_Param);
				Process.StartInfo.WindowStyle =
					(X_Redirect & 8) == 0
					? System.Diagnostics.ProcessWindowStyle.Normal 
					: System.Diagnostics.ProcessWindowStyle.Hidden;
				Process.StartInfo.UseShellExecute = (X_Redirect & 8) != 0;
				if ((X_Redirect & 16) != 0)
					Process.StartInfo.Verb = "runas";
				if ((X_Redirect & 7) != 0)
				{
					// redirect i.e. wait 

					Process.StartInfo.UseShellExecute = false;
					Process.StartInfo.RedirectStandardOutput =
						(X_Redirect & 1) != 0;
					Process.StartInfo.RedirectStandardError =
						(X_Redirect & 2) != 0;
					Process.Start();
					// Stdout drains in the background while stderr is read in full, so neither
					// pipe fills up while the other is being read.
					System.Threading.Tasks.Task<string> Out_task = null;
					if ((X_Redirect & 1) != 0)
						Out_task = Process.StandardOutput.ReadToEndAsync();
					if ((X_Redirect & 2) != 0 &&
						!Process.StandardError.EndOfStream)
						Error_text = Error_text +
							Process.StandardError.ReadToEnd();
					if (Out_task != null)
						Error_text = Error_text + Out_task.Result;
					Process.WaitForExit();
					return Error_text;
				}
				// A new StartInfo drops the earlier settings, which is why the hidden window and
				// runas are applied again below.
				Process.StartInfo =
					// no redirect 
					new System.Diagnostics.ProcessStartInfo("cmd.exe",
					"/c " + (X_App + " " + X_Param).TrimEnd());
				Process.StartInfo.UseShellExecute = true;
				if ((X_Redirect & 8) != 0)
					Process.StartInfo.WindowStyle =
						System.Diagnostics.ProcessWindowStyle.Hidden;
				if ((X_Redirect & 16) != 0)
					Process.StartInfo.Verb = "runas";
				Process.Start();
				Process.WaitForExit();
				M_execute_program_LOCAL = "";
			}
			catch (Exception E)
			{
				Error_text = Error_text + "\r\n" + E.Message;
				return Error_text;
			}
			return M_execute_program_LOCAL;
		} // M_execute_program_LOCAL

		public static long M_start_process(string X_App, string X_Param,
			bool X_Visible, bool X_Set_env, bool X_Run_as)
		{
			long M_start_process;
			M_start_process = 0;
			// Any exception from Start_program is turned into a result of 0.
			try
			{
				M_start_process = System_functions.Start_program(X_App,
					X_Param, X_Visible, X_Set_env, X_Run_as);
			}
			catch
			{
				M_start_process = 0;
			}
			return M_start_process;
		} // M_start_process

		/// <summary>
		/// Outside test stage it returns at once. In test stage it halts through STOP unless the
		/// lowercased path contains "test". For example, C:\Tests\a.txt passes.
		/// </summary>
		public static void M_Stop_if_test(string X_T)
		{
			if (!M_TEST())
				return;
			if ((("test").Length > 0 &&
				C_String_functions.M_Lower(X_T).IndexOf("test") >= 0))
				return;
			AL4_system.STOP("In test mode files can not be changed unless" +
				" these have 'test' substring in a name or a path");
			return;
		} // M_Stop_if_test

		public static void M_Profiler_save_reset()
		{
			AL4_system.Profiler_save_reset();
			return;
		} // M_Profiler_save_reset

		// 
		public static void M_System_beep()
		{
			Console.Beep();
			return;
		} // M_System_beep

		public static void M_System_tone_beep(long X_Freq, long X_Dur)
		{
			// Frequency and duration are narrowed to int.
			Console.Beep((int) X_Freq, (int) X_Dur);
			return;
		} // M_System_tone_beep

		// 
		public static void M_Sleep(long X_M)
		{
			// Milliseconds are narrowed to int.
			System.Threading.Thread.Sleep((int) X_M);
			return;
		} // M_Sleep

		// 
		public static long M_Ref_count(Ref_obj X_Obj)
		{
			long M_Ref_count;
			M_Ref_count = X_Obj.Count;
			return M_Ref_count;
		} // M_Ref_count

		public static long M_Total_obj_index(Ref_obj X_Obj)
		{
			long M_Total_obj_index;
			M_Total_obj_index = X_Obj.Obj.TOTAL_obj_index;
			return M_Total_obj_index;
		} // M_Total_obj_index

		/// <summary>
		/// The buffer must really be a DynAByte, or the cast throws; the size is narrowed to int.
		/// </summary>
		public static void M_Allocate_bytes(ArrayByte X_Buffer, long X_Size)
		{
			((DynAByte)X_Buffer).Reallocate((int) X_Size);
			return;
		} // M_Allocate_bytes

		/// <summary>
		/// A new StreamWriter replaces any existing file and writes each string as one line.
		/// </summary>
		public static void M_Save_strings_to_file(ArrayStr X_S, string X_Path)
		{
			IO.StreamWriter Z;
			Z = new IO.StreamWriter(X_Path);
			{
				long _fort = X_S.Count - 1;
				for (int ii = 0; ii <= _fort; ii++)
				{
					Z.WriteLine(X_S[ii]);
				}
			}
			Z.Close();
			return;
		} // M_Save_strings_to_file

		// 
		public static string M_Absolute_path(string X_Path)
		{
			string M_Absolute_path;
			M_Absolute_path = "";
			// An empty path gives the working directory with its trailing backslash. If
			// GetFullPath throws, the input comes back unchanged.
			if ("".Equals(X_Path))
			{
				M_Absolute_path = M_Get_working_dir();
				return M_Absolute_path;
			}
			try
			{
				M_Absolute_path = IO.Path.GetFullPath(X_Path);
			}
			catch (Exception)
			{
				M_Absolute_path = X_Path;
			}
			return M_Absolute_path;
		} // M_Absolute_path

		// 
		public static string M_Short_path(string X_Path)
		{
			string M_Short_path;
			M_Short_path = System_functions.Short_path(X_Path);
			return M_Short_path;
		} // M_Short_path

		public static long M_Trace_levels()
		{
			long M_Trace_levels;
			M_Trace_levels = AL4_system.Get_trace_levels();
			return M_Trace_levels;
		} // M_Trace_levels

		public static string M_Trace_fun(long X_Level)
		{
			string M_Trace_fun;
			M_Trace_fun = AL4_system.Get_trace_fun((int) X_Level);
			return M_Trace_fun;
		} // M_Trace_fun

		public static long M_Trace_counter(long X_Level)
		{
			long M_Trace_counter;
			M_Trace_counter =
				AL4_system.Get_trace_counter((int) X_Level);
			return M_Trace_counter;
		} // M_Trace_counter

		public static byte M_Byte(long X_Value)
		{
			byte M_Byte;
			// Keeps the low 8 bits, so 300 becomes 44.
			M_Byte = (byte) X_Value;
			return M_Byte;
		} // M_Byte

		/// <summary>
		/// Writes indexes 0 to Source.Count-1 of the destination, one element at a time.
		/// </summary>
		public static void M_do_Copy_bytes(ArrayByte X_Dest,
			ArrayByte X_Source)
		{
			int ii;
			{
				long _fort;
				_fort = X_Source.Count - 1;
				for (ii = 0; ii <= _fort; ii++)
				{
					X_Dest.set_byte(ii, X_Source.get_byte(ii));
				}
			}
			return;
		} // M_do_Copy_bytes

		public static void M_do_Copy_int(ArrayInt X_Dest, ArrayInt X_Source)
		{
			int ii;
			{
				long _fort;
				_fort = X_Source.Count - 1;
				for (ii = 0; ii <= _fort; ii++)
				{
					X_Dest.set_int(ii, X_Source.get_int(ii));
				}
			}
			return;
		} // M_do_Copy_int

		// 
		public static void M_Fill_bytes(ArrayByte X_Dest, byte X_Value)
		{
			int ii;
			{
				long _fort;
				_fort = X_Dest.Count - 1;
				for (ii = 0; ii <= _fort; ii++)
				{
					X_Dest.set_byte(ii, X_Value);
				}
			}
			return;
		} // M_Fill_bytes

		public static void M_Fill_int(ArrayInt X_Dest, long X_Value)
		{
			int ii;
			{
				long _fort;
				_fort = X_Dest.Count - 1;
				for (ii = 0; ii <= _fort; ii++)
				{
					X_Dest.set_int(ii, X_Value);
				}
			}
			return;
		} // M_Fill_int

		/// <summary>
		/// Copies the first X_A.Count bytes of the 8-byte BitConverter form, in the machine's byte
		/// order.
		/// </summary>
		public static void M_Real_as_array_of_bytes(double X_R,
			ArrayByte X_A)
		{
			int ii;
			byte[] bb;
			bb = BitConverter.GetBytes(X_R);
			{
				long _fort = X_A.Count - 1;
				for (ii = 0; ii <= _fort; ii++)
				{
					X_A.set_byte(ii, bb[ii]);
				}
			}
			return;
		} // M_Real_as_array_of_bytes

		public static void M_Trace_blocks(long X_Deep)
		{
			// A positive depth sets the level to the stack array length plus X_Deep (2000 and 5
			// give 2005); zero or a negative value sets it to 0.
			AL4_system.Level_trace_blocks = X_Deep > 0
				? AL4_system.stack_functions.Length + (int) X_Deep
				: 0;
			return;
		} // M_Trace_blocks

		// 
		public static string M_do_play_audiofile(string X_Path, byte X_Command,
			long X_Pos)
		{
			string M_do_play_audiofile;
			M_do_play_audiofile = System_functions.Play_audiofile(X_Path,
				X_Command, X_Pos);
			return M_do_play_audiofile;
		} // M_do_play_audiofile
		static C_System_functions()
		{
			First_localize_item_C_System_functions = 0; // to static int-constructor 
			Names_E_play_command = new string[] {
			"'PLAY'", "'PAUSE'", "'RESUME'", "'STOP'", "'POSITION_INFO'",
			"'LENGTH_INFO'", "'VOLUME'"}; // to static str-constructor 
			DATA = new FixAStr(new string[] {
			""}); // to static str-constructor 
		}
	}
	/// <summary>
	/// Method object for the sentinels; Erase is overridden to do nothing.
	/// </summary>
	public class Noneclass_C_System_functions : Methods_C_System_functions
	{
		public Noneclass_C_System_functions(C_System_functions obj_this) : base(obj_this)
		{
		}
		public override void Erase()
		{
		}
	}
}
