// SCAFFOLD (temporary declarations, to be replaced by the real classes of this area)
using System;
using AL4;

namespace EvviTor {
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
	public class Noneclass_C_AL4_form : Methods_C_AL4_form {
		public Noneclass_C_AL4_form(C_AL4_form obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
	public class Methods_C_AL4_dir_dialog : Methods_AL4_object {
		public new C_AL4_dir_dialog THIS {
			get { return This_obj == null ? C_AL4_dir_dialog.NoneObj_C_AL4_dir_dialog : (C_AL4_dir_dialog)This_obj; }
		}
		public Methods_C_AL4_dir_dialog(C_AL4_dir_dialog obj_this) { This_obj = obj_this; }
		public Methods_C_AL4_dir_dialog() { }
	}
	public class Methods_C_Keyboard : Methods_AL4_object {
		public new C_Keyboard THIS {
			get { return This_obj == null ? C_Keyboard.NoneObj_C_Keyboard : (C_Keyboard)This_obj; }
		}
		public Methods_C_Keyboard(C_Keyboard obj_this) { This_obj = obj_this; }
		public Methods_C_Keyboard() { }
	}
}
namespace AL4 {
	public partial class AL4Form : System.Windows.Forms.Form { }
	public class AL4Column : System.Windows.Forms.Panel { }
	public static class Screen_handler { }
}
namespace EvviTor {
	public static class AL4_configuration { }
	public static class AL4_clipboard { }
}
