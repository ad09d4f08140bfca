// SCAFFOLD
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
	public class Methods_C_Alien_windows : Methods_AL4_object {
		public new C_Alien_windows THIS {
			get { return This_obj == null ? C_Alien_windows.NoneObj_C_Alien_windows : (C_Alien_windows)This_obj; }
		}
		public Methods_C_Alien_windows(C_Alien_windows obj_this) { This_obj = obj_this; }
		public Methods_C_Alien_windows() { }
	}
	public class C_Alien_windows : AL4_object {
		public static int First_localize_item_C_Alien_windows;
		public C_Alien_windows Write {
			get { return (C_Alien_windows)write; }
			set { write = value; }
		}
		public static Ref_obj New() {
			C_Alien_windows Result = new C_Alien_windows();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_Alien_windows Result) {
		}
		public static void Do_init_fields_not_simple(C_Alien_windows Result) {
		}
		public static Ref_obj New_nofields() {
			C_Alien_windows Result = new C_Alien_windows();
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
		public static C_Alien_windows NoneObj_C_Alien_windows;
		public static C_Alien_windows DummyObj_C_Alien_windows;
		public static void init_class_C_Alien_windows() {
			NoneObj_C_Alien_windows = (C_Alien_windows)New_nofields().Obj;
			NoneObj_C_Alien_windows.hard_link.Count = -1;
			NoneObj_C_Alien_windows.Is_NONE_object = true;
			DummyObj_C_Alien_windows = (C_Alien_windows)New_nofields().Obj;
			NoneObj_C_Alien_windows.write = DummyObj_C_Alien_windows;
			NoneObj_C_Alien_windows.DO = new Noneclass_C_Alien_windows(NoneObj_C_Alien_windows);
			DummyObj_C_Alien_windows.DO = new Noneclass_C_Alien_windows(DummyObj_C_Alien_windows);
		}
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Alien_windows.hard_link;
		}
		public Methods_C_Alien_windows Do {
			get { return (Methods_C_Alien_windows)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public C_Alien_windows() { DO = new Methods_C_Alien_windows(this); }
	}
	public class Noneclass_C_Alien_windows : Methods_C_Alien_windows {
		public Noneclass_C_Alien_windows(C_Alien_windows obj_this) : base(obj_this) { }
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
	public class Methods_C_Timer : Methods_C_Control {
		public new C_Timer THIS {
			get { return This_obj == null ? C_Timer.NoneObj_C_Timer : (C_Timer)This_obj; }
		}
		public Methods_C_Timer(C_Timer obj_this) { This_obj = obj_this; }
		public Methods_C_Timer() { }
	}
	public class C_Timer : C_Control {
		public static new int First_localize_item_C_Timer;
		public new C_Timer Write {
			get { return (C_Timer)write; }
			set { write = value; }
		}
		public static new Ref_obj New() {
			C_Timer Result = new C_Timer();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static new void Do_init_fields_simple(C_Timer Result) {
			C_Control.Do_init_fields_simple(Result);
		}
		public static new void Do_init_fields_not_simple(C_Timer Result) {
			C_Control.Do_init_fields_not_simple(Result);
		}
		public static new Ref_obj New_nofields() {
			C_Timer Result = new C_Timer();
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
		public static new C_Timer NoneObj_C_Timer;
		public static new C_Timer DummyObj_C_Timer;
		public static new void init_class_C_Timer() {
			NoneObj_C_Timer = (C_Timer)New_nofields().Obj;
			NoneObj_C_Timer.hard_link.Count = -1;
			NoneObj_C_Timer.Is_NONE_object = true;
			DummyObj_C_Timer = (C_Timer)New_nofields().Obj;
			NoneObj_C_Timer.write = DummyObj_C_Timer;
			NoneObj_C_Timer.DO = new Noneclass_C_Timer(NoneObj_C_Timer);
			DummyObj_C_Timer.DO = new Noneclass_C_Timer(DummyObj_C_Timer);
		}
		public override AL4_object NONE_base_obj() {
			return C_Control.NoneObj_C_Control;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Timer.hard_link;
		}
		public new Methods_C_Timer Do {
			get { return (Methods_C_Timer)DO; }
		}
		public static new FixAStr DATA = new FixAStr(new string[]{""});
		public C_Timer() { DO = new Methods_C_Timer(this); }
	}
	public class Noneclass_C_Timer : Methods_C_Timer {
		public Noneclass_C_Timer(C_Timer obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
	public class C_Paint_turtle : C_Paintbox {
		public static new int First_localize_item_C_Paint_turtle;
		public new C_Paint_turtle Write {
			get { return (C_Paint_turtle)write; }
			set { write = value; }
		}
		public static new Ref_obj New() {
			C_Paint_turtle Result = new C_Paint_turtle();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static new void Do_init_fields_simple(C_Paint_turtle Result) {
			C_Paintbox.Do_init_fields_simple(Result);
		}
		public static new void Do_init_fields_not_simple(C_Paint_turtle Result) {
			C_Paintbox.Do_init_fields_not_simple(Result);
		}
		public static new Ref_obj New_nofields() {
			C_Paint_turtle Result = new C_Paint_turtle();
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
		public static new C_Paint_turtle NoneObj_C_Paint_turtle;
		public static new C_Paint_turtle DummyObj_C_Paint_turtle;
		public static new void init_class_C_Paint_turtle() {
			NoneObj_C_Paint_turtle = (C_Paint_turtle)New_nofields().Obj;
			NoneObj_C_Paint_turtle.hard_link.Count = -1;
			NoneObj_C_Paint_turtle.Is_NONE_object = true;
			DummyObj_C_Paint_turtle = (C_Paint_turtle)New_nofields().Obj;
			NoneObj_C_Paint_turtle.write = DummyObj_C_Paint_turtle;
			NoneObj_C_Paint_turtle.DO = new Noneclass_C_Paint_turtle(NoneObj_C_Paint_turtle);
			DummyObj_C_Paint_turtle.DO = new Noneclass_C_Paint_turtle(DummyObj_C_Paint_turtle);
		}
		public override AL4_object NONE_base_obj() {
			return C_Paintbox.NoneObj_C_Paintbox;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Paint_turtle.hard_link;
		}
		public new Methods_C_Paint_turtle Do {
			get { return (Methods_C_Paint_turtle)DO; }
		}
		public static new FixAStr DATA = new FixAStr(new string[]{""});
		public C_Paint_turtle() { DO = new Methods_C_Paint_turtle(this); }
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
	public class Methods_C_Screen : Methods_AL4_object {
		public new C_Screen THIS {
			get { return This_obj == null ? C_Screen.NoneObj_C_Screen : (C_Screen)This_obj; }
		}
		public Methods_C_Screen(C_Screen obj_this) { This_obj = obj_this; }
		public Methods_C_Screen() { }
		public virtual void M_Set_main_form(Ref_obj X_Value) { throw new NotImplementedException(); }
		public virtual void M_Run(Ref_obj X_Form_main) { throw new NotImplementedException(); }
		public virtual void M_Form_destroyed(Ref_obj X_F) { throw new NotImplementedException(); }
		public virtual void M_In_progress(string X_Stage,double X_Percent) { throw new NotImplementedException(); }
		public virtual void M_Message(Ref_obj X_Form_parent,string X_Text) { throw new NotImplementedException(); }
		public virtual bool M_Ask(Ref_obj X_Form_parent,string X_A) { throw new NotImplementedException(); }
		public virtual void M_Menu_popup(Ref_obj X_Form_parent,string X_Menu_def) { throw new NotImplementedException(); }
	}
	public class Methods_C_Paint_tree : Methods_C_Paint_lines {
		public new C_Paint_tree THIS {
			get { return This_obj == null ? C_Paint_tree.NoneObj_C_Paint_tree : (C_Paint_tree)This_obj; }
		}
		public Methods_C_Paint_tree(C_Paint_tree obj_this) { This_obj = obj_this; }
		public Methods_C_Paint_tree() { }
		public virtual Ref_obj M_Node(long X_Id) { throw new NotImplementedException(); }
		public virtual void M_reset_cache(long X_Id) { throw new NotImplementedException(); }
		public virtual long M_Next_sibling(long X_Id) { throw new NotImplementedException(); }
		public virtual long M_Prev_sibling(long X_Id) { throw new NotImplementedException(); }
		public virtual void M_Collapse(long X_Id) { throw new NotImplementedException(); }
		public virtual void M_Expand(long X_Id) { throw new NotImplementedException(); }
		public virtual long M_Count_children(long X_Id, bool X_Visible_only, bool X_Expanded_only) { throw new NotImplementedException(); }
		public virtual long M_Node_at_line(long X_Line) { throw new NotImplementedException(); }
		public virtual long M_node_at_line1(long X_Line) { throw new NotImplementedException(); }
		public virtual long M_Line_of(long X_Id) { throw new NotImplementedException(); }
		public virtual long M_subnode_at_line(long X_Parent, long X_Rest) { throw new NotImplementedException(); }
		public virtual long M_Level(long X_Id) { throw new NotImplementedException(); }
		public virtual void M_Select(long X_Id) { throw new NotImplementedException(); }
		public virtual void M_draw_node(double X_Y) { throw new NotImplementedException(); }
	}
	public class Methods_C_Keyboard : Methods_AL4_object {
		public new C_Keyboard THIS {
			get { return This_obj == null ? C_Keyboard.NoneObj_C_Keyboard : (C_Keyboard)This_obj; }
		}
		public Methods_C_Keyboard(C_Keyboard obj_this) { This_obj = obj_this; }
		public Methods_C_Keyboard() { }
	}
	public class Methods_C_File_path : Methods_AL4_object {
		public new C_File_path THIS {
			get { return This_obj == null ? C_File_path.NoneObj_C_File_path : (C_File_path)This_obj; }
		}
		public Methods_C_File_path(C_File_path obj_this) { This_obj = obj_this; }
		public Methods_C_File_path() { }
	}
	public class Methods_C_AL4_dir_dialog : Methods_AL4_object {
		public new C_AL4_dir_dialog THIS {
			get { return This_obj == null ? C_AL4_dir_dialog.NoneObj_C_AL4_dir_dialog : (C_AL4_dir_dialog)This_obj; }
		}
		public Methods_C_AL4_dir_dialog(C_AL4_dir_dialog obj_this) { This_obj = obj_this; }
		public Methods_C_AL4_dir_dialog() { }
	}
	public class Noneclass_C_AL4_form : Methods_C_AL4_form {
		public Noneclass_C_AL4_form(C_AL4_form obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
}
