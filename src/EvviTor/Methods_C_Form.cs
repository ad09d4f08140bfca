/*
 * Wraps a native form handle behind the Do methods of a C_Form. CONSTRUCT creates the native form
 * through C_AL4_form and registers it with its screen. Most getters and setters then forward
 * F_Handle to C_AL4_form, returning 0 or doing nothing while the handle is 0. Columns live in
 * three parallel lists, F_columns (native handles), F_aliases and F_aligns, so an index found in
 * F_aliases is used directly in F_columns. M_operation_started and M_operation_ended track event
 * nesting in F_level_event, keep sender and kind stacks, and queue duplicate events for replay
 * through the empty virtual hooks. M_Any_change resyncs column visibility and control state, is
 * held back during suspended layout, construction or nested events, and is replayed later by
 * M_do_resume_layout or M_operation_ended.
 */
using System;
using System.Collections.Generic;
namespace EvviTor{
/// <summary>
/// Each method reaches the form through THIS.hard_link.Obj, using its .write form whenever a field
/// is assigned. Calls to other behaviour go through THIS.Do, so a subclass that overrides a method
/// such as M_Width or M_disabled changes every computation built on it here.
/// </summary>
public class Methods_C_Form: AL4.Methods_AL4_object{
/// <summary>
/// Falls back to NoneObj_C_Form when no form is bound, so calls made before binding reach the
/// none-object instead of dereferencing null.
/// </summary>
public new C_Form THIS{get{
if(This_obj == null)
return C_Form.NoneObj_C_Form;
else return (C_Form)This_obj;
}}
public Methods_C_Form(C_Form obj_this){This_obj = obj_this;}
public Methods_C_Form(){
}

/// <summary>
/// Always answers false here; only an override can make the form report itself as modal.
/// </summary>
public virtual Boolean M_modal(){Boolean R=false;
R = false;
return R;
}

/// <summary>
/// Sets F_in_construct for the whole build so M_Any_change returns early while the native form is
/// created, then restores the previous value in the finally block. Once the handle is created, the
/// form is removed from and re-added to its screen's F_All_forms, so repeated construction leaves a
/// single entry at the end of the list. An OutOfMemoryException is reported through Any_exception
/// and is rethrown only when Recursion_counter is above 1; otherwise the method just returns with
/// the form partly built.
/// </summary>
public override void CONSTRUCT(){base.CONSTRUCT();AL4.Ref_obj Local_screen = C_Screen.NoneObj_C_Screen.hard_link;Double Local_font_size =0;String Local_font_face ="";try{
{Boolean Local_prev_in_construct =((C_Form)THIS.hard_link.Obj).F_in_construct ;try
{((C_Form)THIS.hard_link.Obj.write).F_in_construct=true;
// Resets the local screen reference to the none-screen first, so the finally block's Ref_dec_hard
// has a valid reference to release even if an early step throws.
AL4.AL4_object.Object_assign_hard(ref Local_screen, C_Screen.NoneObj_C_Screen.hard_link.Obj );
Local_font_size=0;
Local_font_face="";
((C_Form)THIS.hard_link.Obj.write).F_Handle=0;
// The screen's default font size is used only when it is positive, and its default face only when
// it is not empty. Otherwise 0 and an empty face are passed on, e.g. a screen size of -1 gives
// Local_font_size 0.
AL4.AL4_object.Object_assign_hard(ref Local_screen, ((C_Form)THIS.hard_link.Obj).F_Screen_.Obj );
if(((C_Screen)Local_screen.Obj).F_Default_font_size>0)
Local_font_size=((C_Screen)Local_screen.Obj).F_Default_font_size;
if(!"".Equals(((C_Screen)Local_screen.Obj).F_Default_font_face))
Local_font_face=((C_Screen)Local_screen.Obj).F_Default_font_face;
((C_Form)THIS.hard_link.Obj.write).F_Handle=C_AL4_form.M_do_Form_create(THIS.hard_link,Local_font_face,Local_font_size);
((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_All_forms.Remove(THIS.hard_link);
((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj.write).F_All_forms.Add(THIS.hard_link);}
finally{((C_Form)THIS.hard_link.Obj.write).F_in_construct=Local_prev_in_construct ;}
}
}catch(OutOfMemoryException ex){AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1)throw;return;}
finally{Local_screen.Ref_dec_hard();}
}

/// <summary>
/// Sets F_any_change_handling first so any M_Any_change triggered during teardown returns at its
/// re-entrancy guard.
/// </summary>
public override void DESTRUCT(){Int64 Local_handle =0;try{
((C_Form)THIS.hard_link.Obj.write).F_any_change_handling=true;
// Drops the default and cancel buttons and the weak sender link before the lists are cleared, so
// no control is still referenced while its owner list empties.
AL4.AL4_object.Object_assign_hard(ref ((C_Form)THIS.hard_link.Obj.write).F_Default_button, C_Button.NoneObj_C_Button.hard_link.Obj );
AL4.AL4_object.Object_assign_hard(ref ((C_Form)THIS.hard_link.Obj.write).F_Cancel_button, C_Button.NoneObj_C_Button.hard_link.Obj );
AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, C_Control.NoneObj_C_Control.hard_link.Obj );
((C_Form)THIS.hard_link.Obj).F_grayable.Clear();
((C_Form)THIS.hard_link.Obj).F_can_hide.Clear();
((C_Form)THIS.hard_link.Obj).F_aliases.Clear();
((C_Form)THIS.hard_link.Obj).F_columns.Clear();
((C_Form)THIS.hard_link.Obj).F_Child.Clear();
// F_Handle is zeroed before M_Destroy_form is called, so any handler reached during destruction
// sees handle 0 and takes the early-return paths of the handle-checked methods.
if(((C_Form)THIS.hard_link.Obj).F_Handle!=0)
{Local_handle=((C_Form)THIS.hard_link.Obj).F_Handle;
((C_Form)THIS.hard_link.Obj.write).F_Handle=0;
C_AL4_form.M_Destroy_form(Local_handle);}
((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Form_destroyed(THIS.hard_link);
}finally{THIS.F_Child.Clear();
AL4.AL4_object.Object_assign_weak(ref THIS.F_Screen_, C_Screen.NoneObj_C_Screen);
THIS.F_local_form_bounds.Discard_struct();
THIS.F_local_monitors.Clear();
AL4.AL4_object.Object_assign_weak(ref THIS.F_sender_, C_Control.NoneObj_C_Control);
AL4.AL4_object.Object_assign_weak(ref THIS.F_current_modal_dialog_, C_Form.NoneObj_C_Form);
THIS.F_columns.Clear();
THIS.F_aliases.Clear();
THIS.F_aligns.Clear();
AL4.AL4_object.Object_assign_hard(ref THIS.F_Default_button, C_Button.NoneObj_C_Button);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Cancel_button, C_Button.NoneObj_C_Button);
THIS.F_Key.Discard_struct();
THIS.F_grayable.Clear();
THIS.F_can_hide.Clear();
THIS.F_stack_senders.Clear();
THIS.F_stack_kinds.Clear();
THIS.F_queue_events.Clear();
THIS.F_handling_events.Clear();
AL4.AL4_object.Object_assign_weak(ref THIS.F_parent_form_, C_Form.NoneObj_C_Form);
AL4.AL4_object.Object_assign_hard(ref THIS.F_last_c, C_Control.NoneObj_C_Control);
THIS.F_Ask_size.Discard_struct();
base.DESTRUCT();}
}

/// <summary>
/// Does nothing while a modal dialog is recorded in F_current_modal_dialog_, so a form cannot be
/// closed underneath its own dialog.
/// </summary>
public virtual void M_Close(){
if(!AL4.AL4_system.Is_none(((C_Form)THIS.hard_link.Obj).F_current_modal_dialog_))
return;
// F_Closed is set only after M_Form_close has returned; it is a different field from F_is_closed,
// which M_closed and M_Show maintain.
C_AL4_form.M_Form_close(((C_Form)THIS.hard_link.Obj).F_Handle);((C_Form)THIS.hard_link.Obj.write).F_Closed=true;
}

public virtual Int64 M_Window_handle(){Int64 R=0;
R=C_AL4_form.M_Get_window_handle(((C_Form)THIS.hard_link.Obj).F_Handle);
return R;
}

public virtual void M_Show_application_button(Boolean X_Value){
C_AL4_form.M_Set_form_application_button(((C_Form)THIS.hard_link.Obj).F_Handle,X_Value);
}

/// <summary>
/// With no native handle the caption is not stored either, so a caption set before CONSTRUCT is
/// lost rather than applied later.
/// </summary>
public virtual void M_Set_caption(String X_V){
if(((C_Form)THIS.hard_link.Obj).F_Handle==0) return;
((C_Form)THIS.hard_link.Obj.write).F_local_caption=X_V;C_AL4_form.M_Set_form_caption(THIS.hard_link,X_V); 
}

/// <summary>
/// Unlike the caption setter, the no-borders flag is recorded in F_No_borders even when the handle
/// is 0.
/// </summary>
public virtual void M_Set_no_borders(Boolean X_No_b){
((C_Form)THIS.hard_link.Obj.write).F_No_borders=X_No_b;C_AL4_form.M_Set_form_columns_no_borders(((C_Form)THIS.hard_link.Obj).F_Handle,X_No_b); 
}

/// <summary>
/// Records F_Custom_colors and both colour values on the form before passing them to the native
/// handle.
/// </summary>
public virtual void M_Set_colors(Int64 X_Fore_color,Int64 X_Back_color){
((C_Form)THIS.hard_link.Obj.write).F_Custom_colors = true; ((C_Form)THIS.hard_link.Obj.write).F_Custom_foreground = X_Fore_color; ((C_Form)THIS.hard_link.Obj.write).F_Custom_background = X_Back_color;C_AL4_form.M_Set_form_colors(((C_Form)THIS.hard_link.Obj).F_Handle,X_Fore_color,X_Back_color); 
}

/// <summary>
/// Builds a rectangle from M_Left, M_Top, M_Width and M_Height; with handle 0 the location is 0,0
/// because M_Left and M_Top return 0 then.
/// </summary>
public virtual AL4.Ref_obj M_Bounds(){AL4.Ref_obj R=C_Geometry.St_rect.New();
AL4.AL4_object.Object_assign_hard(ref R, C_Geometry.St_rect.New().Obj );
 AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)R.Obj.write).f_Loc, C_Geometry.M_Pt(THIS.Do.M_Left(),THIS.Do.M_Top()).Obj ); ((C_Geometry.St_rect)R.Obj).f_Loc.Ref_dec_hard();((C_Geometry.St_rect)R.Obj.write).f_Width = THIS.Do.M_Width();((C_Geometry.St_rect)R.Obj.write).f_Height = THIS.Do.M_Height();
return R;
}

/// <summary>
/// M_Left and M_Top return 0 for a form without a handle; M_Width and M_Height have no such guard
/// and always query C_AL4_form.
/// </summary>
public virtual Double M_Left(){Double R=0;
R=0;if(((C_Form)THIS.hard_link.Obj).F_Handle==0) return R;
R=C_AL4_form.M_Get_form_left(((C_Form)THIS.hard_link.Obj).F_Handle);
return R;
}

/// <summary>
/// Option 2 makes M_Set_position place the form exactly, without any monitor clamping; M_Set_top
/// works the same way.
/// </summary>
public virtual void M_Set_left(Double X_L){
THIS.Do.M_Set_position(X_L,THIS.Do.M_Top(),2); 
}

public virtual Double M_Top(){Double R=0;
R=0;if(((C_Form)THIS.hard_link.Obj).F_Handle==0) return R;
R=C_AL4_form.M_Get_form_top(((C_Form)THIS.hard_link.Obj).F_Handle);
return R;
}

public virtual void M_Set_top(Double X_T){
THIS.Do.M_Set_position(THIS.Do.M_Left(),X_T,2);
}

/// <summary>
/// Option 2 places the form as given. Option 1 centres it on the monitor that overlaps the
/// requested rectangle most. Any other value keeps the requested point but pushes the form inside
/// that monitor's area minus the taskbar. Local_obj holds the requested rectangle at the form's
/// current width and height, and Local_r_mon is reused for each monitor and then for the chosen
/// one.
/// </summary>
public virtual void M_Set_position(Double X_L,Double X_T,Byte X_Options){AL4.Ref_obj Local_obj = C_Geometry.St_rect.New();Int64 Local_best_monitor = 0;Double Local_best_area = 0;Int64 Local_monitor =0;AL4.Ref_obj Local_r_mon = C_Geometry.St_rect.New();Double Local_area = 0;Double Local_x = 0;Double Local_y = 0;try{
if(((C_Form)THIS.hard_link.Obj).F_Handle==0) return;
if(X_Options==2)
{C_AL4_form.M_Set_form_position(((C_Form)THIS.hard_link.Obj).F_Handle,X_L,X_T);
return;}
// M_List_screen_monitors is called before the monitor count and per-index rectangles are read from
// the same handle.
C_AL4_form.M_List_screen_monitors(((C_Form)THIS.hard_link.Obj).F_Handle);
AL4.AL4_object.Object_assign_hard(ref Local_obj, C_Geometry.St_rect.New().Obj );for(;;){AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Local_obj.Obj.write).f_Loc, C_Geometry.M_Pt(X_L,X_T).Obj ); ((C_Geometry.St_rect)Local_obj.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)Local_obj.Obj.write).f_Width = THIS.Do.M_Width();
((C_Geometry.St_rect)Local_obj.Obj.write).f_Height = THIS.Do.M_Height();break;}
// Local_best_monitor starts at 0, so if no monitor intersects the requested rectangle, monitor 0
// is used.
Local_best_monitor = 0;Local_best_area = 0;Int64 Local_count=C_AL4_form.M_Count_screen_monitors(((C_Form)THIS.hard_link.Obj).F_Handle);
for(Local_monitor=0;Local_monitor<Local_count;Local_monitor++){if(--AL4.AL4_system.global_activity_counter<0)AL4.AL4_system.check_long_operation();
AL4.AL4_object.Object_assign_hard(ref Local_r_mon, C_AL4_form.M_Get_screen_monitor(((C_Form)THIS.hard_link.Obj).F_Handle,Local_monitor).Obj );Local_r_mon.Ref_dec_hard();
// Trims the monitor rectangle to its overlap with the requested rectangle. For example, a monitor
// at x 0, width 1920, and a form at x 1500, width 800, gives width 1920-1500=420 starting at x
// 1500; the right edge needs no trim because 1920 is not beyond 2300.
if(C_Geometry.M_Intersect(Local_r_mon,Local_obj))
{if(C_Geometry.M_Left(Local_r_mon)<C_Geometry.M_Left(Local_obj))
{((C_Geometry.St_rect)Local_r_mon.Obj.write).f_Width-=C_Geometry.M_Left(Local_obj)-C_Geometry.M_Left(Local_r_mon);
((C_Geometry.St_point)((C_Geometry.St_rect)Local_r_mon.Obj).f_Loc.Obj.write).f_X=((C_Geometry.St_point)((C_Geometry.St_rect)Local_obj.Obj).f_Loc.Obj).f_X;}
if(C_Geometry.M_Top(Local_r_mon)<C_Geometry.M_Top(Local_obj))
{((C_Geometry.St_rect)Local_r_mon.Obj.write).f_Height-=C_Geometry.M_Top(Local_obj)-C_Geometry.M_Top(Local_r_mon);
((C_Geometry.St_point)((C_Geometry.St_rect)Local_r_mon.Obj).f_Loc.Obj.write).f_Y=((C_Geometry.St_point)((C_Geometry.St_rect)Local_obj.Obj).f_Loc.Obj).f_Y;}
if(C_Geometry.M_Right(Local_r_mon)>C_Geometry.M_Right(Local_obj))
((C_Geometry.St_rect)Local_r_mon.Obj.write).f_Width-=C_Geometry.M_Right(Local_r_mon)-C_Geometry.M_Right(Local_obj);
if(C_Geometry.M_Bottom(Local_r_mon)>C_Geometry.M_Bottom(Local_obj))
((C_Geometry.St_rect)Local_r_mon.Obj.write).f_Height-=C_Geometry.M_Bottom(Local_r_mon)-C_Geometry.M_Bottom(Local_obj);
 Local_area=((C_Geometry.St_rect)Local_r_mon.Obj).f_Width*((C_Geometry.St_rect)Local_r_mon.Obj).f_Height;
// Uses >= so that a later monitor with an equal overlap area wins a tie; an intersecting monitor
// whose overlap area is 0 still replaces the initial choice.
if(Local_area>=Local_best_area)
{Local_best_monitor=Local_monitor;
Local_best_area=Local_area;}}
}
// The chosen monitor is rebuilt from the untrimmed X, Y, W and H values, because Local_r_mon was
// cut down to the overlap during the search.
AL4.AL4_object.Object_assign_hard(ref Local_r_mon, C_Geometry.St_rect.New().Obj );for(;;){AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Local_r_mon.Obj.write).f_Loc, C_Geometry.M_Pt(C_AL4_form.M_do_Get_screen_monitor(Local_best_monitor,"X"),C_AL4_form.M_do_Get_screen_monitor(Local_best_monitor,"Y")).Obj ); ((C_Geometry.St_rect)Local_r_mon.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)Local_r_mon.Obj.write).f_Width = C_AL4_form.M_do_Get_screen_monitor(Local_best_monitor,"W");
((C_Geometry.St_rect)Local_r_mon.Obj.write).f_Height = C_AL4_form.M_do_Get_screen_monitor(Local_best_monitor,"H");break;}
// Further placement uses the monitor area returned by M_Exclude_taskbar, not the full monitor.
AL4.AL4_object.Object_assign_hard(ref Local_r_mon, C_Form.M_Exclude_taskbar(Local_r_mon).Obj );Local_r_mon.Ref_dec_hard();
// Centring example: monitor x 0, width 1920, form width 800 gives x = 0+(1920-800)/2 = 560,
// computed through Safe_div; y is computed the same way from the heights.
if(X_Options==1)
{Local_x=((C_Geometry.St_point)((C_Geometry.St_rect)Local_r_mon.Obj).f_Loc.Obj).f_X+AL4.AL4_system.Safe_div(((C_Geometry.St_rect)Local_r_mon.Obj).f_Width-THIS.Do.M_Width(),2);
Local_y=((C_Geometry.St_point)((C_Geometry.St_rect)Local_r_mon.Obj).f_Loc.Obj).f_Y+AL4.AL4_system.Safe_div(((C_Geometry.St_rect)Local_r_mon.Obj).f_Height-THIS.Do.M_Height(),2);}
else{Local_x=((C_Geometry.St_point)((C_Geometry.St_rect)Local_obj.Obj).f_Loc.Obj).f_X;
Local_y=((C_Geometry.St_point)((C_Geometry.St_rect)Local_obj.Obj).f_Loc.Obj).f_Y;
// The requested point is pushed right or down to the monitor's left and top edges when it lies
// before them.
if(Local_x<((C_Geometry.St_point)((C_Geometry.St_rect)Local_r_mon.Obj).f_Loc.Obj).f_X)
Local_x=((C_Geometry.St_point)((C_Geometry.St_rect)Local_r_mon.Obj).f_Loc.Obj).f_X;
if(Local_y<((C_Geometry.St_point)((C_Geometry.St_rect)Local_r_mon.Obj).f_Loc.Obj).f_Y)
Local_y=((C_Geometry.St_point)((C_Geometry.St_rect)Local_r_mon.Obj).f_Loc.Obj).f_Y;
// When the form overflows the right edge it is moved back by its width but not past the left edge.
// For example, right edge 1920, width 800 and x 1500 give max(1120, 0)=1120; a form wider than the
// monitor ends at its left edge.
if(Local_x+THIS.Do.M_Width()>C_Geometry.M_Right(Local_r_mon))
Local_x=C_Sorting.M_Maximum_of_two_values(C_Geometry.M_Right(Local_r_mon)-THIS.Do.M_Width(),C_Geometry.M_Left(Local_r_mon));
if(Local_y+THIS.Do.M_Height()>C_Geometry.M_Bottom(Local_r_mon))
Local_y=C_Sorting.M_Maximum_of_two_values(C_Geometry.M_Bottom(Local_r_mon)-THIS.Do.M_Height(),C_Geometry.M_Top(Local_r_mon));}
C_AL4_form.M_Set_form_position(((C_Form)THIS.hard_link.Obj).F_Handle,Local_x,Local_y);
}finally{Local_obj.Discard_struct();Local_r_mon.Discard_struct();}
}

