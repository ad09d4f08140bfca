// AL4 back end of C_Hardware (src/EvviTor/C_Hardware.cs): drive type, memory and power status, in managed code (from Linux's /proc and /sys where Mono gives no other way).
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace AL4 {
	public static class NATIVE_Hardware {
		// the type of the drive whose root is X_Root ("C:\"), as Windows numbers it (System.IO.DriveType): 1 when there is no such drive
		public static byte Do_Get_drive_type(string X_Root) {
			// Compared without case, so "c:\" finds the drive named "C:\".
			foreach (DriveInfo d in DriveInfo.GetDrives())
				if (string.Equals(d.Name, X_Root, StringComparison.OrdinalIgnoreCase)) return (byte)d.DriveType;
			// NoRootDirectory is 1 in System.IO.DriveType.
			return (byte)DriveType.NoRootDirectory;
		}
		// X_Mem becomes, as Windows' memory status gives them: memory load (%), total and free physical memory, total and
		// free page file (physical memory plus swap), total and free virtual address space of the process, in bytes;
		// the memory figures come from /proc/meminfo where it exists, else they are 0
		public static void Do_Memory_status(ArrayReal X_Mem) {
			double total = 0, free = 0, swap = 0, swap_free = 0;
			if (File.Exists("/proc/meminfo"))
				foreach (string line in File.ReadAllLines("/proc/meminfo")) {
					string[] w = line.Split(new char[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries);
					// The file gives kB, so "MemTotal: 8000 kB" becomes 8192000 bytes; a line with
					// one word gives 0.
					double bytes = w.Length > 1 ? double.Parse(w[1], CultureInfo.InvariantCulture) * 1024 : 0;
					// MemAvailable counts as the free memory, so memory the kernel can reclaim
					// counts as free.
					if (w[0] == "MemTotal") total = bytes;
					else if (w[0] == "MemAvailable") free = bytes;
					else if (w[0] == "SwapTotal") swap = bytes;
					else if (w[0] == "SwapFree") swap_free = bytes;
				}
			// The assumed address space is 2^47 bytes for a 64-bit process and 2^31 bytes for a
			// 32-bit one.
			double virt = IntPtr.Size == 8 ? Math.Pow(2, 47) : Math.Pow(2, 31);
			// Callers read X_Mem by position, so the order of the Adds below is fixed.
			X_Mem.Clear();
			// For example, total 8 GB with 2 GB free gives a load of 75.
			X_Mem.Add(Math.Round(AL4_system.Safe_div(total - free, total) * 100));
			X_Mem.Add(total);
			X_Mem.Add(free);
			X_Mem.Add(total + swap);
			X_Mem.Add(free + swap_free);
			X_Mem.Add(virt);
			X_Mem.Add(virt - Process.GetCurrentProcess().VirtualMemorySize64);
		}
		// X_Pow becomes, as Windows' power status gives them: AC line (0 off, 1 on, 255 unknown), battery flags (1 high,
		// 2 low, 4 critical, 8 charging, 128 no battery, 255 unknown), seconds of battery left and seconds of a full
		// battery (-1: unknown); the result is the battery charge in percent (255 unknown); from /sys/class/power_supply
		public static double Get_power_status(ArrayInt X_Pow) {
			long ac = 255, flags = 255;
			double percent = 255;
			string dir = "/sys/class/power_supply";
			if (Directory.Exists(dir)) {
				// A power_supply directory with no battery in it leaves flags at 128.
				flags = 128;
				foreach (string s in Directory.GetDirectories(dir)) {
					string type = Supply_value(s, "type");
					// With several Mains supplies, the last one read decides.
					if (type == "Mains") ac = Supply_value(s, "online") == "1" ? 1 : 0;
					else if (type == "Battery" && double.TryParse(Supply_value(s, "capacity"), NumberStyles.Float, CultureInfo.InvariantCulture, out percent)) {
						// For example, 80% gives 1, 50% gives 0, 20% gives 2 and 3% gives 4.
						flags = percent > 66 ? 1 : percent < 5 ? 4 : percent < 33 ? 2 : 0;
						if (Supply_value(s, "status") == "Charging") flags |= 8;
					}
					else if (type == "Battery") percent = 255;
				}
			}
			X_Pow.Clear();
			X_Pow.Add(ac);
			X_Pow.Add(flags);
			// Battery times are not read, so both are always -1.
			X_Pow.Add(-1);
			X_Pow.Add(-1);
			return percent;
		}
		static string Supply_value(string X_Dir, string X_Name) {
			string path = Path.Combine(X_Dir, X_Name);
			// A missing file reads as "", which matches no type, status or number.
			return File.Exists(path) ? File.ReadAllText(path).Trim() : "";
		}
	}
}
