/*
 * Builds the satellite-parameter form. It runs the base construction, then opens a first layout
 * column and creates the form's controls in display order: a timer, label-and-control pairs with
 * default texts, dialogs, a hidden filter timer and the language list. It then opens a second
 * column for the display combo and the save/load button, sets the size and caption, and calls
 * M_after_CONSTRUCT last. While this runs, F_in_construct is held true and
 * AL4_system.Recursion_counter is raised by one; both are put back afterwards, even on failure.
 * Fields are written through Form_write and read through Form_read.
 */
using System;
using AL4;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;

namespace EvviTor
{
  public partial class Methods_C_Satellite_param: Methods_C_Form_common
  {
    /// <summary>
    /// Casts the hard-linked object for reading. Every field assignment below goes through
    /// Form_write, which casts its .write view instead, and every call on an existing control goes
    /// through this accessor.
    /// </summary>
    private C_Satellite_param Form_read
    {
      get { return (C_Satellite_param)THIS.hard_link.Obj; }
    }

    private C_Satellite_param Form_write
    {
      get { return (C_Satellite_param)THIS.hard_link.Obj.write; }
    }

    /// <summary>
    /// Creates a label, hard-assigns it into field and weakly links its form back to this form. It
    /// sets the alias before the label's CONSTRUCT runs and sets the text only after construction.
    /// </summary>
    private void New_label(ref Ref_obj field, string alias, string text)
    {
      AL4_object.Object_assign_hard(ref field, C_Label.New().Obj);
      AL4_object.Object_assign_weak(ref ((C_Label)field.Obj.write).F_Form_, THIS.hard_link.Obj);
      ((C_Label)field.Obj.write).F_Alias = alias;
      ((C_Control)field.Obj).Do.CONSTRUCT();
      ((C_Label)field.Obj).Do.M_Set_text(text);
    }

    /// <summary>
    /// After the hard assignment, field and created refer to the same object. The decrement is made
    /// through field, and the created handle is not touched again. The filter edit further down
    /// repeats these steps inline so it can be added to F_grayable between them.
    /// </summary>
    private static void Assign_control(ref Ref_obj field, Ref_obj created)
    {
      AL4_object.Object_assign_hard(ref field, created.Obj);
      field.Ref_dec_hard();
    }

