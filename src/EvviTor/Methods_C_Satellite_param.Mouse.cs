/*
 * Handles mouse input on the satellite-parameter form so the user can change a numeric edit field
 * by dragging its label sideways. A press on a label whose alias starts with LABEL_ does several
 * things: it picks the matching edit control and its allowed range, records the press point and
 * the starting value, and pushes a copy of the selected satellite's entry onto the main form's
 * undo stack. Later moves turn the horizontal offset from that press point into a value inside the
 * range and write it back into the edit. The two handlers share F_editing, F_dragging,
 * F_mouse_pos0, F_value_start, F_range_fr and F_range_to, so mouse-down must run first. A press on
 * the hint memo instead copies part of its text to the clipboard, and a separate method looks up
 * the form caption.
 */
using System;
using AL4;

namespace EvviTor {


/// <summary>
/// C_Satellite_param.Impl
/// </summary>
public partial class Methods_C_Satellite_param: Methods_C_Form_common /*>>TYPE(C_Satellite_param -Impl)<<*/ {



/// <summary>
/// M_caption_loc
/// </summary>
public virtual string M_caption_loc() {
string result_ = "";
// Index 40 is an offset inside this form's block of the shared localized-string table, which
// begins at First_localize_item_C_Satellite_param.
result_ = AL4_system.Localize_str[40 + C_Satellite_param.First_localize_item_C_Satellite_param];
return result_;
}

public override void M_mouse_down() {
// Every handler here follows the same guard: it refuses to start past Max_recursion_deep,
// increments the shared counter, and decrements it again in its finally block.
if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
string V_y = "";
// The point struct is allocated before the try so that the finally block can always release it
// with Discard_struct.
Ref_obj V_label_x = C_Geometry.St_point.New();
try {
// Clicking the hint memo clears F_editing, so a later mouse-move has no edit field to change. The
// click then ends without touching the drag state.
if("LABELHINT1".Equals(THIS.Do.M_sender_alias()))
{
AL4_object.Object_assign_hard(ref /*LW6730a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, C_Edit.NoneObj_C_Edit.hard_link.Obj);
// The hint text is built for whichever satellite the combo box currently selects.
V_y = THIS.Do.M_hint_a(((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Current(), true);
AL4_object.Object_assign_hard(ref V_label_x, THIS.Do.M_mouse().Obj);
V_label_x.Ref_dec_hard();
// A click on the left half of the memo copies the text before the first "q". A click on the right
// half copies the text after "L.Y. ". For example, with a memo 300 wide, a click at X 120 takes
// the left branch.
if (((C_Geometry.St_point)V_label_x.Obj).f_X < AL4_system.Safe_div(((C_Memo)((C_Satellite_param)THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Width(),2))
V_y = AL4_system.Substring(V_y, 0,V_y.IndexOf("q")-1);  else
V_y = C_String_functions.M_After(V_y, "L.Y. ");  
C_Clipboard.M_Text_to_clipboard(V_y);
return;
}

// This test is true only when the sender alias begins with LABEL_. It checks the first character
// before comparing the rest of the prefix.
if(""=="LABEL_" || AL4_system.Single_symbol("LABEL_",0)==AL4_system.Single_symbol(THIS.Do.M_sender_alias(),0) && AL4_system.CompareSubstrWithStr(THIS.Do.M_sender_alias(),0,"LABEL_".Length-1, "LABEL_")==0)
{
// Every LABEL_ sender is stored as the drag source before the alias is identified. The default
// case clears it again for aliases that are not known.
AL4_object.Object_assign_hard(ref /*LW6840a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_dragging, THIS.Do.M_sender().Obj);
/*LW6841a*/((C_Satellite_param)THIS.hard_link.Obj).F_dragging.Ref_dec_hard();
// The press point becomes the zero of the drag. Mouse-move measures its left and right offsets
// from this X.
AL4_object.Object_assign_hard(ref /*LW6842a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_mouse_pos0, THIS.Do.M_mouse().Obj);
/*LW6843a*/((C_Satellite_param)THIS.hard_link.Obj).F_mouse_pos0.Ref_dec_hard();
int index_3 = -1;
// Appending "\0" keeps index 0 valid for an empty alias. Only 'L' leads to a mapping, so any other
// first character leaves index_3 at -1.
switch((THIS.Do.M_sender_alias() + "\0")[0])
{
case 'L':
if(THIS.Do.M_sender_alias().Equals("LABEL_BOX_WIDTH")) index_3=0; else
if(THIS.Do.M_sender_alias().Equals("LABEL_PERIOD")) index_3=1; else
if(THIS.Do.M_sender_alias().Equals("LABEL_EXCENTRICITY")) index_3=2; else
if(THIS.Do.M_sender_alias().Equals("LABEL_MASS")) index_3=3; else
if(THIS.Do.M_sender_alias().Equals("LABEL_CONE_ANGLE")) index_3=4; else
if(THIS.Do.M_sender_alias().Equals("LABEL_ROTATE_PROJ")) index_3=5; else
if(THIS.Do.M_sender_alias().Equals("LABEL_INCLINATION")) index_3=6; else
if(THIS.Do.M_sender_alias().Equals("LABEL_STARTING_A")) index_3=7; else
if(THIS.Do.M_sender_alias().Equals("LABEL_PLASMA_SPEED")) index_3=8; else
if(THIS.Do.M_sender_alias().Equals("LABEL_FINAL_K")) index_3=9; else
if(THIS.Do.M_sender_alias().Equals("LABEL_DEVIATION_ANGLE")) index_3=10; else
if(THIS.Do.M_sender_alias().Equals("LABEL_FINAL_DEVIATION")) index_3=11; else
if(THIS.Do.M_sender_alias().Equals("LABEL_ACTIVITY_TIME")) index_3=12; else
if(THIS.Do.M_sender_alias().Equals("LABEL_FIRST_ACTIVITY")) index_3=13; else
if(THIS.Do.M_sender_alias().Equals("LABEL_LAST_ACTIVITY")) index_3=14; else
if(THIS.Do.M_sender_alias().Equals("LABEL_ROTATEIMAGE")) index_3=15; else
if(THIS.Do.M_sender_alias().Equals("LABEL_SCALEIMAGE")) index_3=16; else
if(THIS.Do.M_sender_alias().Equals("LABEL_FILTER")) index_3=17;
break;
}
// Cases 0 to 16 continue past the switch. They record F_value_start from the edit's text and push
// a clone of the selected satellite's entry onto the main form's undo stack. Case 17 and the
// default return before that.
switch(index_3){
// The range is relative: half to double the current value. A width of 10 gives 5 to 20. A negative
// value gives a range with fr above to, and mouse-move handles that case through its magnitude
// branch.
case 0:
AL4_object.Object_assign_hard(ref /*LW6956a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Box_width.Obj);
/*LW6957a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = AL4_system.Safe_div(C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text()),2);
/*LW6958a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text())*2;
break;
case 1:
AL4_object.Object_assign_hard(ref /*LW7032a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Period_rot.Obj);
/*LW7033a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = AL4_system.Safe_div(C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text()),2);
/*LW7034a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text())*2;
break;
case 2:
// Fixed bounds are used where the quantity has its own limits. This one stops just short of 1.
AL4_object.Object_assign_hard(ref /*LW7120a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Excentricity.Obj);
/*LW7121a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = (double)(0.0);
/*LW7122a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = (double)(0.99999);
break;
case 3:
AL4_object.Object_assign_hard(ref /*LW7194a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Mass_BH.Obj);
/*LW7195a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = AL4_system.Safe_div(C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text()),2);
/*LW7196a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text())*2;
break;
case 4:
AL4_object.Object_assign_hard(ref /*LW7268a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Cone_angle.Obj);
/*LW7269a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = (double)(0.0);
/*LW7270a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = (double)(90.0);
break;
case 5:
AL4_object.Object_assign_hard(ref /*LW7338a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Rotate_proj.Obj);
/*LW7339a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = (double)(0.0);
/*LW7340a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = (double)(360.0);
break;
case 6:
// The range -180 to 180 exempts this field from the negative-value branch in mouse-move, along
// with the two deviation fields. Mouse-move also treats it as wrapping at ±180.
AL4_object.Object_assign_hard(ref /*LW7406a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Inclination.Obj);
/*LW7407a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = (double)(-180.0);
/*LW7408a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = (double)(180.0);
break;
case 7:
AL4_object.Object_assign_hard(ref /*LW7478a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Starting_angle.Obj);
/*LW7479a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = (double)(0.0);
/*LW7480a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = (double)(360.0);
break;
case 8:
AL4_object.Object_assign_hard(ref /*LW7550a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Plasma_speed.Obj);
/*LW7551a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = (double)(0.001);
/*LW7552a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = (double)(1.0);
break;
case 9:
AL4_object.Object_assign_hard(ref /*LW7626a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Final_plasma_speed.Obj);
/*LW7627a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = (double)(0.0);
/*LW7628a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = (double)(1.0);
break;
case 10:
AL4_object.Object_assign_hard(ref /*LW7700a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Deviation_angle.Obj);
/*LW7701a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = (double)(-180.0);
/*LW7702a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = (double)(180.0);
break;
case 11:
AL4_object.Object_assign_hard(ref /*LW7776a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Final_deviation.Obj);
/*LW7777a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = (double)(-180.0);
/*LW7778a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = (double)(180.0);
break;
case 12:
AL4_object.Object_assign_hard(ref /*LW7852a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Activity_time.Obj);
/*LW7853a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = AL4_system.Safe_div(C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text()),2);
/*LW7854a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text())*2;
break;
case 13:
// The lower bound is a fifth of the value. The upper bound is value+10000, raised when needed to
// the smaller of the activity time and double the value. For example, a value of 20000 with an
// activity time of 50000 gives 4000 and max(30000, min(50000, 40000)) = 40000.
AL4_object.Object_assign_hard(ref /*LW7930a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_First_activity.Obj);
/*LW7931a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = AL4_system.Safe_div(C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text()),5);
/*LW7932a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text())+(double)(10000.0);
/*LW7933a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = C_Sorting.M_Maximum_of_two_values(((C_Satellite_param)THIS.hard_link.Obj).F_range_to,C_Sorting.M_Minimum_of_two_values(C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Activity_time.Obj).Do.M_Text()),C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text())*2));
break;
case 14:
// Uses the same bound rule as the first-activity case, still capped against the activity-time
// field.
AL4_object.Object_assign_hard(ref /*LW8038a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Last_activity.Obj);
/*LW8039a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = AL4_system.Safe_div(C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text()),5);
/*LW8040a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text())+(double)(10000.0);
/*LW8041a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = C_Sorting.M_Maximum_of_two_values(((C_Satellite_param)THIS.hard_link.Obj).F_range_to,C_Sorting.M_Minimum_of_two_values(C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Activity_time.Obj).Do.M_Text()),C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text())*2));
break;
case 15:
AL4_object.Object_assign_hard(ref /*LW8146a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Rotate_image.Obj);
/*LW8147a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = (double)(0.0);
/*LW8148a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = (double)(360.0);
break;
case 16:
AL4_object.Object_assign_hard(ref /*LW8216a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_editing, ((C_Satellite_param)THIS.hard_link.Obj).F_Scale_image.Obj);
/*LW8217a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = AL4_system.Safe_div(C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text()),2);
/*LW8218a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text())*2;
break;
// The filter label is a toggle, not a drag. It flips F_Enable_filtering, starts the activation
// timer, flags a redraw, and clears F_dragging so that later moves do nothing.
case 17:
/*LW8302a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_Enable_filtering = !((C_Satellite_param)THIS.hard_link.Obj).F_Enable_filtering;
/*LW8304a*/((C_Timer)((C_Satellite_param)THIS.hard_link.Obj).F_Timer_activate_filter.Obj).Do.M_Set_active(true);
/*LW8306a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_need_invalidate = true;
AL4_object.Object_assign_hard(ref ((C_Satellite_param)THIS.hard_link.Obj.write).F_dragging, C_Label.NoneObj_C_Label.hard_link.Obj);
return;
// A LABEL_ alias that is not listed clears the drag source, so no range, start value or undo entry
// is recorded.
default:AL4_object.Object_assign_hard(ref /*LW8312a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_dragging, C_Label.NoneObj_C_Label.hard_link.Obj);
return;
}
/*LW8313a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_value_start = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text());
/*#C_Main_plasma_tides main.F_Stack_undo.Add(main-All_satellites().Clone.Clone)*/ ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj.write).F_Stack_undo.Add(((Structure_any)((Structure_any)((C_Satellite_param)THIS.hard_link.Obj).F_All_satellites.get_obj((int)((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Current()).Obj).Clone().Obj).Clone());
}
// Shift narrows the range to a fifth of its span on each side of the current value, which allows
// finer drags. For example, value 10 with range 5 to 20 becomes 9 to 12. This step runs for any
// sender that reaches it, using whatever F_editing now holds.
if(((C_Form.St_key_info)((C_Satellite_param)THIS.hard_link.Obj).F_Key.Obj).f_Shift)
{
/*LW8353a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_fr = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text())-AL4_system.Safe_div(C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text())-((C_Satellite_param)THIS.hard_link.Obj).F_range_fr,5);
/*LW8355a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_range_to = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text())+AL4_system.Safe_div(((C_Satellite_param)THIS.hard_link.Obj).F_range_to-C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Text()),5);
}
}
catch(System.OutOfMemoryException e) {AL4_system.Any_exception(e); if(AL4_system.Recursion_counter>1) throw; else return;}
catch(TooDeepRecursionException e1) {AL4_system.Any_exception(e1); if(AL4_system.Recursion_counter>1) throw; else return;}
finally
{
// Runs after the catch handlers, so a rethrow in them still sees this call counted in
// Recursion_counter. A counter above 1 means an outer call exists to receive the exception.
AL4_system.Recursion_counter--;
V_label_x.Discard_struct();
}
}

/// <summary>
/// Is meaningful only while mouse-down has left a drag source set. Each call maps the current X
/// against F_mouse_pos0 and the dragged label's bounds.
/// </summary>
public override void M_mouse_move() {
if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
bool V_b = false;
Ref_obj V_x_0 = C_Geometry.St_point.New();
double V_n = (double)0.0;
Ref_obj V_x_3 = C_Geometry.St_point.New();
Ref_obj V_r_0 = C_Geometry.St_rect.New();
Ref_obj V_x_4 = C_Geometry.St_point.New();
Ref_obj V_r_1 = C_Geometry.St_rect.New();
double V_y_0 = (double)0.0;
bool V_b1 = false;
bool V_b2 = false;
Ref_obj V_x_5 = C_Geometry.St_point.New();
Ref_obj V_x_6 = C_Geometry.St_point.New();
Ref_obj V_r_2 = C_Geometry.St_rect.New();
Ref_obj V_x_7 = C_Geometry.St_point.New();
Ref_obj V_r_3 = C_Geometry.St_rect.New();
// V_p holds the previous F_sender_ so that it can be restored after the edit's text is set.
Ref_obj V_p = C_Control.NoneObj_C_Control.hard_link;
try {
// Stops when no label is being dragged or when global key 1 is not held. A move with the button
// released leaves the field untouched.
if(AL4_system.Is_none(((C_Satellite_param)THIS.hard_link.Obj).F_dragging) || !C_Form.M_Global_key(1))
return;
// The magnitude path is used for negative starting values, except for the three fields whose
// ranges are already signed.
V_b = ((C_Satellite_param)THIS.hard_link.Obj).F_value_start<(double)0.0;
V_b = V_b && (object)((C_Satellite_param)THIS.hard_link.Obj).F_Deviation_angle.Obj!=(object)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj && (object)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj!=(object)((C_Satellite_param)THIS.hard_link.Obj).F_Inclination.Obj && (object)((C_Satellite_param)THIS.hard_link.Obj).F_Final_deviation.Obj!=(object)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj;
if(V_b)
{
AL4_object.Object_assign_hard(ref V_x_0, THIS.Do.M_mouse().Obj);
V_x_0.Ref_dec_hard();
if (((C_Geometry.St_point)V_x_0.Obj).f_X < ((C_Geometry.St_point)((C_Satellite_param)THIS.hard_link.Obj).F_mouse_pos0.Obj).f_X)
{
AL4_object.Object_assign_hard(ref V_x_3, THIS.Do.M_mouse().Obj);
V_x_3.Ref_dec_hard();
AL4_object.Object_assign_hard(ref V_r_0, ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_dragging.Obj).Do.M_Bounds().Obj);
V_r_0.Ref_dec_hard();
// Dragging left moves linearly from |start| to |fr| as X goes from the press point to the label's
// left edge. For example, start -10 has range -5 to -20, so the magnitudes are 10, 5 and 20. With
// the press at 100, the left edge at 0 and X at 50, the result is 10 - 5*50/100 = 7.5.
V_n = C_Mathematics.M_abs(((C_Satellite_param)THIS.hard_link.Obj).F_value_start)-AL4_system.Safe_div((C_Mathematics.M_abs(((C_Satellite_param)THIS.hard_link.Obj).F_value_start)-C_Mathematics.M_abs(((C_Satellite_param)THIS.hard_link.Obj).F_range_fr))*(((C_Geometry.St_point)((C_Satellite_param)THIS.hard_link.Obj).F_mouse_pos0.Obj).f_X-((C_Geometry.St_point)V_x_3.Obj).f_X),((C_Geometry.St_point)((C_Satellite_param)THIS.hard_link.Obj).F_mouse_pos0.Obj).f_X-C_Geometry.M_Left(V_r_0));
}
 else
{
AL4_object.Object_assign_hard(ref V_x_4, THIS.Do.M_mouse().Obj);
V_x_4.Ref_dec_hard();
AL4_object.Object_assign_hard(ref V_r_1, ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_dragging.Obj).Do.M_Bounds().Obj);
V_r_1.Ref_dec_hard();
// Dragging right grows from |start| to |to| as X reaches the label's right edge. With the right
// edge at 200 and X at 150, the example above gives 10 + 10*50/100 = 15.
V_n = C_Mathematics.M_abs(((C_Satellite_param)THIS.hard_link.Obj).F_value_start)+AL4_system.Safe_div((C_Mathematics.M_abs(((C_Satellite_param)THIS.hard_link.Obj).F_range_to)-C_Mathematics.M_abs(((C_Satellite_param)THIS.hard_link.Obj).F_value_start))*(((C_Geometry.St_point)V_x_4.Obj).f_X-((C_Geometry.St_point)((C_Satellite_param)THIS.hard_link.Obj).F_mouse_pos0.Obj).f_X),C_Geometry.M_Right(V_r_1)-((C_Geometry.St_point)((C_Satellite_param)THIS.hard_link.Obj).F_mouse_pos0.Obj).f_X);
}
// The magnitude is clamped to [|fr|, |to|] and then negated, so the example moves give -7.5 and
// -15.
if(V_n<C_Mathematics.M_abs(((C_Satellite_param)THIS.hard_link.Obj).F_range_fr))
V_n = C_Mathematics.M_abs(((C_Satellite_param)THIS.hard_link.Obj).F_range_fr);  else if(V_n>C_Mathematics.M_abs(((C_Satellite_param)THIS.hard_link.Obj).F_range_to))
V_n = C_Mathematics.M_abs(((C_Satellite_param)THIS.hard_link.Obj).F_range_to);  
V_n = -(V_n);
}
 else
{
V_y_0 = ((C_Satellite_param)THIS.hard_link.Obj).F_value_start;
// The flags mark wrapping angle ranges: 0 to 360, or -180 to 180.
V_b1 = C_Mathematics.M_Near(((C_Satellite_param)THIS.hard_link.Obj).F_range_fr,(double)0.0) && C_Mathematics.M_Near(((C_Satellite_param)THIS.hard_link.Obj).F_range_to,(double)360.0);
V_b2 = C_Mathematics.M_Near(((C_Satellite_param)THIS.hard_link.Obj).F_range_fr,(double)(-180.0)) && C_Mathematics.M_Near(((C_Satellite_param)THIS.hard_link.Obj).F_range_to,(double)(180.0));
AL4_object.Object_assign_hard(ref V_x_5, THIS.Do.M_mouse().Obj);
V_x_5.Ref_dec_hard();
if (((C_Geometry.St_point)V_x_5.Obj).f_X < ((C_Geometry.St_point)((C_Satellite_param)THIS.hard_link.Obj).F_mouse_pos0.Obj).f_X)
{
// When dragging left from the lower end of a wrapping range, the start is moved to the top end so
// the value keeps falling. For example, 0 on a 0 to 360 field starts from 360.
if(V_b1 && V_y_0<=(double)0.0)
V_y_0 = (double)360.0;  else if(V_b2 && C_Mathematics.M_Near(V_y_0,(double)(-180.0)))
V_y_0 = (double)(180.0);  
AL4_object.Object_assign_hard(ref V_x_6, THIS.Do.M_mouse().Obj);
V_x_6.Ref_dec_hard();
AL4_object.Object_assign_hard(ref V_r_2, ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_dragging.Obj).Do.M_Bounds().Obj);
V_r_2.Ref_dec_hard();
// This is the same linear interpolation as the magnitude branch, but signed. With start 10, range
// 5 to 20, press at 100 and left edge at 0, X at 50 gives 7.5.
V_n = V_y_0-AL4_system.Safe_div((V_y_0-((C_Satellite_param)THIS.hard_link.Obj).F_range_fr)*(((C_Geometry.St_point)((C_Satellite_param)THIS.hard_link.Obj).F_mouse_pos0.Obj).f_X-((C_Geometry.St_point)V_x_6.Obj).f_X),((C_Geometry.St_point)((C_Satellite_param)THIS.hard_link.Obj).F_mouse_pos0.Obj).f_X-C_Geometry.M_Left(V_r_2));
}
 else
{
// This mirrors the left-drag wrap. A start at 360 becomes 0, and one near 180 becomes -180, before
// the value moves upward.
if(V_b1 && V_y_0>=(double)360.0)
V_y_0 = (double)0.0;  else if(V_b2 && C_Mathematics.M_Near(V_y_0,(double)(180.0)))
V_y_0 = (double)(-180.0);  
AL4_object.Object_assign_hard(ref V_x_7, THIS.Do.M_mouse().Obj);
V_x_7.Ref_dec_hard();
AL4_object.Object_assign_hard(ref V_r_3, ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_dragging.Obj).Do.M_Bounds().Obj);
V_r_3.Ref_dec_hard();
V_n = V_y_0+AL4_system.Safe_div((((C_Satellite_param)THIS.hard_link.Obj).F_range_to-V_y_0)*(((C_Geometry.St_point)V_x_7.Obj).f_X-((C_Geometry.St_point)((C_Satellite_param)THIS.hard_link.Obj).F_mouse_pos0.Obj).f_X),C_Geometry.M_Right(V_r_3)-((C_Geometry.St_point)((C_Satellite_param)THIS.hard_link.Obj).F_mouse_pos0.Obj).f_X);
}
// The result is clamped to the range recorded at mouse-down, or to the range narrowed by Shift.
if(V_n<((C_Satellite_param)THIS.hard_link.Obj).F_range_fr)
V_n = ((C_Satellite_param)THIS.hard_link.Obj).F_range_fr;  else if(V_n>((C_Satellite_param)THIS.hard_link.Obj).F_range_to)
V_n = ((C_Satellite_param)THIS.hard_link.Obj).F_range_to;  
}
// F_sender_ points to the edit only while its text is being set. The inner finally restores the
// saved sender even if M_Set_text throws.
AL4_object.Object_assign_hard(ref V_p, ((C_Satellite_param)THIS.hard_link.Obj).F_sender_.Obj);
try {
AL4_object.Object_assign_weak(ref /*C_Control* LV8814a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_sender_, ((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj);
if(!((C_Form.St_key_info)((C_Satellite_param)THIS.hard_link.Obj).F_Key.Obj).f_Shift)
{
if((object)((C_Satellite_param)THIS.hard_link.Obj).F_Final_plasma_speed.Obj==(object)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj || (object)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj==(object)((C_Satellite_param)THIS.hard_link.Obj).F_Plasma_speed.Obj)
V_n = AL4_system.Safe_div((long)Math.Truncate(V_n*(double)100.0),(double)100.0);  else if((object)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj==(object)((C_Satellite_param)THIS.hard_link.Obj).F_Excentricity.Obj)
V_n = AL4_system.Safe_div((long)Math.Truncate(V_n*(double)10000.0),(double)10000.0);  else
V_n = (long)Math.Truncate(V_n);  
}
((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_editing.Obj).Do.M_Set_text(AL4_system.Str(V_n));
}
finally
{
AL4_object.Object_assign_weak(ref /*C_Control* LV8844a*/((C_Satellite_param)THIS.hard_link.Obj.write).F_sender_, V_p.Obj);
}
}
catch(TooDeepRecursionException e) {AL4_system.Any_exception(e); if(AL4_system.Recursion_counter>1) throw; else return;}
finally
{
// Releases every point and rect struct allocated at entry, whichever branch ran.
AL4_system.Recursion_counter--;
V_x_0.Discard_struct();
V_x_3.Discard_struct();
V_r_0.Discard_struct();
V_x_4.Discard_struct();
V_r_1.Discard_struct();
V_x_5.Discard_struct();
V_x_6.Discard_struct();
V_r_2.Discard_struct();
V_x_7.Discard_struct();
V_r_3.Discard_struct();
}
}

} //class Methods_C_Satellite_param
} //namespace
