/*
 * Supplies the edit control's behaviour by calling C_AL4_form with the control's handle: creating
 * the control, reading the selected text, replacing it and limiting its length. Creation passes
 * the password character and read-only flag held on C_Edit and stores the returned handle, which
 * the other methods use. Every method except M_Set_max_len runs under the Recursion_counter guard.
 * When the outermost guarded call hits the depth limit, it returns "" or nothing.
 */
using AL4;
namespace EvviTor {
    public class Methods_C_Edit: Methods_C_Control {
        public C_Edit THIS { 
            get{return This_obj == null ? C_Edit.NoneObj_C_Edit : (C_Edit)This_obj;}
        }
        public Methods_C_Edit(C_Edit obj_this) {This_obj = obj_this;}
        public Methods_C_Edit() {}
        public override void M_create_control() {
            if (AL4_system.Recursion_counter> AL4_system.Max_recursion_deep) 
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            try {
                ((C_Control)THIS.hard_link.Obj.write).F_Can_anchor_bottom = true;
                ((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Create_edit(THIS.hard_link, ((C_Edit)THIS.hard_link.Obj).F_Password_char, ((C_Edit)THIS.hard_link.Obj).F_read_only);
            }catch (TooDeepRecursionException AL4from) {AL4_system.Any_exception(AL4from);
                if (AL4_system.Recursion_counter> 1) throw;
				return ;
			}finally{AL4_system.Recursion_counter--;}
		}
        public override string M_Get_selection() {
            if (AL4_system.Recursion_counter> AL4_system.Max_recursion_deep) 
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            string Result = "";
            try {
                Result = C_AL4_form.M_Get_edit_selection(((C_Edit)THIS.hard_link.Obj).F_Handle);
                return Result;
            }catch (TooDeepRecursionException AL4from) {AL4_system.Any_exception(AL4from);
                if (AL4_system.Recursion_counter> 1) throw;
                return "";
            }finally{AL4_system.Recursion_counter--;}
        }
        public override void M_Replace_selection(string X_T) {
            if (AL4_system.Recursion_counter> AL4_system.Max_recursion_deep) 
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            try {
				C_AL4_form.M_Set_edit_selection(((C_Edit)THIS.hard_link.Obj).F_Handle, X_T);
			}catch (TooDeepRecursionException AL4from) {AL4_system.Any_exception(AL4from);
                if (AL4_system.Recursion_counter> 1) throw;
				return ;
			}finally{AL4_system.Recursion_counter--;}
		}
        /// <summary>
        /// Stores the value on the object first and then sends it to the native control by handle.
        /// So the field holds the new limit even if the native call throws.
        /// </summary>
        public virtual void M_Set_max_len(long X_Value) {
            ((C_Edit)THIS.hard_link.Obj.write).F_Max_len = X_Value;
            C_AL4_form.M_Set_edit_max_len(((C_Edit)THIS.hard_link.Obj).F_Handle, X_Value);
        }
    }
}
