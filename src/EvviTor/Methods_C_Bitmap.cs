// EvviTor: Methods_C_Bitmap, the methods of C_Bitmap (a System.Drawing bitmap in AL4Form.All_bitmaps[F_Handle]).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using AL4;

namespace EvviTor {
	public class Methods_C_Bitmap : Methods_AL4_object {
		public new C_Bitmap THIS {
			get { return This_obj == null ? C_Bitmap.NoneObj_C_Bitmap : (C_Bitmap)This_obj; }
		}
		public Methods_C_Bitmap(C_Bitmap obj_this) { This_obj = obj_this; }
		public Methods_C_Bitmap() { }
		// a bitmap of F_Width x F_Height pixels, F_initial_bits_per_pixel (C_Bitmap.M_New_bitmap)
		public override void CONSTRUCT() {
			base.CONSTRUCT();
			THIS.Write.F_Handle = C_AL4_drawing.Create_bitmap(THIS.hard_link);
		}
		public override void DESTRUCT() {
			try {
				C_AL4_drawing.Destroy_bitmap(THIS.F_Handle);
				THIS.Write.F_Handle = 0;
			} finally {
				AL4_object.Object_assign_hard(ref THIS.F_draw_canvas, C_Canvas.NoneObj_C_Canvas);
				AL4_object.Object_assign_hard(ref THIS.F_saved_canvas, C_Canvas.NoneObj_C_Canvas);
				base.DESTRUCT();
			}
		}
		// in points, at (0, 0)
		public virtual Ref_obj M_Bounds() {
			Ref_obj Result = C_Geometry.St_rect.New();
			((C_Geometry.St_rect)Result.Obj.write).f_Width = THIS.Do.M_PtWidth();
			((C_Geometry.St_rect)Result.Obj.write).f_Height = THIS.Do.M_PtHeight();
			return Result;
		}
		public virtual long M_Bits_per_pixel() {
			BitmapEx b = BitmapEx.Of(THIS.F_Handle);
			return b == null ? 0 : Image.GetPixelFormatSize(b.Bmp.PixelFormat);
		}
		// a new empty bitmap of the new size (the same pixel format)
		public virtual void M_Set_size(long X_New_w, long X_New_h) {
			if (X_New_w == THIS.F_Width && X_New_h == THIS.F_Height) return;
			THIS.Write.F_Width = X_New_w;
			THIS.Write.F_Height = X_New_h;
			BitmapEx b = BitmapEx.Of(THIS.F_Handle);
			if (b == null) return;
			C_AL4_drawing.Replace_bitmap(THIS.F_Handle, new Bitmap((int)Math.Max(1, X_New_w), (int)Math.Max(1, X_New_h), b.Bmp.PixelFormat));
		}
		public virtual double M_PtWidth() {
			return C_AL4_form.M_Pixels(THIS.F_Width);
		}
		public virtual double M_PtHeight() {
			return C_AL4_form.M_Pixels(THIS.F_Height);
		}
		// the format by the extension: .bmp, .jpg/.jpeg, .gif, .png
		public virtual bool M_Save(string X_Path) {
			switch (Path.GetExtension(X_Path).ToLowerInvariant()) {
			case ".bmp": return THIS.Do.M_Save_bmp(X_Path);
			case ".jpg":
			case ".jpeg": return THIS.Do.M_Save_jpg(X_Path);
			case ".gif": return THIS.Do.M_Save_gif(X_Path);
			case ".png": return THIS.Do.M_Save_png(X_Path);
			default: return false;
			}
		}
		bool save_as(string X_Path, ImageFormat X_Format, EncoderParameters X_Params) {
			BitmapEx b = BitmapEx.Of(THIS.F_Handle);
			if (b == null) return false;
			try {
				if (X_Params == null) b.Bmp.Save(X_Path, X_Format);
				else b.Bmp.Save(X_Path, Array.Find(ImageCodecInfo.GetImageEncoders(), e => e.FormatID == X_Format.Guid), X_Params);
				return true;
			} catch (Exception) { // libgdiplus reports a file it cannot write as a plain Exception (GenericError)
				return false;
			}
		}
		public virtual bool M_Save_bmp(string X_Path) {
			return save_as(X_Path, ImageFormat.Bmp, null);
		}
		public virtual bool M_Save_jpg(string X_Path) {
			return save_as(X_Path, ImageFormat.Jpeg, null);
		}
		// X_Quality: 0 .. 100
		public virtual bool M_Save_jpg_q(string X_Path, double X_Quality) {
			EncoderParameters p = new EncoderParameters(1);
			p.Param[0] = new EncoderParameter(Encoder.Quality, (long)Math.Round(Math.Max(0, Math.Min(100, X_Quality))));
			return save_as(X_Path, ImageFormat.Jpeg, p);
		}
		public virtual bool M_Save_gif(string X_Path) {
			return save_as(X_Path, ImageFormat.Gif, null);
		}
		public virtual bool M_Save_png(string X_Path) {
			return save_as(X_Path, ImageFormat.Png, null);
		}
		// the canvas drawing on this bitmap: always the same one (F_draw_canvas), so its settings stay
		public virtual Ref_obj M_Canvas() {
			Ref_obj Result = C_Canvas.NoneObj_C_Canvas.hard_link;
			if (AL4_system.Is_none(THIS.F_draw_canvas)) {
				AL4_object.Object_assign_hard(ref THIS.Write.F_draw_canvas, C_Canvas.M_New_canvas(THIS.hard_link).Obj);
				THIS.F_draw_canvas.Ref_dec_hard();
			}
			AL4_object.Object_assign_hard(ref Result, THIS.F_draw_canvas.Obj);
			return Result;
		}
		// at point X_Point_dest of canvas X_Dest, in the bitmap's own size in pixels
		public virtual void M_Draw(Ref_obj X_Dest, Ref_obj X_Point_dest) {
			C_Geometry.St_point p = (C_Geometry.St_point)X_Point_dest.Obj;
			C_AL4_drawing.Draw_bitmap(X_Dest, THIS.F_Handle, p.f_X, p.f_Y, -1, -1);
		}
		// stretched into rectangle X_Rect of canvas X_Dest
		public virtual void M_Stretch_draw(Ref_obj X_Dest, Ref_obj X_Rect) {
			C_Geometry.St_rect r = (C_Geometry.St_rect)X_Rect.Obj;
			C_Geometry.St_point p = (C_Geometry.St_point)r.f_Loc.Obj;
			C_AL4_drawing.Draw_bitmap(X_Dest, THIS.F_Handle, p.f_X, p.f_Y, r.f_Width, r.f_Height);
		}
		public virtual void M_set_locked(bool X_Set) {
			THIS.Write.F_Locked = X_Set;
		}
		public virtual void M_Unlock(bool X_Write) {
			THIS.Do.M_set_locked(false);
		}
		// the screen from point X_P (points) on, in the size of the bitmap
		public virtual void M_Capture_screen(Ref_obj X_P) {
			BitmapEx b = BitmapEx.Of(THIS.F_Handle);
			if (b == null) return;
			C_Geometry.St_point p = (C_Geometry.St_point)X_P.Obj;
			using (Graphics g = Graphics.FromImage(b.Bmp)) g.CopyFromScreen((int)C_AL4_form.M_Points(p.f_X), (int)C_AL4_form.M_Points(p.f_Y), 0, 0, b.Bmp.Size);
		}
		public virtual bool M_To_clipboard() {
			BitmapEx b = BitmapEx.Of(THIS.F_Handle);
			if (b == null) return false;
			try {
				// a copy: Mono's X11 clipboard keeps the image and serves it later, after this bitmap is released
				System.Windows.Forms.Clipboard.SetImage((Bitmap)b.Bmp.Clone());
				return true;
			} catch (ExternalException) {
				return false;
			}
		}
		// a new bitmap: flipped (left-right, top-bottom), then turned by X_Angle degrees (a multiple of 90, counterclockwise)
		public virtual Ref_obj M_Rotate_flip(long X_Angle, bool X_Flip_w, bool X_Flip_h) {
			BitmapEx b = BitmapEx.Of(THIS.F_Handle);
			if (b == null) return C_Bitmap.NoneObj_C_Bitmap.hard_link;
			Bitmap bmp = (Bitmap)b.Bmp.Clone();
			if (X_Flip_w) bmp.RotateFlip(RotateFlipType.RotateNoneFlipX);
			if (X_Flip_h) bmp.RotateFlip(RotateFlipType.RotateNoneFlipY);
			switch ((int)(((X_Angle / 90) % 4 + 4) % 4)) {
			case 1: bmp.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
			case 2: bmp.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
			case 3: bmp.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
			}
			return new_from(bmp, THIS.F_initial_bits_per_pixel);
		}
		// a new bitmap, 32-bit, with the colours inverted (alpha kept)
		public virtual Ref_obj M_Inverse_colors() {
			BitmapEx b = BitmapEx.Of(THIS.F_Handle);
			if (b == null) return C_Bitmap.NoneObj_C_Bitmap.hard_link;
			Bitmap bmp = b.Bmp.Clone(new Rectangle(0, 0, b.Bmp.Width, b.Bmp.Height), PixelFormat.Format32bppArgb);
			BitmapData bd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
			byte[] px = new byte[bd.Stride * bmp.Height];
			Marshal.Copy(bd.Scan0, px, 0, px.Length);
			for (int i = 0; i < px.Length; i += 4) {
				px[i] = (byte)(255 - px[i]);
				px[i + 1] = (byte)(255 - px[i + 1]);
				px[i + 2] = (byte)(255 - px[i + 2]);
			}
			Marshal.Copy(px, 0, bd.Scan0, px.Length);
			bmp.UnlockBits(bd);
			return new_from(bmp, 32);
		}
		// a new C_Bitmap holding bmp
		static Ref_obj new_from(Bitmap bmp, long X_Bpp) {
			Ref_obj Result = C_Bitmap.M_New_bitmap(bmp.Width, bmp.Height, X_Bpp);
			C_AL4_drawing.Replace_bitmap(((C_Bitmap)Result.Obj).F_Handle, bmp);
			return Result;
		}
	}
}
