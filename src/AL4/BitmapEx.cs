// AL4 back end: the bitmap table of the drawing layer; C_Bitmap.F_Handle is an index into AL4Form.All_bitmaps (0 = none).
using System.Collections.Generic;
using System.Drawing;

namespace AL4 {
	public class BitmapEx {
		public Bitmap Bmp;
		public Icon Ico;
		public AL4_object Owner; // the C_Bitmap whose F_Handle this entry is
		public long Frames = 1; // frames of the loaded image (animated GIF)
		public BitmapEx(Bitmap X_Bmp, AL4_object X_Owner) { Bmp = X_Bmp; Owner = X_Owner; }
		// handles are never reused: a released entry stays null
		public static long Add(BitmapEx X_B) {
			AL4Form.All_bitmaps.Add(X_B);
			return AL4Form.All_bitmaps.Count - 1;
		}
		public static BitmapEx Of(long X_H) {
			// Handle 0, a handle out of range and a released entry all give null.
			if (X_H <= 0 || X_H >= AL4Form.All_bitmaps.Count) return null;
			return AL4Form.All_bitmaps[(int)X_H];
		}
	}

	public partial class AL4Form {
		/// <summary>
		/// Slot 0 holds null, so the first Add returns 1 and 0 can mean "no bitmap".
		/// </summary>
		public static List<BitmapEx> All_bitmaps = new List<BitmapEx> { null };
	}
}
