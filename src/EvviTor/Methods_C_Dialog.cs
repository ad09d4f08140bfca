/*
 * Gives a dialog form its modal behaviour. M_Show_modal makes the dialog the parent form's current
 * modal dialog, can centre it over the parent, shows it through C_AL4_form and returns F_Answer
 * when that call returns. M_ready stores the answer once, unlinks the dialog from its parent and
 * passes the result to the native form. M_closed, M_Hide and M_Close all lead to M_ready, so every
 * way of dismissing the dialog finishes it. The overridden methods share
 * AL4_system.Recursion_counter, raising it on entry and lowering it in finally.
 */
using System;
using System.Windows.Forms;

using AL4;
using EvviTor;
using System.Security.Cryptography;

namespace EvviTor
{
    public class Methods_C_Dialog : Methods_C_Form
    {
        /// <summary>
        /// Falls back to the shared none dialog object, not null, when no object is bound.
        /// </summary>
        public C_Dialog THIS { get { if (This_obj == null) return C_Dialog.NoneObj_C_Dialog; else return (C_Dialog)This_obj; } }

        public Methods_C_Dialog(C_Dialog obj_this)
        { This_obj = obj_this; }

        public Methods_C_Dialog()
        { }

        /// <summary>
        /// Reports that a dialog is modal.
        /// </summary>
        override public Boolean M_modal()
        {
           // The depth check runs before the increment and outside the try, so the exception
           // reaches the caller's catch. There Recursion_counter > 1 means an enclosing guarded
           // call exists, so it is rethrown until the outermost guarded call reports it and
           // returns a default.
           if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
           AL4_system.Recursion_counter++;
           try
           {
           return true;
           }
           catch (TooDeepRecursionException x)
           {
             AL4_system.Any_exception(x);
             if (AL4_system.Recursion_counter > 1) throw;
           }
           finally
           {
             AL4_system.Recursion_counter--;
           }
           return false;
        }

        override public void M_Show()
        {
           if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
           AL4_system.Recursion_counter++;
           try
           {
           try
           {
           // Shows through the base only when this dialog is the screen's main form; otherwise the
           // call does nothing.
           if (((C_Screen)((C_Dialog)THIS.hard_link.Obj).F_Screen_.Obj).F_Main_form_.Obj == THIS.hard_link.Obj) base.M_Show();
           }
           catch (TooDeepRecursionException x)
           {
             AL4_system.Any_exception(x);
             if (AL4_system.Recursion_counter > 1) throw;
           }
           }
           finally
           {
             AL4_system.Recursion_counter--;
           }
        }

        /// <summary>
        /// Walks the F_parent_form_ chain up from the dialog's parent and stops at the first form
        /// that is not a dialog or has no parent. Example: dialog D2 with parent D1, whose parent
        /// is main form M: R starts as D1, which is a dialog with a parent, so R becomes M. M is
        /// not a dialog, so M is returned.
        /// </summary>
        public virtual Ref_obj M_Parent_form()
        {
           Ref_obj R = C_Form.NoneObj_C_Form.hard_link;
           Int64 i = 0;
		AL4_object.Object_assign_hard(ref R, ((C_Dialog)THIS.hard_link.Obj).F_parent_form_.Obj);
		{
                         // Caps the walk at the number of all forms plus one, so a cycle of parent
                         // links still ends and returns the last R.
                         Int64 C_for_start_59 = 0; Int64 C_for_end_59 = ((C_Screen)((C_Dialog)THIS.hard_link.Obj).F_Screen_.Obj).F_All_forms.Count + 1; 
		for (i = C_for_start_59; i < C_for_end_59; i++)
		{
                          // Each step spends one unit of the global activity budget, and
                          // check_long_operation runs once it goes negative.
                          if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation(); 
		   // As_obj gives the none object when R is not a C_Dialog, so a plain form ends the walk.
		   if (AL4_system.Is_none( AL4_system.As_obj(R, C_Dialog.NoneObj_C_Dialog.hard_link))) { return R; }
		   if (AL4_system.Is_none( ((C_Form)R.Obj).F_parent_form_)) { return R; }
		   AL4_object.Object_assign_hard(ref R, ((C_Form)R.Obj).F_parent_form_.Obj);
		}

		}
           return R;
        }  

