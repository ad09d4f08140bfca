// EvviTor: C_Icon, a bitmap with an icon (BitmapEx.Ico); its methods are Methods_C_Icon (Methods_C_Icon.cs).
using AL4;

namespace EvviTor {
	/// <summary>
	/// C_Icon declares no fields or methods of its own here. Its members hide C_Bitmap's static
	/// ones, so C_Icon.New builds a C_Icon, and its methods come from Methods_C_Icon.
	/// </summary>
	public class C_Icon : C_Bitmap {
		public static new int First_localize_item_C_Icon;
		public new C_Icon Write {
			get { return (C_Icon)write; }
			set { write = value; }
		}
		public static new Ref_obj New() {
			C_Icon Result = new C_Icon();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			// The initialisers only call C_Bitmap's, so a new icon starts with a bitmap's fields
			// and values.
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static new void Do_init_fields_simple(C_Icon Result) {
			C_Bitmap.Do_init_fields_simple(Result);
		}
		public static new void Do_init_fields_not_simple(C_Icon Result) {
			C_Bitmap.Do_init_fields_not_simple(Result);
		}
		/// <summary>
		/// Like New but with an IS_HARD_EXTERNAL hard link and neither C_Bitmap's nor its own field
		/// initialisation. It is used for the None and Dummy icons.
		/// </summary>
		public static new Ref_obj New_nofields() {
			C_Icon Result = new C_Icon();
			Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		public static new Ref_obj New_owned(Ref_obj owner) {
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		public static new C_Icon NoneObj_C_Icon;
		public static new C_Icon DummyObj_C_Icon;
		/// <summary>
		/// Must run before THIS-style fallbacks or NONE_obj_instance use NoneObj_C_Icon. Writes
		/// through the None icon's Write go to the Dummy icon.
		/// </summary>
		public static new void init_class_C_Icon() {
			NoneObj_C_Icon = (C_Icon)New_nofields().Obj;
			NoneObj_C_Icon.hard_link.Count = -1;
			NoneObj_C_Icon.Is_NONE_object = true;
			DummyObj_C_Icon = (C_Icon)New_nofields().Obj;
			NoneObj_C_Icon.write = DummyObj_C_Icon;
			NoneObj_C_Icon.DO = new Noneclass_C_Icon(NoneObj_C_Icon);
			DummyObj_C_Icon.DO = new Noneclass_C_Icon(DummyObj_C_Icon);
		}
		/// <summary>
		/// Unlike the classes that derive directly from AL4_object, this returns the base class's
		/// None object, C_Bitmap.NoneObj_C_Bitmap.
		/// </summary>
		public override AL4_object NONE_base_obj() {
			return C_Bitmap.NoneObj_C_Bitmap;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Icon.hard_link;
		}
		public new Methods_C_Icon Do {
			get { return (Methods_C_Icon)DO; }
		}
		public static new FixAStr DATA = new FixAStr(new string[]{""});
		public C_Icon() { DO = new Methods_C_Icon(this); }
	}
	/// <summary>
	/// Each bitmap operation overridden here is inert. Saves and M_To_clipboard return false, sizes
	/// and bits per pixel return 0, and object results are None objects. M_Rotate_flip and
	/// M_Inverse_colors return C_Bitmap's None, not C_Icon's.
	/// </summary>
	public class Noneclass_C_Icon : Methods_C_Icon {
		public Noneclass_C_Icon(C_Icon obj_this) : base(obj_this) { }
		public override void Erase() { }
		public override Ref_obj M_Bounds() { return C_Geometry.St_rect.NoneObj_St_rect.hard_link; }
		public override long M_Bits_per_pixel() { return 0; }
		public override void M_Set_size(long X_New_w, long X_New_h) { }
		public override double M_PtWidth() { return 0; }
		public override double M_PtHeight() { return 0; }
		public override bool M_Save(string X_Path) { return false; }
		public override bool M_Save_bmp(string X_Path) { return false; }
		public override bool M_Save_jpg(string X_Path) { return false; }
		public override bool M_Save_jpg_q(string X_Path, double X_Quality) { return false; }
		public override bool M_Save_gif(string X_Path) { return false; }
		public override bool M_Save_png(string X_Path) { return false; }
		public override Ref_obj M_Canvas() { return C_Canvas.NoneObj_C_Canvas.hard_link; }
		public override void M_Draw(Ref_obj X_Dest, Ref_obj X_Point_dest) { }
		public override void M_Stretch_draw(Ref_obj X_Dest, Ref_obj X_Rect) { }
		public override void M_set_locked(bool X_Set) { }
		public override void M_Unlock(bool X_Write) { }
		public override void M_Capture_screen(Ref_obj X_P) { }
		public override bool M_To_clipboard() { return false; }
		public override Ref_obj M_Rotate_flip(long X_Angle, bool X_Flip_w, bool X_Flip_h) { return C_Bitmap.NoneObj_C_Bitmap.hard_link; }
		public override Ref_obj M_Inverse_colors() { return C_Bitmap.NoneObj_C_Bitmap.hard_link; }
	}
}
