// Methods_C_File_path: the methods class of C_File_path (File_path.cs), with the file operations that File_path.cs calls by their Windows names (DeleteFileW, GetFileAttributesW, SHFileOperation), done in managed code.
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

		// SHFileOperation's request as File_path.cs fills it: wFunc 3 (delete), pFrom paths separated by NUL, fFlags
		public struct SHFILEOPSTRUCT {
			public int wFunc;
			public string pFrom;
			public short fFlags;
		}

		// the path without the "\\?\" prefix of Windows' long paths
		static string Plain_path(string X_Path) {
			// "\\?\" is four characters long, so Substring(4) removes it.
			return X_Path.StartsWith("\\\\?\\") ? X_Path.Substring(4) : X_Path;
		}

		// false when the file is absent or cannot be deleted
		public static bool DeleteFileW(string X_Path) {
			string path = Plain_path(X_Path);
			// File.Exists is false for a directory, so a directory path also gives false.
			if (!File.Exists(path)) return false;
			try { File.Delete(path); }
			catch (Exception) { return false; }
			return true;
		}

		// the file's attributes (the values of Windows' FILE_ATTRIBUTE_*), -1 when there is no such file or directory
		public static int GetFileAttributesW(string X_Path) {
			string path = Plain_path(X_Path);
			// Both checks are needed, because File.Exists alone misses directories.
			if (!File.Exists(path) && !Directory.Exists(path)) return -1;
			try { return (int)File.GetAttributes(path); }
			catch (Exception) { return -1; }
		}

		// deletes every path of pFrom, files and directories (File_path.cs asks for nothing else; there is no recycle bin here):
		// 0 when done, else the error code of the first failure
		public static int SHFileOperation(ref SHFILEOPSTRUCT X_Op) {
			try {
				// RemoveEmptyEntries drops the NUL terminators. The first failure stops the loop,
				// so later paths stay undeleted.
				foreach (string path in X_Op.pFrom.Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries)) {
					string src = Plain_path(path);
					if (Directory.Exists(src)) Directory.Delete(src, true);
					else File.Delete(src);
				}
			}
			catch (Exception e) {
				// Keeps the low 16 bits of the HResult; for example, 0x80070005 gives 5.
				return e.HResult & 0xFFFF;
			}
			return 0;
		}
	}
}