/// <summary>
/// Queries the native width with no handle check; M_Height below does the same.
/// </summary>
public virtual Double M_Width(){Double R=0;
R=0;
R=C_AL4_form.M_Get_form_width(((C_Form)THIS.hard_link.Obj).F_Handle);
return R;
}

/// <summary>
/// F_want_width is stored before M_Set_size is called, so a width set while the handle is 0
/// survives the early return there and is applied later by M_shown.
/// </summary>
public virtual void M_Set_width(Double X_W){
((C_Form)THIS.hard_link.Obj.write).F_want_width=X_W;
THIS.Do.M_Set_size(X_W,THIS.Do.M_Height(),2); 
}

public virtual Double M_Height(){Double R=0;
R=0;
R=C_AL4_form.M_Get_form_height(((C_Form)THIS.hard_link.Obj).F_Handle);
return R;
}

public virtual void M_Set_height(Double X_H){
((C_Form)THIS.hard_link.Obj.write).F_want_height=X_H;
THIS.Do.M_Set_size(THIS.Do.M_Width(),X_H,2);
}

/// <summary>
/// Non-positive width or height means keep the current native value. Option 2 applies the size
/// directly. Option 1 clamps it to the union of all monitors. Any other option clamps it to the
/// first monitor containing the form's top-left point and moves the form back when the new size
/// would run past that monitor's right or bottom edge. F_want_width and F_want_height end up
/// holding the size actually applied.
/// </summary>
public virtual void M_Set_size(Double X_New_width,Double X_New_height,Byte X_Options){Double Local_w =0;Double Local_h =0;AL4.Ref_obj Local_r = C_Geometry.St_rect.New();Double Local_left =0;Double Local_top =0;Double Local_right =0;Double Local_bottom =0;Int64 Local_monitor =0;AL4.Ref_obj Local_total = C_Geometry.St_rect.New();AL4.Ref_obj Local_p = C_Geometry.St_point.New();Double Local_x =0;Double Local_y =0;Double Local_xp =0;Double Local_yp =0;try{
if(((C_Form)THIS.hard_link.Obj).F_Handle==0) return;
// For example, X_New_width 0 with a native width of 640 gives Local_w 640, so M_Set_height can
// pass 0-free values and keep the other dimension.
Local_w =X_New_width;
if(Local_w<=0)
Local_w=C_AL4_form.M_Get_form_width(((C_Form)THIS.hard_link.Obj).F_Handle);
Local_h =X_New_height;
if(Local_h<=0)
Local_h=C_AL4_form.M_Get_form_height(((C_Form)THIS.hard_link.Obj).F_Handle);
// In direct mode only the dimensions that were really requested, with values above 0, overwrite
// F_want_width or F_want_height.
if(X_Options==2)
{if(X_New_width>0)
((C_Form)THIS.hard_link.Obj.write).F_want_width=Local_w;
if(X_New_height>0)
((C_Form)THIS.hard_link.Obj.write).F_want_height=Local_h;
C_AL4_form.M_Set_form_size(((C_Form)THIS.hard_link.Obj).F_Handle,Local_w,Local_h);
return;}
C_AL4_form.M_List_screen_monitors(((C_Form)THIS.hard_link.Obj).F_Handle);
if(X_Options==1)
{AL4.AL4_object.Object_assign_hard(ref Local_r, C_AL4_form.M_Get_screen_monitor(((C_Form)THIS.hard_link.Obj).F_Handle,0).Obj );Local_r.Ref_dec_hard();
// The union starts from monitor 0 shrunk by one pixel on each side. For example, a monitor at 0,0
// of 1920x1080 gives left 1, top 1, right 1919 and bottom 1079.
Local_left=((C_Geometry.St_point)((C_Geometry.St_rect)Local_r.Obj).f_Loc.Obj).f_X+1;
Local_top=((C_Geometry.St_point)((C_Geometry.St_rect)Local_r.Obj).f_Loc.Obj).f_Y+1;
Local_right=C_Geometry.M_Right(Local_r)-1;
Local_bottom=C_Geometry.M_Bottom(Local_r)-1;
Int64 Local_count=C_AL4_form.M_Count_screen_monitors(((C_Form)THIS.hard_link.Obj).F_Handle);
// Extends the union with monitors 1 and up. Adding a second monitor at 1920,0 of 1280x1024 moves
// right to 3200 while bottom stays 1079, so the total is 3199 by 1078 from 1,1.
for(Local_monitor=1;Local_monitor<Local_count;Local_monitor++){if(--AL4.AL4_system.global_activity_counter<0)AL4.AL4_system.check_long_operation();
AL4.AL4_object.Object_assign_hard(ref Local_r, C_Geometry.St_rect.New().Obj );for(;;){AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Local_r.Obj.write).f_Loc, C_Geometry.M_Pt(C_AL4_form.M_do_Get_screen_monitor(Local_monitor,"X"),C_AL4_form.M_do_Get_screen_monitor(Local_monitor,"Y")).Obj ); ((C_Geometry.St_rect)Local_r.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)Local_r.Obj.write).f_Width = C_AL4_form.M_do_Get_screen_monitor(Local_monitor,"W");
((C_Geometry.St_rect)Local_r.Obj.write).f_Height = C_AL4_form.M_do_Get_screen_monitor(Local_monitor,"H");break;}
if(((C_Geometry.St_point)((C_Geometry.St_rect)Local_r.Obj).f_Loc.Obj).f_X<Local_left)
Local_left=((C_Geometry.St_point)((C_Geometry.St_rect)Local_r.Obj).f_Loc.Obj).f_X;
if(((C_Geometry.St_point)((C_Geometry.St_rect)Local_r.Obj).f_Loc.Obj).f_Y<Local_top)
Local_top=((C_Geometry.St_point)((C_Geometry.St_rect)Local_r.Obj).f_Loc.Obj).f_Y;
if(C_Geometry.M_Right(Local_r)>Local_right)
Local_right=((C_Geometry.St_point)((C_Geometry.St_rect)Local_r.Obj).f_Loc.Obj).f_X+((C_Geometry.St_rect)Local_r.Obj).f_Width;
if(C_Geometry.M_Bottom(Local_r)>Local_bottom)
Local_bottom=((C_Geometry.St_point)((C_Geometry.St_rect)Local_r.Obj).f_Loc.Obj).f_Y+((C_Geometry.St_rect)Local_r.Obj).f_Height;}
AL4.AL4_object.Object_assign_hard(ref Local_total, C_Geometry.St_rect.New().Obj );for(;;){AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Local_total.Obj.write).f_Loc, C_Geometry.M_Pt(Local_left,Local_top).Obj ); ((C_Geometry.St_rect)Local_total.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)Local_total.Obj.write).f_Width = Local_right-Local_left;
((C_Geometry.St_rect)Local_total.Obj.write).f_Height = Local_bottom-Local_top;break;}
// The size is clamped and the form moved only when at least one monitor was reported; the moves
// use option 2, so M_Set_position does no further clamping.
if(C_AL4_form.M_Count_screen_monitors(((C_Form)THIS.hard_link.Obj).F_Handle)>0)
{if(Local_w>((C_Geometry.St_rect)Local_total.Obj).f_Width)
Local_w=((C_Geometry.St_rect)Local_total.Obj).f_Width;
if(Local_h>((C_Geometry.St_rect)Local_total.Obj).f_Height)
Local_h=((C_Geometry.St_rect)Local_total.Obj).f_Height;
if(THIS.Do.M_Left()<((C_Geometry.St_point)((C_Geometry.St_rect)Local_total.Obj).f_Loc.Obj).f_X)
THIS.Do.M_Set_position(((C_Geometry.St_point)((C_Geometry.St_rect)Local_total.Obj).f_Loc.Obj).f_X,THIS.Do.M_Top(),2);
if(THIS.Do.M_Top()<((C_Geometry.St_point)((C_Geometry.St_rect)Local_total.Obj).f_Loc.Obj).f_Y)
THIS.Do.M_Set_position(THIS.Do.M_Left(),((C_Geometry.St_point)((C_Geometry.St_rect)Local_total.Obj).f_Loc.Obj).f_Y,2);}}
else{Int64 Local_count=C_AL4_form.M_Count_screen_monitors(((C_Form)THIS.hard_link.Obj).F_Handle);
// Tests every monitor in turn, stopping at the first whose rectangle contains the probe point.
for(Local_monitor=0;Local_monitor<Local_count;Local_monitor++){if(--AL4.AL4_system.global_activity_counter<0)AL4.AL4_system.check_long_operation();
AL4.AL4_object.Object_assign_hard(ref Local_r, C_Geometry.St_rect.New().Obj );for(;;){AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Local_r.Obj.write).f_Loc, C_Geometry.M_Pt(C_AL4_form.M_do_Get_screen_monitor(Local_monitor,"X"),C_AL4_form.M_do_Get_screen_monitor(Local_monitor,"Y")).Obj ); ((C_Geometry.St_rect)Local_r.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)Local_r.Obj.write).f_Width = C_AL4_form.M_do_Get_screen_monitor(Local_monitor,"W");
((C_Geometry.St_rect)Local_r.Obj.write).f_Height = C_AL4_form.M_do_Get_screen_monitor(Local_monitor,"H");break;}
// The probe point lies one pixel inside the form's top-left corner.
Local_xp=THIS.Do.M_Left()+1;
Local_yp=THIS.Do.M_Top()+1;
AL4.AL4_object.Object_assign_hard(ref Local_p, C_Geometry.St_point.New().Obj );for(;;){((C_Geometry.St_point)Local_p.Obj.write).f_X = Local_xp;
((C_Geometry.St_point)Local_p.Obj.write).f_Y = Local_yp;break;}
// Inside the containing monitor the size is capped to the monitor's size, then the form is shifted
// left or up when it would overflow.
if(C_Geometry.M_Contains(Local_r,Local_p))
{if(Local_w>((C_Geometry.St_rect)Local_r.Obj).f_Width)
Local_w=((C_Geometry.St_rect)Local_r.Obj).f_Width;
if(Local_h>((C_Geometry.St_rect)Local_r.Obj).f_Height)
Local_h=((C_Geometry.St_rect)Local_r.Obj).f_Height;
// Example: monitor right edge 1920, form left 1500 and width 800 give 1500+800+1 = 2301 > 1920, so
// the form moves to x 1920-800 = 1120.
if(THIS.Do.M_Left()+Local_w+1>C_Geometry.M_Right(Local_r))
{Local_x=C_Geometry.M_Right(Local_r)-Local_w;
THIS.Do.M_Set_position(Local_x,THIS.Do.M_Top(),2);}
if(THIS.Do.M_Top()+Local_h+1>C_Geometry.M_Bottom(Local_r))
{Local_y=C_Geometry.M_Bottom(Local_r)-Local_h;
THIS.Do.M_Set_position(THIS.Do.M_Left(),Local_y,2);}
// Only the first containing monitor is used; if no monitor contains the probe point, the size
// passes through unclamped.
break;}}}
((C_Form)THIS.hard_link.Obj.write).F_want_width=Local_w;
((C_Form)THIS.hard_link.Obj.write).F_want_height=Local_h;
// The want fields are overwritten with the final size before it is applied, even when clamping
// reduced the request.
C_AL4_form.M_Set_form_size(((C_Form)THIS.hard_link.Obj).F_Handle,Local_w,Local_h);
}finally{Local_r.Discard_struct();Local_total.Discard_struct();Local_p.Discard_struct();}
}

