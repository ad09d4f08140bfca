/*
 * Supplies the shared behaviour of a common form. CONSTRUCT applies global colour and minimum-size
 * settings, and the overridden handlers pass mouse, paint, key, timer, focus, activation and
 * closing events of the form and its controls to static helpers on C_Form_common or to the base
 * class. Each handler finds the control that raised the event through THIS.Do.M_sender(). State
 * kept on the form links the handlers: M_mouse_move refreshes F_Hint and M_paint draws it, the
 * key-down and key-press handlers record F_on_wh and M_key_up checks it, and F_reactivate with
 * F_timer_reactivate drives a one-shot reactivation in M_timer. CONSTRUCT and every event handler
 * share the same recursion guard on AL4_system.Recursion_counter.
 */
using System;
using AL4;
namespace EvviTor
{
/// <summary>
/// Handler object bound to one C_Form_common through This_obj. Form fields are read through
/// THIS.hard_link.Obj and written through its .write member.
/// </summary>
public class Methods_C_Form_common : Methods_C_Form
{
 /// <summary>
 /// Falls back to C_Form_common.NoneObj_C_Form_common when This_obj is null, so handlers never
 /// dereference null even before binding.
 /// </summary>
 public C_Form_common THIS
 {
  get{ return This_obj==null? C_Form_common.NoneObj_C_Form_common: (C_Form_common) This_obj;
       }
 }  
 public Methods_C_Form_common(C_Form_common obj_this)
  {
   This_obj = obj_this;
  }
/// <summary>
/// Leaves This_obj unset, so THIS returns the none object until a form is assigned.
/// </summary>
public Methods_C_Form_common() {}
 public override void CONSTRUCT()  
  {
   // Base construction runs first and outside the recursion guard, so base setup is not counted
   // against the recursion depth.
   base.CONSTRUCT();
   // The guard throws before incrementing and outside the try, so the finally block does not
   // decrement for a call that never incremented, and the counter stays balanced.
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
   try
   {
   // Applies only the colours that are enabled. With both flags set, both custom colours are used.
   // With only the background flag set, system colour 5 is paired with the custom background. With
   // only the foreground flag set, the custom foreground is paired with system colour 4. With
   // neither set, the colours are left alone.
   if(C_Global_var.M_Get( "Set_form_background")!=0){
   if(C_Global_var.M_Get( "Set_form_foreground")!=0){
   THIS.Do.M_Set_colors( C_Global_var.M_Get( "Custom_form_foreground"), C_Global_var.M_Get( "Custom_form_background"));}else{
   THIS.Do.M_Set_colors( C_Canvas.M_System_color( 5), C_Global_var.M_Get( "Custom_form_background"));}}else{
   if(C_Global_var.M_Get( "Set_form_foreground")!=0){
   THIS.Do.M_Set_colors( C_Global_var.M_Get( "Custom_form_foreground"), C_Canvas.M_System_color( 4));}};
    ((C_Screen) ((C_Form) THIS . hard_link .Obj). F_Screen_ . Obj .  write).F_Custom_messages = true;
    ((C_Form) THIS . hard_link .Obj . write).F_min_w= C_Global_var.M_Get( "Min_width_all_forms");
    ((C_Form) THIS . hard_link .Obj . write).F_min_h= C_Global_var.M_Get( "Min_height_all_forms");
   // Minimum size is set only if at least one global minimum is positive. The stored values are
   // passed through M_Points before M_Set_size_min.
   if(((C_Form_common) THIS . hard_link .Obj). F_min_w>0||((C_Form_common) THIS . hard_link .Obj). F_min_h>0){
   THIS.Do.M_Set_size_min( C_AL4_form.M_Points( ((C_Form_common) THIS . hard_link .Obj). F_min_w), C_AL4_form.M_Points( ((C_Form_common) THIS . hard_link .Obj). F_min_h));}
   }
   catch (TooDeepRecursionException d)
   {
   // A too-deep recursion is reported through Any_exception. If the counter, which still includes
   // this call, is above 1, the exception is rethrown so outer guarded calls unwind too. The
   // outermost call swallows it and returns.
   AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return;
   }
   finally
   {
   {
   // Runs on every exit path after the increment, including rethrows, so each guarded call undoes
   // exactly its own increment.
   AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
   }
   }
  }  

