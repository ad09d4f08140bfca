/*
 * Supplies the file dialog's behaviour: it is non-visual, creates a native open or save dialog
 * from the owning form's handle, shows it through M_Select_file and reports empty bounds.
 * M_visual, M_create_control and M_Bounds run under the Recursion_counter guard; M_Select_file
 * does not. Before showing the dialog, M_Select_file tidies F_Initial_path. It leaves the form's
 * F_sender_ as it found it.
 */
using AL4;
namespace EvviTor {
    public class Methods_C_Dialog_file: Methods_C_Control {
        public C_Dialog_file THIS { 
            get{return This_obj == null ? C_Dialog_file.NoneObj_C_Dialog_file : (C_Dialog_file)This_obj;}
        }
        public Methods_C_Dialog_file(C_Dialog_file obj_this) {This_obj = obj_this;}
        public Methods_C_Dialog_file() {}
        public override bool M_visual() {
            if (AL4_system.Recursion_counter> AL4_system.Max_recursion_deep) 
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            bool Result = false;
            try {
                Result = false;
                return Result;
            }catch (TooDeepRecursionException AL4from) {AL4_system.Any_exception(AL4from);
                if (AL4_system.Recursion_counter> 1) throw;
                return false;
            }finally{AL4_system.Recursion_counter--;}
        }
        public override void M_create_control() {
            if (AL4_system.Recursion_counter> AL4_system.Max_recursion_deep) 
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            try {
                ((C_Control)THIS.hard_link.Obj.write).F_Handle = 0;
                ((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_file_dialog.M_do_create_file_dialog(((C_Form)((C_Dialog_file)THIS.hard_link.Obj).F_Form_.Obj).F_Handle, THIS.hard_link, ((C_Dialog_file)THIS.hard_link.Obj).F_Save_dialog);
            }catch (TooDeepRecursionException AL4from) {AL4_system.Any_exception(AL4from);
                if (AL4_system.Recursion_counter> 1) throw;
				return ;
			}finally{AL4_system.Recursion_counter--;}
		}
        public virtual bool M_Select_file() {
            bool Result = false;
            // An empty initial path is passed through unchanged. Otherwise, doubled path
            // separators are handed to M_Replace_all to become single ones, and the result then
            // goes through M_Trailing_slash.
            if (!"".Equals(((C_Dialog_file)THIS.hard_link.Obj).F_Initial_path)) {
                ((C_Dialog_file)THIS.hard_link.Obj.write).F_Initial_path = C_String_functions.M_Replace_all(((C_Dialog_file)THIS.hard_link.Obj).F_Initial_path, C_String_functions.M_Path_sep()+C_String_functions.M_Path_sep(), C_String_functions.M_Path_sep());
                ((C_Dialog_file)THIS.hard_link.Obj.write).F_Initial_path = C_String_functions.M_Trailing_slash(((C_Dialog_file)THIS.hard_link.Obj).F_Initial_path);
            }
            // The form's current F_sender_ is saved before the dialog runs and written back in the
            // finally block. So the form's sender is the same afterwards whether
            // M_Show_file_dialog returns or throws.
            Ref_obj Tmp_sender = C_Control.NoneObj_C_Control.hard_link;
            AL4_object.Object_assign_hard(ref Tmp_sender, ((C_Form)((C_Dialog_file)THIS.hard_link.Obj).F_Form_.Obj).F_sender_.Obj);
            try {
                Result = C_AL4_file_dialog.M_Show_file_dialog(THIS.hard_link);
            }finally{AL4_object.Object_assign_weak(ref ((C_Form)((C_Dialog_file)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_, Tmp_sender.Obj);}
            return Result;
        }
        public override Ref_obj M_Bounds() {
            if (AL4_system.Recursion_counter> AL4_system.Max_recursion_deep) 
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            Ref_obj Result = C_Geometry.St_rect.New();
            // A new rectangle is allocated on every call, before the guarded block, and returned
            // untouched.
            try {
                return Result;
            }catch (TooDeepRecursionException AL4from) {AL4_system.Any_exception(AL4from);
                if (AL4_system.Recursion_counter> 1) throw;
                return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
            }finally{AL4_system.Recursion_counter--;}
        }
    }
}
