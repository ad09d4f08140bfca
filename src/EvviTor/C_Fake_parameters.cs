// C_Fake_parameters: a class with no members, named only in the program's class initialisation list.
using AL4;

namespace EvviTor {
	/// <summary>
	/// THIS returns NoneObj_C_Fake_parameters when This_obj is null, so calls on an unbound method
	/// object still find an object of this class.
	/// </summary>
	public class Methods_C_Fake_parameters : Methods_AL4_object {
		public new C_Fake_parameters THIS {
			get { return This_obj == null ? C_Fake_parameters.NoneObj_C_Fake_parameters : (C_Fake_parameters)This_obj; }
		}
		public Methods_C_Fake_parameters(C_Fake_parameters obj_this) { This_obj = obj_this; }
		public Methods_C_Fake_parameters() { }
	}
	public class C_Fake_parameters : AL4_object {
		public static int First_localize_item_C_Fake_parameters;
		public new C_Fake_parameters Write {
			get { return (C_Fake_parameters)write; }
			set { write = value; }
		}
		/// <summary>
		/// Makes the hard and weak links and points Write at the object itself. It binds Do to the
		/// weak link's object, then runs both initialisers, which are empty because the class has
		/// no fields. The caller gets the hard link.
		/// </summary>
		public static Ref_obj New() {
			C_Fake_parameters Result = new C_Fake_parameters();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_Fake_parameters Result) {
		}
		public static void Do_init_fields_not_simple(C_Fake_parameters Result) {
		}
		/// <summary>
		/// Like New but with an IS_HARD_EXTERNAL hard link and no field initialisation. It serves
		/// init_class_C_Fake_parameters.
		/// </summary>
		public static Ref_obj New_nofields() {
			C_Fake_parameters Result = new C_Fake_parameters();
			Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		/// <summary>
		/// Creates the object through New, then hands it to owner through Owned_by.
		/// </summary>
		public static Ref_obj New_owned(Ref_obj owner) {
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		public static C_Fake_parameters NoneObj_C_Fake_parameters;
		public static C_Fake_parameters DummyObj_C_Fake_parameters;
		/// <summary>
		/// Needed before THIS or NONE_obj_instance can return a non-null None object. The None
		/// object's write is the Dummy, and both get Noneclass methods.
		/// </summary>
		public static void init_class_C_Fake_parameters() {
			NoneObj_C_Fake_parameters = (C_Fake_parameters)New_nofields().Obj;
			NoneObj_C_Fake_parameters.hard_link.Count = -1;
			NoneObj_C_Fake_parameters.Is_NONE_object = true;
			DummyObj_C_Fake_parameters = (C_Fake_parameters)New_nofields().Obj;
			NoneObj_C_Fake_parameters.write = DummyObj_C_Fake_parameters;
			NoneObj_C_Fake_parameters.DO = new Noneclass_C_Fake_parameters(NoneObj_C_Fake_parameters);
			DummyObj_C_Fake_parameters.DO = new Noneclass_C_Fake_parameters(DummyObj_C_Fake_parameters);
		}
		/// <summary>
		/// Null here, since the class derives directly from AL4_object.
		/// </summary>
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Fake_parameters.hard_link;
		}
		public new Methods_C_Fake_parameters Do {
			get { return (Methods_C_Fake_parameters)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public C_Fake_parameters() { DO = new Methods_C_Fake_parameters(this); }
	}
	/// <summary>
	/// Bound to the None and Dummy objects; Erase is emptied so erasing them does nothing.
	/// </summary>
	public class Noneclass_C_Fake_parameters : Methods_C_Fake_parameters {
		public Noneclass_C_Fake_parameters(C_Fake_parameters obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
}