/// <summary>
/// Each minimum is capped at the value M_Pixels returns for 640 and 480. For example, a requested
/// minimum width of 1000 stores M_Pixels(640) in F_min_w, while 300 is kept as long as it is below
/// that value.
/// </summary>
public virtual void M_Set_size_min(Double X_Width,Double X_Height){
((C_Form)THIS.hard_link.Obj.write).F_min_w=C_Sorting.M_Minimum_of_two_values(X_Width,C_AL4_form.M_Pixels(640));
((C_Form)THIS.hard_link.Obj.write).F_min_h=C_Sorting.M_Minimum_of_two_values(X_Height,C_AL4_form.M_Pixels(480));
C_AL4_form.M_Set_form_minimal_size(((C_Form)THIS.hard_link.Obj).F_Handle,((C_Form)THIS.hard_link.Obj).F_min_w,((C_Form)THIS.hard_link.Obj).F_min_h);
}

public virtual Double M_Client_width(){Double R=0;
R=0;
R=C_AL4_form.M_Form_client_size(((C_Form)THIS.hard_link.Obj).F_Handle,"W");
return R;
}

public virtual Double M_Client_height(){Double R=0;
R=0;
R=C_AL4_form.M_Form_client_size(((C_Form)THIS.hard_link.Obj).F_Handle,"H");
return R;
}