    /// <summary>
    /// Construction must run in this order: base form setup, the controls column by column, then
    /// sizing, caption and the after-construct hook.
    /// </summary>
    public override void CONSTRUCT()
    {
      base.CONSTRUCT();

      // The guard runs before the increment and outside the try, so a refusal here leaves the
      // counter unchanged and skips the finally's decrement.
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
        throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      // Both column structs are created before the try so the outer finally can always discard
      // them.
      Ref_obj column_single = C_Form.St_sizes_col.New();
      Ref_obj column_pair = C_Form.St_sizes_col.New();
      try
        {
          // Saving the previous flag lets a nested construction restore the outer value rather
          // than clearing it.
          bool saved_in_construct = Form_read.F_in_construct;
          try
            {
              Form_write.F_in_construct = true;

              // Replaces the handle made above with a fresh struct and marks it right-aligned with
              // a label value of -90 before it is passed to the column.
              AL4_object.Object_assign_hard(ref column_single, C_Form.St_sizes_col.New().Obj);
              ((C_Form.St_sizes_col)column_single.Obj.write).f_Label = -90d;
              ((C_Form.St_sizes_col)column_single.Obj.write).f_Align_right = true;
              THIS.Do.M_new_column("", 0, column_single);

              // The timer is created active with 250; only the filter timer below is switched off
              // after creation.
              Assign_control(ref Form_write.F_Timer_invalidate, C_Timer.M_New_timer(THIS.hard_link, "TIMER_INVALIDATE", 250L));

              New_label(ref Form_write.F_LabelSelectSpiral, "LABELSELECTSPIRAL", "Select  satellite:");
              Assign_control(ref Form_write.F_Satellite_num, C_Combo.M_New_combo(THIS.hard_link, "SATELLITE_NUM", "1"));
              // Turtle buttons are sized at 18 per caption in the multi-button list. Here
              // "Add,Also" has two captions and width 36, the save/load button has three with
              // width 54, and the single back-direction button has width 18.
              Assign_control(ref Form_write.F_Add_spiral, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "ADD_SPIRAL", "20R30DLL60B30RR30B60 B30RR30 U45 (D5LL5LL5LL5LLU25)3"));
              ((C_Paint_turtle)Form_read.F_Add_spiral.Obj).Do.M_Set_width(36d);
              ((C_Paint_turtle)Form_read.F_Add_spiral.Obj).Do.M_Set_height(18d);
              ((C_Paint_turtle)Form_read.F_Add_spiral.Obj).Do.M_Set_multi_button("Add,Also");

              New_label(ref Form_write.F_LabelName, "LABELNAME", "Name:");
              Assign_control(ref Form_write.F_Edit_name, C_Edit.M_New_edit(THIS.hard_link, "EDIT_NAME"));

              // The load field gets an open dialog and the file field below gets a save dialog.
              // Both get the same .gal filter and default extension.
              Assign_control(ref Form_write.F_Dialog_load, C_Dialog_file.M_New_dialog_open(THIS.hard_link, "DIALOG_LOAD"));
              ((C_Dialog_file)Form_read.F_Dialog_load.Obj.write).F_Filter = "Galaxy settings (*.gal)|*.gal";
              ((C_Dialog_file)Form_read.F_Dialog_load.Obj.write).F_Default_ext = "gal";
              Assign_control(ref Form_write.F_Dialog_file, C_Dialog_file.M_New_dialog_save(THIS.hard_link, "DIALOG_FILE"));
              ((C_Dialog_file)Form_read.F_Dialog_file.Obj.write).F_Filter = "Galaxy settings (*.gal)|*.gal";
              ((C_Dialog_file)Form_read.F_Dialog_file.Obj.write).F_Default_ext = "gal";

              New_label(ref Form_write.F_Label_box_width, "LABEL_BOX_WIDTH", "Box width, light-years:");
              Assign_control(ref Form_write.F_Box_width, C_Edit.M_New_text_edit(THIS.hard_link, "BOX_WIDTH", "N"));
              ((C_Edit)Form_read.F_Box_width.Obj).Do.M_Set_text("100000");

              New_label(ref Form_write.F_Label_period, "LABEL_PERIOD", "Period, years:");
              Assign_control(ref Form_write.F_Period_rot, C_Edit.M_New_text_edit(THIS.hard_link, "PERIOD_ROT", "N"));
              ((C_Edit)Form_read.F_Period_rot.Obj).Do.M_Set_text("100000");
              Assign_control(ref Form_write.F_Back_direction, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "BACK_DIRECTION", "20R30DLL60"));
              ((C_Paint_turtle)Form_read.F_Back_direction.Obj).Do.M_Set_width(18d);
              ((C_Paint_turtle)Form_read.F_Back_direction.Obj).Do.M_Set_height(18d);

              New_label(ref Form_write.F_Label_Excentricity, "LABEL_EXCENTRICITY", "e, Excentricity (0...0.99999):");
              Assign_control(ref Form_write.F_Excentricity, C_Edit.M_New_text_edit(THIS.hard_link, "EXCENTRICITY", "N"));
              ((C_Edit)Form_read.F_Excentricity.Obj).Do.M_Set_text("0.5");

              New_label(ref Form_write.F_Label_Mass, "LABEL_MASS", "Central Black Hole Mass (of Sun):");
              Assign_control(ref Form_write.F_Mass_BH, C_Edit.M_New_edit(THIS.hard_link, "MASS_BH"));
              ((C_Edit)Form_read.F_Mass_BH.Obj).Do.M_Set_text("4270000");

              New_label(ref Form_write.F_Label_plasma_speed, "LABEL_PLASMA_SPEED", "Plasma speed kc (k=0...1):");
              Assign_control(ref Form_write.F_Plasma_speed, C_Edit.M_New_edit(THIS.hard_link, "PLASMA_SPEED"));
              ((C_Edit)Form_read.F_Plasma_speed.Obj).Do.M_Set_text("0.2");

              New_label(ref Form_write.F_Label_final_k, "LABEL_FINAL_K", "Final plasma speed (0 if the same):");
              // Unlike its neighbours, this edit gets no default text and so starts empty.
              Assign_control(ref Form_write.F_Final_plasma_speed, C_Edit.M_New_text_edit(THIS.hard_link, "FINAL_PLASMA_SPEED", "N"));

              New_label(ref Form_write.F_Label_deviation_angle, "LABEL_DEVIATION_ANGLE", "Deviation angle (-90...90)");
              Assign_control(ref Form_write.F_Deviation_angle, C_Edit.M_New_text_edit(THIS.hard_link, "DEVIATION_ANGLE", "N"));
              ((C_Edit)Form_read.F_Deviation_angle.Obj).Do.M_Set_text("30");

              New_label(ref Form_write.F_Label_final_deviation, "LABEL_FINAL_DEVIATION", "Final deviation angle (in perihole)");
              Assign_control(ref Form_write.F_Final_deviation, C_Edit.M_New_text_edit(THIS.hard_link, "FINAL_DEVIATION", "N"));
              ((C_Edit)Form_read.F_Final_deviation.Obj).Do.M_Set_text("60");

              New_label(ref Form_write.F_Label_cone_angle, "LABEL_CONE_ANGLE", "Cone angle (0...90):");
              Assign_control(ref Form_write.F_Cone_angle, C_Edit.M_New_text_edit(THIS.hard_link, "CONE_ANGLE", "N"));
              ((C_Edit)Form_read.F_Cone_angle.Obj).Do.M_Set_text("90");

              New_label(ref Form_write.F_Label_rotate_proj, "LABEL_ROTATE_PROJ", "Rotate projection (0...360):");
              Assign_control(ref Form_write.F_Rotate_proj, C_Edit.M_New_edit(THIS.hard_link, "ROTATE_PROJ"));
              ((C_Edit)Form_read.F_Rotate_proj.Obj).Do.M_Set_text("0");

              New_label(ref Form_write.F_Label_inclination, "LABEL_INCLINATION", "Inclination (-180...180):");
              Assign_control(ref Form_write.F_Inclination, C_Edit.M_New_edit(THIS.hard_link, "INCLINATION"));
              ((C_Edit)Form_read.F_Inclination.Obj).Do.M_Set_text("0");

              New_label(ref Form_write.F_Label_starting_a, "LABEL_STARTING_A", "Starting angle (0...360):");
              Assign_control(ref Form_write.F_Starting_angle, C_Edit.M_New_text_edit(THIS.hard_link, "STARTING_ANGLE", "N"));
              ((C_Edit)Form_read.F_Starting_angle.Obj).Do.M_Set_text("0");

              New_label(ref Form_write.F_LabelArmColors, "LABELARMCOLORS", "Spiral arms colors:");
              // The combo items are one string separated by CR LF, giving eight entries here and
              // nine in the display list below.
              Assign_control(ref Form_write.F_Arm_colors, C_Combo.M_New_combo(THIS.hard_link, "ARM_COLORS",
                "White-white" + "\r\n" +
                "Yellow-yellow" + "\r\n" +
                "Red-red" + "\r\n" +
                "Blue-Blue" + "\r\n" +
                "Green-green" + "\r\n" +
                "Red-blue" + "\r\n" +
                "Green-magenta" + "\r\n" +
                "Cyan-lime"));

              New_label(ref Form_write.F_Label_activity_time, "LABEL_ACTIVITY_TIME", "Activity time, years:");
              Assign_control(ref Form_write.F_Activity_time, C_Edit.M_New_edit(THIS.hard_link, "ACTIVITY_TIME"));
              ((C_Edit)Form_read.F_Activity_time.Obj).Do.M_Set_text("200000");
              Assign_control(ref Form_write.F_Add_to_activity, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "ADD_TO_ACTIVITY", "20R30DLL60B30RR30B60 B30RR30 U45 D60"));
              ((C_Paint_turtle)Form_read.F_Add_to_activity.Obj).Do.M_Set_width(36d);
              ((C_Paint_turtle)Form_read.F_Add_to_activity.Obj).Do.M_Set_height(18d);
              ((C_Paint_turtle)Form_read.F_Add_to_activity.Obj).Do.M_Set_multi_button("Inc,Dec");

