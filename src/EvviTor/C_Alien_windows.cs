// C_Alien_windows: finding windows by class and title, their bounds, bringing one to the front; only the program's own windows are known here.
using System;
using System.Windows.Forms;
using AL4;

namespace EvviTor {
	/// <summary>
	/// When This_obj is null, THIS returns NoneObj_C_Alien_windows instead of null. Calls on an
	/// unbound method object therefore still reach an object of this class.
	/// </summary>
	public class Methods_C_Alien_windows : Methods_AL4_object {
		public new C_Alien_windows THIS {
			get { return This_obj == null ? C_Alien_windows.NoneObj_C_Alien_windows : (C_Alien_windows)This_obj; }
		}
		public Methods_C_Alien_windows(C_Alien_windows obj_this) { This_obj = obj_this; }
		public Methods_C_Alien_windows() { }
	}
	public class C_Alien_windows : AL4_object {
		public static int First_localize_item_C_Alien_windows;
		public new C_Alien_windows Write {
			get { return (C_Alien_windows)write; }
			set { write = value; }
		}
		/// <summary>
		/// Sets up the hard and weak links and points Write at the object itself. It then binds Do
		/// to the weak link's object and only after that runs the field initialisers, which are
		/// empty here. The caller receives the hard link.
		/// </summary>
		public static Ref_obj New() {
			C_Alien_windows Result = new C_Alien_windows();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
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
		/// <summary>
		/// Works like New, but the hard link is IS_HARD_EXTERNAL and no fields are initialised.
		/// init_class_C_Alien_windows builds its None and Dummy objects this way.
		/// </summary>
		public static Ref_obj New_nofields() {
			C_Alien_windows Result = new C_Alien_windows();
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
		public static C_Alien_windows NoneObj_C_Alien_windows;
		public static C_Alien_windows DummyObj_C_Alien_windows;
		/// <summary>
		/// Must run before THIS falls back or NONE_obj_instance is called, because both read
		/// NoneObj_C_Alien_windows. The None object's write points to the Dummy object, so writes
		/// through the None object's Write land on the Dummy. Both objects get Noneclass methods,
		/// whose Erase does nothing.
		/// </summary>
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
		public new Methods_C_Alien_windows Do {
			get { return (Methods_C_Alien_windows)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public C_Alien_windows() { DO = new Methods_C_Alien_windows(this); }
		static Form window(long X_H) {
			// Handle 0 matches nothing. Otherwise the result is the open form with handle X_H, or
			// null. IsHandleCreated is tested first because reading Handle on a form that has none
			// would create one.
			if (X_H == 0) return null;
			foreach (Form f in Application.OpenForms)
				if (f.IsHandleCreated && f.Handle.ToInt64() == X_H) return f;
			return null;
		}
		// the window handle of the program's window with that class (type) name and title, or 0
		public static long M_Find_window(string X_Class, string X_Title) {
			// When both filters are empty the result is 0, not the first form. A single empty
			// filter matches any value. The first match in Application.OpenForms order wins, e.g.
			// ("", "Options") gives the first form titled Options, whatever its type.
			if (X_Class == "" && X_Title == "") return 0;
			foreach (Form f in Application.OpenForms)
				if ((X_Class == "" || X_Class == f.GetType().Name) && (X_Title == "" || X_Title == f.Text) && f.IsHandleCreated)
					return f.Handle.ToInt64();
			return 0;
		}
		public static Ref_obj M_Window_rect(long X_H) {
			// For an unknown handle this fresh rectangle is returned with its initial fields.
			// Otherwise the form's position and size are converted through C_AL4_form.M_Pixels.
			Ref_obj Result = C_Geometry.St_rect.New();
			Form f = window(X_H);
			if (f == null) return Result;
			AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Result.Obj.write).f_Loc, C_Geometry.M_Pt(C_AL4_form.M_Pixels(f.Left), C_AL4_form.M_Pixels(f.Top)).Obj);
			((C_Geometry.St_rect)Result.Obj).f_Loc.Ref_dec_hard();
			((C_Geometry.St_rect)Result.Obj.write).f_Width = C_AL4_form.M_Pixels(f.Width);
			((C_Geometry.St_rect)Result.Obj.write).f_Height = C_AL4_form.M_Pixels(f.Height);
			return Result;
		}
		public static void M_Set_foreground(long X_H) {
			Form f = window(X_H);
			// Unknown or hidden windows are left alone. BringToFront raises the form in the
			// z-order, then Activate gives it the focus.
			if (f == null || !f.Visible) return;
			f.BringToFront();
			f.Activate();
		}
	}
	public class Noneclass_C_Alien_windows : Methods_C_Alien_windows {
		public Noneclass_C_Alien_windows(C_Alien_windows obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
}
