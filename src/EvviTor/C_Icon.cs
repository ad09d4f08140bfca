// EvviTor: C_Icon, a bitmap with an icon (BitmapEx.Ico); its methods are Methods_C_Icon (src/ICONS).
using AL4;

namespace EvviTor {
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
}