              New_label(ref Form_write.F_Label_first_activity, "LABEL_FIRST_ACTIVITY", "Skip first activity");
              Assign_control(ref Form_write.F_First_activity, C_Edit.M_New_text_edit(THIS.hard_link, "FIRST_ACTIVITY", "N"));
              ((C_Edit)Form_read.F_First_activity.Obj).Do.M_Set_text("0");

              New_label(ref Form_write.F_Label_last_activity, "LABEL_LAST_ACTIVITY", "Skip last activity, years:");
              Assign_control(ref Form_write.F_Last_activity, C_Edit.M_New_edit(THIS.hard_link, "LAST_ACTIVITY"));
              ((C_Edit)Form_read.F_Last_activity.Obj).Do.M_Set_text("0");

              // The memo is made with 7 and then given a height of 30 and a foreground colour
              // value.
              Assign_control(ref Form_write.F_LabelHint1, C_Memo.M_New_memo(THIS.hard_link, "LABELHINT1", 7L));
              ((C_Memo)Form_read.F_LabelHint1.Obj).Do.M_Set_height(30d);
              ((C_Memo)Form_read.F_LabelHint1.Obj).Do.M_Set_foreground(0xFF800000L);

              Assign_control(ref Form_write.F_Time_distortion, C_Checkbox.M_New_checkbox(THIS.hard_link, "TIME_DISTORTION", "Time distortion"));
              ((C_Checkbox)Form_read.F_Time_distortion.Obj).Do.M_Set_check(true);

