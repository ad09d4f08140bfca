// Methods_C_Screen: the screen of the program's forms: its main form, the main loop, messages, questions and popup menus.
using AL4;

namespace EvviTor {
	public class Methods_C_Screen : Methods_AL4_object {
		public new C_Screen THIS {
			get { return This_obj == null ? C_Screen.NoneObj_C_Screen : (C_Screen)This_obj; }
		}
		public Methods_C_Screen(C_Screen obj_this) { This_obj = obj_this; }
		public Methods_C_Screen() { }
		public override void CONSTRUCT() {
			base.CONSTRUCT();
			C_AL4_form.M_Screen_created(THIS.hard_link);
		}
		public virtual void M_Set_main_form(Ref_obj X_Value) {
			AL4_object.Object_assign_weak(ref ((C_Screen)THIS.hard_link.Obj.write).F_Main_form_, X_Value.Obj);
			C_AL4_form.M_Set_main_form_handle(((C_Form)X_Value.Obj).F_Handle);
		}
		// the main loop: it shows the main form and ends when the main form closes
		public virtual void M_Run(Ref_obj X_Form_main) {
			THIS.Do.M_Set_main_form(X_Form_main);
			C_AL4_form.M_Run_screen_forms(THIS.hard_link);
		}
		public virtual void M_Form_destroyed(Ref_obj X_F) {
			((C_Screen)THIS.hard_link.Obj.write).F_All_forms.Remove(X_F);
		}
		// the stage and percent of the long operation of the form handling the current event
		public virtual void M_In_progress(string X_Stage, double X_Percent) {
			Ref_obj lo = C_Long_operation.NoneObj_C_Long_operation.hard_link;
			try {
				if (AL4_system.Is_none(((C_Screen)THIS.hard_link.Obj).F_Form_operation_)) return;
				AL4_object.Object_assign_hard(ref lo, ((C_Form)((C_Screen)THIS.hard_link.Obj).F_Form_operation_.Obj).Do.M_Long_operation().Obj);
				lo.Ref_dec_hard();
				((C_Long_operation)AL4_system.As_obj(lo, C_Long_operation.NoneObj_C_Long_operation.hard_link).Obj).Do.M_in_progress(X_Stage, X_Percent);
			}
			finally {
				lo.Ref_dec_hard();
			}
		}
		public virtual void M_Message(Ref_obj X_Form_parent, string X_Text) {
			if (((C_Screen)THIS.hard_link.Obj).F_Custom_messages) C_Form.M_do_ask(X_Form_parent, X_Text, false);
			else C_AL4_form.M_Show_message(((C_Form)X_Form_parent.Obj).F_Handle, X_Text);
		}
		public virtual bool M_Ask(Ref_obj X_Form_parent, string X_A) {
			bool Result = false;
			if (((C_Screen)THIS.hard_link.Obj).F_Custom_messages) Result = C_Form.M_do_ask(X_Form_parent, X_A, true);
			else Result = C_AL4_form.M_Message_box_yes_no(((C_Form)X_Form_parent.Obj).F_Handle, X_A);
			return Result;
		}
		// the chosen item comes back as a MENU event of the form (M_menu_item with F_menu_alias)
		public virtual void M_Menu_popup(Ref_obj X_Form_parent, string X_Menu_def) {
			C_AL4_form.M_Popup_menu(X_Form_parent, X_Menu_def);
		}
	}
}