public virtual AL4.Ref_obj M_Client_pos(){AL4.Ref_obj R=C_Geometry.St_point.New();
Double Local_x =0;Double Local_y =0;
Local_x=C_AL4_form.M_Form_client_pos(((C_Form)THIS.hard_link.Obj).F_Handle,"X");
Local_y=C_AL4_form.M_Form_client_pos(((C_Form)THIS.hard_link.Obj).F_Handle,"Y");
 AL4.AL4_object.Object_assign_hard(ref R, C_Geometry.St_point.New().Obj ); ((C_Geometry.St_point)R.Obj.write).f_X=Local_x;((C_Geometry.St_point)R.Obj.write).f_Y=Local_y;
return R;
}

/// <summary>
/// Lets C_AL4_form set the client size directly and stops when it reports success. Otherwise it
/// adds the current frame overhead to the requested client size and calls M_Set_size with the
/// caller's option.
/// </summary>
public virtual void M_Set_client_size(Double X_W,Double X_H,Byte X_Options){Double Local_fw =0;Double Local_fh =0;Double Local_cw =0;Double Local_ch =0;
if(C_AL4_form.M_Set_form_client_size(((C_Form)THIS.hard_link.Obj).F_Handle,X_W,X_H))
return;
Local_fw =THIS.Do.M_Width();
Local_fh =THIS.Do.M_Height();
Local_cw =THIS.Do.M_Client_width();
Local_ch =THIS.Do.M_Client_height();
// Example: form width 816 with client width 800 and a requested client width of 600 gives
// M_Set_size(600+816-800 = 616, ...).
THIS.Do.M_Set_size(X_W+Local_fw-Local_cw,X_H+Local_fh-Local_ch,X_Options);
}

public virtual void M_command(){}

public virtual Boolean M_accept(){Boolean R=false;
return R;
}

/// <summary>
/// Returns the control stored in F_sender_, which the event methods set around each handler call
/// and then restore.
/// </summary>
public virtual AL4.Ref_obj M_sender(){AL4.Ref_obj R=C_Control.NoneObj_C_Control.hard_link;
AL4.AL4_object.Object_assign_hard(ref R, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj );
return R;
}

/// <summary>
/// Prefers the sender control's alias and falls back to F_menu_alias only when that alias is empty;
/// M_menu_or_sender_alias below uses the opposite order.
/// </summary>
public virtual String M_sender_alias(){String R="";
R="";
R=((C_Control)THIS.Do.M_sender().Obj).F_Alias;
if("".Equals(((C_Control)THIS.Do.M_sender().Obj).F_Alias))
R=((C_Form)THIS.hard_link.Obj).F_menu_alias;
return R;
}

/// <summary>
/// A non-empty F_menu_alias wins over the sender's alias; M_Any_change clears F_menu_alias during
/// its work, so handlers called from there see sender aliases.
/// </summary>
public virtual String M_menu_or_sender_alias(){String R="";
R="";
if(!"".Equals(((C_Form)THIS.hard_link.Obj).F_menu_alias))
{R=((C_Form)THIS.hard_link.Obj).F_menu_alias;
return R;}
R=((C_Control)THIS.Do.M_sender().Obj).F_Alias;
return R;
}

public virtual void M_activated(){}

public virtual void M_deactivated(){}

public virtual Boolean M_Visible(){Boolean R=false;
R=C_AL4_form.M_Form_visible(((C_Form)THIS.hard_link.Obj).F_Handle);
return R;
}

public virtual Boolean M_Hidden(){Boolean R=false;
R=C_AL4_form.M_Form_hidden(((C_Form)THIS.hard_link.Obj).F_Handle);
return R;
}

/// <summary>
/// Clears F_is_closed before showing, so a form reopened after M_closed no longer counts as closed.
/// </summary>
public virtual void M_Show(){
if(((C_Form)THIS.hard_link.Obj).F_Handle==0) return;
((C_Form)THIS.hard_link.Obj.write).F_is_closed = false;C_AL4_form.M_Show_hide(((C_Form)THIS.hard_link.Obj).F_Handle,true); 
}

public virtual void M_Hide(){
if(((C_Form)THIS.hard_link.Obj).F_Handle==0) return;
C_AL4_form.M_Show_hide(((C_Form)THIS.hard_link.Obj).F_Handle,false);
}

/// <summary>
/// For each column handle in F_columns, first calls C_Form.M_Do_adjust_controls. Then applies any
/// size requested through F_want_width or F_want_height, and finally runs M_Any_change.
/// </summary>
public virtual void M_shown(){Int64 Local_column =0;
for(int Local_count=((C_Form)THIS.hard_link.Obj).F_columns.Count,Local_k=0;Local_k<Local_count;Local_k++){Local_column = (Int64)((C_Form)THIS.hard_link.Obj).F_columns.get_int(Local_k);if(--AL4.AL4_system.global_activity_counter<0)AL4.AL4_system.check_long_operation();C_Form.M_Do_adjust_controls(THIS.hard_link,Local_column);}
// Pending wanted sizes are applied once in direct mode and then reset to 0, so a later M_shown
// does not reapply them.
if(((C_Form)THIS.hard_link.Obj).F_want_width>0 || ((C_Form)THIS.hard_link.Obj).F_want_height>0)
{THIS.Do.M_Set_size(((C_Form)THIS.hard_link.Obj).F_want_width,((C_Form)THIS.hard_link.Obj).F_want_height,2);
((C_Form)THIS.hard_link.Obj.write).F_want_width=0;
((C_Form)THIS.hard_link.Obj.write).F_want_height=0;}
THIS.Do.M_Any_change();
}

public virtual Byte M_closing(){Byte R=0;
R=0;
return R;
}

/// <summary>
/// Marks the form closed and tells the screen through M_Form_destroyed, the same call DESTRUCT
/// makes.
/// </summary>
public virtual void M_closed(){
((C_Form)THIS.hard_link.Obj.write).F_is_closed = true;((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Form_destroyed(THIS.hard_link); 
}

/// <summary>
/// Message and question dialogs are delegated to the form's screen, with this form passed as owner.
/// </summary>
public virtual void M_message(String X_Text){
((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Message(THIS.hard_link,X_Text);
}

public virtual Boolean M_ask(String X_A){Boolean R=false;
R=((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Ask(THIS.hard_link,X_A);
return R;
}

public virtual void M_menu_item(){}

/// <summary>
/// Ignored while a modal dialog is recorded or when the menu name is empty after trimming, so a
/// name of only spaces opens nothing.
/// </summary>
public virtual void M_popup_menu(String X_Menu){String Local_l_menu ="" ;
if(!AL4.AL4_system.Is_none(((C_Form)THIS.hard_link.Obj).F_current_modal_dialog_))
return;
Local_l_menu=C_String_functions.M_Trim(X_Menu);
if("".Equals(Local_l_menu))
return;
((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Menu_popup(THIS.hard_link,Local_l_menu);
}

/// <summary>
/// Looks the alias up through a FixAStr view over the whole of F_aliases, built on temporary lists
/// that the finally block releases. An unknown alias gives layout 0.
/// </summary>
public virtual Byte M_Column_layout(String X_Alias){List<AL4.ArrayAny> Strs_list_t=AL4.ArrayAny.allocate_list_temps();Byte R=0;Int64 Local_index =0;try{
Local_index=AL4.FixAStr.new_FixAStr(Strs_list_t,((C_Form)THIS.hard_link.Obj).F_aliases,0,((C_Form)THIS.hard_link.Obj).F_aliases.Count-1).IndexOf(X_Alias);
if(Local_index>=0)
R=C_AL4_form.M_Get_column_layout(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)Local_index));
return R;}finally{AL4.ArrayAny.release_temp_lists(Strs_list_t);}
}

/// <summary>
/// Counts columns by F_columns; F_aliases and F_aligns grow in step with it in M_new_column.
/// </summary>
public virtual Int64 M_Columns_count(){Int64 R=0;
R=0;
R=((C_Form)THIS.hard_link.Obj).F_columns.Count;
return R;
}

/// <summary>
/// Reads F_aliases at X_Index with no range check, so the index must lie between 0 and
/// M_Columns_count()-1.
/// </summary>
public virtual String M_Column_alias(Int64 X_Index){String R="";
R="";
R=((C_Form)THIS.hard_link.Obj).F_aliases.get_str((int)X_Index);
return R;
}

/// <summary>
/// Creates a native column and appends its handle, alias and right-align flag together, keeping the
/// three lists aligned by index. A non-empty f_Nested_in alias is first resolved to the handle of
/// an existing column. The new alias becomes F_Current_column.
/// </summary>
public virtual void M_new_column(String X_Alias,Byte X_Layout,AL4.Ref_obj X_Sizes){Int64 Local_nested_in =0;Int64 Local_handle =0;try{
if(!"".Equals(((C_Form.St_sizes_col)X_Sizes.Obj).f_Nested_in))
Local_nested_in=((C_Form)THIS.hard_link.Obj).F_columns.get_int(((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form.St_sizes_col)X_Sizes.Obj).f_Nested_in));
// Local_nested_in stays 0 when the sizes name no parent column.
Local_handle=C_AL4_form.M_Create_column(((C_Form)THIS.hard_link.Obj).F_Handle,X_Layout,((C_Form.St_sizes_col)X_Sizes.Obj).f_Width,((C_Form.St_sizes_col)X_Sizes.Obj).f_Label,Local_nested_in);
((C_Form)THIS.hard_link.Obj.write).F_columns.Add(Local_handle);
((C_Form)THIS.hard_link.Obj.write).F_aliases.Add(X_Alias);
((C_Form)THIS.hard_link.Obj.write).F_aligns.Add(((C_Form.St_sizes_col)X_Sizes.Obj).f_Align_right);
C_AL4_form.M_Set_column_alias(Local_handle,X_Alias);
if(((C_Form.St_sizes_col)X_Sizes.Obj).f_Disable_scroll)
C_AL4_form.M_Disable_column_scroll(Local_handle);
((C_Form)THIS.hard_link.Obj.write).F_Current_column=X_Alias;
}catch(OutOfMemoryException ex){AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1)throw;return;}
}

/// <summary>
/// Creates a column with an empty alias, layout 0 and the default St_sizes_col values from its
/// none-object; M_Column_handle("") then finds it like any other alias.
/// </summary>
public virtual void M_initial_column(){AL4.Ref_obj Local_ss_size = C_Form.St_sizes_col.New();try{
AL4.AL4_object.Object_assign_hard(ref Local_ss_size, C_Form.St_sizes_col.NoneObj_St_sizes_col.hard_link.Obj );THIS.Do.M_new_column("",0,Local_ss_size);}finally{Local_ss_size.Discard_struct();}
}

/// <summary>
/// Returns -1 when the alias is unknown and otherwise the native handle at the same index as the
/// alias; duplicate aliases resolve to the first one.
/// </summary>
public virtual Int64 M_Column_handle(String X_Alias){Int64 R=0;
R=0;Int64 Local_i =0;
Local_i=((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Alias);
if(Local_i<0)
{R=-1;
return R;}
R=((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)Local_i);
return R;
}

/// <summary>
/// An unknown alias changes nothing. A known one is recorded in F_Current_column even while the
/// handle is 0, and is passed to the native form only once a handle exists.
/// </summary>
public virtual void M_Set_current_column(String X_Alias){Int64 Local_i =0;
Local_i=((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Alias);
if(Local_i<0)
return;
((C_Form)THIS.hard_link.Obj.write).F_Current_column=X_Alias;
if(((C_Form)THIS.hard_link.Obj).F_Handle==0)
return;
C_AL4_form.M_Set_form_current_column_handle(((C_Form)THIS.hard_link.Obj).F_Handle,((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)Local_i));
}

/// <summary>
/// Answers 0 for an unknown alias instead of querying a native column.
/// </summary>
public virtual Byte M_Column_controls_layout(String X_Alias){Byte R=0;
R=0;Int64 Local_i =0;
Local_i=((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Alias);
if(Local_i<0)
return R;
R=C_AL4_form.M_Get_form_column_controls_layout(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)Local_i));
return R;
}

/// <summary>
/// Acts on the column named by F_Current_column, which M_new_column and M_Set_current_column keep
/// up to date.
/// </summary>
public virtual void M_Set_column_controls_layout(Byte X_CL){Int64 Local_i =0;
Local_i=((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
C_AL4_form.M_Set_form_column_controls_layout(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)Local_i),X_CL);
}

public virtual Boolean M_Column_uses_margins(String X_Alias){Boolean R=false;
Int64 Local_i =0;
Local_i=((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Alias);
R=C_AL4_form.M_Get_form_column_uses_margins(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)Local_i));
return R;
}

/// <summary>
/// Reports every column as wanted visible here; M_Any_change calls it for each alias, so an
/// override can hide columns by name.
/// </summary>
public virtual Boolean M_column_hidden(String X_Alias){Boolean R=false;
return R;
}

/// <summary>
/// Width and height getters return 0 and the setters do nothing for an unknown alias.
/// </summary>
public virtual Double M_Column_width(String X_Col){Double R=0;
R=0;Int64 Local_i =0;
Local_i=((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Col);
if(Local_i<0)
return R;
R=C_AL4_form.M_Get_column_width(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)Local_i));
return R;
}

public virtual void M_Set_column_width_by_alias(String X_Col,Double X_New_width){Int64 Local_i =0;
Local_i=((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Col);
if(Local_i<0)
return;
C_AL4_form.M_Set_form_column_width(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)Local_i),X_New_width);
}

public virtual Double M_Column_height(String X_Col){Double R=0;
R=0;Int64 Local_i =0;
Local_i=((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Col);
if(Local_i<0)
return R;
R=C_AL4_form.M_Get_column_height(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)Local_i));
return R;
}

public virtual void M_Set_column_height_by_alias(String X_Col,Double X_New_height){Int64 Local_i =0;
Local_i=((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Col);
if(Local_i<0)
return;
C_AL4_form.M_Set_form_column_height(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)Local_i),X_New_height);
}