 /// <summary>
 /// Passes the current F_Hint to M_Hint_on_control_under_mouse and stores the result back, so the
 /// hint follows the mouse. M_paint draws the stored value when the P_HINTS control paints.
 /// </summary>
 public override void  M_mouse_move()
  {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
   try
   {
   ((C_Form_common) THIS . hard_link .Obj . write).F_Hint=C_Form_common.M_Hint_on_control_under_mouse( THIS.hard_link,((C_Form_common) THIS . hard_link .Obj). F_Hint);
   }
   catch (TooDeepRecursionException d)
   {
   AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return;
   }
   finally
   {
    {
    AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
    }
   }
  }

 /// <summary>
 /// Virtual hook that returns an empty prefix here; derived classes can override it to supply text.
 /// </summary>
 public virtual string M_prefix_text_hint(Ref_obj  X_c)  
  {
    String Result = "";
   return Result;
  }  

 public override void  M_paint()
  {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
   try
   {
   // The control with alias P_HINTS gets the hint painted and nothing else, so focus-frame drawing
   // is skipped for it.
   if( "P_HINTS".Equals( THIS.Do.M_sender_alias()))
   {
   C_Form_common.M_Paint_hints( THIS.hard_link, ((C_Form_common) THIS . hard_link .Obj). F_Hint);return;}
   // A focus frame is drawn only when the sender is a C_Paint_lines and is the form's active
   // control; other senders return without drawing.
   if( AL4_system.Is_none( AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_lines.NoneObj_C_Paint_lines.hard_link)) || !object.ReferenceEquals( THIS.Do.M_sender().Obj, THIS.Do.M_Get_active().Obj)) return;
   C_Form_common.M_Draw_focus_frame( AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_lines.NoneObj_C_Paint_lines.hard_link));
   }
     catch (TooDeepRecursionException d)
    {
    AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return;
    }
    finally
   {
   {
   AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
   }
   }
  }  

 public override void  M_paint_item()
  {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
   try
   {
   // Item painting for any sender is left entirely to the shared static helper.
   C_Form_common.M_Common_paint_item( THIS.Do.M_sender());
   }
   catch (TooDeepRecursionException d)
   {
   AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return;
   }
   finally
   {
   {
   AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
   }
   }
  }

 public override Boolean  M_mouse_wheel()
  {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
    Boolean Result = false;
   try
   {
   // The base handler still runs, but its return value is discarded; the result comes only from
   // M_Do_mouse_wheel.
   base.M_mouse_wheel();Result=C_Form_common.M_Do_mouse_wheel( THIS.hard_link);
   return Result;
   }
   catch (TooDeepRecursionException d)
   {
   // When the outermost call swallows a recursion error, the wheel event is reported as not
   // handled.
   AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return false;
   }
   finally
   {
   {
   AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
   }
 }
  }

 public override void  M_Get_info()
  {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
    Int64 New_back	=0;
    Int64 New_fore	=0;
   try
   {
   {
   // Only C_Paint_table senders get row styling; for any other sender the method does nothing.
   if(!AL4_system.Is_none( AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link)))
   {
   // Cleared for each styling pass; they are only used to swap colours for the current unselected
   // row.
   New_back = 0;
   New_fore = 0;
   // The row with item index -1 gets fixed grid, shadow and canvas colours, bold italic text one
   // point smaller than other rows (line height minus 3), and a shadow offset of minus one pixel.
   if(((C_Paint_table.St_drawing_item) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Drawing .Obj). f_Item==-1)
   {
   ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj . write).F_Grid_color = 4278190080L;
   ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj . write).F_Shadow = 4294967295L;
   ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj . write).F_Foreground = 4278190080L;
   ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj . write).F_Background = 4286611584L;
   ((C_Font) ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj). F_Font .Obj . write).F_Italic = true;
   ((C_Font) ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj). F_Font .Obj . write).F_Bold = true;
   ((C_Font) ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj). F_Font .Obj . write).F_Size = ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Line_height - 3;
   ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj . write).F_Offset_shadow =  (- C_AL4_form.M_Pixels( 1));
   }else{
   ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj . write).F_Offset_shadow = 0;
   ((C_Font) ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj). F_Font .Obj . write).F_Italic = false;
   ((C_Font) ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj). F_Font .Obj . write).F_Bold = false;
   ((C_Font) ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj). F_Font .Obj . write).F_Size = ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Line_height - 2;
   ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj . write).F_Foreground = C_Canvas.M_System_color( 21);
   ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj . write).F_Background = ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Background;
   // A selected row uses system colour 24 on a blend of system colour 23. The blend averages each
   // RGB byte with 0xC0 and the top byte with 0xFF. For example, 0xFF204080 gives ((0x204080 +
   // 0xC0C0C0) >> 1) = 0x7080A0, and top byte (0xFF + 0xFF) << 23 masks to 0xFF000000, so the
   // result is 0xFF7080A0. The 0xFE mask keeps each byte's halved carry inside its own channel.
   if(((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Selection .IndexOf(((C_Paint_table.St_drawing_item) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Drawing .Obj). f_Item)>=0)
   {
   ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj . write).F_Foreground = C_Canvas.M_System_color( 24);
   ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj . write).F_Background = AL4_system.ShiftRight((C_Canvas.M_System_color( 23) & 16711422L) + 12632256L, 1) | AL4_system.ShiftRight(C_Canvas.M_System_color( 23), 24) + AL4_system.ShiftRight(4290822336L, 24) << 23 & -16777216L;}
   // The current row overrides the selection colours with system colour 24 on system colour 23.
   if(((C_Paint_table.St_drawing_item) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Drawing .Obj). f_Item==((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). Do.M_Current())
   {
   ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj . write).F_Foreground = C_Canvas.M_System_color( 24);
   ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj . write).F_Background = C_Canvas.M_System_color( 23);
   // If the table is not the active control of its form, the current row's background falls back
   // to the same 0xC0 blend that selected rows use.
   if(!object.ReferenceEquals( ((C_Form) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Form_ .Obj). Do.M_Get_active().Obj, AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj))
   {
   ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj . write).F_Background = AL4_system.ShiftRight((C_Canvas.M_System_color( 23) & 16711422L) + 12632256L, 1) | AL4_system.ShiftRight(C_Canvas.M_System_color( 23), 24) + AL4_system.ShiftRight(4290822336L, 24) << 23 & -16777216L;}
   // A current row that is not selected gets its foreground and background swapped and turns bold.
   // A current row that is selected keeps the plain or blended highlight set above.
   if(((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Selection .IndexOf(((C_Paint_table.St_drawing_item) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Drawing .Obj). f_Item)<0)
   {
   // Both values are read before either is written, because writing one first would lose it for
   // the swap.
   New_back = ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj). F_Background ;
   New_fore = ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj). F_Foreground ;
   ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj . write).F_Background =  New_fore;
   ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj . write).F_Foreground =  New_back;
   ((C_Font) ((C_Canvas) ((C_Paint_table) AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj). F_Canvas .Obj). F_Font .Obj . write).F_Bold = true;
   }}}
   }
   }
   }
     catch (TooDeepRecursionException d)
    {
    AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return;
    }
    finally
   {
   {
   AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
   }
   }
  }

 public override byte  M_key_down()
  {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
    byte Result = 0;
   try
   {
   // Records the control that received the key down in F_on_wh, followed at once by Ref_dec_hard
   // on the field. M_key_up compares its sender with this value.
   AL4_object.Object_assign_hard( ref ((C_Form_common)THIS.hard_link.Obj .  write).F_on_wh, THIS.Do.M_sender().Obj);((C_Form_common)THIS.hard_link.Obj). F_on_wh .Ref_dec_hard();
   // If M_Handle_key consumes the key, the base handler is skipped and 0 is returned; otherwise
   // the base result is returned.
   if (!C_Form_common.M_Handle_key( THIS.hard_link)) {Result=base.M_key_down();}
   return Result;
   }
   catch (TooDeepRecursionException d)
   {
   AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return 0;
   }
   finally
   {
   {
   AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
   }
 }
  }

 public override byte  M_key_press()
  {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
    byte Result = 0;
   try
   {
   // Records the sender the same way as M_key_down, but the key press always goes to the base
   // handler.
   AL4_object.Object_assign_hard( ref ((C_Form_common)THIS.hard_link.Obj .  write).F_on_wh, THIS.Do.M_sender().Obj);((C_Form_common)THIS.hard_link.Obj). F_on_wh .Ref_dec_hard();
   Result=base.M_key_press();
   return Result;
   }
   catch (TooDeepRecursionException d)
   {
   AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return 0;
   }
   finally
   {
   {
   AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
   }
  }
  }

 public override byte  M_key_up()
  {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
    byte Result = 0;
   try
   {
   // A key up from a control other than the one in F_on_wh goes straight to the base handler,
   // unless f_Special is 37, 38, 39 or 40; those codes always reach M_Handle_after_key.
   if(!object.ReferenceEquals(((C_Form_common)THIS.hard_link.Obj). F_on_wh .Obj, THIS.Do.M_sender().Obj)&&!AL4_system.ArrayContains( new Int64[]{37, 39, 38, 40}, ((C_Form.St_key_info) ((C_Form_common)THIS.hard_link.Obj). F_Key .Obj). f_Special))
   {
   Result=base.M_key_up();return Result;}
   // The base handler runs only when M_Handle_after_key does not handle the key; otherwise 0 is
   // returned.
   if (!C_Form_common.M_Handle_after_key( THIS.hard_link)) {Result=base.M_key_up();}
   return Result;
   }
   catch (TooDeepRecursionException d)
   {
   AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return 0;
   }
   finally
   {
   {
   AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
   }
  }
  }

 public override void  M_timer()
  {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
    Ref_obj  New_o = C_Control.NoneObj_C_Control.hard_link;
   try
   {
   AL4_object.Object_assign_hard( ref  New_o, THIS.Do.M_sender().Obj);New_o.Ref_dec_hard();
   // The reactivation timer fires once: it switches itself off, then makes F_reactivate the active
   // control of that control's own form.
   if(object.ReferenceEquals( New_o.Obj, ((C_Form_common)THIS.hard_link.Obj). F_timer_reactivate .Obj))
   {
   ((C_Timer) ((C_Form_common)THIS.hard_link.Obj). F_timer_reactivate .Obj). Do.M_Set_active( false);
   ((C_Form) ((C_Control) ((C_Form_common)THIS.hard_link.Obj). F_reactivate .Obj). F_Form_ .Obj). Do.M_Set_active(((C_Form_common)THIS.hard_link.Obj). F_reactivate);}
   // The base timer handler runs for every timer, including the reactivation timer.
   base.M_timer();
   }
   catch (TooDeepRecursionException d)
   {
   AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return;
   }
   finally
   {
   {
   AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
   }
 }
  }

 public override void  M_mouse_double_click()
  {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
   try
   {
   // Only C_Paint_turtle senders react, and a double click is turned into M_Click on the sender.
   // Other senders get no handling and the base handler is not called.
   if(!AL4_system.Is_none( AL4_system.As_obj( THIS.Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link)))
   {
   ((C_Control) THIS.Do.M_sender().Obj).Do.M_Click();}
   }
   catch (TooDeepRecursionException d)
   {
   AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return;
   }
   finally
   {
   {
   AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
   }
   }
  }

 public override void  M_enter()
  {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
   try
   {
   // Focus entry for the sender is handled entirely by the static helper, and the base handler is
   // not called.
   C_Form_common.M_enter_focus( THIS.Do.M_sender());
   }
   catch (TooDeepRecursionException d)
   {
   AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return;
   }
   finally
   {
   {
   AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
   }
  }
  }

 public override void  M_leave()
  {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
   try
   {
   // Focus loss for the sender is handled entirely by the static helper, and the base handler is
   // not called.
   C_Form_common.M_leave_focus( THIS.Do.M_sender());
   }
   catch (TooDeepRecursionException d)
   {
   AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return;
   }
   finally
   {
   {
   AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
   }
  }
  }

 public override void  M_activated()
  {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
   try
   {
   // While a modal dialog is recorded, activating this form brings the dialog's window to the
   // foreground instead.
   if(!AL4_system.Is_none(((C_Form_common)THIS.hard_link.Obj). F_current_modal_dialog_))
   {
   C_Alien_windows.M_Set_foreground( ((C_Form) ((C_Form_common)THIS.hard_link.Obj). F_current_modal_dialog_ .Obj). Do.M_Window_handle());}
   }
   catch (TooDeepRecursionException d)
   {
   AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return;
   }
   finally
   {
   {
   AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
   }
 }
  }

 public override byte  M_closing()
  {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
   AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
    byte Result = 0;
   try
   {
   // The screen's main form returns 0 and is not hidden.
   if(object.ReferenceEquals(((C_Screen) ((C_Form_common)THIS.hard_link.Obj). F_Screen_  .Obj). F_Main_form_ .Obj, THIS.hard_link.Obj))
   {
   Result=0;return Result;}
   // Any other form is hidden and returns 1.
   Result=1;
   THIS.Do.M_Hide();
   return Result;
   }
   catch (TooDeepRecursionException d)
   {
   AL4_system.Any_exception(d); if ( AL4_system.Recursion_counter > 1) {throw;} return 0;
   }
   finally
   {
   {
   AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
   }
   }
  }
 /// <summary>
 /// Resets the three link fields to none objects before base.DESTRUCT. Doing this in a finally
 /// block means the base destructor still runs if a reset throws.
 /// </summary>
 public override void DESTRUCT() { try{}finally{ AL4_object.Object_assign_hard( ref THIS.F_on_wh, C_Control.NoneObj_C_Control); AL4_object.Object_assign_hard( ref THIS.F_reactivate, C_Control.NoneObj_C_Control); AL4_object.Object_assign_hard( ref THIS.F_timer_reactivate, C_Timer.NoneObj_C_Timer);base.DESTRUCT();}}
}
}
