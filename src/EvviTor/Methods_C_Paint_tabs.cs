/*
 * Drives a strip of tabs drawn on a paint box. It keeps the selected index, lays out each title as
 * a four-point polygon, paints the tabs, lets a click select a tab and lets a drag scroll the
 * strip. M_before_paint is the hub: it rebuilds F_tabs_coord_x, F_tabs_widths and F_shape from the
 * titles and the current F_offset_x, and the mouse handlers later hit-test against those lists, so
 * they reflect the last paint. M_Select stores the index, sets F_need_move_to_view and repaints,
 * and the next paint then scrolls the offset so the tab shows, clamped by M_correct and
 * M_calculate_max. A drag runs from M_mouse_down (records the press point and offset) through
 * M_mouse_move (shifts the offset) to M_mouse_up (ends it).
 */
using System;
namespace EvviTor
{
/// <summary>
/// Method set bound to one C_Paint_tabs object; every member reads that object's fields through
/// THIS.hard_link.Obj and writes them through .write.
/// </summary>
public class Methods_C_Paint_tabs:Methods_C_Paintbox
{
/// <summary>
/// Typed view of This_obj; when nothing is bound it yields the shared
/// C_Paint_tabs.NoneObj_C_Paint_tabs placeholder instead of null.
/// </summary>
public C_Paint_tabs THIS
{
get
{ 
 if(This_obj==null)
  {
  return C_Paint_tabs.NoneObj_C_Paint_tabs;
  }
 return (C_Paint_tabs)This_obj;
}
}
/// <summary>
/// Binds these methods to the given tabs object; the parameterless constructor leaves This_obj
/// unset, so THIS falls back to the placeholder.
/// </summary>
public Methods_C_Paint_tabs(C_Paint_tabs obj_this):base()
{
This_obj=obj_this;
}
public Methods_C_Paint_tabs():base()
{
}
/// <summary>
/// Returns the number of titles in F_Tabs. Like the other guarded handlers here, it throws
/// TooDeepRecursionException once the shared Recursion_counter passes Max_recursion_deep, and
/// finally restores the counter on every exit.
/// </summary>
public override long M_Count()
{
if ((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep))
 {
 throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter+1;
long T_M_Count=0L;
try
{
{
T_M_Count=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count;
return T_M_Count;
}}
catch(AL4.TooDeepRecursionException exception)
{
// The catch runs before finally, so the counter still includes this call. Only at the outermost
// level (counter 1) is the exception reported and swallowed with 0 returned; any nested level
// rethrows, so the whole chain unwinds.
AL4.AL4_system.Any_exception(exception);
if ((AL4.AL4_system.Recursion_counter>1))
 {
 throw;
}
return (long)0L;
}
finally
{
AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter-1;
}
}
virtual public long M_Current()
{
long T_M_Current=0L;
T_M_Current=((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab;
return T_M_Current;
}
/// <summary>
/// Changes the selection and informs the form. A negative index, or one at or beyond the tab count,
/// is ignored without any effect, so an empty strip can never get a selection here. Reselecting the
/// current index is not filtered out and notifies again. Otherwise it stores the index, asks the
/// next paint to scroll the tab into view, repaints, and calls C_Form.M_Notify_sel_change while the
/// form's F_sender_ points at this control.
/// </summary>
virtual public void M_Select(long X_Index)
{
if ((X_Index<0L)||(X_Index>=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count))
 {
return;
}
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_Current_tab)=X_Index;
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_need_move_to_view)=true;
THIS.Do.M_Invalidate_all();
// Temp1 takes a hard reference to the form's current sender, so that object stays alive while
// F_sender_ holds only a weak link to this control.
AL4.Ref_obj Temp1=C_Control.NoneObj_C_Control.hard_link;
AL4.AL4_object.Object_assign_hard(ref Temp1,((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_sender_.Obj);
try
{
// The form sees this control as the sender only while the notification runs.
AL4.AL4_object.Object_assign_weak(ref((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_,THIS.hard_link.Obj);
C_Form.M_Notify_sel_change(((C_Paint_tabs)THIS.hard_link.Obj).F_Form_);
}
finally
{
// Puts the previous sender back even if the notification throws, then drops the hard reference
// taken above.
AL4.AL4_object.Object_assign_weak(ref((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_,Temp1.Obj);
Temp1.Ref_dec_hard();
}}
/// <summary>
/// Handles a press. It records the drag start, hit-tests the tabs against the shapes from the last
/// paint, selects a hit tab and decides whether a drag may begin. The selected tab is tested first.
/// Then one scan runs from the first tab up to the selected one, and another from the last tab down
/// to the one after it. The first hit stops everything.
/// </summary>
public override void M_mouse_down()
{
if ((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep))
 {
 throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter+1;
// Every point holder below is a fresh struct, released with Discard_struct in finally.
AL4.Ref_obj p=C_Geometry.St_point.New();
double total_offset=0.0;
long new_index=0L;
AL4.Ref_obj p1=C_Geometry.St_point.New();
AL4.Ref_obj p2=C_Geometry.St_point.New();
long T_For_prime_1=0L;
long i=0L;
long T_For_prime_2=0L;
long j=0L;
long k=0L;
AL4.Ref_obj p3=C_Geometry.St_point.New();
AL4.Ref_obj p4=C_Geometry.St_point.New();
AL4.Ref_obj p5=C_Geometry.St_point.New();
AL4.Ref_obj p6=C_Geometry.St_point.New();
AL4.Ref_obj pc=C_Geometry.St_point.New();
AL4.Ref_obj p7=C_Geometry.St_point.New();
AL4.Ref_obj p8=C_Geometry.St_point.New();
AL4.Ref_obj p9=C_Geometry.St_point.New();
AL4.Ref_obj pd=C_Geometry.St_point.New();
AL4.Ref_obj p11=C_Geometry.St_point.New();
AL4.Ref_obj p12=C_Geometry.St_point.New();
AL4.Ref_obj p13=C_Geometry.St_point.New();
AL4.Ref_obj p14=C_Geometry.St_point.New();
AL4.Ref_obj p10=C_Geometry.St_point.New();
AL4.Ref_obj p15=C_Geometry.St_point.New();
AL4.Ref_obj pe=C_Geometry.St_point.New();
double max_width=0.0;
try
{
{
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_lmb_down)=(THIS.Do.M_mouse_button()==1);
// Each M_mouse() result is stored with Object_assign_hard and then balanced at once with
// Ref_dec_hard; every point below uses the same pairing.
AL4.AL4_object.Object_assign_hard(ref p,THIS.Do.M_mouse().Obj);
p.Ref_dec_hard();
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_x_down)=((C_Geometry.St_point)p.Obj).f_X;
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_offset_down)=((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x;
// F_tabs_coord_x is kept without the scroll offset, so subtracting F_offset_x maps the mouse x
// into that unscrolled space. Example: offset -40 and mouse x 100 give 140 in tab coordinates.
total_offset=(0.0-((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x);
// -1 means no tab has been hit yet; each later scan stops as soon as this becomes 0 or more.
new_index=(-1L);
AL4.AL4_object.Object_assign_hard(ref p1,THIS.Do.M_mouse().Obj);
p1.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref p2,THIS.Do.M_mouse().Obj);
p2.Ref_dec_hard();
// The selected tab is taken when the mouse x falls in its [left, left + width) span; only x is
// compared, so any y on the strip counts.
if ((((((C_Geometry.St_point)p1.Obj).f_X+total_offset)>=((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real((int)((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab))&&((((C_Geometry.St_point)p2.Obj).f_X+total_offset)<(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real((int)((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)+((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real((int)((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)))))
 {
(new_index)=((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab;
}
// F_shape holds four points per tab, so tab i uses entries 4i to 4i+3 (bottom-left, top-left,
// top-right, bottom-right, as laid out in M_before_paint). For example, tab 2 uses entries 8 to
// 11.
T_For_prime_1=0L;
T_For_prime_2=((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab+1;
i=T_For_prime_1;
for (;i<T_For_prime_2;i++)
 {
// Every loop iteration in this file decrements the shared global_activity_counter and calls
// check_long_operation once the counter drops below zero.
if ((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0)
 {
 AL4.AL4_system.check_long_operation();
}
// A hit from the selected-tab test, or from an earlier pass, ends the loop before any further
// work.
if ((new_index>=0L))
 {
break;
}
j=i;
k=(j*4);
AL4.AL4_object.Object_assign_hard(ref p3,THIS.Do.M_mouse().Obj);
p3.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref p4,THIS.Do.M_mouse().Obj);
p4.Ref_dec_hard();
// Coarse test: the mouse x lies between the tab's bottom-left and bottom-right x, which already
// include the scroll offset.
if (((((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)k).Obj).f_X<=((C_Geometry.St_point)p3.Obj).f_X)&&(((C_Geometry.St_point)p4.Obj).f_X<=((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(k+3L)).Obj).f_X)))
 {
// Reaching the selected tab means the earlier test already missed it, so this scan ends here; the
// scan from the right still runs.
if ((i==((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab))
 {
break;
}
if ((i<((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab))
 {
AL4.AL4_object.Object_assign_hard(ref p5,THIS.Do.M_mouse().Obj);
p5.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref p6,THIS.Do.M_mouse().Obj);
p6.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref pc,THIS.Do.M_mouse().Obj);
pc.Ref_dec_hard();
// Rejects the cut-away corner left of the slanted left edge. The point counts as outside when it
// is left of the top-left x and half its height above the bottom-left point exceeds its distance
// right of that point. Example: bottom-left at x 10, y 23 and top-left x 18. A mouse at x 12, y 13
// gives 10/2 = 5 > 2, so it is outside. A mouse at x 16 gives 5 > 6, which is false, so tab i is
// hit.
if (!((((C_Geometry.St_point)p5.Obj).f_X<((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(k+1L)).Obj).f_X)&&(AL4.AL4_system.Safe_div((((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)k).Obj).f_Y-((C_Geometry.St_point)p6.Obj).f_Y),2.0)>(((C_Geometry.St_point)pc.Obj).f_X-((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)k).Obj).f_X))))
 {
(new_index)=i;
break;
}
}
else
 {
AL4.AL4_object.Object_assign_hard(ref p7,THIS.Do.M_mouse().Obj);
p7.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref p8,THIS.Do.M_mouse().Obj);
p8.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref p9,THIS.Do.M_mouse().Obj);
p9.Ref_dec_hard();
// Mirror test for a slanted right edge, measured from the top-right point k+2. The point counts as
// outside when it is right of that point and half its height above the bottom exceeds its distance
// past it.
if (!((((C_Geometry.St_point)p7.Obj).f_X>((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(k+2L)).Obj).f_X)&&(AL4.AL4_system.Safe_div((((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)k).Obj).f_Y-((C_Geometry.St_point)p8.Obj).f_Y),2.0)>(((C_Geometry.St_point)p9.Obj).f_X-((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(k+2L)).Obj).f_X))))
 {
(new_index)=i;
break;
}
}
}
}
// Scans from the last tab down to the one after the selected tab, with the same per-tab tests.
T_For_prime_1=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count-1;
T_For_prime_2=((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab;
i=T_For_prime_1;
for (;i>T_For_prime_2;i--)
 {
if ((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0)
 {
 AL4.AL4_system.check_long_operation();
}
if ((new_index>=0L))
 {
break;
}
j=i;
k=(j*4);
AL4.AL4_object.Object_assign_hard(ref pd,THIS.Do.M_mouse().Obj);
pd.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref p11,THIS.Do.M_mouse().Obj);
p11.Ref_dec_hard();
if (((((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)k).Obj).f_X<=((C_Geometry.St_point)pd.Obj).f_X)&&(((C_Geometry.St_point)p11.Obj).f_X<=((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(k+3L)).Obj).f_X)))
 {
if ((i==((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab))
 {
break;
}
if ((i<((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab))
 {
AL4.AL4_object.Object_assign_hard(ref p12,THIS.Do.M_mouse().Obj);
p12.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref p13,THIS.Do.M_mouse().Obj);
p13.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref p14,THIS.Do.M_mouse().Obj);
p14.Ref_dec_hard();
if (!((((C_Geometry.St_point)p12.Obj).f_X<((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(k+1L)).Obj).f_X)&&(AL4.AL4_system.Safe_div((((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)k).Obj).f_Y-((C_Geometry.St_point)p13.Obj).f_Y),2.0)>(((C_Geometry.St_point)p14.Obj).f_X-((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)k).Obj).f_X))))
 {
(new_index)=i;
break;
}
}
else
 {
AL4.AL4_object.Object_assign_hard(ref p10,THIS.Do.M_mouse().Obj);
p10.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref p15,THIS.Do.M_mouse().Obj);
p15.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref pe,THIS.Do.M_mouse().Obj);
pe.Ref_dec_hard();
if (!((((C_Geometry.St_point)p10.Obj).f_X>((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(k+2L)).Obj).f_X)&&(AL4.AL4_system.Safe_div((((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)k).Obj).f_Y-((C_Geometry.St_point)p15.Obj).f_Y),2.0)>(((C_Geometry.St_point)pe.Obj).f_X-((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(k+2L)).Obj).f_X))))
 {
(new_index)=i;
break;
}
}
}
}
// Selection changes only on a hit; a press on an empty part of the strip keeps the current tab but
// has still recorded the drag start above.
if ((new_index>=0L))
 {
THIS.Do.M_Select(new_index);
}
// Only button 1 can start a drag; for any other button F_lmb_down was already set false above.
if ((THIS.Do.M_mouse_button()!=1))
 {
return;
}
// When the strip is unscrolled and the last tab's right edge fits within the usable width, there
// is nothing to drag, so the drag flag is cleared at once. Example: last tab at 300 with width 80
// and max_width 500 gives 380 <= 500, so no drag.
max_width=THIS.Do.M_calculate_max();
if ((C_Mathematics.M_Near(((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x,0.0)&&((((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.Count-1)+((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count-1))<=max_width)))
 {
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_lmb_down)=false;
return;
}
}}
catch(AL4.TooDeepRecursionException exception1)
{
AL4.AL4_system.Any_exception(exception1);
if ((AL4.AL4_system.Recursion_counter>1))
 {
 throw;
}
return;
}
finally
{
AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter-1;
p.Discard_struct();
p1.Discard_struct();
p2.Discard_struct();
p3.Discard_struct();
p4.Discard_struct();
p5.Discard_struct();
p6.Discard_struct();
pc.Discard_struct();
p7.Discard_struct();
p8.Discard_struct();
p9.Discard_struct();
pd.Discard_struct();
p11.Discard_struct();
p12.Discard_struct();
p13.Discard_struct();
p14.Discard_struct();
p10.Discard_struct();
p15.Discard_struct();
pe.Discard_struct();
}}
/// <summary>
/// Computes the usable width for the strip: the control width, capped by the form's width and by
/// the total horizontal span of all screens. l tracks the smallest monitor left x and r the largest
/// right edge, and both start at 0, so the span always includes x 0. Example: monitors at x -1280
/// (width 1280) and x 0 (width 1920) give l -1280, r 1920 and a span of 3200.
/// </summary>
virtual public double M_calculate_max()
{
double T_M_calculate_max=0.0;
double max_width=0.0;
double l=0.0;
double r=0.0;
long T_For_prime_3=0L;
long T_For_prime_4=0L;
long i=0L;
AL4.Ref_obj monitor=C_Geometry.St_rect.New();
AL4.Ref_obj work=C_Geometry.St_rect.New();
try
{
{
max_width=THIS.Do.M_Width();
if ((max_width>((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Width()))
 {
(max_width)=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Width();
}
l=0.0;
r=0.0;
T_For_prime_3=0L;
// The loop covers monitor indexes 0 to count - 1. With a count of 0 it never runs, the span stays
// 0, and max_width is then capped to 0.
T_For_prime_4=C_AL4_form.M_Count_screen_monitors(((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Handle)-1;
T_For_prime_4++;
i=T_For_prime_3;
for (;i<T_For_prime_4;i++)
 {
if ((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0)
 {
 AL4.AL4_system.check_long_operation();
}
// monitor and work are filled from the same four values; monitor supplies the left bound and work
// the right bound.
AL4.AL4_object.Object_assign_hard(ref monitor,C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref((C_Geometry.St_rect)monitor.Obj.write).f_Loc,C_Geometry.M_Pt(C_AL4_form.M_do_Get_screen_monitor(i,"X"),C_AL4_form.M_do_Get_screen_monitor(i,"Y")).Obj);
((C_Geometry.St_rect)monitor.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)monitor.Obj.write).f_Width=C_AL4_form.M_do_Get_screen_monitor(i,"W");
((C_Geometry.St_rect)monitor.Obj.write).f_Height=C_AL4_form.M_do_Get_screen_monitor(i,"H");
(l)=C_Paint_tabs.M_min(l,((C_Geometry.St_point)((C_Geometry.St_rect)monitor.Obj).f_Loc.Obj).f_X);
AL4.AL4_object.Object_assign_hard(ref work,C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref((C_Geometry.St_rect)work.Obj.write).f_Loc,C_Geometry.M_Pt(C_AL4_form.M_do_Get_screen_monitor(i,"X"),C_AL4_form.M_do_Get_screen_monitor(i,"Y")).Obj);
((C_Geometry.St_rect)work.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)work.Obj.write).f_Width=C_AL4_form.M_do_Get_screen_monitor(i,"W");
((C_Geometry.St_rect)work.Obj.write).f_Height=C_AL4_form.M_do_Get_screen_monitor(i,"H");
(r)=C_Paint_tabs.M_max(r,C_Geometry.M_Right(work));
}
if ((max_width>(r-l)))
 {
(max_width)=(r-l);
}
T_M_calculate_max=max_width;
return T_M_calculate_max;
}}
finally
{
monitor.Discard_struct();
work.Discard_struct();
}}
/// <summary>
/// Ends a drag. The flag is cleared only if it was set, and nothing else changes, so the offset
/// reached by M_mouse_move stays.
/// </summary>
public override void M_mouse_up()
{
if ((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep))
 {
 throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter+1;
try
{
{
if ((!((C_Paint_tabs)THIS.hard_link.Obj).F_lmb_down))
 {
return;
}
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_lmb_down)=false;
}}
catch(AL4.TooDeepRecursionException exception)
{
AL4.AL4_system.Any_exception(exception);
if ((AL4.AL4_system.Recursion_counter>1))
 {
 throw;
}
return;
}
finally
{
AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter-1;
}}
/// <summary>
/// Scrolls the strip while a drag is active. The new offset is the offset at press time plus how
/// far the mouse has moved since then. It is clamped as in M_correct: the last tab's right edge may
/// not end before max_width minus half the control height, and the offset may never be positive.
/// </summary>
public override void M_mouse_move()
{
if ((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep))
 {
 throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter+1;
double new_offset=0.0;
AL4.Ref_obj p=C_Geometry.St_point.New();
double max_width=0.0;
try
{
{
if ((!((C_Paint_tabs)THIS.hard_link.Obj).F_lmb_down))
 {
return;
}
AL4.AL4_object.Object_assign_hard(ref p,THIS.Do.M_mouse().Obj);
p.Ref_dec_hard();
(new_offset)=(((C_Geometry.St_point)p.Obj).f_X-((C_Paint_tabs)THIS.hard_link.Obj).F_x_down+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_down);
max_width=0.0;
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_offset_x)=new_offset;
(max_width)=THIS.Do.M_calculate_max();
// Example: last tab at 300 with width 100, max_width 400 and height 24 give a limit of 388. Offset
// -20 puts the right edge at 380 < 388, so the offset becomes 388 - 400 = -12.
if ((((((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x+((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.Count-1))+((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count-1))<(max_width-AL4.AL4_system.Safe_div(THIS.Do.M_Height(),2.0))))
 {
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_offset_x)=(((max_width-AL4.AL4_system.Safe_div(THIS.Do.M_Height(),2.0))-((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.Count-1))-((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count-1));
}
// This cap is applied second, so when all tabs fit (the rule above would push the offset positive)
// the strip stays at 0.
if ((((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x>0.0))
 {
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_offset_x)=0.0;
}
(((C_Control)THIS.hard_link.Obj.write).F_stop_handling)=true;
// Repaints so that M_before_paint rebuilds the shapes at the new offset.
THIS.Do.M_Invalidate_all();
}}
catch(AL4.TooDeepRecursionException exception)
{
AL4.AL4_system.Any_exception(exception);
if ((AL4.AL4_system.Recursion_counter>1))
 {
 throw;
}
return;
}
finally
{
AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter-1;
p.Discard_struct();
}}
/// <summary>
/// Clamps a candidate offset with the same two rules as M_mouse_move, without writing any field.
/// First it keeps the last tab's right edge at or beyond max_width minus half the height, then it
/// caps the result at 0. Example: candidate -500, last tab ending at 600, max_width 400 and height
/// 24 give -500 + 600 = 100 &lt; 388, so the result becomes 388 - 600 = -212.
/// </summary>
virtual public double M_correct(double X_N)
{
double T_M_correct=0.0;
double temp=0.0;
double max_width=0.0;
temp=X_N;
max_width=THIS.Do.M_calculate_max();
if ((((temp+((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.Count-1))+((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count-1))<(max_width-AL4.AL4_system.Safe_div(THIS.Do.M_Height(),2.0))))
 {
(temp)=(((max_width-AL4.AL4_system.Safe_div(THIS.Do.M_Height(),2.0))-((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.Count-1))-((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count-1));
}
if ((temp>0.0))
 {
(temp)=0.0;
}
T_M_correct=temp;
return T_M_correct;
}
/// <summary>
/// Paints the whole strip and refreshes the layout that the mouse handlers rely on. It prepares and
/// erases the canvas and lays out every tab. It then paints the tabs left of the selection from the
/// left, and the rest from the right end back to the selection, so the selected tab is painted last
/// and on top. Finally, if F_need_move_to_view is set, it scrolls that tab into view.
/// M_call_paint_item is called with F_Drawing_tab -1 first, then with each tab index as that tab is
/// drawn, and with -2 at the end.
/// </summary>
public override void M_before_paint()
{
if ((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep))
 {
 throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter+1;
string tab=(string)null;
string total_title=(string)null;
AL4.Ref_obj shape=C_Geometry.St_rect.New();
double ht=0.0;
double u=0.0;
double l=0.0;
AL4.Ref_obj pa=C_Geometry.St_point.New();
AL4.Ref_obj pb=C_Geometry.St_point.New();
AL4.Ref_obj p15=C_Geometry.St_point.New();
AL4.Ref_obj p16=C_Geometry.St_point.New();
AL4.Ref_obj p17=C_Geometry.St_point.New();
AL4.Ref_obj p18=C_Geometry.St_point.New();
AL4.Ref_obj p19=C_Geometry.St_point.New();
AL4.Ref_obj p20=C_Geometry.St_point.New();
AL4.Ref_obj p21=C_Geometry.St_point.New();
AL4.Ref_obj p22=C_Geometry.St_point.New();
AL4.Ref_obj pf=C_Geometry.St_point.New();
AL4.Ref_obj p23=C_Geometry.St_point.New();
long T_For_prime_4=0L;
long i=0L;
long new_ind_backup_1=0L;
AL4.FixAObj fixed_a=new AL4.FixAObj(C_Geometry.St_point.NoneObj_St_point.hard_link);
double mid=0.0;
AL4.Ref_obj rct=C_Geometry.St_rect.New();
AL4.FixAObj fixed_a1=new AL4.FixAObj(C_Geometry.St_point.NoneObj_St_point.hard_link);
long T_For_prime_5=0L;
long j=0L;
AL4.Ref_obj rct1=C_Geometry.St_rect.New();
AL4.FixAObj fixed_a2=new AL4.FixAObj(C_Geometry.St_point.NoneObj_St_point.hard_link);
AL4.FixAObj fixed_a3=new AL4.FixAObj(C_Geometry.St_point.NoneObj_St_point.hard_link);
AL4.Ref_obj rct3=C_Geometry.St_rect.New();
long act_tab=0L;
double penalty=0.0;
long ind=0L;
double visible_width=0.0;
AL4.Ref_obj vis=C_Geometry.St_rect.New();
double length_of_prev_tab=0.0;
double length_of_next_tab=0.0;
double x_pos=0.0;
double y_pos=0.0;
AL4.Ref_obj p24=C_Geometry.St_point.New();
AL4.Ref_obj p25=C_Geometry.St_point.New();
double ph=0.0;
AL4.Ref_obj pg=C_Geometry.St_point.New();
AL4.Ref_obj p26=C_Geometry.St_point.New();
AL4.Ref_obj p27=C_Geometry.St_point.New();
double pds=0.0;
AL4.Ref_obj p28=C_Geometry.St_point.New();
long foreground=0L;
long T_For_prime_6=0L;
long T_For_prime_7=0L;
long T_For_prime_8=0L;
long T_For_prime_9=0L;
long T_For_prime_10=0L;
long T_For_prime_11=0L;
long T_For_prime_12=0L;
long T_For_prime_13=0L;
long back=0L;
AL4.Ref_obj clip=C_Geometry.St_rect.NoneObj_St_rect.hard_link;
try
{
{
base.M_before_paint();
((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Reset_transform();
// The background comes from the form's custom color when custom colors are on, otherwise from a
// system color chosen by index.
if ((((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors))
 {
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background)=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background;
}
else
 {
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background)=C_Canvas.M_System_color(((byte)19));
}
(((C_Font)((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Face)=THIS.Do.M_Get_font_face();
(((C_Font)((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size)=THIS.Do.M_Get_font_size();
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_Drawing_tab)=(-1L);
// First hook call, with F_Drawing_tab -1, made before anything is erased or laid out.
THIS.Do.M_call_paint_item();
// M_Erase runs with the foreground temporarily set to the background color; finally puts the
// original foreground back even if erasing throws.
foreground=((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground;
try
{
(((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground)=((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Background;
((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Erase();
}
finally
{
(((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground)=foreground;
}
// Joins all titles so that one measurement gives a text height covering every title. Starting from
// null is harmless, because C# string concatenation treats null as empty.
T_For_prime_4=0L;
T_For_prime_5=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count;
i=T_For_prime_4;
for (;i<T_For_prime_5;i++)
 {
(tab)=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.get_str((int)i);
if ((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0)
 {
 AL4.AL4_system.check_long_operation();
}
(total_title)=(total_title+tab);
}
AL4.AL4_object.Object_assign_hard(ref shape,((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(total_title+"$").Obj);
shape.Ref_dec_hard();
// ht, the measured height plus 2, sets the tab height; u, an eighth of ht, is the step by which
// the selected tab rises above the others. Example: text height 14 gives ht 16 and u 2.
ht=((C_Geometry.St_rect)shape.Obj).f_Height+2.0;
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_Ht)=ht;
u=AL4.AL4_system.Safe_div(ht,8.0);
((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.Clear();
((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Clear();
((C_Paint_tabs)THIS.hard_link.Obj).F_shape.Clear();
(l)=0.0;
T_For_prime_6=0L;
T_For_prime_7=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count;
i=T_For_prime_6;
for (;i<T_For_prime_7;i++)
 {
(tab)=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.get_str((int)i);
if ((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0)
 {
 AL4.AL4_system.check_long_operation();
}
if ((((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors))
 {
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground)=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_foreground;
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background)=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background;
}
else
 {
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground)=C_Canvas.M_System_color(((byte)22));
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background)=C_Canvas.M_System_color(((byte)4));
}
(((C_Font)((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold)=false;
AL4.AL4_object.Object_assign_hard(ref shape,((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(tab).Obj);
shape.Ref_dec_hard();
((C_Paint_tabs)THIS.hard_link.Obj.write).F_tabs_coord_x.Add(l);
((C_Paint_tabs)THIS.hard_link.Obj.write).F_tabs_widths.Add(C_Sorting.M_Minimum_of_two_values(((C_Geometry.St_rect)shape.Obj).f_Width+ht,((C_Paint_tabs)THIS.hard_link.Obj).F_Restrict_tab_width));
(((C_Geometry.St_rect)shape.Obj.write).f_Width)=((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count-1);
// Tabs left of the selection are slanted on the left (top-left is ht/2 in from bottom-left) and
// reach ht/4 past their slot. Their top is at height minus ht minus 2. Example: l 0, width 100, ht
// 16, height 24 give x 0, 8, 104, 104 and y 23, 6, 6, 23. After the four points, the stored width
// becomes bottom-right x minus bottom-left x, here 104.
if ((i<((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab))
 {
x_pos=(l+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x);
y_pos=THIS.Do.M_Height()-1.0;
AL4.AL4_object.Object_assign_hard(ref pa,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)pa.Obj.write).f_X)=x_pos;
(((C_Geometry.St_point)pa.Obj.write).f_Y)=y_pos;
((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)pa.Obj).Clone());
x_pos=(((l+(AL4.AL4_system.Safe_div(ht,2.0)))+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x));
y_pos=((THIS.Do.M_Height()-ht)-2.0);
AL4.AL4_object.Object_assign_hard(ref pb,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)pb.Obj.write).f_X)=x_pos;
(((C_Geometry.St_point)pb.Obj.write).f_Y)=y_pos;
((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)pb.Obj).Clone());
x_pos=(((l+(AL4.AL4_system.Safe_div(ht,4.0))+((C_Geometry.St_rect)shape.Obj).f_Width)+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x));
y_pos=((THIS.Do.M_Height()-ht)-2.0);
AL4.AL4_object.Object_assign_hard(ref p15,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p15.Obj.write).f_X)=x_pos;
(((C_Geometry.St_point)p15.Obj.write).f_Y)=y_pos;
((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)p15.Obj).Clone());
x_pos=(((l+(AL4.AL4_system.Safe_div(ht,4.0))+((C_Geometry.St_rect)shape.Obj).f_Width)+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x));
y_pos=THIS.Do.M_Height()-1.0;
AL4.AL4_object.Object_assign_hard(ref p16,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p16.Obj.write).f_X)=x_pos;
(((C_Geometry.St_point)p16.Obj.write).f_Y)=y_pos;
((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)p16.Obj).Clone());
((C_Paint_tabs)THIS.hard_link.Obj.write).F_tabs_widths.set_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count-1,(((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj(((C_Paint_tabs)THIS.hard_link.Obj).F_shape.Count-1).Obj).f_X-((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj(((C_Paint_tabs)THIS.hard_link.Obj).F_shape.Count-1-3).Obj).f_X));
}
else
 if ((i==((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab))
 {
// The selected tab's colors: with custom colors each channel is the average of the custom color
// and a system color; otherwise the system colors are used alone.
if ((((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors))
 {
// The mask 16711422 (0xFEFEFE) clears the low bit of each of the three low bytes, so adding two
// colors cannot carry from one byte into the next; shifting the sum right by one halves each byte.
// The top bytes are added separately, moved into place with <<23 (one short of 24, which halves
// them) and masked to the top byte. Example: channels 0x80 and 0x40 give 0x60.
new_ind_backup_1=C_Canvas.M_System_color(((byte)20));
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background)=(AL4.AL4_system.ShiftRight((((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background&16711422L)+(new_ind_backup_1&16711422L),1)|(((AL4.AL4_system.ShiftRight(((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background,24)+AL4.AL4_system.ShiftRight(new_ind_backup_1,24))<<23)&-16777216L));
new_ind_backup_1=C_Canvas.M_System_color(((byte)21));
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground)=(AL4.AL4_system.ShiftRight((((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_foreground&16711422L)+(new_ind_backup_1&16711422L),1)|(((AL4.AL4_system.ShiftRight(((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_foreground,24)+AL4.AL4_system.ShiftRight(new_ind_backup_1,24))<<23)&-16777216L));
}
else
 {
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background)=C_Canvas.M_System_color(((byte)20));
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground)=C_Canvas.M_System_color(((byte)21));
}
// The selected tab has straight sides, runs to the bottom edge and is raised by 2u, with a width
// of ht plus its slot width. Example: l 200, ht 16, u 2, slot 100, height 24 give x 200, 200, 316,
// 316 and y 24, 4, 4, 24, so the stored width becomes 116.
x_pos=(l+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x);
y_pos=THIS.Do.M_Height();
AL4.AL4_object.Object_assign_hard(ref p17,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p17.Obj.write).f_X)=x_pos;
(((C_Geometry.St_point)p17.Obj.write).f_Y)=y_pos;
((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)p17.Obj).Clone());
x_pos=(l+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x);
y_pos=((THIS.Do.M_Height()-ht)-(u*2.0));
AL4.AL4_object.Object_assign_hard(ref p18,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p18.Obj.write).f_X)=x_pos;
(((C_Geometry.St_point)p18.Obj.write).f_Y)=y_pos;
((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)p18.Obj).Clone());
x_pos=(((l+ht)+((C_Geometry.St_rect)shape.Obj).f_Width)+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x);
y_pos=((THIS.Do.M_Height()-ht)-(u*2.0));
AL4.AL4_object.Object_assign_hard(ref p19,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p19.Obj.write).f_X)=x_pos;
(((C_Geometry.St_point)p19.Obj.write).f_Y)=y_pos;
((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)p19.Obj).Clone());
x_pos=(((l+ht)+((C_Geometry.St_rect)shape.Obj).f_Width)+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x);
y_pos=THIS.Do.M_Height();
AL4.AL4_object.Object_assign_hard(ref p20,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p20.Obj.write).f_X)=x_pos;
(((C_Geometry.St_point)p20.Obj.write).f_Y)=y_pos;
((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)p20.Obj).Clone());
((C_Paint_tabs)THIS.hard_link.Obj.write).F_tabs_widths.set_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count-1,(((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj(((C_Paint_tabs)THIS.hard_link.Obj).F_shape.Count-1).Obj).f_X-((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj(((C_Paint_tabs)THIS.hard_link.Obj).F_shape.Count-1-3).Obj).f_X));
}
else
 if ((i>((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab))
 {
// Tabs right of the selection are slanted on the right and start 0.75·ht in from l, so their left
// part sits under the tab before. Their top is at height minus ht minus u. Example: l 300, ht 16,
// u 2, slot 100, height 24 give x 312, 312, 408, 416 and y 23, 6, 6, 23, so the stored width
// becomes 104.
x_pos=(((l+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x)+(ht*0.75)));
y_pos=THIS.Do.M_Height()-1.0;
AL4.AL4_object.Object_assign_hard(ref p21,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p21.Obj.write).f_X)=x_pos;
(((C_Geometry.St_point)p21.Obj.write).f_Y)=y_pos;
((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)p21.Obj).Clone());
x_pos=(((l+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x)+(ht*0.75)));
y_pos=((THIS.Do.M_Height()-ht)-u);
AL4.AL4_object.Object_assign_hard(ref p22,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p22.Obj.write).f_X)=x_pos;
(((C_Geometry.St_point)p22.Obj.write).f_Y)=y_pos;
((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)p22.Obj).Clone());
x_pos=(((l+(AL4.AL4_system.Safe_div(ht,2.0))+((C_Geometry.St_rect)shape.Obj).f_Width)+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x));
y_pos=((THIS.Do.M_Height()-ht)-u);
AL4.AL4_object.Object_assign_hard(ref pf,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)pf.Obj.write).f_X)=x_pos;
(((C_Geometry.St_point)pf.Obj.write).f_Y)=y_pos;
((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)pf.Obj).Clone());
x_pos=(((l+ht)+((C_Geometry.St_rect)shape.Obj).f_Width)+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x);
y_pos=THIS.Do.M_Height()-1.0;
AL4.AL4_object.Object_assign_hard(ref p23,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p23.Obj.write).f_X)=x_pos;
(((C_Geometry.St_point)p23.Obj.write).f_Y)=y_pos;
((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)p23.Obj).Clone());
((C_Paint_tabs)THIS.hard_link.Obj.write).F_tabs_widths.set_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count-1,(((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj(((C_Paint_tabs)THIS.hard_link.Obj).F_shape.Count-1).Obj).f_X-((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj(((C_Paint_tabs)THIS.hard_link.Obj).F_shape.Count-1-3).Obj).f_X));
}
(l)=(l+((C_Geometry.St_rect)shape.Obj).f_Width);
}
// Paints tabs 0 to current - 1 in ascending order, so each one overlaps the one before it. Each
// tab gets the normal colors, a hook call with its index, its filled polygon, and then its title
// clipped to the polygon's box.
T_For_prime_6=0L;
T_For_prime_7=(((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)-1;
T_For_prime_7++;
i=T_For_prime_6;
for (;i<T_For_prime_7;i++)
 {
(tab)=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.get_str((int)i);
if ((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0)
 {
 AL4.AL4_system.check_long_operation();
}
if ((((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors))
 {
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground)=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_foreground;
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background)=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background;
}
else
 {
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground)=C_Canvas.M_System_color(((byte)22));
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background)=C_Canvas.M_System_color(((byte)4));
}
(((C_Font)((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold)=false;
AL4.AL4_object.Object_assign_hard(ref shape,((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(tab).Obj);
shape.Ref_dec_hard();
((C_Paint_tabs)THIS.hard_link.Obj.write).F_tabs_coord_x.Add(l);
((C_Paint_tabs)THIS.hard_link.Obj.write).F_tabs_widths.Add(C_Sorting.M_Minimum_of_two_values(((C_Geometry.St_rect)shape.Obj).f_Width+ht,((C_Paint_tabs)THIS.hard_link.Obj).F_Restrict_tab_width));
(((C_Geometry.St_rect)shape.Obj.write).f_Width)=((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count-1);
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_Drawing_tab)=i;
THIS.Do.M_call_paint_item();
(j)=(i*4);
// Each FixAObj is disposed before being replaced by a new view of this tab's shape points 4i to
// 4i+3; finally clears the last one.
fixed_a.Dispose();
fixed_a=new AL4.FixAObj(((C_Paint_tabs)THIS.hard_link.Obj).F_shape,(int)j,(int)(j+3L));
((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Poly(fixed_a,true);
(mid)=(((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)j).Obj).f_X+AL4.AL4_system.Safe_div(ht,2.0));
fixed_a1.Dispose();
fixed_a1=new AL4.FixAObj(((C_Paint_tabs)THIS.hard_link.Obj).F_shape,(int)j,(int)(j+3L));
// rct is the clip box derived from the four points. The title is anchored at mid, which is ht/2
// right of the tab's bottom-left point.
AL4.AL4_object.Object_assign_hard(ref rct,C_Paint_tabs.M_clip_from_shape(fixed_a1).Obj);
rct.Ref_dec_hard();
// clip keeps the canvas's previous clip so that finally can restore it after this tab's text is
// drawn.
clip=C_Geometry.St_rect.NoneObj_St_rect.hard_link;
AL4.AL4_object.Object_assign_hard(ref clip,((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Clip.Obj);
try
{
AL4.AL4_object.Object_assign_hard(ref((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip,((AL4.Structure_any)rct.Obj).Clone().Obj);
((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Clip.Ref_dec_hard();
// Runs up to Length - 1 passes. Each pass measures the current title and stops once it is narrower
// than the clip box; otherwise it replaces the title with AL4_system.Substring(tab, 0, Length -
// 2). A title of zero or one character skips the loop.
T_For_prime_8=tab.Length-1;
T_For_prime_9=1L;
T_For_prime_9--;
ind=T_For_prime_8;
for (;ind>T_For_prime_9;ind--)
 {
if ((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0)
 {
 AL4.AL4_system.check_long_operation();
}
AL4.AL4_object.Object_assign_hard(ref rct1,((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(tab).Obj);
rct1.Ref_dec_hard();
if ((((C_Geometry.St_rect)rct1.Obj).f_Width<((C_Geometry.St_rect)rct.Obj).f_Width))
 {
break;
}
(tab)=AL4.AL4_system.Substring(tab,0,(tab.Length-1)-1);
}
// A highlighted tab gets two extra copies of its title in F_Color_highlight, at height minus ht
// minus 1.65 and minus 2.0, before the normal title at minus 1.0. The foreground is restored in
// finally.
if ((((C_Paint_tabs)THIS.hard_link.Obj).F_Highlight.get_bool((int)i)))
 {
new_ind_backup_1=((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground;
try
{
(((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground)=((C_Paint_tabs)THIS.hard_link.Obj).F_Color_highlight;
y_pos=((THIS.Do.M_Height()-ht)-1.65);
AL4.AL4_object.Object_assign_hard(ref p24,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p24.Obj.write).f_X)=mid;
(((C_Geometry.St_point)p24.Obj.write).f_Y)=y_pos;
((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Text(p24,tab);
y_pos=((THIS.Do.M_Height()-ht)-2.0);
AL4.AL4_object.Object_assign_hard(ref p25,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p25.Obj.write).f_X)=mid;
(((C_Geometry.St_point)p25.Obj.write).f_Y)=y_pos;
((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Text(p25,tab);
}
finally
{
(((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground)=new_ind_backup_1;
}}
(ph)=((THIS.Do.M_Height()-ht)-1.0);
AL4.AL4_object.Object_assign_hard(ref pg,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)pg.Obj.write).f_X)=mid;
(((C_Geometry.St_point)pg.Obj.write).f_Y)=(ph);
((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Text(pg,tab);
}
finally
{
AL4.AL4_object.Object_assign_hard(ref((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip,clip.Obj);
}}
// Paints from the last tab down to the selected one, or down to 0 when the selection is negative,
// because the bound is max(current, 0). Each tab thus overlaps the one to its right, and the
// selected tab is painted last, on top of both neighbours.
T_For_prime_10=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count-1;
T_For_prime_11=(long)AL4.AL4_system.imax(((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab,0L);
T_For_prime_11--;
back=T_For_prime_10;
for (;back>T_For_prime_11;back--)
 {
(tab)=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.get_str((int)back);
if ((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0)
 {
 AL4.AL4_system.check_long_operation();
}
if ((((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors))
 {
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground)=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_foreground;
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background)=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background;
}
else
 {
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground)=C_Canvas.M_System_color(((byte)22));
(((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background)=C_Canvas.M_System_color(((byte)4));
}
(((C_Font)((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold)=false;
AL4.AL4_object.Object_assign_hard(ref shape,((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(tab).Obj);
shape.Ref_dec_hard();
((C_Paint_tabs)THIS.hard_link.Obj.write).F_tabs_coord_x.Add(l);
((C_Paint_tabs)THIS.hard_link.Obj.write).F_tabs_widths.Add(C_Sorting.M_Minimum_of_two_values(((C_Geometry.St_rect)shape.Obj).f_Width+ht,((C_Paint_tabs)THIS.hard_link.Obj).F_Restrict_tab_width));
(((C_Geometry.St_rect)shape.Obj.write).f_Width)=((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count-1);
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_Drawing_tab)=back;
THIS.Do.M_call_paint_item();
(j)=(back*4L);
fixed_a2.Dispose();
fixed_a2=new AL4.FixAObj(((C_Paint_tabs)THIS.hard_link.Obj).F_shape,(int)j,(int)(j+3L));
((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Poly(fixed_a2,true);
(mid)=(((C_Geometry.St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)j).Obj).f_X+AL4.AL4_system.Safe_div(ht,2.0));
if ((back==((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab))
 {
(mid)=(mid+AL4.AL4_system.Safe_div(ht,2.0));
}
if ((back==((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab))
 {
(mid)=(mid-AL4.AL4_system.Safe_div(ht,2.0));
}
fixed_a3.Dispose();
fixed_a3=new AL4.FixAObj(((C_Paint_tabs)THIS.hard_link.Obj).F_shape,(int)j,(int)(j+3L));
AL4.AL4_object.Object_assign_hard(ref rct,C_Paint_tabs.M_clip_from_shape(fixed_a3).Obj);
rct.Ref_dec_hard();
// prev_clip1 saves the clip so that finally can restore it, as clip does in the loop above.
AL4.Ref_obj prev_clip1=C_Geometry.St_rect.NoneObj_St_rect.hard_link;
AL4.AL4_object.Object_assign_hard(ref prev_clip1,((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Clip.Obj);
try
{
AL4.AL4_object.Object_assign_hard(ref((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip,((AL4.Structure_any)rct.Obj).Clone().Obj);
((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Clip.Ref_dec_hard();
T_For_prime_12=tab.Length-1;
T_For_prime_13=1L;
T_For_prime_13--;
ind=T_For_prime_12;
for (;ind>T_For_prime_13;ind--)
 {
if ((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0)
 {
 AL4.AL4_system.check_long_operation();
}
AL4.AL4_object.Object_assign_hard(ref rct3,((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(tab).Obj);
rct3.Ref_dec_hard();
if ((((C_Geometry.St_rect)rct3.Obj).f_Width<((C_Geometry.St_rect)rct.Obj).f_Width))
 {
break;
}
(tab)=AL4.AL4_system.Substring(tab,0,(tab.Length-1)-1);
}
(act_tab)=back;
// The selected tab's top is u higher than the right-side tabs, so its text is lifted by u. penalty
// is never reset, but the selected tab is the final pass of this loop, so no other tab uses it.
if ((back==((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab))
 {
(penalty)=(0.0-u);
}
if ((((C_Paint_tabs)THIS.hard_link.Obj).F_Highlight.get_bool((int)act_tab)))
 {
new_ind_backup_1=((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground;
try
{
(((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground)=((C_Paint_tabs)THIS.hard_link.Obj).F_Color_highlight;
y_pos=(((THIS.Do.M_Height()+penalty)-ht)-1.65);
AL4.AL4_object.Object_assign_hard(ref p26,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p26.Obj.write).f_X)=mid;
(((C_Geometry.St_point)p26.Obj.write).f_Y)=y_pos;
((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Text(p26,tab);
y_pos=(((THIS.Do.M_Height()+penalty)-ht)-2.0);
AL4.AL4_object.Object_assign_hard(ref p27,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p27.Obj.write).f_X)=mid;
(((C_Geometry.St_point)p27.Obj.write).f_Y)=y_pos;
((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Text(p27,tab);
}
finally
{
(((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground)=new_ind_backup_1;
}}
(pds)=(((THIS.Do.M_Height()+penalty)-ht)-1.0);
AL4.AL4_object.Object_assign_hard(ref p28,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p28.Obj.write).f_X)=mid;
(((C_Geometry.St_point)p28.Obj.write).f_Y)=(pds);
((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Text(p28,tab);
}
finally
{
AL4.AL4_object.Object_assign_hard(ref((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip,prev_clip1.Obj);
}}
// Without a pending scroll request, painting ends with the -2 hook call.
if ((!((C_Paint_tabs)THIS.hard_link.Obj).F_need_move_to_view))
 {
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_Drawing_tab)=(-2L);
THIS.Do.M_call_paint_item();
return;
}
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_need_move_to_view)=false;
(act_tab)=((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab;
(l)=(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real((int)act_tab)+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x);
(length_of_prev_tab)=((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real((int)act_tab);
// l is now the selected tab's left edge on screen (layout x plus offset). A tab at least one
// control height in from each side is already visible, so nothing scrolls. Example: height 24 and
// width 400 leave a tab spanning 50 to 300 in place.
if ((l>=THIS.Do.M_Height()&&((l+length_of_prev_tab)<=(THIS.Do.M_Width()-THIS.Do.M_Height()))))
 {
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_Drawing_tab)=(-2L);
THIS.Do.M_call_paint_item();
return;
}
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_start_offset)=((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x;
// The visible width is the visible area's width capped at the control width; F_start_offset, saved
// just before, keeps the offset from before the move.
AL4.AL4_object.Object_assign_hard(ref vis,THIS.Do.M_Visible_area().Obj);
vis.Ref_dec_hard();
(visible_width)=((C_Geometry.St_rect)vis.Obj).f_Width;
if ((visible_width>THIS.Do.M_Width()))
 {
(visible_width)=THIS.Do.M_Width();
}
// When the tab starts at or left of the edge, the target offset puts its left edge at 0. It then
// shifts right by the preceding tab's width, capped at one control height, so part of that tab
// shows. Example: offset -100 and layout x 60 give l -40 and a target of -60. A preceding tab 80
// wide with height 24 makes the target -36, leaving the selected tab at x 24.
if ((l<=0.0))
 {
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_end_offset)=((0.0-l)+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x);
if ((((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab>0L))
 {
(length_of_next_tab)=((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real((int)(act_tab-1L));
if ((length_of_next_tab>THIS.Do.M_Height()))
 {
(length_of_next_tab)=THIS.Do.M_Height();
}
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_end_offset)=(((C_Paint_tabs)THIS.hard_link.Obj).F_end_offset+length_of_next_tab);
}
}
else
 if ((((l>=0.0)&&((l+length_of_prev_tab)>visible_width))))
 {
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_end_offset)=(((visible_width-l)-length_of_prev_tab)+((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x);
// When the tab overflows on the right, the target set just above aligns its right edge with the
// visible width. Here it moves further left by the following tab's width, capped at one control
// height. Example: visible 400, l 350, width 100, offset -20 give a target of -70; a following tab
// 60 wide with height 24 makes it -94.
if ((((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab<(((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count-1)))
 {
(length_of_prev_tab)=((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real((int)(act_tab+1L));
if ((length_of_prev_tab>THIS.Do.M_Height()))
 {
(length_of_prev_tab)=THIS.Do.M_Height();
}
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_end_offset)=(((C_Paint_tabs)THIS.hard_link.Obj).F_end_offset-length_of_prev_tab);
}
}
else
 {
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_end_offset)=((C_Paint_tabs)THIS.hard_link.Obj).F_start_offset;
}
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_end_offset)=THIS.Do.M_correct(((C_Paint_tabs)THIS.hard_link.Obj).F_end_offset);
// The target has been clamped by M_correct. A tab between the margins that does not overflow keeps
// the start offset as its target. Only a target that really differs moves F_offset_x and starts
// M_animate.
if ((!C_Mathematics.M_Near(((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x,((C_Paint_tabs)THIS.hard_link.Obj).F_end_offset)))
 {
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_offset_x)=((C_Paint_tabs)THIS.hard_link.Obj).F_end_offset;
THIS.Do.M_animate(1L,30L);
}
(((C_Paint_tabs)THIS.hard_link.Obj.write).F_Drawing_tab)=(-2L);
THIS.Do.M_call_paint_item();
}}
catch(System.OutOfMemoryException exception3)
{
// Painting also catches OutOfMemoryException, with the same outermost-only swallowing rule as
// recursion overflow.
AL4.AL4_system.Any_exception(exception3);
if ((AL4.AL4_system.Recursion_counter>1))
 {
 throw;
}
return;
}
catch(AL4.TooDeepRecursionException exception4)
{
AL4.AL4_system.Any_exception(exception4);
if ((AL4.AL4_system.Recursion_counter>1))
 {
 throw;
}
return;
}
finally
{
// Restores the recursion counter and, on every exit, releases every temporary point, rectangle and
// FixAObj.
AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter-1;
shape.Discard_struct();
pa.Discard_struct();
pb.Discard_struct();
p15.Discard_struct();
p16.Discard_struct();
p17.Discard_struct();
p18.Discard_struct();
p19.Discard_struct();
p20.Discard_struct();
p21.Discard_struct();
p22.Discard_struct();
pf.Discard_struct();
p23.Discard_struct();
fixed_a.Clear();
rct.Discard_struct();
fixed_a1.Clear();
rct1.Discard_struct();
fixed_a2.Clear();
fixed_a3.Clear();
rct3.Discard_struct();
vis.Discard_struct();
p28.Discard_struct();
p27.Discard_struct();
p26.Discard_struct();
pg.Discard_struct();
p25.Discard_struct();
p24.Discard_struct();
}}
/// <summary>
/// Draws text at (X_X, X_Y) on this control's canvas through a temporary point that is released
/// afterwards.
/// </summary>
virtual public void M_draw_text(double X_X,double X_Y,string X_Text)
{
AL4.Ref_obj p=C_Geometry.St_point.New();
try
{
AL4.AL4_object.Object_assign_hard(ref p,C_Geometry.St_point.New().Obj);
(((C_Geometry.St_point)p.Obj.write).f_X)=X_X;
(((C_Geometry.St_point)p.Obj.write).f_Y)=X_Y;
((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Text(p,X_Text);
}
finally
{
p.Discard_struct();
}}
/// <summary>
/// Each animation step invalidates the whole control and then runs the base step, guarded by the
/// same recursion counter as the handlers above.
/// </summary>
public override void M_animation()
{
if ((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep))
 {
 throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter+1;
try
{
{
THIS.Do.M_Invalidate_all();
base.M_animation();
}}
catch(AL4.TooDeepRecursionException exception)
{
AL4.AL4_system.Any_exception(exception);
if ((AL4.AL4_system.Recursion_counter>1))
 {
 throw;
}
return;
}
finally
{
AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter-1;
}}
/// <summary>
/// Teardown clears the six lists held by the tabs object (titles, data, highlight flags and the
/// three layout lists) and then runs the base teardown.
/// </summary>
public override void DESTRUCT()
{
try
{
}
finally
{
THIS.F_Tabs.Clear();
THIS.F_Data_.Clear();
THIS.F_Highlight.Clear();
THIS.F_tabs_coord_x.Clear();
THIS.F_tabs_widths.Clear();
THIS.F_shape.Clear();
base.DESTRUCT();
}}
}
}
