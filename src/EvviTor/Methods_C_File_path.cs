// Methods_C_File_path: the methods class of C_File_path (src/File_path.cs), with the file operations that File_path.cs calls by their Windows names (DeleteFileW, GetFileAttributesW, SHFileOperation), done in managed code.
using System;
using System.IO;
using AL4;

namespace EvviTor {
	public class Methods_C_File_path : Methods_AL4_object {
		public new C_File_path THIS {
			get { return This_obj == null ? C_File_path.NoneObj_C_File_path : (C_File_path)This_obj; }
		}
		public Methods_C_File_path(C_File_path obj_this) { This_obj = obj_this; }
		public Methods_C_File_path() { }

		// SHFileOperation's request: wFunc 1 move, 2 copy, 3 delete, 4 rename; pFrom (and pTo) are lists of paths separated by NUL
		public struct SHFILEOPSTRUCT {
			public IntPtr hwnd;
			public int wFunc;
			public string pFrom;
			public string pTo;
			public short fFlags;
			public bool fAnyOperationsAborted;
			public IntPtr hNameMappings;
			public string lpszProgressTitle;
		}
		const int FO_MOVE = 1, FO_COPY = 2, FO_DELETE = 3, FO_RENAME = 4;
		const short FOF_MULTIDESTFILES = 1;

		// the path without the "\\?\" prefix of Windows' long paths
		static string Plain_path(string X_Path) {
			return X_Path.StartsWith("\\\\?\\") ? X_Path.Substring(4) : X_Path;
		}
		static string[] Path_list(string X_List) {
			return (X_List ?? "").Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
		}

		// false when the file is absent or cannot be deleted
		public static bool DeleteFileW(string X_Path) {
			string path = Plain_path(X_Path);
			if (!File.Exists(path)) return false;
			try { File.Delete(path); }
			catch (Exception) { return false; }
			return true;
		}

		// the file's attributes (the values of Windows' FILE_ATTRIBUTE_*), -1 when there is no such file or directory
		public static int GetFileAttributesW(string X_Path) {
			string path = Plain_path(X_Path);
			if (!File.Exists(path) && !Directory.Exists(path)) return -1;
			try { return (int)File.GetAttributes(path); }
			catch (Exception) { return -1; }
		}

		// 0 when every path of pFrom was done, else the error code of the first failure
		public static int SHFileOperation(ref SHFILEOPSTRUCT X_Op) {
			string[] from = Path_list(X_Op.pFrom), to = Path_list(X_Op.pTo);
			try {
				for (int i = 0; i < from.Length; i++) {
					string src = Plain_path(from[i]);
					if (X_Op.wFunc == FO_DELETE) {
						if (Directory.Exists(src)) Directory.Delete(src, true);
						else File.Delete(src);
						continue;
					}
					if (to.Length == 0) return 2;
					string dest = Plain_path((X_Op.fFlags & FOF_MULTIDESTFILES) != 0 && i < to.Length ? to[i] : to[0]);
					if (Directory.Exists(dest) && X_Op.wFunc != FO_RENAME) dest = Path.Combine(dest, Path.GetFileName(src));
					if (X_Op.wFunc == FO_COPY) Copy_path(src, dest);
					else if (X_Op.wFunc == FO_MOVE || X_Op.wFunc == FO_RENAME) {
						if (Directory.Exists(src)) Directory.Move(src, dest);
						else File.Move(src, dest);
					}
				}
			}
			catch (Exception e) {
				return e.HResult & 0xFFFF;
			}
			return 0;
		}
		static void Copy_path(string X_Src, string X_Dest) {
			if (!Directory.Exists(X_Src)) {
				File.Copy(X_Src, X_Dest, true);
				return;
			}
			Directory.CreateDirectory(X_Dest);
			foreach (string entry in Directory.GetFileSystemEntries(X_Src)) Copy_path(entry, Path.Combine(X_Dest, Path.GetFileName(entry)));
		}
	}
}
