/*
 * Static helpers for process, environment, path and audio work on Windows, partly through .NET and
 * partly through native calls into kernel32, shell32 and winmm. Command-line access reads from the
 * parameters list once it has been assigned, and otherwise from the real process arguments, so
 * callers can substitute arguments by setting that field before calling the getters. Environment
 * lookup tries the managed API first and falls back to the native call. Programs can be run to
 * completion with optional output capture, or started and left running, optionally elevated
 * through cmd.exe. Audio control builds MCI command strings that address the device by the given
 * file string.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Diagnostics;
	
namespace EvviTor
{
	public class System_functions
	{
		public static string				test_command_line = "";
		/// <summary>
		/// When non-null, this list replaces the real process arguments for Get_count_param and
		/// Get_parameter; with the real arguments, index 0 is the executable path.
		/// </summary>
		public static List<string>          parameters        = null;

		// DLLImport required because Environment.GetEnvironmentVariable() only retrieves variables created in the MsDos shell
		[DllImport( "kernel32.dll")]
		public static extern uint GetEnvironmentVariable( string lpName,  [Out] StringBuilder lpBuffer, uint nSize);

		// DllImport to start a program with UAC
		[System.Runtime.InteropServices.DllImport("shell32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
			public static extern IntPtr ShellExecuteW(
			IntPtr hwnd,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpOperation,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpFile,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpParameters,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpDirectory,
			int nShowCmd);

		// DLLImport to detect last error
		[DllImport( "kernel32.dll")]
		public static extern int GetLastError();

		// DLLImport to convert long path into 8+3 path.
		[DllImport( "Kernel32.dll", CharSet = CharSet.Unicode, BestFitMapping = false)]
		public static extern int GetShortPathName( string path, StringBuilder fullpath, [In] int length);

		// DLLImport for MCI commands
		[DllImport( "winmm.dll")]
		   public static extern uint mciSendString( string lpstrCommand, StringBuilder lpstrReturnString, int uReturnLength, IntPtr hWndCallback);

		// Retrieve number of parameters

		public static int Get_count_param()
        {
            if (parameters != null) return parameters.Count;
            return Environment.GetCommandLineArgs().Length;
		}
		
		// Retrieve parameter

		public static string Get_parameter( int X_Index)
        {
            if (parameters != null)
            {
                // An index out of range, negative included, yields an empty string instead of
                // throwing, whichever source is in use.
                if ((X_Index < 0) || (X_Index >= parameters.Count)) return "";
                return parameters[X_Index];
            }
            else
            {
                if ((X_Index < 0) || (X_Index >= Environment.GetCommandLineArgs().Length)) return "";
                return Environment.GetCommandLineArgs()[X_Index];
            }
		}
		
		// Retrieve full command line

		public static string Get_command_line()
        {
            return Environment.CommandLine;
		}		

		// Retrieve environment variable

		public static string Do_Get_environment_var( string Name)
        {
            var Res = Environment.GetEnvironmentVariable(Name);
            // Null means the managed lookup did not find the variable, so the native call is tried
            // before giving up.
            if (Res == null)
            {
                // May be we're not in an MsDos shell, try Dll
                var X_String = new StringBuilder();
                // Called with a zero size, the native function returns the buffer length needed,
                // including the terminating null, or 0 when the variable does not exist; the 0
                // case gives an empty string.
                var X_Size = GetEnvironmentVariable(Name, X_String, 0);
                if (X_Size > 0)
                {
                    // The buffer is grown to the reported size before the second call fills it
                    // with the value.
                    X_String.Capacity = (int)X_Size;
                    GetEnvironmentVariable(Name, X_String, X_Size);
                    Res = X_String.ToString();
                }
                else Res = "";
            }
            return Res;
		}
		
		// Get exe program path
		
		public static string Start_dir()
        {
            string Res;

            // Element 0 of the arguments is the executable path, so for "C:\Tools\app.exe" this
            // gives "C:\Tools" and the next line makes it "C:\Tools\".
            Res = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
            // The trailing backslash lets callers append a file name directly; an empty directory
            // is left empty.
            if ((Res != "") && (Res[Res.Length-1] != '\\')) Res += "\\"; 
            return Res;

		}
		
		// Execute a program and capture the output

		public static string Execute_program( string App, string Param, bool Redirect)
        {
            Process Process;

            Process = new Process()
            {
                StartInfo = new ProcessStartInfo(App, Param)
            };
            // Redirection needs UseShellExecute off, and reading the whole output before
            // WaitForExit keeps the child from blocking on a full pipe.
            if (Redirect)
            {
                Process.StartInfo.RedirectStandardOutput = true;
                Process.StartInfo.UseShellExecute = false;
                Process.Start();
                string Res = Process.StandardOutput.ReadToEnd();
                Process.WaitForExit();
                return Res;
            }
            else
            {
                // Without redirection the call still blocks until the program exits and returns an
                // empty string.
                Process.Start();
                Process.WaitForExit();
            }
            return "";
		}

		// Start program
		
		public	static int Start_program( string App, string Param, bool Visible, bool Set_env, bool Run_as)
		{
			int KRes;

			// Elevation goes through the "runas" verb on cmd.exe /c, so for App "C:\x\y.exe" and
			// Param "-a" the parameters become /c "C:\x\y.exe" -a.
			if( Run_as)
			{
				int  SW_SHOWNORMAL = 5;
				int	 SW_HIDE       = 0;
				KRes = (int) ShellExecuteW( (IntPtr) 0, "runas", "cmd.exe", "/c \"" + App + "\" " + Param, "" ,
										    Visible ? SW_SHOWNORMAL : SW_HIDE);
				// ShellExecute results of 32 or less are error codes and become 0; a success
				// returns that result, not a process id as the other path does.
				if( KRes > 32)
					return KRes;
				else
					return 0;
			}

			ProcessStartInfo X_info = new ProcessStartInfo( App, Param);
			if(!Visible)
				X_info.WindowStyle = ProcessWindowStyle.Hidden;

			// The child's environment is rebuilt from the process variables, and then
			// machine-level variables are layered on top, so a machine value replaces a same-named
			// process value.
			if( Set_env)
			{
				// Clear the process environment variables

				X_info.EnvironmentVariables.Clear();


				// Construct the environment block by combining the environment variables 

				System.Collections.IDictionary EnvVars;

				EnvVars = System.Environment.GetEnvironmentVariables( EnvironmentVariableTarget.Process);

				foreach (System.Collections.DictionaryEntry DE in EnvVars)
					X_info.EnvironmentVariables.Add( (string)DE.Key, (string)DE.Value);


				EnvVars = System.Environment.GetEnvironmentVariables( EnvironmentVariableTarget.Machine);

				foreach( System.Collections.DictionaryEntry DE in EnvVars)
				{	
					if( X_info.EnvironmentVariables[(string) DE.Key] != null)
						X_info.EnvironmentVariables[(string) DE.Key] = (string) DE.Value;
					else
						X_info.EnvironmentVariables.Add( (string) DE.Key, (string) DE.Value);
				}

				// EnvironmentVariables only reach the child when the shell is not used, and in
				// that mode CreateNoWindow hides the console rather than WindowStyle.
				X_info.UseShellExecute = false; // Mandatory
				X_info.CreateNoWindow  =!Visible;
			}
			
			Process X_process;
			
			X_process = Process.Start( X_info);
			
			// Process.Start can return null when no new process was started, which is reported as
			// 0.
			if( X_process != null)
				return X_process.Id;
			else
				return 0;
		}
		
		// Convert a long path in a 8+3 path.
		public static string Short_path( string X_Path)
		{
			// The buffer takes the input's length plus one for the terminating null, and the
			// native call writes the 8.3 form into it.
			StringBuilder SB= new StringBuilder( X_Path.Length + 1);
			GetShortPathName( X_Path, SB, X_Path.Length + 1);
			return SB.ToString();
		}

        // Play an audiofile using MCI functions. \n
        // - \b file : name of audio file. \n
        // - \b command : command to send to player : \n
        //  		- 0 : play \n
        //  		- 1 : pause \n
        //  		- 2 : resume \n
        //  		- 3 : stop \n
        //  		- 4 : position \n
        //  		- 5 : duration \n
        //  		- 6 : get volume \n
        // - \b position : position in milliseconds in the audio where to play, only used with command 0, 2 and 6, ignore if < 0. \n
        // - Return value : empty string if OK, error description otherwise else a string for command 4 and 5 : position;duration.
        public static string Play_audiofile(string file, int command, long position)
        {
            StringBuilder SB = new StringBuilder();
            string sCmd;

            // An empty file string returns at once without sending any MCI command.
            if (file == "") return "";

            switch (command)
            {
                // Play
                case 0:
                    sCmd = "play " + file;
                    // The from value is read in the device's current time format.
                    if (position >= 0) sCmd += " from " + position.ToString();
                    mciSendString(sCmd, SB, 0, IntPtr.Zero);
                    break;

                // Pause
                case 1:
                    // The wait flag makes the call return only after the pause has completed.
                    sCmd = "pause " + file + " wait";
                    mciSendString(sCmd, SB, 0, IntPtr.Zero);
                    break;

                // Resume
                case 2:
                    // With a position, the time format is set to milliseconds and exact seeking is
                    // enabled before seeking and playing from there; otherwise playback resumes
                    // where it was paused.
                    if (position >= 0)
                    {
                        sCmd = "set " + file + " time format milliseconds";
                        mciSendString(sCmd, SB, 0, IntPtr.Zero);
                        sCmd = "set " + file + " seek exactly on";
                        mciSendString(sCmd, SB, 0, IntPtr.Zero);
                        sCmd = "seek " + file + " to " + position.ToString() + " wait";
                        mciSendString(sCmd, SB, 0, IntPtr.Zero);
                        mciSendString("play " + file + " from " + position.ToString(), SB, 0, IntPtr.Zero);
                    }
                    else
                        mciSendString("resume " + file, SB, 0, IntPtr.Zero);
                    break;

                // Stop
                case 3:
                    // Closing after stop releases the device, so a later play starts with a fresh
                    // device.
                    mciSendString("stop " + file, SB, 0, IntPtr.Zero);
                    mciSendString("close " + file, SB, 0, IntPtr.Zero);
                    break;

                // Position and duration
                case 4:
                // Commands 4 and 5 behave the same, both returning position and length in
                // milliseconds joined by a semicolon, such as "1500;180000".
                case 5:
                    string Pos, Dur;

                    sCmd = "set " + file + " time format milliseconds";
                    mciSendString(sCmd, SB, 0, IntPtr.Zero);
                    mciSendString("status " + file + " position", SB, 100, IntPtr.Zero);
                    Pos = SB.ToString();

                    mciSendString("status " + file + " length", SB, 100, IntPtr.Zero);
                    Dur = Pos + ";" + SB.ToString();

                    return Dur;

                // get volume
                case 6:
                    string LVol;
                    // The returned volume is the one read before any change, because the set below
                    // runs afterwards.
                    mciSendString("status " + file + " volume", SB, 100, IntPtr.Zero);
                    LVol = SB.ToString();

                    if (position >= 0)
                    {
                        // For this command, a position of 0 or more is used as the new volume
                        // level.
                        sCmd = "setaudio " + file + " volume to " + position.ToString();
                        mciSendString(sCmd, SB, 0, IntPtr.Zero);
                    }
                    return LVol;
            }

            // Commands 0 to 3 and any unrecognised command end here with an empty string.
            return "";
		}
	}
}
