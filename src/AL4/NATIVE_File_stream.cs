// AL4 back end of C_File_stream (src/EvviTor/C_File_stream.cs): its open files, indexed by handle.
using System.Collections.Generic;
using System.IO;

namespace AL4 {
	/// <summary>
	/// Only the handle table; nothing in this class opens or closes a stream.
	/// </summary>
	public static class NATIVE_File_stream {
		// handle h is All_streams[h] (null when closed); C_File_stream puts a null at index 0 first, so 0 is never a handle
		public static List<BufferedStream> All_streams = new List<BufferedStream>();
	}
}