/// <summary>
/// Asks C_AL4_form which control is active, passing the form's own link rather than its handle.
/// </summary>
public virtual AL4.Ref_obj M_Get_active(){AL4.Ref_obj R=C_Control.NoneObj_C_Control.hard_link;
AL4.AL4_object.Object_assign_hard(ref R, C_AL4_form.M_Obtain_active_control(THIS.hard_link).Obj );R.Ref_dec_hard();
return R;
}

/// <summary>
/// A none control is ignored. Otherwise the native control is activated, its M_activated hook runs,
/// and the form's state is recomputed through M_Any_change.
/// </summary>
public virtual void M_Set_active(AL4.Ref_obj X_C){
if(AL4.AL4_system.Is_none(X_C))
return;
C_AL4_form.M_Activate_control(((C_Form)THIS.hard_link.Obj).F_Handle,((C_Control)X_C.Obj).F_Handle);((C_Control)X_C.Obj).Do.M_activated();THIS.Do.M_Any_change(); 
}

/// <summary>
/// Empty virtual event hooks. M_operation_ended calls several of them by event kind, with F_sender_
/// set to the event's control for the duration of the call.
/// </summary>
public virtual void M_click(){}

public virtual void M_mouse_move(){}

public virtual void M_mouse_down(){}

public virtual void M_mouse_up(){}

public virtual void M_mouse_double_click(){}

public virtual Boolean M_mouse_wheel(){Boolean R=false;
return R;
}

public virtual void M_enter(){}

public virtual void M_leave(){}

public virtual void M_paint(){}

public virtual void M_paint_item(){}

public virtual Boolean M_paint_skip(){Boolean R=false;
return R;
}

/// <summary>
/// Removes every "B" from the previous default button's font style and appends "B" to the new
/// one's. For example, a previous style "BI" becomes "I", and a new button with style "I" becomes
/// "IB". The new button is stored even if it is the none-button, but only a real one gets the bold
/// mark.
/// </summary>
public virtual void M_Set_default(AL4.Ref_obj X_Def){
if(!AL4.AL4_system.Is_none(((C_Form)THIS.hard_link.Obj).F_Default_button)){
((C_Button)((C_Form)THIS.hard_link.Obj).F_Default_button.Obj).Do.M_Set_font_style(C_String_functions.M_Replace(((C_Button)((C_Form)THIS.hard_link.Obj).F_Default_button.Obj).Do.M_Get_font_style(),"B",""));}
C_AL4_form.M_Set_form_default_button(((C_Form)THIS.hard_link.Obj).F_Handle,((C_Button)X_Def.Obj).F_Handle);AL4.AL4_object.Object_assign_hard(ref ((C_Form)THIS.hard_link.Obj.write).F_Default_button, X_Def.Obj ); if(!AL4.AL4_system.Is_none(X_Def))((C_Button)X_Def.Obj).Do.M_Set_font_style(((C_Button)X_Def.Obj).Do.M_Get_font_style()+"B");
}

/// <summary>
/// Stores the cancel button and then passes its handle to the native form; X_Canc is cast to
/// C_Button without a none check.
/// </summary>
public virtual void M_Set_cancel(AL4.Ref_obj X_Canc){AL4.AL4_object.Object_assign_hard(ref ((C_Form)THIS.hard_link.Obj.write).F_Cancel_button, X_Canc.Obj ); C_AL4_form.M_Set_form_cancel_button(((C_Form)THIS.hard_link.Obj).F_Handle,((C_Button)X_Canc.Obj).F_Handle); 
}

/// <summary>
/// The point is built from two calls on the same handle, the true call giving the first coordinate
/// and the false call the second; M_mouse builds its point the same way.
/// </summary>
public virtual AL4.Ref_obj M_Get_popup_point(){AL4.Ref_obj R=C_Geometry.St_point.New();
 AL4.AL4_object.Object_assign_hard(ref R, C_Geometry.M_Pt(C_AL4_form.M_get_form_popup_point1(((C_Form)THIS.hard_link.Obj).F_Handle,true),C_AL4_form.M_get_form_popup_point1(((C_Form)THIS.hard_link.Obj).F_Handle,false)).Obj ); R.Ref_dec_hard();
return R;
}

public virtual Byte M_mouse_button(){Byte R=0;
R=0;
R=C_AL4_form.M_Form_mouse_button(((C_Form)THIS.hard_link.Obj).F_Handle);
return R;
}

public virtual AL4.Ref_obj M_mouse(){AL4.Ref_obj R=C_Geometry.St_point.New();
 AL4.AL4_object.Object_assign_hard(ref R, C_Geometry.M_Pt(C_AL4_form.M_get_mouse_point(((C_Form)THIS.hard_link.Obj).F_Handle,true),C_AL4_form.M_get_mouse_point(((C_Form)THIS.hard_link.Obj).F_Handle,false)).Obj ); R.Ref_dec_hard();
return R;
}

/// <summary>
/// A stored F_r_vertical_wheel that is not near 0 takes precedence over the native wheel value.
/// </summary>
public virtual Double M_vertical_wheel(){Double R=0;
R=0;
if(C_Mathematics.M_Near(((C_Form)THIS.hard_link.Obj).F_r_vertical_wheel,0))
R=C_AL4_form.M_Form_vertical_wheel(((C_Form)THIS.hard_link.Obj).F_Handle);
else{R=((C_Form)THIS.hard_link.Obj).F_r_vertical_wheel;
}
return R;
}

/// <summary>
/// Key hooks answer 0 here; subclasses override them to return another value.
/// </summary>
public virtual Byte M_key_down(){Byte R=0;
R=0;
return R;
}

public virtual Byte M_key_up(){Byte R=0;
R=0;
return R;
}

public virtual Byte M_key_press(){Byte R=0;
R=0;
return R;
}

public virtual void M_timer(){}

public virtual void M_moved(){}

public virtual void M_resize(){}

public virtual void M_value_change(){}

/// <summary>
/// Makes X_C the sender only for the M_value_change call and restores the earlier sender in
/// finally, so nested notifications unwind correctly. M_Any_change then runs with the outer sender
/// back in place.
/// </summary>
public virtual void M_Notify_value_change(AL4.Ref_obj X_C){AL4.Ref_obj Local_prev_sender = C_Control.NoneObj_C_Control.hard_link;AL4.AL4_object.Object_assign_hard(ref Local_prev_sender, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj );try{AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, X_C.Obj );THIS.Do.M_value_change();}finally{AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, Local_prev_sender.Obj );}THIS.Do.M_Any_change(); 
}

public virtual void M_selection_change(){}

/// <summary>
/// True while M_Any_change is in its main work or while DESTRUCT runs.
/// </summary>
public virtual Boolean M_In_any_change(){Boolean R=false;
R=((C_Form)THIS.hard_link.Obj).F_any_change_handling;
return R;
}

