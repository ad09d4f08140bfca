// AL4 Windows Forms back end: the host form of every AL4 form, the handle registry and the units (part 1 of AL4Form).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AL4 {
	public partial class AL4Form : Form {
		// Handles: the index of the native object (AL4Form, AL4Column, Control, Timer, FileDialog,
		// FolderBrowserDialog, Font) in All_descriptors; 0 is never used (it means "no handle").
		public static List<object> All_descriptors = new List<object> { null };
		// Graphics of the Paint event being handled, per control handle.
		static Dictionary<long, Graphics> painting = new Dictionary<long, Graphics>();

		public static int New_descriptor(object X_O) {
			int i = All_descriptors.IndexOf(null, 1);
			if (i < 0) {
				All_descriptors.Add(X_O);
				return All_descriptors.Count - 1;
			}
			All_descriptors[i] = X_O;
			return i;
		}
		public static int Handle_of(object X_O) {
			return X_O == null ? 0 : Math.Max(0, All_descriptors.IndexOf(X_O, 1));
		}
		// the Graphics to draw on for a paint canvas of the control X_Control (null outside its Paint event)
		public static Graphics Paint_graphics(long X_Control) {
			Graphics g;
			return painting.TryGetValue(X_Control, out g) ? g : null;
		}
		static void Begin_paint(long X_Control, Graphics X_G) { painting[X_Control] = X_G; }
		static void End_paint(long X_Control) { painting.Remove(X_Control); }

		// AL4 units are pixels at 96 dpi; Points gives device pixels, Pixels gives AL4 units
		static double scale = 0;
		static double Scale {
			get {
				if (scale <= 0) {
					try {
						using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) scale = g.DpiX / 96.0;
					} catch (Exception) { scale = 1; }
					if (scale <= 0) scale = 1;
				}
				return scale;
			}
		}
		public static int Points(double X_P) { return (int)Math.Round(X_P * Scale); }
		public static double Pixels(double X_P) { return X_P / Scale; }
	}
}
