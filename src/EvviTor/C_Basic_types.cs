// C_Basic_types: conversions between the basic types (byte to one-character string, integer to byte).
using AL4;

namespace EvviTor {
	/// <summary>
	/// When This_obj is null, THIS returns NoneObj_C_Basic_types, so an unbound method object still
	/// works on an object of this class.
	/// </summary>
	public class Methods_C_Basic_types : Methods_AL4_object {
		public new C_Basic_types THIS {
			get { return This_obj == null ? C_Basic_types.NoneObj_C_Basic_types : (C_Basic_types)This_obj; }
		}
		public Methods_C_Basic_types(C_Basic_types obj_this) { This_obj = obj_this; }
		public Methods_C_Basic_types() { }
	}
	public class C_Basic_types : AL4_object {
		public static int First_localize_item_C_Basic_types;
		public new C_Basic_types Write {
			get { return (C_Basic_types)write; }
			set { write = value; }
		}
		/// <summary>
		/// Links are made and Do is bound to the weak link's object before the field initialisers
		/// run, which are empty for this class. The caller receives the hard link.
		/// </summary>
		public static Ref_obj New() {
			C_Basic_types Result = new C_Basic_types();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_Basic_types Result) {
		}
		public static void Do_init_fields_not_simple(C_Basic_types Result) {
		}
		/// <summary>
		/// Like New but with an IS_HARD_EXTERNAL hard link and no field initialisation. Only
		/// init_class_C_Basic_types uses it here, to build the None and Dummy objects.
		/// </summary>
		public static Ref_obj New_nofields() {
			C_Basic_types Result = new C_Basic_types();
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
		public static C_Basic_types NoneObj_C_Basic_types;
		public static C_Basic_types DummyObj_C_Basic_types;
		/// <summary>
		/// Must run before THIS or NONE_obj_instance needs the None object, which is null until
		/// then. The None object's write points to the Dummy, so writes through it land on the
		/// Dummy. Both objects get Noneclass methods.
		/// </summary>
		public static void init_class_C_Basic_types() {
			NoneObj_C_Basic_types = (C_Basic_types)New_nofields().Obj;
			NoneObj_C_Basic_types.hard_link.Count = -1;
			NoneObj_C_Basic_types.Is_NONE_object = true;
			DummyObj_C_Basic_types = (C_Basic_types)New_nofields().Obj;
			NoneObj_C_Basic_types.write = DummyObj_C_Basic_types;
			NoneObj_C_Basic_types.DO = new Noneclass_C_Basic_types(NoneObj_C_Basic_types);
			DummyObj_C_Basic_types.DO = new Noneclass_C_Basic_types(DummyObj_C_Basic_types);
		}
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Basic_types.hard_link;
		}
		public new Methods_C_Basic_types Do {
			get { return (Methods_C_Basic_types)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public C_Basic_types() { DO = new Methods_C_Basic_types(this); }
		// the character of code X_B (a byte read from a file) as a one-letter string
		public static string M_As_char(byte X_B) {
			return AL4_system.From_character_code(X_B);
		}
		/// <summary>
		/// The cast keeps only the low 8 bits in C#'s default unchecked context: 300 gives 44, 256
		/// gives 0 and -1 gives 255.
		/// </summary>
		public static byte M_As_byte(long X_V) {
			return (byte)X_V;
		}
	}
	/// <summary>
	/// init_class_C_Basic_types binds these methods to the None and Dummy objects; its Erase does
	/// nothing.
	/// </summary>
	public class Noneclass_C_Basic_types : Methods_C_Basic_types {
		public Noneclass_C_Basic_types(C_Basic_types obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
}
