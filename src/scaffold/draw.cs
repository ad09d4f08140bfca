// SCAFFOLD (temporary declarations, to be replaced by the real classes of this area)
using System;
using AL4;

namespace EvviTor {
	public class Methods_C_Jpeg : Methods_AL4_object {
		public new C_Jpeg THIS {
			get { return This_obj == null ? C_Jpeg.NoneObj_C_Jpeg : (C_Jpeg)This_obj; }
		}
		public Methods_C_Jpeg(C_Jpeg obj_this) { This_obj = obj_this; }
		public Methods_C_Jpeg() { }
	}
	public class C_Jpeg : AL4_object {
		public static int First_localize_item_C_Jpeg;
		public C_Jpeg Write {
			get { return (C_Jpeg)write; }
			set { write = value; }
		}
		public static Ref_obj New() {
			C_Jpeg Result = new C_Jpeg();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_Jpeg Result) {
		}
		public static void Do_init_fields_not_simple(C_Jpeg Result) {
		}
		public static Ref_obj New_nofields() {
			C_Jpeg Result = new C_Jpeg();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		public static Ref_obj New_owned(Ref_obj owner) {
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		public static C_Jpeg NoneObj_C_Jpeg;
		public static C_Jpeg DummyObj_C_Jpeg;
		public static void init_class_C_Jpeg() {
			NoneObj_C_Jpeg = (C_Jpeg)New_nofields().Obj;
			NoneObj_C_Jpeg.hard_link.Count = -1;
			NoneObj_C_Jpeg.Is_NONE_object = true;
			DummyObj_C_Jpeg = (C_Jpeg)New_nofields().Obj;
			NoneObj_C_Jpeg.write = DummyObj_C_Jpeg;
			NoneObj_C_Jpeg.DO = new Noneclass_C_Jpeg(NoneObj_C_Jpeg);
			DummyObj_C_Jpeg.DO = new Noneclass_C_Jpeg(DummyObj_C_Jpeg);
		}
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Jpeg.hard_link;
		}
		public Methods_C_Jpeg Do {
			get { return (Methods_C_Jpeg)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public C_Jpeg() { DO = new Methods_C_Jpeg(this); }
	}
	public class Noneclass_C_Jpeg : Methods_C_Jpeg {
		public Noneclass_C_Jpeg(C_Jpeg obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
	public class C_AL4_drawing : AL4_object {
		public static int First_localize_item_C_AL4_drawing;
		public C_AL4_drawing Write {
			get { return (C_AL4_drawing)write; }
			set { write = value; }
		}
		public static Ref_obj New() {
			C_AL4_drawing Result = new C_AL4_drawing();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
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
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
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
		public Methods_C_AL4_drawing Do {
			get { return (Methods_C_AL4_drawing)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public C_AL4_drawing() { DO = new Methods_C_AL4_drawing(this); }
	}
	public class C_Icon : C_Bitmap {
		public static new int First_localize_item_C_Icon;
		public new C_Icon Write {
			get { return (C_Icon)write; }
			set { write = value; }
		}
		public static new Ref_obj New() {
			C_Icon Result = new C_Icon();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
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
		public static new Ref_obj New_nofields() {
			C_Icon Result = new C_Icon();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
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
		public static new void init_class_C_Icon() {
			NoneObj_C_Icon = (C_Icon)New_nofields().Obj;
			NoneObj_C_Icon.hard_link.Count = -1;
			NoneObj_C_Icon.Is_NONE_object = true;
			DummyObj_C_Icon = (C_Icon)New_nofields().Obj;
			NoneObj_C_Icon.write = DummyObj_C_Icon;
			NoneObj_C_Icon.DO = new Noneclass_C_Icon(NoneObj_C_Icon);
			DummyObj_C_Icon.DO = new Noneclass_C_Icon(DummyObj_C_Icon);
		}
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
	public class Noneclass_C_Icon : Methods_C_Icon {
		public Noneclass_C_Icon(C_Icon obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
	public class Methods_C_Bitmap : Methods_AL4_object {
		public new C_Bitmap THIS {
			get { return This_obj == null ? C_Bitmap.NoneObj_C_Bitmap : (C_Bitmap)This_obj; }
		}
		public Methods_C_Bitmap(C_Bitmap obj_this) { This_obj = obj_this; }
		public Methods_C_Bitmap() { }
		public virtual Ref_obj M_Bounds() { throw new NotImplementedException(); }
		public virtual long M_Bits_per_pixel() { throw new NotImplementedException(); }
		public virtual void M_Set_size(long X_New_w,long X_New_h) { throw new NotImplementedException(); }
		public virtual double M_PtWidth() { throw new NotImplementedException(); }
		public virtual double M_PtHeight() { throw new NotImplementedException(); }
		public virtual bool M_Save(string X_Path) { throw new NotImplementedException(); }
		public virtual bool M_Save_bmp(string X_Path) { throw new NotImplementedException(); }
		public virtual bool M_Save_jpg(string X_Path) { throw new NotImplementedException(); }
		public virtual bool M_Save_jpg_q(string X_Path,double X_Quality) { throw new NotImplementedException(); }
		public virtual bool M_Save_gif(string X_Path) { throw new NotImplementedException(); }
		public virtual bool M_Save_png(string X_Path) { throw new NotImplementedException(); }
		public virtual Ref_obj M_Canvas() { throw new NotImplementedException(); }
		public virtual void M_Draw(Ref_obj X_Dest,Ref_obj X_Point_dest) { throw new NotImplementedException(); }
		public virtual void M_Stretch_draw(Ref_obj X_Dest,Ref_obj X_Rect) { throw new NotImplementedException(); }
		public virtual void M_set_locked(bool X_Set) { throw new NotImplementedException(); }
		public virtual void M_Unlock(bool X_Write) { throw new NotImplementedException(); }
		public virtual void M_Capture_screen(Ref_obj X_P) { throw new NotImplementedException(); }
		public virtual bool M_To_clipboard() { throw new NotImplementedException(); }
		public virtual Ref_obj M_Rotate_flip(long X_Angle,bool X_Flip_w,bool X_Flip_h) { throw new NotImplementedException(); }
		public virtual Ref_obj M_Inverse_colors() { throw new NotImplementedException(); }
	}
}
namespace AL4 {
	public class BitmapEx { }
}