              // The image-loading button is followed by the rotation and scale edits, which start
              // at 0 and 100.
              Assign_control(ref Form_write.F_Load_under_image, C_Button.M_New_button(THIS.hard_link, "LOAD_UNDER_IMAGE", "Load under image"));

              New_label(ref Form_write.F_Label_RotateImage, "LABEL_ROTATEIMAGE", "Rotate image (0...360):");
              Assign_control(ref Form_write.F_Rotate_image, C_Edit.M_New_text_edit(THIS.hard_link, "ROTATE_IMAGE", "N"));
              ((C_Edit)Form_read.F_Rotate_image.Obj).Do.M_Set_text("0");

              New_label(ref Form_write.F_Label_ScaleImage, "LABEL_SCALEIMAGE", "Scale image, %");
              Assign_control(ref Form_write.F_Scale_image, C_Edit.M_New_edit(THIS.hard_link, "SCALE_IMAGE"));
              ((C_Edit)Form_read.F_Scale_image.Obj).Do.M_Set_text("100");

              New_label(ref Form_write.F_Label_1, "LABEL_1", "");
              Assign_control(ref Form_write.F_Make_screenshot, C_Button.M_New_button(THIS.hard_link, "MAKE_SCREENSHOT", "Screenshot !"));

              New_label(ref Form_write.F_Label_Filter, "LABEL_FILTER", "Filter satellites:");
              // This is the inline form of Assign_control. The edit is added to F_grayable while
              // the field still holds it, and the hard count is decremented only after that.
              AL4_object.Object_assign_hard(ref Form_write.F_Filter_sat, C_Edit.M_New_edit(THIS.hard_link, "FILTER_SAT").Obj);
              Form_read.F_grayable.Add(Form_read.F_Filter_sat);
              Form_read.F_Filter_sat.Ref_dec_hard();
              // The timer is created and then deactivated at once, so it does nothing until other
              // code sets it active.
              Assign_control(ref Form_write.F_Timer_activate_filter, C_Timer.M_New_timer(THIS.hard_link, "TIMER_ACTIVATE_FILTER", 300L));
              ((C_Timer)Form_read.F_Timer_activate_filter.Obj).Do.M_Set_active(false);

