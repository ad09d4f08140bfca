// C_Timer: a timer of a form; each tick is a TIMER event of the form (M_timer) with the timer as sender.
using AL4;

namespace EvviTor {
	/// <summary>
	/// Methods of C_Timer. THIS falls back to NoneObj_C_Timer when This_obj is null, so calls on an
	/// unbound methods object act on the NONE timer.
	/// </summary>
	public class Methods_C_Timer : Methods_C_Control {
		public new C_Timer THIS {
			get { return This_obj == null ? C_Timer.NoneObj_C_Timer : (C_Timer)This_obj; }
		}
		public Methods_C_Timer(C_Timer obj_this) { This_obj = obj_this; }
		public Methods_C_Timer() { }
		/// <summary>
		/// A timer has no visible part, so this always reports false.
		/// </summary>
		public override bool M_visual() {
			bool Result = false;
			return Result;
		}
		/// <summary>
		/// Creates the platform timer from the interval and active flag already stored on the
		/// object, and keeps the returned handle in F_Handle. The fields are read through
		/// hard_link.Obj, and the handle is written through .write.
		/// </summary>
		public override void M_create_control() {
			((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Create_timer(THIS.hard_link, ((C_Timer)THIS.hard_link.Obj).F_Interval, ((C_Timer)THIS.hard_link.Obj).F_Active);
		}
		/// <summary>
		/// The stored flag is set before the platform timer is switched. So when
		/// M_timer_deactivated runs, the form already sees F_Active as false. Only deactivation
		/// notifies the form, passing the timer's hard link.
		/// </summary>
		public virtual void M_Set_active(bool X_Active) {
			((C_Timer)THIS.hard_link.Obj.write).F_Active = X_Active;
			C_AL4_form.M_Set_timer_active(((C_Timer)THIS.hard_link.Obj).F_Handle, X_Active);
			if (!X_Active) {
				((C_Form)((C_Timer)THIS.hard_link.Obj).F_Form_.Obj).Do.M_timer_deactivated(THIS.hard_link);
			}
		}
	}
	public class C_Timer : C_Control {
		public static new int First_localize_item_C_Timer;
		public new C_Timer Write {
			get { return (C_Timer)write; }
			set { write = value; }
		}
		/// <summary>
		/// Builds a timer with a hard and a weak link, binds its methods object to the weak side,
		/// then sets the fields: C_Control's first, then interval 0 and inactive.
		/// </summary>
		public static new Ref_obj New() {
			C_Timer Result = new C_Timer();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static new void Do_init_fields_simple(C_Timer Result) {
			C_Control.Do_init_fields_simple(Result);
			Result.F_Interval = 0;
			Result.F_Active = false;
		}
		public static new void Do_init_fields_not_simple(C_Timer Result) {
			C_Control.Do_init_fields_not_simple(Result);
		}
		/// <summary>
		/// Leaves the fields uninitialised and marks the hard link IS_HARD_EXTERNAL.
		/// init_class_C_Timer uses it for the NONE and dummy objects.
		/// </summary>
		public static new Ref_obj New_nofields() {
			C_Timer Result = new C_Timer();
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
		public static new C_Timer NoneObj_C_Timer;
		public static new C_Timer DummyObj_C_Timer;
		/// <summary>
		/// Until this runs, NoneObj_C_Timer is null. Writes through the NONE timer are redirected
		/// to the dummy, and both objects get methods that do nothing.
		/// </summary>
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
		public long F_Interval;
		public bool F_Active;
		public C_Timer() { DO = new Methods_C_Timer(this); }
		/// <summary>
		/// Creates a timer that starts running.
		/// </summary>
		public static Ref_obj M_New_timer(Ref_obj X_Form, string X_Alias, long X_Interval) {
			return M_new_timer(X_Form, X_Alias, X_Interval, true);
		}
		/// <summary>
		/// Creates a timer that is built stopped.
		/// </summary>
		public static Ref_obj M_New_inactive_timer(Ref_obj X_Form, string X_Alias, long X_Interval) {
			return M_new_timer(X_Form, X_Alias, X_Interval, false);
		}
		/// <summary>
		/// Form (weak link), alias, interval and active flag are all stored before CONSTRUCT. This
		/// is because M_create_control reads the interval and flag when the platform timer is made.
		/// </summary>
		static Ref_obj M_new_timer(Ref_obj X_Form, string X_Alias, long X_Interval, bool X_Active) {
			Ref_obj Result = NoneObj_C_Timer.hard_link;
			AL4_object.Object_assign_hard(ref Result, New().Obj);
			AL4_object.Object_assign_weak(ref ((C_Timer)Result.Obj.write).F_Form_, X_Form.Obj);
			((C_Timer)Result.Obj.write).F_Alias = X_Alias;
			((C_Timer)Result.Obj.write).F_Interval = X_Interval;
			((C_Timer)Result.Obj.write).F_Active = X_Active;
			((C_Control)Result.Obj).Do.CONSTRUCT();
			return Result;
		}
	}
	/// <summary>
	/// Methods of the NONE and dummy timers: erasing, creating and switching do nothing, and
	/// M_visual returns false.
	/// </summary>
	public class Noneclass_C_Timer : Methods_C_Timer {
		public Noneclass_C_Timer(C_Timer obj_this) : base(obj_this) { }
		public override void Erase() { }
		public override bool M_visual() { return false; }
		public override void M_create_control() { }
		public override void M_Set_active(bool X_Active) { }
	}
}
