// EvviTor: C_AL4_drawing, the drawing layer on System.Drawing: canvases (C_Canvas), bitmaps (C_Bitmap) and images read
// from streams. The paint-box natives are in C_AL4_drawing.Paintbox.cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using AL4;

namespace EvviTor {
	public partial class C_AL4_drawing : AL4_object {
		public static int First_localize_item_C_AL4_drawing;
		public new C_AL4_drawing Write {
			get { return (C_AL4_drawing)write; }
			set { write = value; }
		}
		public static Ref_obj New() {
			C_AL4_drawing Result = new C_AL4_drawing();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_AL4_drawing Result) {
		}
		public static void Do_init_fields_not_simple(C_AL4_drawing Result) {
		}
		public static Ref_obj New_nofields() {
			C_AL4_drawing Result = new C_AL4_drawing();
			Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		public static Ref_obj New_owned(Ref_obj owner) {
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		public static C_AL4_drawing NoneObj_C_AL4_drawing;
		public static C_AL4_drawing DummyObj_C_AL4_drawing;
		public static void init_class_C_AL4_drawing() {
			NoneObj_C_AL4_drawing = (C_AL4_drawing)New_nofields().Obj;
			NoneObj_C_AL4_drawing.hard_link.Count = -1;
			NoneObj_C_AL4_drawing.Is_NONE_object = true;
			DummyObj_C_AL4_drawing = (C_AL4_drawing)New_nofields().Obj;
			NoneObj_C_AL4_drawing.write = DummyObj_C_AL4_drawing;
			NoneObj_C_AL4_drawing.DO = new Noneclass_C_AL4_drawing(NoneObj_C_AL4_drawing);
			DummyObj_C_AL4_drawing.DO = new Noneclass_C_AL4_drawing(DummyObj_C_AL4_drawing);
		}
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_AL4_drawing.hard_link;
		}
		public new Methods_C_AL4_drawing Do {
			get { return (Methods_C_AL4_drawing)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public C_AL4_drawing() { DO = new Methods_C_AL4_drawing(this); }

		// ---- canvases: C_Canvas.F_Handle is a key of All_canvases (a Graphics on a bitmap); handle 0 is "no own Graphics":
		// a canvas of a control (C_Canvas.M_New_paint_canvas) then draws on AL4Form.Paint_graphics(control handle).
		class Canvas_entry {
			public Graphics G; // null when the bitmap's pixel format takes no Graphics (indexed, 16-bit)
			public long Bitmap_h; // the C_Bitmap handle drawn on; 0 once the bitmap is gone
		}
		/// <summary>
		/// Keys come from ++last_canvas, so canvas handles start at 1 and are never reused.
		/// </summary>
		static Dictionary<long, Canvas_entry> All_canvases = new Dictionary<long, Canvas_entry>();
		static long last_canvas;
		/// <summary>
		/// Fonts are shared by all canvases through this cache, so a caller of Font_of must not
		/// dispose the Font it gets.
		/// </summary>
		static Dictionary<string, Font> All_fonts = new Dictionary<string, Font>();
		/// <summary>
		/// GenericTypographic adds no padding, so measured and drawn text agree; trailing spaces
		/// are measured and text is not clipped.
		/// </summary>
		static readonly StringFormat Text_format = New_text_format();
		static Graphics measure_g;
		static double px_per_pt;
		static readonly KnownColor[] System_colors = { KnownColor.ActiveCaption, KnownColor.GradientActiveCaption,
			KnownColor.ActiveBorder, KnownColor.ActiveCaptionText, KnownColor.ButtonFace, KnownColor.ControlText,
			KnownColor.ButtonHighlight, KnownColor.ButtonShadow, KnownColor.Desktop, KnownColor.GrayText, KnownColor.Info,
			KnownColor.InfoText, KnownColor.InactiveCaption, KnownColor.GradientInactiveCaption, KnownColor.InactiveBorder,
			KnownColor.InactiveCaptionText, KnownColor.Menu, KnownColor.MenuText, KnownColor.MenuHighlight, KnownColor.ScrollBar,
			KnownColor.Window, KnownColor.WindowText, KnownColor.WindowFrame, KnownColor.Highlight, KnownColor.HighlightText };

		// the bytes of locked pixels (C_Bitmap_direct.F_Pixels)
		class Pixel_bytes : FixAByte {
			/// <summary>
			/// base(0) gives an empty array, which is then filled with X_B.
			/// </summary>
			public Pixel_bytes(byte[] X_B) : base(0) { items.AddRange(X_B); }
		}
		static StringFormat New_text_format() {
			StringFormat Result = (StringFormat)StringFormat.GenericTypographic.Clone();
			Result.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;
			return Result;
		}
		// screen pixels per point, as C_AL4_form.M_Points converts them
		public static double Pixels_per_point() {
			// Computed once; at 96 dpi, 7200 points are 9600 pixels, which is 4/3 pixels per
			// point.
			if (px_per_pt <= 0) px_per_pt = C_AL4_form.M_Points(7200.0) / 7200.0;
			return px_per_pt;
		}
		// pixels per unit of C_Canvas.F_Units (E_units: POINTS, PIXELS, INCHES, CENTIMETERS)
		static double Units_k(byte X_Units) {
			switch (X_Units) {
			case 1: return 1;
			// An inch is 72 points, which is 96 pixels at 4/3 pixels per point.
			case 2: return 72 * Pixels_per_point();
			// A centimetre is about 28.35 points, which is about 37.8 pixels at 96 dpi.
			case 3: return 72 / 2.54 * Pixels_per_point();
			// POINTS (0) and any unknown unit.
			default: return Pixels_per_point();
			}
		}
		// COLORREF with alpha: 0xAABBGGRR, alpha 255 = opaque
		public static Color Color_of(long X_C) {
			// For example, 0xFF0000FF is opaque red, because R is the low byte.
			return Color.FromArgb((int)((X_C >> 24) & 255), (int)(X_C & 255), (int)((X_C >> 8) & 255), (int)((X_C >> 16) & 255));
		}
		static RectangleF Rect_of(double X_X, double X_Y, double X_W, double X_H, double X_K) {
			// Negative sizes are flipped so GDI+ draws them: x 10 with width -4 becomes x 6 with
			// width 4.
			if (X_W < 0) { X_X += X_W; X_W = -X_W; }
			if (X_H < 0) { X_Y += X_H; X_H = -X_H; }
			return new RectangleF((float)(X_X * X_K), (float)(X_Y * X_K), (float)(X_W * X_K), (float)(X_H * X_K));
		}
		static RectangleF Rect_of(Ref_obj X_R, double X_K) {
			C_Geometry.St_rect r = (C_Geometry.St_rect)X_R.Obj;
			C_Geometry.St_point p = (C_Geometry.St_point)r.f_Loc.Obj;
			return Rect_of(p.f_X, p.f_Y, r.f_Width, r.f_Height, X_K);
		}
		static Graphics Graphics_of(C_Canvas X_C) {
			// An unknown canvas handle gives null, so nothing is drawn.
			if (X_C.F_Handle != 0) {
				Canvas_entry e;
				return All_canvases.TryGetValue(X_C.F_Handle, out e) ? e.G : null;
			}
			// A canvas with neither its own Graphics nor a control has nothing to draw on.
			if (AL4_system.Is_none(X_C.F_Control_)) return null;
			return AL4Form.Paint_graphics(((C_Control)X_C.F_Control_.Obj).F_Handle);
		}
		// the Graphics of the canvas set up for one drawing call (quality, clip); null: nothing to draw on
		static Graphics Begin(Ref_obj X_C, out double X_K) {
			C_Canvas c = (C_Canvas)X_C.Obj;
			X_K = Units_k(c.F_Units);
			Graphics g = Graphics_of(c);
			if (g == null) return null;
			// Quality 2 turns off smoothing and takes nearest-neighbour scaling; quality 0 takes
			// bicubic.
			g.SmoothingMode = c.F_Quality == 2 ? SmoothingMode.None : SmoothingMode.AntiAlias;
			g.TextRenderingHint = c.F_Quality == 2 ? TextRenderingHint.SingleBitPerPixelGridFit : TextRenderingHint.AntiAlias;
			g.InterpolationMode = c.F_Quality == 0 ? InterpolationMode.HighQualityBicubic
				: c.F_Quality == 1 ? InterpolationMode.Bilinear : InterpolationMode.NearestNeighbor;
			C_Geometry.St_rect clip = (C_Geometry.St_rect)c.F_Clip.Obj;
			// A clip of zero width or height means no clip; the clip is given in canvas units.
			if (clip.f_Width > 0 && clip.f_Height > 0) g.SetClip(Rect_of(c.F_Clip, X_K));
			else g.ResetClip();
			return g;
		}
		static Pen Pen_of(C_Canvas X_C, double X_K) {
			// The pen width is given in canvas units and scaled here to pixels.
			Pen Result = new Pen(Color_of(X_C.F_Foreground), (float)(X_C.F_Pen_width * X_K));
			Result.StartCap = LineCap.Round;
			Result.EndCap = LineCap.Round;
			Result.LineJoin = LineJoin.Round;
			return Result;
		}
		// E_brush_style: SOLID_BRUSH, CLEAR_BRUSH (null), HORIZONTAL, VERTICAL, DIAGONAL, BDIAGONAL, CROSS, DIAGONAL_CROSS
		static Brush Brush_of(C_Canvas X_C) {
			Color c = Color_of(X_C.F_Background);
			switch (X_C.F_Brush) {
			case 0: return new SolidBrush(c);
			case 2: return new HatchBrush(HatchStyle.Horizontal, c, Color.Transparent);
			case 3: return new HatchBrush(HatchStyle.Vertical, c, Color.Transparent);
			case 4: return new HatchBrush(HatchStyle.ForwardDiagonal, c, Color.Transparent);
			case 5: return new HatchBrush(HatchStyle.BackwardDiagonal, c, Color.Transparent);
			case 6: return new HatchBrush(HatchStyle.Cross, c, Color.Transparent);
			case 7: return new HatchBrush(HatchStyle.DiagonalCross, c, Color.Transparent);
			// CLEAR_BRUSH (1) and unknown styles give no fill; callers check for null.
			default: return null;
			}
		}
		// the canvas font (C_Font: face, size in points, styles), in pixels
		static Font Font_of(C_Canvas X_C) {
			C_Font f = (C_Font)X_C.F_Font.Obj;
			FontStyle st = AL4Form.Style_of(f);
			float size = (float)(f.F_Size * Pixels_per_point());
			// The size is part of the key, so sizes that differ even slightly get separate Font
			// objects.
			string key = f.F_Face + "|" + size + "|" + (int)st;
			Font Result;
			if (!All_fonts.TryGetValue(key, out Result)) {
				Result = new Font(f.F_Face, size, st, GraphicsUnit.Pixel);
				All_fonts[key] = Result;
			}
			return Result;
		}

		public static long M_Get_system_color(long X_System) {
			Color c = Color.FromKnownColor(System_colors[X_System]);
			// This returns an opaque colour in Color_of's 0xAABBGGRR form; X_System must be 0..24
			// or indexing throws.
			return 0xFF000000L | ((long)c.B << 16) | ((long)c.G << 8) | c.R;
		}
		public static Ref_obj M_String_measure(Ref_obj X_Canvas, string X_S) {
			Ref_obj Result = C_Geometry.St_rect.New();
			double k = Units_k(((C_Canvas)X_Canvas.Obj).F_Units);
			if (measure_g == null) {
				// A private 1 x 1 surface, so the size does not depend on any canvas's transform
				// or clip.
				measure_g = Graphics.FromImage(new Bitmap(1, 1, PixelFormat.Format32bppArgb));
				measure_g.TextRenderingHint = TextRenderingHint.AntiAlias;
			}
			// The size comes out in pixels and is divided by k to give canvas units.
			SizeF sz = measure_g.MeasureString(X_S, Font_of((C_Canvas)X_Canvas.Obj), new PointF(0, 0), Text_format);
			((C_Geometry.St_rect)Result.Obj.write).f_Width = sz.Width / k;
			((C_Geometry.St_rect)Result.Obj.write).f_Height = sz.Height / k;
			return Result;
		}
		// no printing on this back end (and no caller sets C_Canvas.F_Printer_handle): the canvas gets no Graphics
		public static long M_Create_printer_canvas(Ref_obj X_Canvas, long X_Printer) {
			return 0;
		}
		public static long M_do_Create_bitmap_canvas(Ref_obj X_Canvas, Ref_obj X_Bitmap) {
			long h = ((C_Bitmap)X_Bitmap.Obj).F_Handle;
			BitmapEx b = BitmapEx.Of(h);
			if (b == null) return 0;
			Canvas_entry e = new Canvas_entry();
			e.Bitmap_h = h;
			// G is null for a bitmap that takes no Graphics, but the handle is still returned and
			// drawing on it does nothing.
			e.G = New_graphics(b.Bmp);
			All_canvases[++last_canvas] = e;
			return last_canvas;
		}
		public static void M_Destroy_canvas(long X_H) {
			Canvas_entry e;
			if (!All_canvases.TryGetValue(X_H, out e)) return;
			if (e.G != null) e.G.Dispose();
			All_canvases.Remove(X_H);
		}
		static Graphics New_graphics(Bitmap X_B) {
			try {
				return Graphics.FromImage(X_B);
			} catch (Exception) { // libgdiplus draws only on 24- and 32-bit bitmaps
				return null;
			}
		}

		// erase: the rectangle gets the background colour (alpha included), whatever the brush
		public static void M_do_erase(Ref_obj X_C, double X_X, double X_Y, double X_W, double X_H) {
			double k;
			Graphics g = Begin(X_C, out k);
			if (g == null) return;
			// SourceCopy writes alpha too, so a background with alpha 0 makes the pixels
			// transparent.
			g.CompositingMode = CompositingMode.SourceCopy;
			// No antialiasing, so the edges are not blended with what was there before.
			g.SmoothingMode = SmoothingMode.None;
			using (SolidBrush b = new SolidBrush(Color_of(((C_Canvas)X_C.Obj).F_Background))) g.FillRectangle(b, Rect_of(X_X, X_Y, X_W, X_H, k));
			// This restores normal blending for the calls that follow.
			g.CompositingMode = CompositingMode.SourceOver;
		}
		// shapes: filled with the brush in the background colour, outlined with the pen in the foreground colour
		public static void M_do_paint_rect(Ref_obj X_C, double X_X, double X_Y, double X_W, double X_H) {
			double k;
			Graphics g = Begin(X_C, out k);
			if (g == null) return;
			C_Canvas c = (C_Canvas)X_C.Obj;
			RectangleF r = Rect_of(X_X, X_Y, X_W, X_H, k);
			using (Brush b = Brush_of(c)) if (b != null) g.FillRectangle(b, r);
			// F_Pen_style 1 draws no outline.
			if (c.F_Pen_style != 1) using (Pen p = Pen_of(c, k)) g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
		}
		public static void M_do_paint_ellipse(Ref_obj X_C, double X_X, double X_Y, double X_W, double X_H) {
			double k;
			Graphics g = Begin(X_C, out k);
			if (g == null) return;
			C_Canvas c = (C_Canvas)X_C.Obj;
			RectangleF r = Rect_of(X_X, X_Y, X_W, X_H, k);
			using (Brush b = Brush_of(c)) if (b != null) g.FillEllipse(b, r);
			if (c.F_Pen_style != 1) using (Pen p = Pen_of(c, k)) g.DrawEllipse(p, r);
		}
		public static void M_do_paint_line(Ref_obj X_C, double X_X1, double X_Y1, double X_X2, double X_Y2) {
			double k;
			Graphics g = Begin(X_C, out k);
			if (g == null || ((C_Canvas)X_C.Obj).F_Pen_style == 1) return;
			using (Pen p = Pen_of((C_Canvas)X_C.Obj, k)) g.DrawLine(p, (float)(X_X1 * k), (float)(X_Y1 * k), (float)(X_X2 * k), (float)(X_Y2 * k));
		}
		// X_Pts: C_Geometry.St_point; closed: a filled polygon, else a polyline
		public static void M_Paint_poly(Ref_obj X_C, ArrayObjHard X_Pts, bool X_Closed) {
			double k;
			Graphics g = Begin(X_C, out k);
			if (g == null) return;
			C_Canvas c = (C_Canvas)X_C.Obj;
			PointF[] pts = new PointF[X_Pts.Count];
			for (int i = 0; i < pts.Length; i++) {
				C_Geometry.St_point p = (C_Geometry.St_point)X_Pts.get_obj(i).Obj;
				pts[i] = new PointF((float)(p.f_X * k), (float)(p.f_Y * k));
			}
			// The fill comes before the outline so the outline stays on top.
			if (X_Closed) using (Brush b = Brush_of(c)) if (b != null) g.FillPolygon(b, pts);
			if (c.F_Pen_style == 1) return;
			using (Pen p = Pen_of(c, k)) {
				if (X_Closed) g.DrawPolygon(p, pts);
				else g.DrawLines(p, pts);
			}
		}
		// text: its top left corner at (X_X, X_Y), in the foreground colour and the canvas font, no background
		public static void M_do_paint_text(Ref_obj X_C, double X_X, double X_Y, string X_S) {
			double k;
			Graphics g = Begin(X_C, out k);
			if (g == null) return;
			C_Canvas c = (C_Canvas)X_C.Obj;
			using (SolidBrush b = new SolidBrush(Color_of(c.F_Foreground))) g.DrawString(X_S, Font_of(c), b, (float)(X_X * k), (float)(X_Y * k), Text_format);
		}
		// transforms apply to what is drawn next, the last one first (offsets in the canvas units)
		public static void M_Canvas_transform_reset(Ref_obj X_C) {
			// The transform calls skip Begin; they change the Graphics itself, so a transform
			// lasts across drawing calls until it is reset.
			Graphics g = Graphics_of((C_Canvas)X_C.Obj);
			if (g != null) g.ResetTransform();
		}
		public static void M_Canvas_transform_offset(Ref_obj X_C, double X_Dx, double X_Dy) {
			double k = Units_k(((C_Canvas)X_C.Obj).F_Units);
			Graphics g = Graphics_of((C_Canvas)X_C.Obj);
			if (g != null) g.TranslateTransform((float)(X_Dx * k), (float)(X_Dy * k));
		}
		// degrees, counterclockwise on the screen, as the spirals turn with the under-image (Methods_C_Main_plasma_tides)
		public static void M_Canvas_transform_rotate(Ref_obj X_C, double X_Angle) {
			Graphics g = Graphics_of((C_Canvas)X_C.Obj);
			// RotateTransform turns clockwise on a y-down surface, hence the minus.
			if (g != null) g.RotateTransform((float)-X_Angle);
		}
		// copies rectangle X_Source of the bitmap of canvas X_From into rectangle X_Dest of canvas X_C (pixels replaced)
		public static void M_Canvas_copy_rect(Ref_obj X_C, Ref_obj X_Dest, Ref_obj X_From, Ref_obj X_Source) {
			double k;
			Graphics g = Begin(X_C, out k);
			C_Canvas from = (C_Canvas)X_From.Obj;
			BitmapEx b = AL4_system.Is_none(from.F_Bitmap_) ? null : BitmapEx.Of(((C_Bitmap)from.F_Bitmap_.Obj).F_Handle);
			if (g == null || b == null) return;
			RectangleF d = Rect_of(X_Dest, k), s = Rect_of(X_Source, Units_k(from.F_Units));
			PixelOffsetMode m = g.PixelOffsetMode;
			// A copy at the same size uses nearest neighbour with half-pixel offset, so each pixel
			// lands exactly and nothing blurs.
			if (d.Size == s.Size) {
				g.InterpolationMode = InterpolationMode.NearestNeighbor;
				g.PixelOffsetMode = PixelOffsetMode.Half;
			}
			// SourceCopy replaces the destination pixels, alpha included; the next line restores
			// blending.
			g.CompositingMode = CompositingMode.SourceCopy;
			g.DrawImage(b.Bmp, d, s, GraphicsUnit.Pixel);
			g.CompositingMode = CompositingMode.SourceOver;
			// Only the pixel offset is put back; Begin sets the interpolation again on the next
			// call.
			g.PixelOffsetMode = m;
		}
		// draws bitmap X_B on canvas X_C: stretched into the rectangle (X_X, X_Y, X_W, X_H) of the canvas units,
		// or, when X_W < 0, at (X_X, X_Y) in its own size in pixels (C_Bitmap.M_Stretch_draw, M_Draw)
		public static void Draw_bitmap(Ref_obj X_C, long X_B, double X_X, double X_Y, double X_W, double X_H) {
			double k;
			Graphics g = Begin(X_C, out k);
			BitmapEx b = BitmapEx.Of(X_B);
			if (g == null || b == null) return;
			// Drawn in its own size in pixels: only the position is scaled by the units.
			RectangleF d = X_W < 0 ? new RectangleF((float)(X_X * k), (float)(X_Y * k), b.Bmp.Width, b.Bmp.Height) : Rect_of(X_X, X_Y, X_W, X_H, k);
			PixelOffsetMode m = g.PixelOffsetMode;
			if (X_W < 0) {
				g.InterpolationMode = InterpolationMode.NearestNeighbor;
				g.PixelOffsetMode = PixelOffsetMode.Half;
			}
			g.DrawImage(b.Bmp, d, new RectangleF(0, 0, b.Bmp.Width, b.Bmp.Height), GraphicsUnit.Pixel);
			g.PixelOffsetMode = m;
		}

		// ---- bitmaps: C_Bitmap.F_Handle indexes AL4Form.All_bitmaps (BitmapEx)
		// E_bpp of C_Bitmap.M_New_bitmap: 0 (default) and 32 = 32-bit ARGB
		public static PixelFormat Format_of(long X_Bpp) {
			switch (X_Bpp) {
			case 1: return PixelFormat.Format1bppIndexed;
			case 4: return PixelFormat.Format4bppIndexed;
			case 8: return PixelFormat.Format8bppIndexed;
			case 15: return PixelFormat.Format16bppRgb555;
			case 16: return PixelFormat.Format16bppRgb565;
			case 24: return PixelFormat.Format24bppRgb;
			default: return PixelFormat.Format32bppArgb;
			}
		}
		// a new entry for C_Bitmap X_Owner: a bitmap of its F_Width x F_Height (System.Drawing takes 1 x 1 at least)
		public static long Create_bitmap(Ref_obj X_Owner) {
			C_Bitmap o = (C_Bitmap)X_Owner.Obj;
			// A width or height of 0 or less becomes 1.
			Bitmap bmp = new Bitmap((int)Math.Max(1, o.F_Width), (int)Math.Max(1, o.F_Height), Format_of(o.F_initial_bits_per_pixel));
			return BitmapEx.Add(new BitmapEx(bmp, o));
		}
		// the entry gets a new bitmap; the canvases on it draw on the new one, their transforms kept
		public static void Replace_bitmap(long X_H, Bitmap X_New) {
			BitmapEx b = BitmapEx.Of(X_H);
			Bitmap old = b.Bmp;
			b.Bmp = X_New;
			foreach (Canvas_entry e in All_canvases.Values) {
				if (e.Bitmap_h != X_H) continue;
				// Graphics.Transform returns a copy, so m still exists after the old Graphics is
				// disposed.
				Matrix m = e.G == null ? null : e.G.Transform;
				if (e.G != null) e.G.Dispose();
				// The new bitmap may take no Graphics, and then the canvas draws nothing.
				e.G = New_graphics(X_New);
				if (e.G != null && m != null) e.G.Transform = m;
			}
			// The old bitmap is disposed only after no canvas draws on it.
			old.Dispose();
		}
		// releases the entry; the canvases on it have nothing to draw on any more
		public static void Destroy_bitmap(long X_H) {
			BitmapEx b = BitmapEx.Of(X_H);
			if (b == null) return;
			foreach (Canvas_entry e in All_canvases.Values) {
				if (e.Bitmap_h != X_H) continue;
				if (e.G != null) e.G.Dispose();
				e.G = null;
				// Bitmap_h 0 keeps Replace_bitmap from touching these canvases; their entries stay
				// until M_Destroy_canvas.
				e.Bitmap_h = 0;
			}
			b.Bmp.Dispose();
			if (b.Ico != null) b.Ico.Dispose();
			// The slot is nulled, not removed, so the indices of the other handles stay valid.
			AL4Form.All_bitmaps[(int)X_H] = null;
		}
		// the rest of stream X_S (a C_Stream)
		static MemoryStream Read_all(Ref_obj X_S) {
			MemoryStream Result = new MemoryStream();
			FixAByte buf = new FixAByte(65536);
			byte[] part = new byte[buf.Count];
			long got;
			while ((got = ((C_Stream)X_S.Obj).Do.M_Read_bytes(buf)) > 0) {
				// FixAByte is not a byte[], so each chunk is copied into part before it is
				// written.
				buf.ToBytes(part, 0, (int)got);
				Result.Write(part, 0, (int)got);
			}
			// Rewound so Image.FromStream reads from the start.
			Result.Position = 0;
			return Result;
		}
		// decodes the image in stream X_S (any format System.Drawing reads) into bitmap X_H as 32-bit ARGB,
		// X_Reduce times smaller; false when the stream holds no such image
		static bool Load_image(Ref_obj X_S, long X_H, long X_Reduce) {
			BitmapEx b = BitmapEx.Of(X_H);
			if (b == null) return false;
			Image img;
			try {
				// Unreadable data throws ArgumentException and the call returns false; other
				// exceptions pass up.
				img = Image.FromStream(Read_all(X_S));
			} catch (ArgumentException) {
				return false;
			}
			using (img) {
				// A reduction of 0 or less is treated as 1.
				long r = Math.Max(1, X_Reduce);
				// Sizes round up: 101 pixels reduced by 4 gives 26.
				Bitmap bmp = new Bitmap((int)((img.Width + r - 1) / r), (int)((img.Height + r - 1) / r), PixelFormat.Format32bppArgb);
				using (Graphics g = Graphics.FromImage(bmp)) {
					g.InterpolationMode = InterpolationMode.HighQualityBicubic;
					g.DrawImage(img, new Rectangle(0, 0, bmp.Width, bmp.Height));
				}
				// Only a time dimension counts frames, so for example a multi-page TIFF counts 1.
				b.Frames = Array.IndexOf(img.FrameDimensionsList, FrameDimension.Time.Guid) >= 0 ? img.GetFrameCount(FrameDimension.Time) : 1;
				// The owner's width and height are set from the bitmap after it has replaced the
				// old one.
				Replace_bitmap(X_H, bmp);
				((C_Bitmap)b.Owner.write).F_Width = bmp.Width;
				((C_Bitmap)b.Owner.write).F_Height = bmp.Height;
			}
			return true;
		}
		public static bool M_Get_bitmap_from_stream(Ref_obj X_S, long X_H) {
			return Load_image(X_S, X_H, 1);
		}
		// X_Want_size: 1, 2, 4, 8 = full size, half, quarter, eighth (C_Bitmap.Names_E_reduce_size)
		public static bool M_Get_png_from_stream_ex(Ref_obj X_S, long X_H, long X_Want_size) {
			return Load_image(X_S, X_H, X_Want_size);
		}
		public static bool M_Get_jpeg_from_stream_ex(Ref_obj X_S, long X_H, long X_Want_size) {
			return Load_image(X_S, X_H, X_Want_size);
		}
		public static bool M_Get_tiff_from_stream(Ref_obj X_S, long X_H) {
			return Load_image(X_S, X_H, 1);
		}
		// the first frame; the number of frames stays for M_Get_gif_frames_count
		public static bool M_Get_animated_gif_from_stream(Ref_obj X_S, long X_H) {
			return Load_image(X_S, X_H, 1);
		}
		public static long M_Get_gif_frames_count(long X_H) {
			BitmapEx b = BitmapEx.Of(X_H);
			return b == null ? 0 : b.Frames;
		}
		// the icon of the bitmap of C_Icon X_I (BitmapEx.Ico, used by C_AL4_form.M_Form_set_icon); its handle stays
		public static long M_Create_icon(Ref_obj X_I) {
			long h = ((C_Bitmap)X_I.Obj).F_Handle;
			BitmapEx b = BitmapEx.Of(h);
			// The icon is made from the bitmap as it is now; a later Replace_bitmap does not
			// change it.
			if (b != null) b.Ico = Icon.FromHandle(b.Bmp.GetHicon());
			return h;
		}
		// copies rows X_Y .. X_Y+X_H-1 of C_Bitmap_direct X_B into its F_Pixels (if X_Read; else zeros),
		// F_Row_width bytes per row, pixels as the bitmap holds them (32-bit: B, G, R, A)
		public static void M_LockBitmapPixels(Ref_obj X_B, long X_Y, long X_H, bool X_Read) {
			C_Bitmap_direct d = (C_Bitmap_direct)X_B.Obj;
			BitmapEx b = BitmapEx.Of(d.F_Handle);
			if (b == null) return;
			// The rows are always locked at full width.
			Rectangle r = new Rectangle(0, (int)X_Y, b.Bmp.Width, (int)X_H);
			// The lock is read-only even when nothing is read; bytes then stays all zero.
			BitmapData bd = b.Bmp.LockBits(r, ImageLockMode.ReadOnly, b.Bmp.PixelFormat);
			// Stride includes row padding: a 24-bit row 3 pixels wide is 9 bytes padded to 12.
			byte[] bytes = new byte[bd.Stride * r.Height];
			if (X_Read) Marshal.Copy(bd.Scan0, bytes, 0, bytes.Length);
			b.Bmp.UnlockBits(bd);
			d.Write.F_Pixels = new Pixel_bytes(bytes);
			d.Write.F_Row_width = bd.Stride;
			// Bits per pixel, for example 32 for ARGB.
			d.Write.F_Bpp = Image.GetPixelFormatSize(b.Bmp.PixelFormat);
			d.Write.F_Locked_Y = X_Y;
			d.Write.F_Locked_h = X_H;
		}
		// writes F_Pixels back into the locked rows if X_Write, and frees them
		public static void M_UnlockBitmapPixels(Ref_obj X_B, bool X_Write) {
			C_Bitmap_direct d = (C_Bitmap_direct)X_B.Obj;
			BitmapEx b = BitmapEx.Of(d.F_Handle);
			// Without X_Write, changes made to F_Pixels are dropped.
			if (b != null && X_Write) {
				Rectangle r = new Rectangle(0, (int)d.F_Locked_Y, b.Bmp.Width, (int)d.F_Locked_h);
				BitmapData bd = b.Bmp.LockBits(r, ImageLockMode.WriteOnly, b.Bmp.PixelFormat);
				// This writes no more than the locked rows hold, and no more than F_Pixels has.
				byte[] bytes = new byte[Math.Min(d.F_Pixels.Count, bd.Stride * r.Height)];
				d.F_Pixels.ToBytes(bytes, 0, bytes.Length);
				Marshal.Copy(bytes, 0, bd.Scan0, bytes.Length);
				b.Bmp.UnlockBits(bd);
			}
			// F_Pixels is emptied in every case, even when the bitmap is gone.
			d.Write.F_Pixels = new FixAByte(0);
		}
	}
}
