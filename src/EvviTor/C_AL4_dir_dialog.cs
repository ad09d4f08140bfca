/*
 * Represents a dir dialog as an AL4 object. Factory methods build each instance by wiring its hard
 * and weak links, its Write link to itself and its method dispatcher, and two static calls hand
 * creation and display to AL4Form using numeric handles. A class initializer prepares shared NONE
 * and dummy instances whose dispatchers ignore Erase. A methods class for C_AL4_drawing falls back
 * to that class's NONE object when it has no target.
 */
using AL4;
using EvviTor;
namespace EvviTor {
	public class C_AL4_dir_dialog : AL4_object {
		public static int First_localize_item_C_AL4_dir_dialog;
		public static C_AL4_dir_dialog NoneObj_C_AL4_dir_dialog;
		public static C_AL4_dir_dialog DummyObj_C_AL4_dir_dialog;
		public C_AL4_dir_dialog Write {
			get { return (C_AL4_dir_dialog) this.write; }
			set { this.write = value; }
		}
		/// <summary>
		/// Links are created before the dispatcher is bound, because Do.This_obj is taken from the
		/// weak link; the caller receives the hard link.
		/// </summary>
		public static Ref_obj New() {
			C_AL4_dir_dialog Result = new C_AL4_dir_dialog();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		} // End of New in C_AL4_dir_dialog
		public static void Do_init_fields_simple(C_AL4_dir_dialog Result) {
		} // End of Do_init_fields_simple in C_AL4_dir_dialog
		public static void Do_init_fields_not_simple(C_AL4_dir_dialog Result) {
		} // End of Do_init_fields_not_simple in C_AL4_dir_dialog
		/// <summary>
		/// Unlike New, this marks the hard link IS_HARD_EXTERNAL and skips both field-init steps;
		/// init_class uses it for the NONE and dummy objects.
		/// </summary>
		public static Ref_obj New_nofields() {
			C_AL4_dir_dialog Result = new C_AL4_dir_dialog();
			Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		} // End of New_nofields in C_AL4_dir_dialog
		/// <summary>
		/// Ownership is attached after full construction, and the same hard link from New is
		/// returned.
		/// </summary>
		public static Ref_obj New_owned(Ref_obj owner) {
			Ref_obj THIS=New();
			THIS.Obj.Owned_by(owner);
			return THIS;
		} // End of New_owned in C_AL4_dir_dialog
		/// <summary>
		/// Must run before NONE_obj_instance is called, since until then NoneObj_C_AL4_dir_dialog
		/// is null. Because the NONE object's write points at the dummy, Write on the NONE object
		/// yields the dummy instead of itself.
		/// </summary>
		public static void init_class_C_AL4_dir_dialog() {
			NoneObj_C_AL4_dir_dialog = (C_AL4_dir_dialog) New_nofields().Obj;
			NoneObj_C_AL4_dir_dialog.hard_link.Count = -1;
			NoneObj_C_AL4_dir_dialog.Is_NONE_object = true;
			DummyObj_C_AL4_dir_dialog = (C_AL4_dir_dialog) New_nofields().Obj;
			NoneObj_C_AL4_dir_dialog.write = DummyObj_C_AL4_dir_dialog;
			NoneObj_C_AL4_dir_dialog.DO = new Noneclass_C_AL4_dir_dialog(NoneObj_C_AL4_dir_dialog);
			DummyObj_C_AL4_dir_dialog.DO = new Noneclass_C_AL4_dir_dialog(DummyObj_C_AL4_dir_dialog);
		} // End of init_class_C_AL4_dir_dialog
		public override AL4_object NONE_base_obj() {
			return null;
		} // End of NONE_base_obj in C_AL4_dir_dialog
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_AL4_dir_dialog.hard_link;
		} // End of NONE_obj_instance in C_AL4_dir_dialog
		public static FixAStr DATA = new FixAStr(new string[] {""});
		public Methods_C_AL4_dir_dialog Do {
			get { return (Methods_C_AL4_dir_dialog) this.DO; }
		}
		public C_AL4_dir_dialog() { DO = new Methods_C_AL4_dir_dialog(this); }
		/// <summary>
		/// X_F is narrowed to int by an unchecked cast, so values beyond int range are truncated.
		/// </summary>
		public static long M_Create_dir_dialog(long X_F,Ref_obj X_D) {
			long create_dir_dialog=0;
			create_dir_dialog = AL4Form.Do_Create_dir_dialog((int) (X_F),X_D);
			return create_dir_dialog;
		} // End of M_Create_dir_dialog in C_AL4_dir_dialog
		/// <summary>
		/// X_C must hold a C_Control whose F_Form_ holds a C_Form, or the casts throw; both handles
		/// are narrowed to int.
		/// </summary>
		public static bool M_Show_dir_dialog (Ref_obj X_C) {
			long X_id=0;
			long X_window=0;
			X_id = ((C_Control) X_C.Obj).F_Handle;
			X_window = ((C_Form) ((C_Control) X_C.Obj).F_Form_.Obj).F_Handle;
			return AL4Form.Do_Show_dir_dialog((int) (X_id),(int) (X_window));
		} // End of M_Show_dir_dialog in C_AL4_dir_dialog
	} // End of C_AL4_dir_dialog.

	public class Noneclass_C_AL4_dir_dialog: Methods_C_AL4_dir_dialog {
		public Noneclass_C_AL4_dir_dialog(C_AL4_dir_dialog obj_this) : 
				base(obj_this) {
		}
		/// <summary>
		/// Erase does nothing here, so the shared NONE and dummy objects survive erase calls.
		/// </summary>
		public override void Erase() {
		} // End of erase in .
	} // End of Noneclass_C_AL4_dir_dialog.
	public class Methods_C_AL4_drawing: Methods_AL4_object {
		public C_AL4_drawing THIS {
			get {
				// With the parameterless constructor This_obj stays null, so THIS returns the
				// drawing NONE object.
				if (This_obj == null) return C_AL4_drawing.NoneObj_C_AL4_drawing;
				return (C_AL4_drawing) This_obj;
			}
		}
		public Methods_C_AL4_drawing(C_AL4_drawing obj_this) : 
				base() { This_obj = obj_this; }
		public Methods_C_AL4_drawing() : base() {}
	} // End of obj_methods.
} // End of zft.