        public override String M_Show_modal(Ref_obj X_Parent)
        {
           if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
           AL4_system.Recursion_counter++;
           String R = "";
           Ref_obj parent_rct = C_Geometry.St_rect.New();
           Ref_obj self_rct = C_Geometry.St_rect.New();
           try
           {
           // Without a native handle, or with a closed parent, the dialog is not shown and the
           // empty answer is returned.
           if (((C_Dialog)THIS.hard_link.Obj).F_Handle == 0 || ((C_Form)X_Parent.Obj).F_Closed) { return R; }
           ((C_Dialog)THIS.hard_link.Obj.write).F_Ready = false;
           ((C_Dialog)THIS.hard_link.Obj.write).F_Answer = "";
           // Resets F_Ready and F_Answer so that M_ready, which ignores a dialog already marked
           // ready, accepts the new answer. The parent link is weak.
           AL4_object.Object_assign_weak(ref ((C_Dialog)THIS.hard_link.Obj.write).F_parent_form_, X_Parent.Obj);
           ((C_Dialog)THIS.hard_link.Obj.write).F_is_closed = false;
           // If another dialog is already modal on this parent, it is finished with an empty
           // answer before this one takes its place.
           if (! AL4_system.Is_none(((C_Form)X_Parent.Obj).F_current_modal_dialog_) && ((C_Form)X_Parent.Obj).F_current_modal_dialog_.Obj != THIS.hard_link.Obj) 
            ((C_Dialog)AL4_system.As_obj(((C_Form)X_Parent.Obj).F_current_modal_dialog_, C_Dialog.NoneObj_C_Dialog.hard_link).Obj).Do.M_ready("");
           // Holds the previous modal dialog so the finally block can put it back, even if showing
           // throws.
           Ref_obj tmp_3_modal = C_Form.NoneObj_C_Form.hard_link;
           AL4_object.Object_assign_hard(ref tmp_3_modal, ((C_Form)X_Parent.Obj).F_current_modal_dialog_.Obj);
           try
           {
           AL4_object.Object_assign_weak(ref ((C_Form)X_Parent.Obj.write).F_current_modal_dialog_, THIS.hard_link.Obj);
           // Centres on an axis only if the dialog is under 75% of the parent's size there;
           // otherwise it is offset 60 from the parent's edge. Example: parent left 100 and width
           // 800, dialog width 400 < 600, so X = 100 + (800 - 400) / 2 = 300; a width of 700 gives
           // X = 160.
           if (((C_Dialog)THIS.hard_link.Obj).F_Center)
           {
           AL4_object.Object_assign_hard(ref parent_rct, ((C_Form)X_Parent.Obj).Do.M_Bounds().Obj);
           parent_rct.Ref_dec_hard();
           AL4_object.Object_assign_hard(ref self_rct, THIS.Do.M_Bounds().Obj);
           self_rct.Ref_dec_hard();
           if (((C_Geometry.St_rect)self_rct.Obj).f_Width < ((C_Geometry.St_rect)parent_rct.Obj).f_Width * 0.75) ((C_Geometry.St_point)((C_Geometry.St_rect)self_rct.Obj.write).f_Loc.Obj.write).f_X = C_Geometry.M_Left(parent_rct) + AL4_system.Safe_div((((C_Geometry.St_rect)parent_rct.Obj).f_Width - ((C_Geometry.St_rect)self_rct.Obj).f_Width), 2.0);
           else ((C_Geometry.St_point)((C_Geometry.St_rect)self_rct.Obj.write).f_Loc.Obj.write).f_X = C_Geometry.M_Left(parent_rct) + 60.0;
           if (((C_Geometry.St_rect)self_rct.Obj).f_Height < ((C_Geometry.St_rect)parent_rct.Obj).f_Height * 0.75) ((C_Geometry.St_point)((C_Geometry.St_rect)self_rct.Obj.write).f_Loc.Obj.write).f_Y = C_Geometry.M_Top(parent_rct) + AL4_system.Safe_div((((C_Geometry.St_rect)parent_rct.Obj).f_Height - ((C_Geometry.St_rect)self_rct.Obj).f_Height), 2.0);
           else ((C_Geometry.St_point)((C_Geometry.St_rect)self_rct.Obj.write).f_Loc.Obj.write).f_Y = C_Geometry.M_Top(parent_rct) + 60.0;

         // Applies the computed rectangle, passing 0 as the third argument of both calls.
         THIS.Do.M_Set_position(C_Geometry.M_Left(self_rct), C_Geometry.M_Top(self_rct), 0);
         THIS.Do.M_Set_size(((C_Geometry.St_rect)self_rct.Obj).f_Width, ((C_Geometry.St_rect)self_rct.Obj).f_Height, 0);
           }
           // Saves the parent's F_sender_ so that the finally block restores it to its value from
           // before the modal run.
           Ref_obj sender_ = C_Control.NoneObj_C_Control.hard_link;
           AL4_object.Object_assign_hard(ref sender_, ((C_Form)X_Parent.Obj).F_sender_.Obj);
           try
           {
           // F_suspended_count is zero while the dialog is shown and is restored afterwards, even
           // when showing throws.
           Int64 s_count = ((C_Dialog)THIS.hard_link.Obj).F_suspended_count;
           try
           {
           ((C_Dialog)THIS.hard_link.Obj.write).F_suspended_count = 0;
           THIS.Do.M_Any_change();
           C_AL4_form.M_Show_form_modal(THIS.hard_link, X_Parent);
           // M_ready sets F_Answer, and the value is read once M_Show_form_modal returns.
           R = ((C_Dialog)THIS.hard_link.Obj).F_Answer;
           }
           finally
           {
           ((C_Dialog)THIS.hard_link.Obj.write).F_suspended_count = s_count;
           }
           }
           finally
           {
           AL4_object.Object_assign_weak(ref ((C_Form)X_Parent.Obj.write).F_sender_, sender_.Obj);
           }
           }
           finally
           {
           // Puts back the modal dialog the parent had before this call, so nested showings unwind
           // in order.
           AL4_object.Object_assign_weak(ref ((C_Form)X_Parent.Obj.write).F_current_modal_dialog_, tmp_3_modal.Obj);
           }
           return R;
           }
           catch (TooDeepRecursionException x)
           {
             AL4_system.Any_exception(x);
             if (AL4_system.Recursion_counter > 1) throw;
           }
           finally
           {
             AL4_system.Recursion_counter--;
             // Frees both rectangle structs on every exit path.
             parent_rct.Discard_struct();
             self_rct.Discard_struct();
           }
           // Reached only when the outermost guarded call swallows a recursion exception.
           return "";
        }