/// <summary>
/// Resyncs the form after a change: shows or hides columns, updates the disabled and hidden state
/// of tracked controls, and adjusts column layout. The guards below decide whether the work runs
/// now, is remembered for later, or is skipped.
/// </summary>
public virtual void M_Any_change(){Boolean Local_visible =false ;Boolean Local_want_visible =false ;Boolean Local_want_hide =false ;Boolean Local_need_show_disable =false ;Boolean Local_need_adjust_1 =false ;Int64 Local_color_c =0;AL4.Ref_obj Local_c =C_Control.NoneObj_C_Control.hard_link ;try{
// While layout is suspended the request is only flagged; M_do_resume_layout replays it once when
// the count returns to 0.
if(((C_Form)THIS.hard_link.Obj).F_suspended_count>0)
{((C_Form)THIS.hard_link.Obj.write).F_any_change_while_suspended=true;
return;}
// Nothing happens during CONSTRUCT or without a native handle, and nothing is remembered for later
// in that case.
if(((C_Form)THIS.hard_link.Obj).F_in_construct || ((C_Form)THIS.hard_link.Obj).F_Handle==0)
return;
// Inside a nested event (level above 1) the work is deferred through F_need_any_change, which
// M_operation_ended checks after dispatching its queued events.
if(((C_Form)THIS.hard_link.Obj).F_level_event>1)
{((C_Form)THIS.hard_link.Obj.write).F_need_any_change=true;
return;}
// Re-entrancy guard: a call made from one of the control callbacks below while the work is running
// is dropped.
if(((C_Form)THIS.hard_link.Obj).F_any_change_handling)
return;
// With count 0 the work runs inside M_Suspend_layout/M_resume_layout, so calls triggered by
// control updates hit the count check above and are replayed once after resume.
if(((C_Form)THIS.hard_link.Obj).F_suspended_count==0)
{THIS.Do.M_Suspend_layout();
// The need-show flag lets only the first wanted-visible column with layout 0 stay visible.
try{Local_need_show_disable=true;
{String Local_prev_menu =((C_Form)THIS.hard_link.Obj).F_menu_alias ;try
{((C_Form)THIS.hard_link.Obj.write).F_menu_alias="";
{Boolean Local_prev_any_change_handling =((C_Form)THIS.hard_link.Obj).F_any_change_handling ;try
{((C_Form)THIS.hard_link.Obj.write).F_any_change_handling=true;
// For each column, the current native visibility is compared with the wish from
// M_column_hidden(alias); F_aliases is read at the same index as F_columns.
for(int Local_count=((C_Form)THIS.hard_link.Obj).F_columns.Count,Local_k=0;Local_k<Local_count;Local_k++){Local_color_c = (Int64)((C_Form)THIS.hard_link.Obj).F_columns.get_int(Local_k);if(--AL4.AL4_system.global_activity_counter<0)AL4.AL4_system.check_long_operation();Local_visible=C_AL4_form.M_Get_column_visible(Local_color_c);Local_want_visible=!THIS.Do.M_column_hidden(((C_Form)THIS.hard_link.Obj).F_aliases.get_str(Local_k));
// Among columns with layout 0, the first wanted-visible one uses up the flag and every later one
// is forced hidden. For example, layout-0 columns A, B and C all wanted visible leave only A
// shown. Columns with other layouts follow M_column_hidden alone.
if(C_AL4_form.M_Get_column_layout(Local_color_c)==0)
if(Local_want_visible)
if(Local_need_show_disable)
Local_need_show_disable=false;else
Local_want_visible=false;if(Local_visible!=Local_want_visible)
{C_AL4_form.M_Set_column_visible(Local_color_c,Local_want_visible);
// Records whether any column's visibility changed, which triggers a second column adjustment
// below.
Local_need_adjust_1=Local_need_adjust_1||!(Local_visible==Local_want_visible);}}
// Each grayable control is given the form's M_disabled answer while F_sender_ points at it, so an
// override of M_disabled can decide per control through M_sender.
for(int Local_count=((C_Form)THIS.hard_link.Obj).F_grayable.Count,Local_k=0;Local_k<Local_count;Local_k++){AL4.AL4_object.Object_assign_hard(ref Local_c, ((C_Form)THIS.hard_link.Obj).F_grayable.get_obj(Local_k).Obj );if(--AL4.AL4_system.global_activity_counter<0)AL4.AL4_system.check_long_operation();
{AL4.Ref_obj Local_prev_sender =C_Control.NoneObj_C_Control.hard_link;AL4.AL4_object.Object_assign_hard(ref Local_prev_sender, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj );try{AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, Local_c.Obj );((C_Control)Local_c.Obj).Do.M_set_disabled(THIS.Do.M_disabled());}finally{AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, Local_prev_sender.Obj );}}}
// Each control in F_can_hide is passed false through M_set_hidden, again with F_sender_ set to
// that control during the call.
for(int Local_count=((C_Form)THIS.hard_link.Obj).F_can_hide.Count,Local_k=0;Local_k<Local_count;Local_k++){AL4.AL4_object.Object_assign_hard(ref Local_c, ((C_Form)THIS.hard_link.Obj).F_can_hide.get_obj(Local_k).Obj );if(--AL4.AL4_system.global_activity_counter<0)AL4.AL4_system.check_long_operation();
{AL4.Ref_obj Local_prev_sender =C_Control.NoneObj_C_Control.hard_link;AL4.AL4_object.Object_assign_hard(ref Local_prev_sender, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj );try{AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, Local_c.Obj );Local_want_hide=false;((C_Control)Local_c.Obj).Do.M_set_hidden(Local_want_hide);}finally{AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, Local_prev_sender.Obj );}}}
// Runs the column adjustment while F_any_change_handling is still set; the finally blocks then
// restore the previous handling flag and menu alias.
C_AL4_form.M_Adjust_columns(((C_Form)THIS.hard_link.Obj).F_Handle);}
finally{((C_Form)THIS.hard_link.Obj.write).F_any_change_handling=Local_prev_any_change_handling ;}
}}
finally{((C_Form)THIS.hard_link.Obj.write).F_menu_alias=Local_prev_menu ;}
}
// When visibility changed, columns are adjusted again with F_adjust_horizontal_controls set for
// that call only.
if(Local_need_adjust_1)
{Boolean Local_prev_adjust_horizontal_c_2 =((C_Form)THIS.hard_link.Obj).F_adjust_horizontal_controls ;try
{((C_Form)THIS.hard_link.Obj.write).F_adjust_horizontal_controls=true;
C_AL4_form.M_Adjust_columns(((C_Form)THIS.hard_link.Obj).F_Handle);}
finally{((C_Form)THIS.hard_link.Obj.write).F_adjust_horizontal_controls=Local_prev_adjust_horizontal_c_2 ;}
}
}finally{THIS.Do.M_resume_layout();}
return;
}
// Reached only when F_suspended_count is below 0, which M_do_resume_layout sets to -1 during its
// replay. It does the same work as above but without suspending or resuming layout itself, since
// the caller already wraps it in native suspend and resume.
Local_need_show_disable=true;
{String Local_prev_menu_3 =((C_Form)THIS.hard_link.Obj).F_menu_alias ;try
{((C_Form)THIS.hard_link.Obj.write).F_menu_alias="";
{Boolean Local_prev_any_change_handling_4 =((C_Form)THIS.hard_link.Obj).F_any_change_handling ;try
{((C_Form)THIS.hard_link.Obj.write).F_any_change_handling=true;
for(int Local_count=((C_Form)THIS.hard_link.Obj).F_columns.Count,Local_k=0;Local_k<Local_count;Local_k++){Local_color_c = (Int64)((C_Form)THIS.hard_link.Obj).F_columns.get_int(Local_k);if(--AL4.AL4_system.global_activity_counter<0)AL4.AL4_system.check_long_operation();Local_visible=C_AL4_form.M_Get_column_visible(Local_color_c);Local_want_visible=!THIS.Do.M_column_hidden(((C_Form)THIS.hard_link.Obj).F_aliases.get_str(Local_k));
if(C_AL4_form.M_Get_column_layout(Local_color_c)==0)
if(Local_want_visible)
if(Local_need_show_disable)
Local_need_show_disable=false;else
Local_want_visible=false;if(Local_visible!=Local_want_visible)
{C_AL4_form.M_Set_column_visible(Local_color_c,Local_want_visible);
Local_need_adjust_1=Local_need_adjust_1||!(Local_visible==Local_want_visible);}}
for(int Local_count=((C_Form)THIS.hard_link.Obj).F_grayable.Count,Local_k=0;Local_k<Local_count;Local_k++){AL4.AL4_object.Object_assign_hard(ref Local_c, ((C_Form)THIS.hard_link.Obj).F_grayable.get_obj(Local_k).Obj );if(--AL4.AL4_system.global_activity_counter<0)AL4.AL4_system.check_long_operation();
{AL4.Ref_obj Local_prev_sender =C_Control.NoneObj_C_Control.hard_link;AL4.AL4_object.Object_assign_hard(ref Local_prev_sender, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj );try{AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, Local_c.Obj );((C_Control)Local_c.Obj).Do.M_set_disabled(THIS.Do.M_disabled());}finally{AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, Local_prev_sender.Obj );}}}
for(int Local_count=((C_Form)THIS.hard_link.Obj).F_can_hide.Count,Local_k=0;Local_k<Local_count;Local_k++){AL4.AL4_object.Object_assign_hard(ref Local_c, ((C_Form)THIS.hard_link.Obj).F_can_hide.get_obj(Local_k).Obj );if(--AL4.AL4_system.global_activity_counter<0)AL4.AL4_system.check_long_operation();
{AL4.Ref_obj Local_prev_sender =C_Control.NoneObj_C_Control.hard_link;AL4.AL4_object.Object_assign_hard(ref Local_prev_sender, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj );try{AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, Local_c.Obj );Local_want_hide=false;((C_Control)Local_c.Obj).Do.M_set_hidden(Local_want_hide);}finally{AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, Local_prev_sender.Obj );}}}
C_AL4_form.M_Adjust_columns(((C_Form)THIS.hard_link.Obj).F_Handle);}
finally{((C_Form)THIS.hard_link.Obj.write).F_any_change_handling=Local_prev_any_change_handling_4 ;}
}}
finally{((C_Form)THIS.hard_link.Obj.write).F_menu_alias=Local_prev_menu_3 ;}
}
if(Local_need_adjust_1)
{Boolean Local_prev_adjust_horizontal_c_1 =((C_Form)THIS.hard_link.Obj).F_adjust_horizontal_controls ;try
{((C_Form)THIS.hard_link.Obj.write).F_adjust_horizontal_controls=true;
C_AL4_form.M_Adjust_columns(((C_Form)THIS.hard_link.Obj).F_Handle);}
finally{((C_Form)THIS.hard_link.Obj.write).F_adjust_horizontal_controls=Local_prev_adjust_horizontal_c_1 ;}
}
}finally{Local_c.Ref_dec_hard();}
}

/// <summary>
/// Nested suspends are counted, and only the transition from 0 to 1 suspends the native layout.
/// </summary>
public virtual void M_do_suspend_layout(){((C_Form)THIS.hard_link.Obj.write).F_suspended_count=((C_Form)THIS.hard_link.Obj).F_suspended_count+1;
if(((C_Form)THIS.hard_link.Obj).F_suspended_count==1){
C_AL4_form.M_Form_suspend_layout(((C_Form)THIS.hard_link.Obj).F_Handle);
}
}

/// <summary>
/// M_Suspend_layout and M_resume_layout are the public pair; every suspend must be matched by one
/// resume, or the count never returns to 0 and M_Any_change stays deferred.
/// </summary>
public virtual void M_Suspend_layout(){THIS.Do.M_do_suspend_layout();
}

public virtual void M_resume_layout(){THIS.Do.M_do_resume_layout();
}

/// <summary>
/// Decrements the count and resumes native layout only when it reaches 0.
/// </summary>
public virtual void M_do_resume_layout(){((C_Form)THIS.hard_link.Obj.write).F_suspended_count=((C_Form)THIS.hard_link.Obj).F_suspended_count-1;
if(((C_Form)THIS.hard_link.Obj).F_suspended_count==0)
{C_AL4_form.M_Form_resume_layout(((C_Form)THIS.hard_link.Obj).F_Handle);
// Replays one deferred M_Any_change after the resume. The flag is cleared first, so requests
// raised during the replay do not loop.
if(((C_Form)THIS.hard_link.Obj).F_any_change_while_suspended)
{((C_Form)THIS.hard_link.Obj.write).F_any_change_while_suspended=false;
// The count is set to -1 for the replay so M_Any_change passes the suspended check and takes its
// second path, which does not call M_Suspend_layout again. The finally block puts the count back
// to 0.
Int64 Local_prev_suspended_count =((C_Form)THIS.hard_link.Obj).F_suspended_count ;try
{((C_Form)THIS.hard_link.Obj.write).F_suspended_count=-1;
C_AL4_form.M_Form_suspend_layout(((C_Form)THIS.hard_link.Obj).F_Handle);
THIS.Do.M_Any_change();
C_AL4_form.M_Form_resume_layout(((C_Form)THIS.hard_link.Obj).F_Handle);
}
finally{((C_Form)THIS.hard_link.Obj.write).F_suspended_count=Local_prev_suspended_count ;}
// Adjusts columns once more after the replayed change has been laid out.
C_AL4_form.M_Adjust_columns(((C_Form)THIS.hard_link.Obj).F_Handle);
}
}
}

