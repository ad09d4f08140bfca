// SCAFFOLD (temporary declarations, to be replaced by the real classes of this area)
using System;
using AL4;

namespace EvviTor {
	public class Methods_C_Elliptic_orbit : Methods_AL4_object {
		public new C_Elliptic_orbit THIS {
			get { return This_obj == null ? C_Elliptic_orbit.NoneObj_C_Elliptic_orbit : (C_Elliptic_orbit)This_obj; }
		}
		public Methods_C_Elliptic_orbit(C_Elliptic_orbit obj_this) { This_obj = obj_this; }
		public Methods_C_Elliptic_orbit() { }
	}
	public class C_Elliptic_orbit : AL4_object {
		public static int First_localize_item_C_Elliptic_orbit;
		public C_Elliptic_orbit Write {
			get { return (C_Elliptic_orbit)write; }
			set { write = value; }
		}
		public static Ref_obj New() {
			C_Elliptic_orbit Result = new C_Elliptic_orbit();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_Elliptic_orbit Result) {
		}
		public static void Do_init_fields_not_simple(C_Elliptic_orbit Result) {
		}
		public static Ref_obj New_nofields() {
			C_Elliptic_orbit Result = new C_Elliptic_orbit();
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
		public static C_Elliptic_orbit NoneObj_C_Elliptic_orbit;
		public static C_Elliptic_orbit DummyObj_C_Elliptic_orbit;
		public static void init_class_C_Elliptic_orbit() {
			NoneObj_C_Elliptic_orbit = (C_Elliptic_orbit)New_nofields().Obj;
			NoneObj_C_Elliptic_orbit.hard_link.Count = -1;
			NoneObj_C_Elliptic_orbit.Is_NONE_object = true;
			DummyObj_C_Elliptic_orbit = (C_Elliptic_orbit)New_nofields().Obj;
			NoneObj_C_Elliptic_orbit.write = DummyObj_C_Elliptic_orbit;
			NoneObj_C_Elliptic_orbit.DO = new Noneclass_C_Elliptic_orbit(NoneObj_C_Elliptic_orbit);
			DummyObj_C_Elliptic_orbit.DO = new Noneclass_C_Elliptic_orbit(DummyObj_C_Elliptic_orbit);
		}
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Elliptic_orbit.hard_link;
		}
		public Methods_C_Elliptic_orbit Do {
			get { return (Methods_C_Elliptic_orbit)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public C_Elliptic_orbit() { DO = new Methods_C_Elliptic_orbit(this); }
	}
	public class Noneclass_C_Elliptic_orbit : Methods_C_Elliptic_orbit {
		public Noneclass_C_Elliptic_orbit(C_Elliptic_orbit obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
	public class Methods_C_In_file_config : Methods_AL4_object {
		public new C_In_file_config THIS {
			get { return This_obj == null ? C_In_file_config.NoneObj_C_In_file_config : (C_In_file_config)This_obj; }
		}
		public Methods_C_In_file_config(C_In_file_config obj_this) { This_obj = obj_this; }
		public Methods_C_In_file_config() { }
	}
	public class C_In_file_config : AL4_object {
		public static int First_localize_item_C_In_file_config;
		public C_In_file_config Write {
			get { return (C_In_file_config)write; }
			set { write = value; }
		}
		public static Ref_obj New() {
			C_In_file_config Result = new C_In_file_config();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_In_file_config Result) {
		}
		public static void Do_init_fields_not_simple(C_In_file_config Result) {
		}
		public static Ref_obj New_nofields() {
			C_In_file_config Result = new C_In_file_config();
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
		public static C_In_file_config NoneObj_C_In_file_config;
		public static C_In_file_config DummyObj_C_In_file_config;
		public static void init_class_C_In_file_config() {
			NoneObj_C_In_file_config = (C_In_file_config)New_nofields().Obj;
			NoneObj_C_In_file_config.hard_link.Count = -1;
			NoneObj_C_In_file_config.Is_NONE_object = true;
			DummyObj_C_In_file_config = (C_In_file_config)New_nofields().Obj;
			NoneObj_C_In_file_config.write = DummyObj_C_In_file_config;
			NoneObj_C_In_file_config.DO = new Noneclass_C_In_file_config(NoneObj_C_In_file_config);
			DummyObj_C_In_file_config.DO = new Noneclass_C_In_file_config(DummyObj_C_In_file_config);
		}
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_In_file_config.hard_link;
		}
		public Methods_C_In_file_config Do {
			get { return (Methods_C_In_file_config)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public C_In_file_config() { DO = new Methods_C_In_file_config(this); }
	}
	public class Noneclass_C_In_file_config : Methods_C_In_file_config {
		public Noneclass_C_In_file_config(C_In_file_config obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
	public class Methods_C_Basic_types : Methods_AL4_object {
		public new C_Basic_types THIS {
			get { return This_obj == null ? C_Basic_types.NoneObj_C_Basic_types : (C_Basic_types)This_obj; }
		}
		public Methods_C_Basic_types(C_Basic_types obj_this) { This_obj = obj_this; }
		public Methods_C_Basic_types() { }
	}
	public class C_Basic_types : AL4_object {
		public static int First_localize_item_C_Basic_types;
		public C_Basic_types Write {
			get { return (C_Basic_types)write; }
			set { write = value; }
		}
		public static Ref_obj New() {
			C_Basic_types Result = new C_Basic_types();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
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
		public static Ref_obj New_nofields() {
			C_Basic_types Result = new C_Basic_types();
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
		public static C_Basic_types NoneObj_C_Basic_types;
		public static C_Basic_types DummyObj_C_Basic_types;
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
		public Methods_C_Basic_types Do {
			get { return (Methods_C_Basic_types)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public C_Basic_types() { DO = new Methods_C_Basic_types(this); }
	}
	public class Noneclass_C_Basic_types : Methods_C_Basic_types {
		public Noneclass_C_Basic_types(C_Basic_types obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
	public class Methods_C_Fake_parameters : Methods_AL4_object {
		public new C_Fake_parameters THIS {
			get { return This_obj == null ? C_Fake_parameters.NoneObj_C_Fake_parameters : (C_Fake_parameters)This_obj; }
		}
		public Methods_C_Fake_parameters(C_Fake_parameters obj_this) { This_obj = obj_this; }
		public Methods_C_Fake_parameters() { }
	}
	public class C_Fake_parameters : AL4_object {
		public static int First_localize_item_C_Fake_parameters;
		public C_Fake_parameters Write {
			get { return (C_Fake_parameters)write; }
			set { write = value; }
		}
		public static Ref_obj New() {
			C_Fake_parameters Result = new C_Fake_parameters();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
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
		public static Ref_obj New_nofields() {
			C_Fake_parameters Result = new C_Fake_parameters();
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
		public static C_Fake_parameters NoneObj_C_Fake_parameters;
		public static C_Fake_parameters DummyObj_C_Fake_parameters;
		public static void init_class_C_Fake_parameters() {
			NoneObj_C_Fake_parameters = (C_Fake_parameters)New_nofields().Obj;
			NoneObj_C_Fake_parameters.hard_link.Count = -1;
			NoneObj_C_Fake_parameters.Is_NONE_object = true;
			DummyObj_C_Fake_parameters = (C_Fake_parameters)New_nofields().Obj;
			NoneObj_C_Fake_parameters.write = DummyObj_C_Fake_parameters;
			NoneObj_C_Fake_parameters.DO = new Noneclass_C_Fake_parameters(NoneObj_C_Fake_parameters);
			DummyObj_C_Fake_parameters.DO = new Noneclass_C_Fake_parameters(DummyObj_C_Fake_parameters);
		}
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Fake_parameters.hard_link;
		}
		public Methods_C_Fake_parameters Do {
			get { return (Methods_C_Fake_parameters)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public C_Fake_parameters() { DO = new Methods_C_Fake_parameters(this); }
	}
	public class Noneclass_C_Fake_parameters : Methods_C_Fake_parameters {
		public Noneclass_C_Fake_parameters(C_Fake_parameters obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
	public class Methods_C_File_path : Methods_AL4_object {
		public new C_File_path THIS {
			get { return This_obj == null ? C_File_path.NoneObj_C_File_path : (C_File_path)This_obj; }
		}
		public Methods_C_File_path(C_File_path obj_this) { This_obj = obj_this; }
		public Methods_C_File_path() { }
	}
}
namespace AL4 {
	public static class NATIVE_File_stream { }
	public static class NATIVE_Hardware { }
	public static class NATIVE_String_functions { }
	public static class NATIVE_Localize_str { }
}