        override public void M_ready(String X_Result_to_set)
        {
           if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
           AL4_system.Recursion_counter++;
           try
           {
           try
           {
           // Only the first call counts, so later calls from M_closed or M_Hide cannot overwrite
           // the answer.
           if (((C_Dialog)THIS.hard_link.Obj).F_Ready) { return; }
           ((C_Dialog)THIS.hard_link.Obj.write).F_Answer = X_Result_to_set;
           ((C_Dialog)THIS.hard_link.Obj.write).F_Ready = true;
           // Clears the parent's modal link only while it still points at this dialog, which keeps
           // a newer dialog's link intact.
           if (((C_Form)((C_Dialog)THIS.hard_link.Obj).F_parent_form_.Obj).F_current_modal_dialog_.Obj == THIS.hard_link.Obj) AL4_object.Object_assign_weak(ref ((C_Form)((C_Dialog)THIS.hard_link.Obj).F_parent_form_.Obj.write).F_current_modal_dialog_, C_Form.NoneObj_C_Form.hard_link.Obj);
           ((C_Long_operation)THIS.Do.M_Long_operation().Obj).Do.M_Hide();
           // Passes the answer to the native form identified by F_Handle.
           C_AL4_form.M_Set_modal_result(((C_Dialog)THIS.hard_link.Obj).F_Handle, ((C_Dialog)THIS.hard_link.Obj).F_Answer);
           // When the dialog is the screen's main form, its native form is also closed and
           // F_Closed is set.
           if (((C_Screen)((C_Dialog)THIS.hard_link.Obj).F_Screen_.Obj).F_Main_form_.Obj == THIS.hard_link.Obj) 
            {
              C_AL4_form.M_Form_close(((C_Dialog)THIS.hard_link.Obj).F_Handle);
              ((C_Dialog)THIS.hard_link.Obj.write).F_Closed = true;
            }
           }
           catch (TooDeepRecursionException x)
           {
             AL4_system.Any_exception(x);
             if (AL4_system.Recursion_counter > 1) throw;
           }
           }
           finally
           {
             AL4_system.Recursion_counter--;
           }
        }

        override public void M_closed()
        {
           if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
           AL4_system.Recursion_counter++;
           try
           {
           try
           {
           // Finishes the dialog with its current answer before the base handling; this does
           // nothing if M_ready already ran.
           THIS.Do.M_ready(((C_Dialog)THIS.hard_link.Obj).F_Answer);
           base.M_closed();
           }
           catch (TooDeepRecursionException x)
           {
             AL4_system.Any_exception(x);
             if (AL4_system.Recursion_counter > 1) throw;
           }
           }
           finally
           {
             AL4_system.Recursion_counter--;
           }
        }

        override public void M_Hide()
        {
           if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
           AL4_system.Recursion_counter++;
           try
           {
           try
           {
           // Hiding counts as finishing, with whatever answer is stored.
           THIS.Do.M_ready(((C_Dialog)THIS.hard_link.Obj).F_Answer);
           base.M_Hide();
           }
           catch (TooDeepRecursionException x)
           {
             AL4_system.Any_exception(x);
             if (AL4_system.Recursion_counter > 1) throw;
           }
           }
           finally
           {
             AL4_system.Recursion_counter--;
           }
        }

        override public void M_Close()
        {
           if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
           AL4_system.Recursion_counter++;
           try
           {
           try
           {
           // Close goes through M_Hide, so M_ready runs before the base close.
           THIS.Do.M_Hide();
           base.M_Close();
           }
           catch (TooDeepRecursionException x)
           {
             AL4_system.Any_exception(x);
             if (AL4_system.Recursion_counter > 1) throw;
           }
           }
           finally
           {
             AL4_system.Recursion_counter--;
           }
        }

    }
}