/// <summary>
/// Answers false here; M_Any_change applies this answer to every grayable control, with the control
/// available through M_sender.
/// </summary>
public virtual Boolean M_disabled(){Boolean R=false;
return R;
}

public virtual Boolean M_hidden_control(){Boolean R=false;
R=false;
return R;
}

public virtual void M_scrolled(){}

/// <summary>
/// Creates the screen's shared long-operation object through M_do_long_operation on first use and
/// returns that same object afterwards, so all forms of one screen share it.
/// </summary>
public virtual AL4.Ref_obj M_Long_operation(){AL4.Ref_obj R=C_Long_operation.NoneObj_C_Long_operation.hard_link;
if(AL4.AL4_system.Is_none(((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal)){
AL4.AL4_object.Object_assign_hard(ref ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj.write).F_long_operation_internal, C_AL4_form.M_do_long_operation(THIS.hard_link,((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal).Obj ); ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal.Ref_dec_hard();}
AL4.AL4_object.Object_assign_hard(ref R, ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal.Obj );
return R;
}

/// <summary>
/// Starts handling an event of kind X_Kind from X_Sender. Inside an outer event, unless the policy
/// symbol is "i" or "k", the event is queued for M_operation_ended instead of running now.
/// Otherwise the nesting level rises by 2, and the current sender and kind are pushed so
/// M_operation_ended can restore them. With F_Can_stop_long_operation set, it also counts
/// long-operation depth and claims the screen's operation slot.
/// </summary>
public virtual void M_operation_started(Byte X_Kind,AL4.Ref_obj X_Sender){String Local_replace ="" ;Int64 Local_i =0;AL4.Ref_obj Local_for =C_Form.St_event_q.New();try{
// The policy symbol comes from F_how_to_handle for this event kind; an empty symbol or any symbol
// other than "i" or "k" allows queueing.
Local_replace=AL4.AL4_system.Single_symbol(((C_Form)THIS.hard_link.Obj).F_how_to_handle,X_Kind);
if(Local_replace.Length<=0 || "ik".IndexOf(Local_replace)<0)
{if(((C_Form)THIS.hard_link.Obj).F_level_event>0)
{Int64 Local_count=((C_Form)THIS.hard_link.Obj).F_handling_events.Count;
for(Local_i=0;Local_i<Local_count;Local_i++){if(--AL4.AL4_system.global_activity_counter<0)AL4.AL4_system.check_long_operation();
// An event of the same kind and sender that is already being dispatched from F_handling_events is
// dropped.
if(((C_Form.St_event_q)((C_Form)THIS.hard_link.Obj).F_handling_events.get_obj((int)Local_i).Obj).f_Kind_e==X_Kind && ((C_Form.St_event_q)((C_Form)THIS.hard_link.Obj).F_handling_events.get_obj((int)Local_i).Obj).f_Sender_.Obj == X_Sender.Obj)
return;}
// The queue is scanned from the end. Under policy "s" an existing queued copy makes the new event
// be dropped; under any other policy older copies are deleted, so only the newest stays queued.
for(Local_i=((C_Form)THIS.hard_link.Obj).F_queue_events.Count-1;Local_i>-1;Local_i--){if(--AL4.AL4_system.global_activity_counter<0)AL4.AL4_system.check_long_operation();
if(((C_Form.St_event_q)((C_Form)THIS.hard_link.Obj).F_queue_events.get_obj((int)Local_i).Obj).f_Kind_e==X_Kind && ((C_Form.St_event_q)((C_Form)THIS.hard_link.Obj).F_queue_events.get_obj((int)Local_i).Obj).f_Sender_.Obj == X_Sender.Obj)
{if(Local_replace.Equals("s"))
return;
((C_Form)THIS.hard_link.Obj.write).F_queue_events.Del_struc((int)Local_i);}}
// Builds the queue entry with a weak link to the sender and appends its Clone to F_queue_events.
AL4.AL4_object.Object_assign_hard(ref Local_for, C_Form.St_event_q.New().Obj );for(;;){((C_Form.St_event_q)Local_for.Obj.write).f_Kind_e = X_Kind;
AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_event_q)Local_for.Obj.write).f_Sender_, X_Sender.Obj );break;}
((C_Form)THIS.hard_link.Obj.write).F_queue_events.Add(((AL4.Structure_any)Local_for.Obj).Clone());
return;}}
((C_Form)THIS.hard_link.Obj.write).F_level_event=((C_Form)THIS.hard_link.Obj).F_level_event+2;
((C_Form)THIS.hard_link.Obj.write).F_stack_senders.Add(((C_Form)THIS.hard_link.Obj).F_sender_);
((C_Form)THIS.hard_link.Obj.write).F_stack_kinds.Add(((C_Form)THIS.hard_link.Obj).F_Current_event);
((C_Form)THIS.hard_link.Obj.write).F_Current_event=X_Kind;
// A sender that As_obj cannot turn into a control is stored as the none-control.
AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, AL4.AL4_system.As_obj(X_Sender,C_Control.NoneObj_C_Control.hard_link).Obj );
// Without F_Can_stop_long_operation only the screen's last-activity time is updated, and the
// long-operation counter is left alone.
if(!((C_Form)THIS.hard_link.Obj).F_Can_stop_long_operation)
{C_Screen.M_Last_time_set();
return;}
// When the screen has no owning form yet, this form takes the slot. On the outermost entry it also
// records the alias of the current event, taken from the sender's alias or, when that is empty,
// the menu alias. F_In_long_operation is then incremented on every entry.
if(((C_Form)THIS.hard_link.Obj).F_In_long_operation<=0 || ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_Form_operation_.Obj != THIS.hard_link.Obj)
{if(AL4.AL4_system.Is_none(((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_Form_operation_))
{if(((C_Form)THIS.hard_link.Obj).F_In_long_operation==0)
{((C_Form)THIS.hard_link.Obj.write).F_Alias_current_event=((C_Control)THIS.Do.M_sender().Obj).F_Alias;
if("".Equals(((C_Control)THIS.Do.M_sender().Obj).F_Alias))
((C_Form)THIS.hard_link.Obj.write).F_Alias_current_event=((C_Form)THIS.hard_link.Obj).F_menu_alias;}
AL4.AL4_object.Object_assign_weak(ref ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj.write).F_Form_operation_, THIS.hard_link.Obj );}}
((C_Form)THIS.hard_link.Obj.write).F_In_long_operation=((C_Form)THIS.hard_link.Obj).F_In_long_operation+1;
C_Screen.M_Last_time_set();
}catch(OutOfMemoryException ex){AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1)throw;return;}
finally{Local_for.Discard_struct();}
}