              New_label(ref Form_write.F_LabelXLang, "LABELxLANG", "Language:");
              Assign_control(ref Form_write.F_List_lang, C_Combo.M_New_combo(THIS.hard_link, "LIST_LANG", ""));

              // The image dialog gets an image-extension filter but, unlike the .gal dialogs, no
              // default extension.
              Assign_control(ref Form_write.F_Dialog_image, C_Dialog_file.M_New_dialog_open(THIS.hard_link, "DIALOG_IMAGE"));
              ((C_Dialog_file)Form_read.F_Dialog_image.Obj.write).F_Filter = "All supported images|*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.bmp;*.gif";

              // The second column uses the shared NoneObj column settings rather than a newly
              // built struct like the first one.
              AL4_object.Object_assign_hard(ref column_pair, C_Form.St_sizes_col.NoneObj_St_sizes_col.hard_link.Obj);
              // The second column is named "COL_1" and created with 3, and the controls layout is
              // then set to 4.
              THIS.Do.M_new_column("COL_1", 3, column_pair);
              THIS.Do.M_Set_column_controls_layout(4);

              New_label(ref Form_write.F_LabelShow, "LABELSHOW", "Show:");
              Assign_control(ref Form_write.F_Show_spirals, C_Combo.M_New_combo(THIS.hard_link, "SHOW_SPIRALS",
                "All spirals" + "\r\n" +
                "All, bold current" + "\r\n" +
                "All, bold all" + "\r\n" +
                "All bolder" + "\r\n" +
                "All bolder, white glove" + "\r\n" +
                "Single spiral (current only)" + "\r\n" +
                "Single spiral, bold" + "\r\n" +
                "Single spiral, bolder" + "\r\n" +
                "None (hide all spirals)"));
              ((C_Combo)Form_read.F_Show_spirals.Obj).Do.M_Set_width(150d);

              Assign_control(ref Form_write.F_Save_load, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "SAVE_LOAD", "5R25DL40LL40UR25RR40DBR40RR40 UL40 (D50ULL17LL50B)3"));
              ((C_Paint_turtle)Form_read.F_Save_load.Obj).Do.M_Set_width(54d);
              ((C_Paint_turtle)Form_read.F_Save_load.Obj).Do.M_Set_height(18d);
              ((C_Paint_turtle)Form_read.F_Save_load.Obj).Do.M_Set_multi_button("Save,Load,Additionally");

              // The width is 300; the other two arguments are zero.
              THIS.Do.M_Set_size(300d, 0d, 0);
              THIS.Do.M_Set_caption("Satellite parameters");
              // The hook runs after every control exists and while F_in_construct is still true.
              THIS.Do.M_after_CONSTRUCT();
            }
          finally
            {
              // Runs on success and on any exception, before the outer handlers see it.
              Form_write.F_in_construct = saved_in_construct;
            }
        }
      catch (OutOfMemoryException e)
        {
          // The counter still includes this call here, so a value of 1 means this is the outermost
          // construction. It reports the error and returns normally. Nested constructions report
          // it and rethrow it to the outer one.
          AL4_system.Any_exception(e);
          if (AL4_system.Recursion_counter > 1)
            throw;
        }
      catch (TooDeepRecursionException e)
        {
          // This catches a too-deep refusal raised by a construction nested inside this one; the
          // same report-then-rethrow-unless-outermost rule applies.
          AL4_system.Any_exception(e);
          if (AL4_system.Recursion_counter > 1)
            throw;
        }
      finally
        {
          // Undoes the increment and frees both column structs whether construction succeeded, was
          // swallowed or rethrew.
          AL4_system.Recursion_counter--;
          column_single.Discard_struct();
          column_pair.Discard_struct();
        }
    }
  }
}
