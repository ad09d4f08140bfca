/*
 * Supplies the directory dialog's behaviour: it reports itself as non-visual, creates its native
 * dialog against the owning form's handle and returns an empty bounds rectangle. Each method uses
 * the same guard on AL4_system.Recursion_counter. It throws when the counter is already past
 * Max_recursion_deep, counts up, and counts down again in finally. A TooDeepRecursionException is
 * reported to Any_exception, rethrown inside an outer guarded call, and otherwise turned into a
 * default return.
 */
using AL4;
namespace EvviTor {
    public class Methods_C_Dialog_dir: Methods_C_Control {
        public C_Dialog_dir THIS { 
            // Falls back to the None dialog when no object is attached, rather than returning
            // null.
            get{return This_obj == null ? C_Dialog_dir.NoneObj_C_Dialog_dir : (C_Dialog_dir)This_obj;}
        }
        public Methods_C_Dialog_dir(C_Dialog_dir obj_this) {This_obj = obj_this;}
        public Methods_C_Dialog_dir() {}
        public override bool M_visual() {
            if (AL4_system.Recursion_counter> AL4_system.Max_recursion_deep) 
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            bool Result = false;
            try {
                Result = false;
                return Result;
            }catch (TooDeepRecursionException AL4from) {AL4_system.Any_exception(AL4from);
                // The counter includes this call, so a value of 1 means this is the outermost
                // guarded call. For example, entering at 0 makes the counter 1, and the exception
                // then stops here with false.
                if (AL4_system.Recursion_counter> 1) throw;
                return false;
            }finally{AL4_system.Recursion_counter--;}
        }
        public override void M_create_control() {
            if (AL4_system.Recursion_counter> AL4_system.Max_recursion_deep) 
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            try {
                ((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_dir_dialog.M_Create_dir_dialog(((C_Form)((C_Dialog_dir)THIS.hard_link.Obj).F_Form_.Obj).F_Handle, THIS.hard_link);
            }catch (TooDeepRecursionException AL4from) {AL4_system.Any_exception(AL4from);
                if (AL4_system.Recursion_counter> 1) throw;
				return ;
			}finally{AL4_system.Recursion_counter--;}
		}
        public override Ref_obj M_Bounds() {
            if (AL4_system.Recursion_counter> AL4_system.Max_recursion_deep) 
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            Ref_obj Result = C_Geometry.St_rect.New();
            try {
                return Result;
            }catch (TooDeepRecursionException AL4from) {AL4_system.Any_exception(AL4from);
                if (AL4_system.Recursion_counter> 1) throw;
                return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
            }finally{AL4_system.Recursion_counter--;}
        }
    }
}
