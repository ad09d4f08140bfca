/*
 * Renders the form's visible parameters as a text image, decides the enabled state per sender
 * alias, and tears the form down. M_draw_to builds an ordered list of labels and fields and paints
 * each as a row onto a caller's bitmap. It then copies the used top strip into a new bitmap whose
 * height matches the rows drawn. M_disabled answers an enable query from the sender alias and the
 * F_Enable_filtering flag. DESTRUCT releases the controls and helpers the form holds before
 * handing off to the base class teardown.
 */
using System;
using AL4;
using static AL4.AL4_system;
using static AL4.AL4_object;
namespace EvviTor {
  public partial class Methods_C_Satellite_param : Methods_C_Form_common {
    /// <summary>
    /// Uses X_to as a scratch canvas and returns a new bitmap of X_to's width, holding one row per
    /// non-label control. Each label sits right-aligned on the row of the control that follows it.
    /// On OutOfMemoryException it reports the error and returns the none bitmap, or rethrows when
    /// Recursion_counter is above 1.
    /// </summary>
    public virtual Ref_obj M_draw_to(Ref_obj X_to) {
      // Every reference local starts as a none object or a fresh struct, so the finally block can
      // release all of them whether or not the try body reached them.
      Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link; Ref_obj V_canvas_to = C_Canvas.NoneObj_C_Canvas.hard_link; DynAObjHard V_list = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link); double V_y = 0; Ref_obj V_ctrl = C_Control.NoneObj_C_Control.hard_link; Ref_obj V_rect = C_Geometry.St_rect.New(); Ref_obj V_b_rect = C_Geometry.St_rect.New(); Ref_obj V_t_rect = C_Geometry.St_rect.New(); double V_dx_start = 0; Ref_obj V_te_rect = C_Geometry.St_rect.New(); Ref_obj V_pnt = C_Geometry.St_point.New(); Ref_obj V_pnt0 = C_Geometry.St_point.New(); try {
        // Draws straight onto X_to's own canvas: gray is the background only for the erase, and
        // after that the background is white and the font size 12 for every row.
        Object_assign_hard(ref V_canvas_to, ((C_Bitmap) X_to.Obj).Do.M_Canvas().Obj);
        V_canvas_to .Ref_dec_hard();
        ((C_Canvas)(V_canvas_to.Obj.write)).F_Background = 0xFFC0C0C0;
        ((C_Canvas) V_canvas_to.Obj).Do.M_Erase();
        ((C_Canvas)(V_canvas_to.Obj.write)).F_Background = 0xFFFFFFFF;
        ((C_Font)(((C_Canvas) V_canvas_to.Obj).F_Font.Obj.write)).F_Size = 12;
        // The order of additions is the top-to-bottom order of rows; each label is added just
        // before the control it belongs to.
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_LabelSelectSpiral);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Satellite_num);
        // The name label and edit are listed only when the name edit holds text.
        if (!"".Equals(((C_Edit) ((C_Satellite_param) THIS.hard_link.Obj).F_Edit_name.Obj).Do.M_Text())) { V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_LabelName); V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Edit_name); };
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Label_period);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Period_rot);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Label_Excentricity);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Excentricity);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Label_Mass);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Mass_BH);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Label_plasma_speed);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Plasma_speed);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Label_final_k);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Final_plasma_speed);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Label_deviation_angle);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Deviation_angle);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Label_final_deviation);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Final_deviation);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Label_cone_angle);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Cone_angle);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Label_rotate_proj);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Rotate_proj);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Label_inclination);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Inclination);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Label_starting_a);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Starting_angle);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Label_activity_time);
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Activity_time);
        // Activity start and end are listed only when their text, read through M_Real, is above
        // zero; at zero or below, both the label and the edit are left out.
        if ((C_Mathematics.M_Real(((C_Edit) ((C_Satellite_param) THIS.hard_link.Obj).F_First_activity.Obj).Do.M_Text())) > 0) { V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Label_first_activity); V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_First_activity); };
        if ((C_Mathematics.M_Real(((C_Edit) ((C_Satellite_param) THIS.hard_link.Obj).F_Last_activity.Obj).Do.M_Text())) > 0) { V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Label_last_activity); V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_Last_activity); };
        // The hint is added last and has no label before it.
        V_list.Add(((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1);
        // V_y is the running top of the next row; it is later passed to M_Points_to_pixels, so it
        // is counted in points.
        V_y = 0;
        for (int Loop_index_1 = V_list.Count, Loop_count_1 = 0; Loop_count_1 < Loop_index_1; Loop_count_1++) {
        Object_assign_hard(ref V_ctrl, V_list.get_obj(Loop_count_1).Obj);
        // Counts down the shared activity budget once per control and calls check_long_operation
        // when it drops below zero.
        if ((global_activity_counter = global_activity_counter - 1) < 0) { check_long_operation(); };
        Object_assign_hard(ref V_t_rect, ((C_Control) V_ctrl.Obj).Do.M_Bounds().Obj);
        V_t_rect .Ref_dec_hard();
        // Satellite_num's bounds are the vertical reference; their top is subtracted from each
        // control's bounds.
        Object_assign_hard(ref V_b_rect, ((C_Combo) ((C_Satellite_param) THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Bounds().Obj);
        V_b_rect .Ref_dec_hard();
        // Only the X position and width of the control's form bounds carry through: Y is then
        // replaced by V_y and height fixed at 16, so rows stack at a 17-point pitch whatever the
        // form layout.
        Object_assign_hard(ref V_rect, C_Geometry.M_Offset_rectangle_or_point(V_t_rect, 0, -(C_Geometry.M_Top(V_b_rect))).Obj);
        V_rect .Ref_dec_hard();
        ((C_Geometry.St_point)(((C_Geometry.St_rect)(V_rect.Obj)).f_Loc.Obj.write)).f_Y = V_y;
        ((C_Geometry.St_rect)(V_rect.Obj.write)).f_Height = 16;
        // A non-label gets a rectangle outline, its text placed 4 in from the left, and V_y
        // advanced by 17. A label is measured and right-aligned without advancing V_y, so the next
        // control draws on the same row. Example: row width 100 and text width 30 give dx_start
        // 66; with the 2 inset, the text spans 68 to 98.
        if (Is_none(As_obj(V_ctrl, C_Label.NoneObj_C_Label.hard_link))) { ((C_Canvas) V_canvas_to.Obj).Do.M_Rect(V_rect); V_dx_start = 4; V_y += ((C_Geometry.St_rect)(V_rect.Obj)).f_Height + 1; } else { Object_assign_hard(ref V_te_rect, ((C_Canvas) V_canvas_to.Obj).Do.M_Measure(((C_Control) V_ctrl.Obj).Do.M_Text()).Obj); V_te_rect .Ref_dec_hard(); V_dx_start = ((C_Geometry.St_rect)(V_te_rect.Obj)).f_Width; V_dx_start = (((C_Geometry.St_rect)(V_rect.Obj)).f_Width) - 4 - V_dx_start; };
        // The text origin is inset 2 on both axes from the row's top-left corner, on top of
        // dx_start horizontally.
        Object_assign_hard(ref V_pnt, C_Geometry.M_Offset(((C_Geometry.St_rect)(V_rect.Obj)).f_Loc, 2 + V_dx_start, 2).Obj);
        V_pnt .Ref_dec_hard();
        ((C_Canvas) V_canvas_to.Obj).Do.M_Text(V_pnt, ((C_Control) V_ctrl.Obj).Do.M_Text());
        }
        // After the loop V_y is the total drawn height, and the result bitmap gets exactly that
        // height; for example, 12 non-label rows give V_y = 204 before conversion.
        Object_assign_hard(ref Result, C_Bitmap.M_New_bitmap(((C_Bitmap) X_to.Obj).F_Width, C_Canvas.M_Points_to_pixels(V_y), 32).Obj);
        Result .Ref_dec_hard();
        // X_to is drawn onto the new bitmap's canvas at 0,0, so the result holds the top part of
        // the scratch image that fits its height.
        Object_assign_hard(ref V_pnt0, C_Geometry.St_point.New().Obj);
        ((C_Geometry.St_point)(V_pnt0.Obj.write)).f_X = 0;
        ((C_Geometry.St_point)(V_pnt0.Obj.write)).f_Y = 0;
        ((C_Bitmap) X_to.Obj).Do.M_Draw(((C_Bitmap) Result.Obj).Do.M_Canvas(), V_pnt0); return Result;
        } catch (OutOfMemoryException e) { Any_exception(e); if (Recursion_counter > 1) { throw; }  return C_Bitmap.NoneObj_C_Bitmap.hard_link; }
      finally {V_canvas_to.Ref_dec_hard(); V_list.Clear(); V_ctrl.Ref_dec_hard(); V_rect.Discard_struct(); V_b_rect.Discard_struct(); V_t_rect.Discard_struct(); V_te_rect.Discard_struct(); V_pnt.Discard_struct(); V_pnt0.Discard_struct(); } }
    /// <summary>
    /// The recursion guard throws before incrementing and outside the try, so the finally decrement
    /// runs only for calls that did increment.
    /// </summary>
    public override bool M_disabled() { if (Recursion_counter > Max_recursion_deep) { throw new TooDeepRecursionException(); } Recursion_counter += 1; bool Result = false; int Case_1 =  -1; string loc_string_1; try {
    // Dispatch is by the alias of the sending control; any alias other than FILTER_SAT leaves
    // Case_1 at -1 and the result false.
    loc_string_1 = THIS.Do.M_sender_alias();
    switch (loc_string_1) {
      case "FILTER_SAT":
      Case_1 = 0; break;
    }
    switch (Case_1) {
      case 0:
        // The control with alias FILTER_SAT is reported disabled while F_Enable_filtering is
        // false.
        Result = ((C_Satellite_param) THIS.hard_link.Obj).F_Enable_filtering == false;
      break;
    }
    // Nested calls rethrow the recursion error so it unwinds to the outermost call, which reports
    // it and returns false.
    return Result; } catch (TooDeepRecursionException e) { Any_exception(e); if (Recursion_counter > 1) { throw; } return false;}
    finally {Recursion_counter -= 1;} }
    /// <summary>
    /// All releases run in the finally of an empty try; each field is pointed at its type's none
    /// object, which drops the form's hard reference to the old control.
    /// </summary>
    public override void DESTRUCT() { try { } finally {
        Object_assign_hard(ref THIS.F_Box_width, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Satellite_num, C_Combo.NoneObj_C_Combo);
        Object_assign_hard(ref THIS.F_Period_rot, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Cone_angle, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Rotate_proj, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Inclination, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Starting_angle, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Arm_colors, C_Combo.NoneObj_C_Combo);
        Object_assign_hard(ref THIS.F_Activity_time, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Label_last_activity, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Last_activity, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Label_box_width, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Label_period, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Label_cone_angle, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Label_rotate_proj, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Label_inclination, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Label_starting_a, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_LabelArmColors, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Label_activity_time, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Dialog_file, C_Dialog_file.NoneObj_C_Dialog_file);
        Object_assign_hard(ref THIS.F_Dialog_load, C_Dialog_file.NoneObj_C_Dialog_file);
        Object_assign_hard(ref THIS.F_Load_under_image, C_Button.NoneObj_C_Button);
        Object_assign_hard(ref THIS.F_Dialog_image, C_Dialog_file.NoneObj_C_Dialog_file);
        Object_assign_hard(ref THIS.F_Show_spirals, C_Combo.NoneObj_C_Combo);
        Object_assign_hard(ref THIS.F_Save_load, C_Paint_turtle.NoneObj_C_Paint_turtle);
        Object_assign_hard(ref THIS.F_Add_spiral, C_Paint_turtle.NoneObj_C_Paint_turtle);
        Object_assign_hard(ref THIS.F_Back_direction, C_Paint_turtle.NoneObj_C_Paint_turtle);
        Object_assign_hard(ref THIS.F_List_lang, C_Combo.NoneObj_C_Combo);
        Object_assign_hard(ref THIS.F_LabelXLang, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_LabelShow, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_LabelSelectSpiral, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Label_RotateImage, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Rotate_image, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Label_ScaleImage, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Scale_image, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Label_plasma_speed, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Plasma_speed, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Label_final_k, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Final_plasma_speed, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Label_Excentricity, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Excentricity, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Label_Mass, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Timer_invalidate, C_Timer.NoneObj_C_Timer);
        Object_assign_hard(ref THIS.F_Label_deviation_angle, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Deviation_angle, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_LabelHint1, C_Memo.NoneObj_C_Memo);
        Object_assign_hard(ref THIS.F_Label_first_activity, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_First_activity, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Label_final_deviation, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Final_deviation, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Mass_BH, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Label_1, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Make_screenshot, C_Button.NoneObj_C_Button);
        Object_assign_hard(ref THIS.F_Time_distortion, C_Checkbox.NoneObj_C_Checkbox);
        Object_assign_hard(ref THIS.F_Filter_sat, C_Edit.NoneObj_C_Edit);
        Object_assign_hard(ref THIS.F_Label_Filter, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Add_to_activity, C_Paint_turtle.NoneObj_C_Paint_turtle);
        Object_assign_hard(ref THIS.F_Timer_activate_filter, C_Timer.NoneObj_C_Timer);
        Object_assign_hard(ref THIS.F_LabelName, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_Edit_name, C_Edit.NoneObj_C_Edit);
        // The link to the main form is held weakly, so it is reset with Object_assign_weak rather
        // than the hard assignment.
        Object_assign_weak(ref THIS.F_Main_, C_Main_plasma_tides.NoneObj_C_Main_plasma_tides);
        // Both collections are emptied and the mouse position struct is discarded before the base
        // teardown.
        THIS.F_all_languages.Clear(); THIS.F_All_satellites.Clear();
        Object_assign_hard(ref THIS.F_dragging, C_Label.NoneObj_C_Label);
        Object_assign_hard(ref THIS.F_editing, C_Edit.NoneObj_C_Edit);
        THIS.F_mouse_pos0.Discard_struct();
        // base.DESTRUCT runs last, after every field of this class has been released.
        base.DESTRUCT();
      } }
  } }