/// <summary>
/// Finishes an event started by M_operation_started. It first dispatches queued events, then lowers
/// the level by 2 and runs a deferred M_Any_change, then pops the sender and kind stacks. Finally,
/// with long operations enabled, it unwinds the long-operation count.
/// </summary>
public virtual void M_operation_ended(Byte X_Kind){Int64 Local_i =0;try{
// Appends queued entries to F_handling_events from last to first, so a queue e0, e1, e2 is added
// as e2, e1, e0.
for(Local_i=((C_Form)THIS.hard_link.Obj).F_queue_events.Count-1;Local_i>-1;Local_i--){if(--AL4.AL4_system.global_activity_counter<0)AL4.AL4_system.check_long_operation();
((C_Form)THIS.hard_link.Obj.write).F_handling_events.Add(((AL4.Structure_any)((AL4.Structure_any)((C_Form)THIS.hard_link.Obj).F_queue_events.get_obj((int)Local_i).Obj).Clone().Obj).Clone());}
((C_Form)THIS.hard_link.Obj.write).F_queue_events.Clear();
// Handling runs from the end of F_handling_events, so the example dispatches e0, e1, e2 in the
// order they were queued. Each entry is removed after its handler has run. Kinds with no case here
// are discarded without a call.
for(Local_i=((C_Form)THIS.hard_link.Obj).F_handling_events.Count-1;Local_i>-1;Local_i--){if(--AL4.AL4_system.global_activity_counter<0)AL4.AL4_system.check_long_operation();
{AL4.Ref_obj Local_prev_sender =C_Control.NoneObj_C_Control.hard_link;AL4.AL4_object.Object_assign_hard(ref Local_prev_sender, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj );try{AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, AL4.AL4_system.As_obj(((C_Form.St_event_q)((C_Form)THIS.hard_link.Obj).F_handling_events.get_obj((int)Local_i).Obj).f_Sender_,C_Control.NoneObj_C_Control.hard_link).Obj );switch(((C_Form.St_event_q)((C_Form)THIS.hard_link.Obj).F_handling_events.get_obj((int)Local_i).Obj).f_Kind_e){case 0:THIS.Do.M_click();break;
case 3:THIS.Do.M_activated();break;
case 5:THIS.Do.M_value_change();break;
case 6:THIS.Do.M_selection_change();break;
case 7:THIS.Do.M_resize();break;
case 8:THIS.Do.M_moved();break;
case 9:THIS.Do.M_shown();break;
case 10:THIS.Do.M_mouse_move();break;
case 11:THIS.Do.M_mouse_down();break;
case 12:THIS.Do.M_mouse_up();break;
case 13:THIS.Do.M_mouse_double_click();break;
case 18:THIS.Do.M_timer();break;
case 20:THIS.Do.M_menu_item();break;
}}finally{AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, Local_prev_sender.Obj );}	}
((C_Form)THIS.hard_link.Obj).F_handling_events.Del_struc((int)Local_i);}
((C_Form)THIS.hard_link.Obj.write).F_level_event=((C_Form)THIS.hard_link.Obj).F_level_event-2;
// The level is floored at 0, which matters after M_timer_deactivated has lowered it by 1.
if(((C_Form)THIS.hard_link.Obj).F_level_event<0)
((C_Form)THIS.hard_link.Obj.write).F_level_event=0;
// Runs the M_Any_change that was deferred while the level was above 1, through
// C_AL4_form.M_Call_any_change.
if(((C_Form)THIS.hard_link.Obj).F_need_any_change)
{((C_Form)THIS.hard_link.Obj.write).F_need_any_change=false;
C_AL4_form.M_Call_any_change(THIS.hard_link);}
// Pops the sender and event kind pushed by M_operation_started; the two stacks must stay in step
// with the calls to it.
AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, ((C_Form)THIS.hard_link.Obj).F_stack_senders.get_obj(((C_Form)THIS.hard_link.Obj).F_stack_senders.Count-1).Obj );
((C_Form)THIS.hard_link.Obj.write).F_stack_senders.Delete(((C_Form)THIS.hard_link.Obj).F_stack_senders.Count-1);
((C_Form)THIS.hard_link.Obj.write).F_Current_event=((C_Form)THIS.hard_link.Obj).F_stack_kinds.get_byte(((C_Form)THIS.hard_link.Obj).F_stack_kinds.Count-1);
((C_Form)THIS.hard_link.Obj.write).F_stack_kinds.Delete(((C_Form)THIS.hard_link.Obj).F_stack_kinds.Count-1);
// Long-operation unwinding mirrors the increment in M_operation_started and happens only when
// F_Can_stop_long_operation is set.
if(!((C_Form)THIS.hard_link.Obj).F_Can_stop_long_operation)
return;
((C_Form)THIS.hard_link.Obj.write).F_In_long_operation=((C_Form)THIS.hard_link.Obj).F_In_long_operation-1;
// When the outermost long operation ends, the shared indicator is turned off, the screen's slot is
// released if this form holds it, and the form is enabled again.
if(((C_Form)THIS.hard_link.Obj).F_In_long_operation==0)
{if(!AL4.AL4_system.Is_none(((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal))
((C_Long_operation)((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal.Obj).Do.M_Indicate(false);
if(((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_Form_operation_.Obj == THIS.hard_link.Obj)
AL4.AL4_object.Object_assign_weak(ref ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj.write).F_Form_operation_, C_Form.NoneObj_C_Form.hard_link.Obj );
C_AL4_form.M_Set_form_enabled(((C_Form)THIS.hard_link.Obj).F_Handle,true);}
}catch(OutOfMemoryException ex){AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1)throw;}
}

/// <summary>
/// During a timer event (kind 18, which M_operation_ended maps to M_timer) the level is made odd.
/// With Safe_rest giving the remainder by 2, level 2 becomes 2+0-1 = 1 and level 3 stays 3+1-1 = 3.
/// At level 1, M_Any_change no longer defers, while new events are still queued because the level
/// is above 0.
/// </summary>
public virtual void M_timer_deactivated(AL4.Ref_obj X_T){
if(((C_Form)THIS.hard_link.Obj).F_Current_event==18){
((C_Form)THIS.hard_link.Obj.write).F_level_event=((C_Form)THIS.hard_link.Obj).F_level_event+AL4.AL4_system.Safe_rest(((C_Form)THIS.hard_link.Obj).F_level_event,2)-1;}
}

public virtual void M_enable(Boolean X_E){
C_AL4_form.M_Set_form_enabled(((C_Form)THIS.hard_link.Obj).F_Handle,X_E);
}

/// <summary>
/// X_What selects letters W, H, L and T. "*" or an empty string means all four. Nothing is saved
/// when M_State() returns 1.
/// </summary>
public virtual void M_Save_bounds(String X_App,String X_Section,String X_What){String Local_what ="";AL4.Ref_obj Local_c = C_Config.NoneObj_C_Config.hard_link;try{
if(THIS.Do.M_State()==1)
return;
// Without "A" in X_What, saving is skipped during construction, before M_Restore_bounds has loaded
// bounds, or while the form is not visible. "A" bypasses these checks.
if("A".Length<=0 || X_What.IndexOf("A")<0)
{if(((C_Form)THIS.hard_link.Obj).F_in_construct || !((C_Form)THIS.hard_link.Obj).F_loaded_bounds || !THIS.Do.M_Visible())
{return;}
}
Local_what=C_String_functions.M_Upper(X_What);
// The "*" test looks at X_What, while the letters are then matched against its upper-cased copy,
// so "wh" saves width and height.
if("*".Length>0 && X_What.IndexOf("*")>=0 || "".Equals(X_What))
Local_what="WHLT";
{
// Values go to the X_Section section of a write config opened for X_App.
AL4.AL4_object.Object_assign_hard(ref Local_c, C_Config.M_New_write_config(X_App,0,X_Section).Obj );Local_c.Ref_dec_hard();
// CWidth and CHeight are also saved only when the lower-cased platform text built from
// M_Dot_net_version and M_Windows_ver contains "linux". M_Restore_bounds uses them only in that
// same case.
if("W".Length>0 && Local_what.IndexOf("W")>=0)
{if("linux".Length>0 && C_String_functions.M_Lower("C#;.Net("+C_System_functions.M_Dot_net_version()+");Windows("+C_System_functions.M_Windows_ver()+")").IndexOf("linux")>=0)
{((C_Config)Local_c.Obj).Do.M_Set_r("CWidth",THIS.Do.M_Client_width());}
((C_Config)Local_c.Obj).Do.M_Set_r("Width",THIS.Do.M_Width());}
if("H".Length>0 && Local_what.IndexOf("H")>=0)
{((C_Config)Local_c.Obj).Do.M_Set_r("Height",THIS.Do.M_Height());
if("linux".Length>0 && C_String_functions.M_Lower("C#;.Net("+C_System_functions.M_Dot_net_version()+");Windows("+C_System_functions.M_Windows_ver()+")").IndexOf("linux")>=0)
{((C_Config)Local_c.Obj).Do.M_Set_r("CHeight",THIS.Do.M_Client_height());}
}
// Left and top are saved as the form's current native position.
if("L".Length>0 && Local_what.IndexOf("L")>=0)
((C_Config)Local_c.Obj).Do.M_Set_r("Left",THIS.Do.M_Left());
if("T".Length>0 && Local_what.IndexOf("T")>=0)
((C_Config)Local_c.Obj).Do.M_Set_r("Top",THIS.Do.M_Top());
}}finally{Local_c.Ref_dec_hard();}
}

/// <summary>
/// Reads the bounds saved by M_Save_bounds and marks F_loaded_bounds true, which M_Save_bounds
/// later requires unless "A" is given. Letters are case-sensitive here. Lower-case "l" and "t"
/// apply the position immediately and without clamping. Upper-case "W" and "H" together set the
/// size clamped to a monitor. Upper-case "L" and "T" together set the position clamped at the end.
/// </summary>
public virtual void M_Restore_bounds(String X_App,String X_Section,String X_What){AL4.Ref_obj Local_c = C_Config.NoneObj_C_Config.hard_link;String Local_used_what ="" ;Double Local_t =0;Double Local_l =0;try{
{
AL4.AL4_object.Object_assign_hard(ref Local_c, C_Config.M_New_read_config(X_App,0,X_Section).Obj );Local_c.Ref_dec_hard();
Local_used_what=X_What;
// For example, "" or "*" becomes "WHLT". That applies Width and Height through M_Set_size option
// 0, then Left and Top through M_Set_position option 0, and uses neither lower-case branch.
if("*".Length>0 && X_What.IndexOf("*")>=0 || X_What.Equals(""))
Local_used_what="WHLT";
{
// Lower-case letters position the form directly through option 2 before any size is applied.
if("l".Length>0 && Local_used_what.IndexOf("l")>=0 && ((C_Config)Local_c.Obj).Do.M_Present("Left"))
{Local_l=((C_Config)Local_c.Obj).Do.M_Real("Left");
THIS.Do.M_Set_position(Local_l,THIS.Do.M_Top(),2);}
if("t".Length>0 && Local_used_what.IndexOf("t")>=0 && ((C_Config)Local_c.Obj).Do.M_Present("Top"))
{Local_t=((C_Config)Local_c.Obj).Do.M_Real("Top");
THIS.Do.M_Set_position(THIS.Do.M_Left(),Local_t,2);}
// Both upper-case W and H must be requested and both stored values present. Otherwise the fallback
// matches "w" and "h" in either case and sets each present dimension on its own, without monitor
// clamping.
if("W".Length>0 && Local_used_what.IndexOf("W")>=0 && ((C_Config)Local_c.Obj).Do.M_Present("Width") && 
"H".Length>0 && Local_used_what.IndexOf("H")>=0 && ((C_Config)Local_c.Obj).Do.M_Present("Height"))
{if("linux".Length>0 && C_String_functions.M_Lower("C#;.Net("+C_System_functions.M_Dot_net_version()+");Windows("+C_System_functions.M_Windows_ver()+")").IndexOf("linux")>=0 && ((C_Config)Local_c.Obj).Do.M_Present("CHeight"))
THIS.Do.M_Set_client_size(((C_Config)Local_c.Obj).Do.M_Real("CWidth"),((C_Config)Local_c.Obj).Do.M_Real("CHeight"),0);else
THIS.Do.M_Set_size(((C_Config)Local_c.Obj).Do.M_Real("Width"),((C_Config)Local_c.Obj).Do.M_Real("Height"),0);}
else
{if("w".Length>0 && C_String_functions.M_Lower(Local_used_what).IndexOf("w")>=0 && ((C_Config)Local_c.Obj).Do.M_Present("Width"))
THIS.Do.M_Set_width(((C_Config)Local_c.Obj).Do.M_Real("Width"));
if("h".Length>0 && C_String_functions.M_Lower(Local_used_what).IndexOf("h")>=0 && ((C_Config)Local_c.Obj).Do.M_Present("Height"))
THIS.Do.M_Set_height(((C_Config)Local_c.Obj).Do.M_Real("Height"));}
}
// The clamped position is applied after the size so the final size is used when fitting the form
// inside its monitor.
if("L".Length>0 && Local_used_what.IndexOf("L")>=0 && ((C_Config)Local_c.Obj).Do.M_Present("Left") && "T".Length>0 && Local_used_what.IndexOf("T")>=0 && ((C_Config)Local_c.Obj).Do.M_Present("Top"))
{THIS.Do.M_Set_position(((C_Config)Local_c.Obj).Do.M_Real("Left"),((C_Config)Local_c.Obj).Do.M_Real("Top"),0);}
}
((C_Form)THIS.hard_link.Obj.write).F_loaded_bounds=true;
}finally{Local_c.Ref_dec_hard();}
}

/// <summary>
/// Returns the native form state as a byte; M_Save_bounds refuses to save when it is 1.
/// </summary>
public virtual Byte M_State(){Byte R=0;
R=C_AL4_form.M_Get_form_state(((C_Form)THIS.hard_link.Obj).F_Handle);
return R;
}

public virtual void M_Set_state(Byte X_Value){
C_AL4_form.M_Set_form_state(((C_Form)THIS.hard_link.Obj).F_Handle,X_Value);
}

/// <summary>
/// Empty or default hooks: M_Show_modal and M_version_layout return empty strings here.
/// </summary>
public virtual void M_ready(String X_Result_to_set){}

public virtual String M_Show_modal(AL4.Ref_obj X_Parent){String R="";
return R;
}

public virtual void M_Get_info(){}

public virtual String M_version_layout(){String R="";
return R;
}

/// <summary>
/// Forwards an invalidate request for the native form handle.
/// </summary>
public virtual void M_Invalidate(){
C_AL4_form.M_Invalidate_form(((C_Form)THIS.hard_link.Obj).F_Handle);

}

public virtual void M_decorate_ask_message_dialog(AL4.Ref_obj X_d){}

/// <summary>
/// Compares object identity with the screen's F_Main_form_, so only the form stored there counts as
/// main.
/// </summary>
public virtual Boolean M_Is_main_form(){Boolean R=false;
R=((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_Main_form_.Obj==THIS.hard_link.Obj;
return R;
}

}}
