/*
 * Renders and edits an emission model for the satellite records held by F_Satellite_param. For
 * each shown satellite, M_Paint_to takes a cached orbit from M_get_orbit and builds matrices with
 * M_provide_matrices. It then draws two mirrored arms whose points move outward in proportion to
 * the time left before the satellite's activity value, and adds orbit ellipses, a label and an
 * axis line. Mouse down picks one drag mode and stores baselines, mouse move turns motion into
 * offsets, rotations or edit-box text, and mouse up clears the modes. M_paint and M_timer route by
 * sender alias to PBOX and TIMER_CLEAR.
 */
using System;
using System.Linq;
using AL4;

namespace EvviTor
  {
  /// <summary>
  /// Method set for one C_Main_plasma_tides form. Every field it uses lives on that object and is
  /// reached through THIS.hard_link. So all handlers here share one state: the drag-mode flags, the
  /// baselines captured on mouse down, the view offsets, the matrices, the orbit cache and the undo
  /// stack. Writes go through the .write accessor and reads through .Obj.
  /// </summary>
  public class Methods_C_Main_plasma_tides : Methods_C_Form_common
    {
    /// <summary>
    /// Falls back to the shared NoneObj instance when no object is bound. Callers therefore always
    /// get an object and never null from this getter, though calls on the none object act on that
    /// placeholder rather than on a real form.
    /// </summary>
    public C_Main_plasma_tides THIS
      {get {if(This_obj==null) return C_Main_plasma_tides.NoneObj_C_Main_plasma_tides; return (C_Main_plasma_tides)This_obj;}}

    /// <summary>
    /// Binds the method set to its form object. Every later THIS access depends on This_obj being
    /// set here.
    /// </summary>
    public Methods_C_Main_plasma_tides(C_Main_plasma_tides obj_this)
      {
      This_obj = obj_this;
      }

    /// <summary>
    /// Leaves This_obj unset, so THIS returns the none object until something assigns This_obj.
    /// </summary>
    public Methods_C_Main_plasma_tides()
      {
      }

    /// <summary>
    /// Empty hook; it runs no code as shown.
    /// </summary>
    public virtual void M_before_CONSTRUCT()
      {

      }

    /// <summary>
    /// Builds the child controls after base.CONSTRUCT has run. It creates a column, then the
    /// TIMER_CLEAR timer, then the PBOX paint box, and only after that shows the parameter form and
    /// restores the saved window bounds. The order matters: the later steps and M_paint reach
    /// F_PBox, which exists only after the paint box is created here.
    /// </summary>
    public override void CONSTRUCT()
      {
      base.CONSTRUCT();

      // The depth check throws before the counter is raised and outside the try. A refused call
      // therefore never reaches the finally block, and the counter stays balanced. Every guarded
      // handler in this class repeats this pattern.
      if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      // sizes is allocated before the try so that the outer finally can always discard it, even
      // when a step inside fails.
      Ref_obj sizes = C_Form.St_sizes_col.New(); // 914
      try
        {
        // Keeps the previous F_in_construct value so the inner finally can restore it. A nested
        // construction then gets back the flag it had, instead of a plain false.
        bool F_prev_VxF_in_construct = ((C_Main_plasma_tides)THIS.hard_link.Obj).F_in_construct;
        try
          {
          ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_in_construct = true;
          // sizes is reset to the none struct before it goes to M_new_column together with an
          // empty name and 0.
          AL4_object.Object_assign_hard(ref sizes, C_Form.St_sizes_col.NoneObj_St_sizes_col.hard_link.Obj); // 921

          THIS.Do.M_new_column("",0,sizes);

          // The alias "TIMER_CLEAR" must match the string that M_timer checks. The 1000L argument
          // is the timer's period as passed to M_New_timer. Each tick repaints only while
          // F_drawn_dist is set.
          AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_Timer_clear, EvviTor.C_Timer.M_New_timer(THIS.hard_link,"TIMER_CLEAR",1000L).Obj); // 931
          ((C_Main_plasma_tides)THIS.hard_link.Obj).F_Timer_clear.Ref_dec_hard(); // 931

          // The alias "PBOX" is what M_paint compares against, so this exact string decides
          // whether the custom painting runs. The paint box is then anchored to the bottom.
          AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_PBox, EvviTor.C_Paintbox.M_New_paintbox(THIS.hard_link,"PBOX","").Obj); // 939
          ((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Ref_dec_hard(); // 939
          ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Set_anchor_bottom(true);

          // A fixed initial caption. M_Update_caption later replaces it with the localized title,
          // optionally prefixed by a file name.
          THIS.Do.M_Set_caption("Emission model of spiral galaxy (tides on satellites of SMBH)");

          ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).Do.M_Show();
          // The key "Plasma-tides" and the "whlt" argument must stay the same as those in M_moved
          // and M_resize. Otherwise the bounds saved there would not be found here.
          THIS.Do.M_Restore_bounds("Plasma-tides", "", "whlt");
          }
        finally
          {
          ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_in_construct = F_prev_VxF_in_construct;
          }
        }
      catch(TooDeepRecursionException e)
        {
        // Reports the exception, then rethrows only while the counter shows the call is nested
        // deeper than one level. The outermost guarded call swallows it and returns, so the
        // exception stops at the top-level handler.
        AL4_system.Any_exception(e); // >>>
        if(AL4_system.Recursion_counter>1) throw;
        return;
        }
      finally
        {
        // Runs for every path that passed the depth check. It undoes the increment and frees the
        // sizes struct.
        --AL4_system.Recursion_counter;
        sizes.Discard_struct();
        }
      }

    /// <summary>
    /// Builds the caption from the localized string at First_localize_item_C_Main_plasma_tides. A
    /// non-empty file name is put in front with " - ", so "a.dat" gives "a.dat - " followed by that
    /// text. An empty name gives the localized text alone.
    /// </summary>
    public virtual void M_Update_caption(string X_file_name)
      {
      THIS.Do.M_Set_caption((""!=(X_file_name)?X_file_name+" - ":"") + AL4_system.Localize_str[(C_Main_plasma_tides.First_localize_item_C_Main_plasma_tides)]);
      }

    /// <summary>
    /// Repeats the last two steps of CONSTRUCT: it shows the parameter form and restores the bounds
    /// under the same "Plasma-tides" key.
    /// </summary>
    public virtual void M_after_CONSTRUCT()
      {
      ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).Do.M_Show();
      THIS.Do.M_Restore_bounds("Plasma-tides", "", "whlt");

      }

    /// <summary>
    /// Saves the window bounds whenever the form moves, under the key that CONSTRUCT restores from.
    /// </summary>
    public override void M_moved()
      {
      if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try
        {
      THIS.Do.M_Save_bounds("Plasma-tides", "", "whlt");
      }
      catch(TooDeepRecursionException e)
        {
        AL4_system.Any_exception(e); // >>>
        if(AL4_system.Recursion_counter>1) throw;
        return;
        }
      finally
        {
        --AL4_system.Recursion_counter;
        }
      }

    /// <summary>
    /// Stamps F_resize_time with the current time before saving the bounds. M_paint compares
    /// against this stamp to decide whether the width x height label is drawn.
    /// </summary>
    public override void M_resize()
      {
      if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try
        {
      // M_get_Now gives the current time as a number, and M_Date_time wraps it into the date
      // object stored in the field.
      AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_resize_time, EvviTor.C_Date_time.M_Date_time(EvviTor.C_Date_time.M_get_Now()).Obj); // 2021
      ((C_Main_plasma_tides)THIS.hard_link.Obj).F_resize_time.Ref_dec_hard(); // 2021

      // Uses the same key and flags as M_moved, so a resize persists the new size.
      THIS.Do.M_Save_bounds("Plasma-tides", "", "whlt");
      }
      catch(TooDeepRecursionException e)
        {
        AL4_system.Any_exception(e); // >>>
        if(AL4_system.Recursion_counter>1) throw;
        return;
        }
      finally
        {
        --AL4_system.Recursion_counter;
        }
      }

    /// <summary>
    /// Calls the base invalidate and then invalidates the paint box as well. All model drawing
    /// happens in PBOX's paint event, so invalidating only the form would not redraw the model.
    /// </summary>
    public override void M_Invalidate()
      {
      if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try
        {
      base.M_Invalidate();
      ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Invalidate_all();

      }
      catch(TooDeepRecursionException e)
        {
        AL4_system.Any_exception(e); // >>>
        if(AL4_system.Recursion_counter>1) throw;
        return;
        }
      finally
        {
        --AL4_system.Recursion_counter;
        }
      }

    /// <summary>
    /// Setting F_Scaled_image to the none bitmap makes the Is_none test in M_Paint_to true. The
    /// next paint then rebuilds the scaled and rotated copy of F_Image.
    /// </summary>
    public virtual void M_Rescale()
      {
      AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_Scaled_image, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj); // 2027
      }

    /// <summary>
    /// Paint dispatcher. For PBOX it clears F_drawn_dist, paints the model into the box's canvas,
    /// and within a short window after a resize overlays the box size. Every other sender goes to
    /// base.M_paint.
    /// </summary>
    public override void M_paint()
      {
      if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      
      // canv starts as the none canvas link, so the finally block can release it whether or not
      // the PBOX branch ran.
      Ref_obj canv = C_Canvas.NoneObj_C_Canvas.hard_link;
      Ref_obj now_start = C_Date_time.St_date_time.New(); // 1104
      Ref_obj now_end = C_Date_time.St_date_time.New(); // 1115
      
      string size_text = "";
      Ref_obj shadow_pos = C_Geometry.St_point.New(); // 1123
      Ref_obj text_pos = C_Geometry.St_point.New(); // 1130
      
      double now2 = 0, now1 = 0;
      try
        {
      // Two-step dispatch: the sender alias is first mapped to a branch number, and the second
      // switch acts on that number. Only "PBOX" maps to 0; -1 selects the default branch.
      int num_of_branch_2 = -1; // 1100
      string sender;
      switch((sender = THIS.Do.M_sender_alias()))
        {
        case ("PBOX"):
          {
          num_of_branch_2 = 0; // 1109
          break;
          }
        default:break;
        }; // switch // 1100
      switch(num_of_branch_2)
        {
        case (0): // 1101
          {
          ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_drawn_dist = false; // 1111
          

          // The model is painted into the paint box's own canvas. The false argument means screen
          // mode: M_Paint_to then takes the live mouse position and does not reset
          // F_last_mouse_shift.
          AL4_object.Object_assign_hard(ref canv, ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).F_Canvas.Obj); // 1115
          THIS.Do.M_Paint_to(canv, false); // 1122

          // Both stamps are taken after M_Paint_to returns, a moment apart. They are wrapped into
          // date structs because M_Seconds_diff takes those structs together with F_resize_time.
          now1 = EvviTor.C_Date_time.M_get_Now(); // 1127
          
          AL4_object.Object_assign_hard(ref now_start, C_Date_time.St_date_time.New().Obj);
          ((C_Date_time.St_date_time)now_start.Obj.write).f_dt = now1; // 1130
          

          now2 = EvviTor.C_Date_time.M_get_Now(); // 1136
          
          AL4_object.Object_assign_hard(ref now_end, C_Date_time.St_date_time.New().Obj);
          ((C_Date_time.St_date_time)now_end.Obj.write).f_dt = now2; // 1137
          

          // The label is shown only when the seconds difference from now_start to F_resize_time is
          // not negative and the one from now_end is at most 2. M_resize refreshes the stamp, so
          // repeated resizes keep the label visible.
          if(0<=EvviTor.C_Date_time.M_Seconds_diff(now_start, ((C_Main_plasma_tides)THIS.hard_link.Obj).F_resize_time) && EvviTor.C_Date_time.M_Seconds_diff(now_end, ((C_Main_plasma_tides)THIS.hard_link.Obj).F_resize_time)<=2) // 1139
            {
            // Builds text such as "640 x 480" from the box width and height converted from points
            // to pixels.
            size_text = AL4_system.Str(EvviTor.C_Canvas.M_Points_to_pixels(((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width())) + " x "; // 1145

            size_text+=AL4_system.Str(EvviTor.C_Canvas.M_Points_to_pixels(((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height())); // 1150

            ((EvviTor.C_Canvas)canv.Obj.write).F_Foreground = 4294967295; // 1152
            

            // The canvas font size is saved here and restored in the finally block, so the size-14
            // text cannot leave the shared font changed even if M_Text fails.
            double old_VxF_val; // 1153
            old_VxF_val = ((C_Font)((EvviTor.C_Canvas)canv.Obj).F_Font.Obj).F_Size; // 1153
            try
              {
              ((EvviTor.C_Font)((C_Canvas)canv.Obj).F_Font.Obj.write).F_Size = 14; // 1154
              

              // The text is drawn twice: first at (4,4) in one foreground, then at (2,2) in
              // another. The first copy shows as an offset copy behind the second.
              AL4_object.Object_assign_hard(ref shadow_pos, C_Geometry.St_point.New().Obj); // 1154
              

              ((C_Geometry.St_point)shadow_pos.Obj.write).f_X = 4; // 1157
              

              ((C_Geometry.St_point)shadow_pos.Obj.write).f_Y = 4; // 1157
              

              ((EvviTor.C_Canvas)canv.Obj).Do.M_Text(shadow_pos, size_text); // 1159
              

              ((EvviTor.C_Canvas)canv.Obj.write).F_Foreground = 4294901760; // 1162
              

              AL4_object.Object_assign_hard(ref text_pos, C_Geometry.St_point.New().Obj); // 1164
              

              ((C_Geometry.St_point)text_pos.Obj.write).f_X = 2; // 1167
              

              ((C_Geometry.St_point)text_pos.Obj.write).f_Y = 2; // 1167
              

              ((EvviTor.C_Canvas)canv.Obj).Do.M_Text(text_pos, size_text); // 1169
              }
            finally
              {
              ((EvviTor.C_Font)((C_Canvas)canv.Obj).F_Font.Obj.write).F_Size = old_VxF_val;
              }
            }
          break;
          }
        default: // 1173
          {
          // Every other sender gets the inherited painting.
          base.M_paint();
          break;
          }
        }; // switch // 1100
      }
      catch(TooDeepRecursionException e)
        {
        // Same depth handling as the other guarded handlers: it reports, rethrows while nested,
        // and otherwise returns.
        AL4_system.Any_exception(e); // >>>
        if(AL4_system.Recursion_counter>1) throw;
        return;
        }
      finally
        {
        // Undoes the increment, releases the canvas link and discards the four structs allocated
        // before the try. These allocations happen even when the default branch was taken.
        --AL4_system.Recursion_counter;
        canv.Ref_dec_hard();
        now_start.Discard_struct();
        now_end.Discard_struct();
        shadow_pos.Discard_struct();
        text_pos.Discard_struct();
        }
      }

    /// <summary>
    /// Expands a space-separated filter text into satellite numbers in X_Filt. A "*" becomes the
    /// selected satellite's combo text, a name becomes its 1-based index, and "a-b" becomes every
    /// number from a to b with the original entry set to "". For example, "3 Io 5-7", with Io as
    /// the second record, becomes "3", "2", "", "5", "6", "7".
    /// </summary>
    public virtual void M_Get_filters(ArrayStr X_Filt, string X_From)
      {
      long i = 0;
      
      DynAStr parts = new DynAStr(); // 1282
      
      long j = 0;
      try
        {
      // Overwrites X_Filt with the space-split pieces. M_Paint_to clears the list first.
      C_String_functions.M_Split(X_Filt, X_From, " "); // 1270
      

      // Walks backward from an index fixed before any Add. The range numbers appended at the end
      // are never visited, and entries not yet processed keep their positions.
      long last_index = X_Filt.Count - 1;
      for(i = last_index; i > -1; i--)
        {
        // Counts work down globally. When the counter goes below zero, check_long_operation is
        // called, and this repeats on every loop in this class.
        if((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();
        

        // "*" stands for the currently selected satellite. The combo's text replaces it and is
        // then checked like any other entry.
        if("*"==(X_Filt.get_str((int)i))) // 1272
          {
          X_Filt.set_str((int)i, ((EvviTor.C_Combo)((C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Satellite_num.Obj).Do.M_Text()); // 1275
          

          }
        // Entries whose Int value is 0 are treated as names. M_Find_by_name returns a 1-based
        // index string, or the entry unchanged when no satellite has that name.
        if(AL4_system.Int(X_Filt.get_str((int)i))==0) // 1278
          {
          
          X_Filt.set_str((int)i, THIS.Do.M_Find_by_name(X_Filt.get_str((int)i))); // 1280
          }
        // A dash marks a range. The range is expanded here, and the entry itself is blanked
        // afterwards.
        if(""!=("-") && X_Filt.get_str((int)i).IndexOf("-")>=0) // 1282
          {
          
          // Empties the parts list reused across iterations, so no piece from an earlier range
          // stays behind.
          parts.Delete_range(0, 2147483647);
          C_String_functions.M_Split(parts, X_Filt.get_str((int)i), "-"); // 1283

          // Either end of a range may be a name, so each part gets the same Int-is-0 name lookup
          // as whole entries.
          if(AL4_system.Int(parts.get_str(0))==0) // 1286
            {
            
            parts.set_str(0,THIS.Do.M_Find_by_name(parts.get_str(0))); // 1288
            }          
          if(AL4_system.Int(parts.get_str(1))==0) // 1290
            {
            
            parts.set_str(1,THIS.Do.M_Find_by_name(parts.get_str(1))); // 1292
            }          

          // range_end is one past the second value, which makes the range inclusive: "5-7" appends
          // "5", "6" and "7". When the end is below the start, nothing is appended.
          long range_start = AL4_system.Int(parts.get_str(0)); // 1294
          long range_end = AL4_system.Int(parts.get_str(1)) + 1; // 1295
          for(j = range_start; j < range_end; j++)
            {
            if((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();
            

            X_Filt.Add(AL4_system.Str(j)); // 1296
            }
          
          // The range text is set to "", which matches no Str(j+1) in the index test in
          // M_Paint_to, so only the appended numbers count.
          X_Filt.set_str((int)i, ""); // 1274
          }
        }
      }
      catch(System.OutOfMemoryException e)
        {
        // Only out-of-memory is caught here. It is reported, rethrown while nested, and otherwise
        // ends the method, leaving X_Filt partly processed.
        AL4_system.Any_exception(e); // >>>
        if(AL4_system.Recursion_counter>1) throw;
        return;
        }
      finally
        {
        // Empties the temporary list on every exit path.
        parts.Clear();
        }
      }

    /// <summary>
    /// Linear search of F_All_satellites by exact string equality with f_Name. The first match wins
    /// when names repeat, and an empty list returns the input.
    /// </summary>
    public virtual string M_Find_by_name(string X_Name)
      {
      string Result = "";

      long last_index = ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.Count - 1; // 1304
      long i = 0;
      for(i = 0; i <= last_index; i++)
        {
        if((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();
        

        if(X_Name==(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)i).Obj).f_Name))//equals // 1306
          {
          // Positions are reported 1-based: a match at index 2 gives "3". This is the same
          // numbering that M_Paint_to tests with Str(j+1).
          Result = AL4_system.Str(i+1); // 1308
          

          return Result; // >>>
          }
        }

      // An unknown name comes back unchanged, so the caller's later Int and IndexOf tests decide
      // what it matches.
      Result = X_Name; // 1312
      

      return Result; // 1314
      }

    /// <summary>
    /// Draws the whole model onto X_C. In order, it draws the background image, the spiral arms of
    /// each filtered satellite, then, if the overlay test passes, orbit ellipses with markers, a
    /// label and an axis line. X_To_bitmap switches the label position to F_last_mouse_shift and
    /// forces the drag-state flag used for label selection.
    /// </summary>
    public virtual void M_Paint_to(Ref_obj X_C, bool X_To_bitmap)
      {
      
      // Holds the filter as 1-based index strings. An empty list means that every satellite passes
      // the names.Count<=0 test used below.
      DynAStr names = new DynAStr(); // 1328
      double min_side = 0, height = 0, width = 0, side = 0, view_size = 0;
      double box_width = 0;
      bool F_bright_by_speed = false, F_each_10000 = false;
      double image_w = 0, image_h = 0, ratio = 0, ratio_h = 0;
      // All structs and links are created before the try so that the finally block can release
      // each of them on any exit, including the early return.
      Ref_obj box_rect = C_Geometry.St_rect.New(); // 1357
      Ref_obj rect = C_Geometry.St_rect.New(); // 1344
      Ref_obj corn_rect = C_Geometry.St_rect.New(); // 1393
      bool F_time_distortion = false;
      double max_speed = 0;
      long j = 0;
      Ref_obj cen = C_Geometry.St_point.New(); // 1445
      Ref_obj orbit = C_Elliptic_orbit.NoneObj_C_Elliptic_orbit.hard_link; // 1448
      bool F_rep_dashed = false;
      bool F_rep_each_10 = false;
      bool F_glow = false;
      Ref_obj Vect = C_Vector.NoneObj_C_Vector.hard_link; // 1493
      double dist = 0, depth = 0, speed_k = 0, distort_k = 0, pos_x = 0, pos_y = 0, pos_z = 0, cone_z = 0, cone_xy = 0;
      double last_act = 0, first_act = 0, activity = 0, period_scale = 0, period_rel = 0, mass = 0, orbit_scale = 0, time_scale = 0;
      long color_main = 0, color_alt = 0;
      double remaining = 0;
      bool F_prev_drawn = false;
      Ref_obj point = C_Elliptic_orbit.St_e_point.New(); // 1544
      double time_offset = 0;
      long point_index = 0;
      double start_shift = 0;
      long arm = 0, arm_sign = 0, step = 0, j1 = 0;
      long selector = 0;
      double time_pos = 0, deviation = 0, dev_cos = 0, dev_sin = 0;
      Ref_obj glow_end = C_Geometry.St_point.New(); // 1913
      Ref_obj line_end = C_Geometry.St_point.New(); // 1927
      Ref_obj outline_end = C_Geometry.St_point.New(); // 1938
      Ref_obj inner_end = C_Geometry.St_point.New(); // 1970
      Ref_obj plain_end = C_Geometry.St_point.New();
      Ref_obj dot_rect = C_Geometry.St_rect.New(); // 1984
      Ref_obj form_bounds = C_Geometry.St_rect.New();
      Ref_obj mouse_cur = C_Geometry.St_point.New(); // 2404
      Ref_obj Bound = C_Geometry.St_point.New(); // 2432
      
      long first_sat = 0, last_sat = 0;
      Ref_obj seg_end = C_Geometry.St_point.New(); // 1999
      Ref_obj marker_rect = C_Geometry.St_rect.New(); // 1987
      Ref_obj text_pos = C_Geometry.St_point.New(); // 2011
      
      bool F_sh = false;
      
      string str = "";
      Ref_obj center_pt = C_Geometry.St_point.New();
      double len = 0, text_width = 0;
      Ref_obj text_rect = C_Geometry.St_rect.New(); // 2017
      Ref_obj shadow_pos = C_Geometry.St_point.New();
      Ref_obj st = C_Geometry.St_point.New(); // 2450
      Ref_obj ed = C_Geometry.St_point.New(); // 2453
      
      double ed_x = 0, ed_y = 0, st_x = 0, st_y = 0;
      double d_X = 0, d_Y = 0;
      try
        {
      ((EvviTor.C_Canvas)X_C.Obj).Do.M_Reset_transform(); // 1330

      ((EvviTor.C_Canvas)X_C.Obj.write).F_Background = 4278190080; // 1336
      

      ((EvviTor.C_Canvas)X_C.Obj).Do.M_Erase();

      // Filtering only changes names. With filtering off, the list stays empty and every satellite
      // is drawn.
      if(((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Enable_filtering) // 1337
        {
        
        names.Delete_range(0, 2147483647);
        THIS.Do.M_Get_filters(names, ((EvviTor.C_Edit)((C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Filter_sat.Obj).Do.M_Text()); // 1339
        }

      // min_side and side both end up as the smaller box dimension. Horizontal centring uses
      // width/2 and vertical centring uses min_side/2, so on a wide box the model sits in its
      // upper square part.
      min_side = EvviTor.C_Sorting.M_Minimum_of_two_values(((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height(), ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width()); // 1342
      

      height = ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height(); // 1347
      

      width = ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width(); // 1348
      

      side = EvviTor.C_Sorting.M_Minimum_of_two_values(width, height); // 1349
      

      view_size = side;

      // box_width is read from the Box_width edit. It is the model width that maps to view_size
      // points: a position of box_width/4 lands a quarter of view_size away from centre.
      box_width = EvviTor.C_Mathematics.M_Real(((EvviTor.C_Edit)((C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Box_width.Obj).Do.M_Text()); // 1352
      

      F_bright_by_speed = ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Bright_by_plasma_speed; // 1354
      

      F_each_10000 = ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Each_10000_years; // 1355
      

      // Background image step. This block runs only when a source bitmap is set.
      if(!AL4_system.Is_none(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Image)) // 1358
        {
        image_w = EvviTor.C_Canvas.M_Pixels_to_points(((EvviTor.C_Bitmap)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Image.Obj).F_Width); // 1368
        

        image_h = EvviTor.C_Canvas.M_Pixels_to_points(((EvviTor.C_Bitmap)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Image.Obj).F_Height); // 1369
        

        // The smaller of the two ratios is used, so the image's shorter side matches side. For a
        // 800x400 image and side 200, the ratios are 4 and 2, so ratio is 2 and the box is
        // 400x200.
        ratio = AL4_system.Safe_div(image_w, side); // 1370
        

        ratio_h = AL4_system.Safe_div(image_h, side); // 1371
        

        if(ratio_h<ratio) // 1374
          {
          ratio = ratio_h;
          }

        AL4_object.Object_assign_hard(ref box_rect, C_Geometry.St_rect.New().Obj); // 1361
        

        ((EvviTor.C_Geometry.St_rect)box_rect.Obj.write).f_Width = AL4_system.Safe_div(image_w, ratio); // 1375
        
        ((EvviTor.C_Geometry.St_rect)box_rect.Obj.write).f_Height = AL4_system.Safe_div(image_h, ratio); // 1376
        

        // Centres the box horizontally in width and vertically in min_side. In the example, with
        // width 600 and min_side 200, it moves by (100, 0).
        AL4_object.Object_assign_hard(ref box_rect, (EvviTor.C_Geometry.M_Offset_rectangle_or_point(box_rect, AL4_system.Safe_div(width-AL4_system.Safe_div(image_w, ratio), 2), AL4_system.Safe_div(min_side-AL4_system.Safe_div(image_h, ratio), 2))).Obj); // 1377
        

        box_rect.Ref_dec_hard(); // 1377
        

        // rect keeps the unscaled, centred box. The scale shift below uses it to keep a scaled
        // image centred on the same point.
        AL4_object.Object_assign_hard(ref rect, ((AL4.Structure_any)box_rect.Obj).Clone().Obj); // 1378
        

        rect.Ref_dec_hard(); // 1378
        

        // Rebuilds the scaled bitmap when any of these holds: it is missing; its size times
        // F_Scaling_image/100 is off from the box by more than 2 in total; or, with spiral scaling
        // off, F_Rotation_image or F_Scaling_image no longer matches its edit box. The && binds
        // tighter than ||, so the edit comparison only counts when spiral scaling is off.
        if(AL4_system.Is_none(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaled_image) || EvviTor.C_Mathematics.M_abs(AL4_system.Safe_div(C_Canvas.M_Pixels_to_points(((EvviTor.C_Bitmap)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaled_image.Obj).F_Width) * ((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaling_image, 100.0) - ((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Width) + EvviTor.C_Mathematics.M_abs(AL4_system.Safe_div(C_Canvas.M_Pixels_to_points(((EvviTor.C_Bitmap)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaled_image.Obj).F_Height) * ((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaling_image, 100.0) - ((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Height)>2 || !((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Scale_rotate_spirals && (!EvviTor.C_Mathematics.M_Near(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Rotation_image, EvviTor.C_Mathematics.M_Real(((EvviTor.C_Edit)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Rotate_image.Obj).Do.M_Text())) || !EvviTor.C_Mathematics.M_Near(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaling_image, EvviTor.C_Mathematics.M_Real(((EvviTor.C_Edit)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Scale_image.Obj).Do.M_Text())))) // 1380
          {
          
          // With Scale_rotate_spirals on, the image is kept at 100 and 0, and M_provide_matrices
          // scales and rotates the spirals instead.
          if(((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Scale_rotate_spirals) // 1382
            {
            
            ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_Scaling_image = 100; // 1383
            

            ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_Rotation_image = 0; // 1383
            }
          else
            {
            
            ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_Scaling_image = EvviTor.C_Mathematics.M_Real(((EvviTor.C_Edit)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Scale_image.Obj).Do.M_Text()); // 1385
            

            ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_Rotation_image = EvviTor.C_Mathematics.M_Real(((EvviTor.C_Edit)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Rotate_image.Obj).Do.M_Text()); // 1386

            }
          // A scale of 150 turns a 400x200 box into 600x300 before the bitmap is allocated.
          if(!EvviTor.C_Mathematics.M_Near(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaling_image, 100)) // 1388
            {
            
            ((EvviTor.C_Geometry.St_rect)box_rect.Obj.write).f_Width = ((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Width*AL4_system.Safe_div(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaling_image, 100); // 1390
            

            ((EvviTor.C_Geometry.St_rect)box_rect.Obj.write).f_Height = ((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Height*AL4_system.Safe_div(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaling_image, 100); // 1391
            }

          // Allocates a fresh bitmap of the box size in pixels, passing 32 to M_New_bitmap, and
          // replaces the cached copy.
          AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_Scaled_image, EvviTor.C_Bitmap.M_New_bitmap(EvviTor.C_Canvas.M_Points_to_pixels(((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Width), EvviTor.C_Canvas.M_Points_to_pixels(((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Height), 32).Obj); // 1394
          ((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaled_image.Ref_dec_hard(); // 1394
          // Rotation is done around the bitmap centre: the canvas is offset by half the size,
          // rotated, then offset back.
          if(!EvviTor.C_Mathematics.M_Near(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Rotation_image, 0)) // 1397
            {
            
            ((EvviTor.C_Canvas)((EvviTor.C_Bitmap)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaled_image.Obj).Do.M_Canvas().Obj).Do.M_Offset(AL4_system.Safe_div(((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Width,2), AL4_system.Safe_div(((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Height,2)); // 1400
            

            ((EvviTor.C_Canvas)((EvviTor.C_Bitmap)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaled_image.Obj).Do.M_Canvas().Obj).Do.M_Rotate(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Rotation_image); // 1401
            

            ((EvviTor.C_Canvas)((EvviTor.C_Bitmap)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaled_image.Obj).Do.M_Canvas().Obj).Do.M_Offset(AL4_system.Safe_div(-((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Width,2), AL4_system.Safe_div(-((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Height,2)); // 1402

            }

          // corn_rect is the same box moved so that its corner is at the origin, so the source
          // image is stretched into the whole new bitmap.
          d_X = -EvviTor.C_Geometry.M_Left(box_rect); // 1405
          

          d_Y = -EvviTor.C_Geometry.M_Top(box_rect); // 1407
          

          AL4_object.Object_assign_hard(ref corn_rect, ((AL4.Structure_any)box_rect.Obj).Clone().Obj); // 1408
          

          corn_rect.Ref_dec_hard(); // 1408
          
          AL4_object.Object_assign_hard(ref ((EvviTor.C_Geometry.St_rect)corn_rect.Obj.write).f_Loc, (EvviTor.C_Geometry.M_Offset_pt((((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Loc), d_X, d_Y)).Obj); // 1409
          

          ((EvviTor.C_Geometry.St_rect)corn_rect.Obj).f_Loc.Ref_dec_hard(); // 1409
          

          ((EvviTor.C_Bitmap)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Image.Obj).Do.M_Stretch_draw(((EvviTor.C_Bitmap)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaled_image.Obj).Do.M_Canvas(), corn_rect); // 1411
          }

        // Moves the scaled box up and left by half its growth so it stays centred on rect. A 400
        // to 600 width change moves it left by 300 - 200 = 100.
        if(!EvviTor.C_Mathematics.M_Near(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaling_image, 100)) // 1415
          {
          
          ((EvviTor.C_Geometry.St_point)((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Loc.Obj.write).f_X = ((EvviTor.C_Geometry.St_point)((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Loc.Obj).f_X-(AL4_system.Safe_div(((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Width,2)-AL4_system.Safe_div(((EvviTor.C_Geometry.St_rect)rect.Obj).f_Width,2)); // 1416

          ((EvviTor.C_Geometry.St_point)((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Loc.Obj.write).f_Y = ((EvviTor.C_Geometry.St_point)((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Loc.Obj).f_Y-(AL4_system.Safe_div(((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Height,2)-AL4_system.Safe_div(((EvviTor.C_Geometry.St_rect)rect.Obj).f_Height,2)); // 1417

          }

        ((EvviTor.C_Bitmap)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Scaled_image.Obj).Do.M_Stretch_draw(X_C, box_rect); // 1420
        }

      // While the right button is held without a start or inclination drag, only the background is
      // drawn. This matches M_mouse_down, which resets the view rotation in that case.
      if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_rmb_down && !((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_start && !((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_incl) // 1424
        {
        return; // >>>
        }

      // Time distortion is read once per paint, from the checkbox, and applies to every arm point
      // below.
      F_time_distortion = ((EvviTor.C_Checkbox)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Time_distortion.Obj).Do.M_Checked(); // 1426
      

      max_speed = 0; // 1427
      

      // First pass: it finds the largest f_SpeedK or f_FinalK among filtered satellites. Pen width
      // and colour are later chosen from speed_k / max_speed in tenths.
      long sat_count = ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.Count; // 1431
      for(j = 0; j < sat_count; j++)
        {
        if((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();
        

        // A satellite passes when the filter is empty or holds its 1-based number. The same test
        // is repeated in the drawing and overlay loops.
        if(names.Count<=0 || 0<=(names.IndexOf(AL4_system.Str(j+1)))) // 1432
          {
          
          max_speed = EvviTor.C_Sorting.M_Maximum_of_two_values(EvviTor.C_Sorting.M_Maximum_of_two_values(max_speed, ((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_SpeedK), ((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_FinalK); // 1435
          

          }
        }

      // cen is the previous drawn point, and each new segment is drawn from it. It is reset here,
      // and F_prev_drawn makes the first point of each arm a dot, so the stale value is never
      // joined.
      AL4_object.Object_assign_hard(ref cen, C_Geometry.St_point.New().Obj); // 1438
      

      sat_count = ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.Count;

      for(j = 0; j < sat_count; j++)
        {
        if((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();
        

        if(names.Count<=0 || 0<=(names.IndexOf(AL4_system.Str(j+1)))) // 1447
          {
          
          // Gets the orbit from the cache, creating it on a miss, keyed by this satellite's
          // excentricity.
          AL4_object.Object_assign_hard(ref orbit, THIS.Do.M_get_orbit(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Excentricity, true).Obj); // 1450
          

          orbit.Ref_dec_hard(); // 1450

          // Satellites without an orbit or with an empty point list are skipped. The loops below
          // index F_Points and read its last element.
          if(!AL4_system.Is_none(orbit) && ((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count!=0) // 1453
            {
            
            ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = 1; // 1454
            

            // F_rep_dashed defaults to true, which lets every point be drawn. Selectors 5 to 7
            // keep it true only for the selected satellite, and selector 8 turns it off.
            F_rep_dashed = true; // 1458
            

            // Style table from the Show_spirals combo. 1: pen 4 for the selected satellite only.
            // 2: pen 2. 3: pen 4. 4: pen 5. 5 to 7: pens 8, 2 and 4, with only the selected
            // satellite drawn. 8: no satellite drawn, and F_rep_each_10 is set. 0 and values
            // outside 0..8 keep pen 1.
            selector = ((EvviTor.C_Combo)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Show_spirals.Obj).Do.M_Current(); // 1461
            if(selector<=8 && selector>=0) switch((int)selector) // 1461
              {
              case 1:
                {
                if(j==((EvviTor.C_Combo)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Satellite_num.Obj).Do.M_Current()) // 1467
                  {
                  
                  ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = 4; // 1469
                  }
                break;
                }
              case 2:
                {
                ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = 2; // 1471
                

                break;
                }
              case 3:
                {
                ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = 4; // 1473
                

                break;
                }
              case 4:
                {
                ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = 5; // 1475
                

                break;
                }
              case 5:
                {
                ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = 8; // 1479
                

                F_rep_dashed = j==((EvviTor.C_Combo)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Satellite_num.Obj).Do.M_Current(); // 1480
                

                break;
                }
              case 6:
                {
                ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = 2; // 1482
                

                F_rep_dashed = j==((EvviTor.C_Combo)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Satellite_num.Obj).Do.M_Current(); // 1483
                

                break;
                }
              case 7:
                {
                ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = 4; // 1485
                

                F_rep_dashed = j==((EvviTor.C_Combo)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Satellite_num.Obj).Do.M_Current(); // 1486
                

                break;
                }
              case 8:
                {
                F_rep_dashed = false; // 1489
                

                F_rep_each_10 = true; // 1490
                

                break;
                }
              default:break;
              }; // switch // 1461
            // Arms are processed when drawing is on, when all ellipses are shown, or in mode 8.
            // When F_rep_dashed is false, the steps only advance and record positions without
            // drawing.
            if(F_rep_dashed || ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_ellipses || F_rep_each_10) // 1493
              {
              
              // Glow applies to every satellite when Glove_all is set, or to the selected one when
              // Glove_current is set.
              F_glow = ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Glove_all; // 1494
              

              F_glow = F_glow || ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Glove_current && j==((EvviTor.C_Combo)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Satellite_num.Obj).Do.M_Current(); // 1495
              

              // Speed-based brightness doubles the base pen first. The per-point factors below
              // then scale it back down.
              if(F_bright_by_speed) // 1496
                {
                
                ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = ((EvviTor.C_Canvas)X_C.Obj).F_Pen_width*2; // 1498
                }

              AL4_object.Object_assign_hard(ref Vect, C_Vector.NoneObj_C_Vector.hard_link.Obj); // 1499
              

              dist = 0; // 1501
              

              depth = 0; // 1502
              

              speed_k = 0; // 1503
              

              distort_k = 0; // 1504
              

              pos_x = 0; // 1505
              

              pos_y = 0; // 1506
              

              pos_z = 0; // 1507
              

              cone_z = 0; // 1508
              

              cone_xy = 0; // 1509
              

              // Per-satellite activity window. A point at time time_pos is drawn only when
              // last_act <= time_pos <= activity - first_act.
              last_act = ((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Last_act; // 1514
              

              first_act = ((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_First_ac; // 1515
              

              activity = ((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Activity; // 1516
              

              // Divides the signed period by the last orbit point's f_T and negates it.
              // period_scale then both scales the orbit coordinates and, through its absolute
              // value time_scale, turns orbit time into model time.
              period_scale = AL4_system.Safe_div(-((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Period, ((EvviTor.C_Elliptic_orbit.St_e_point)((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.get_obj(((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count-1).Obj).f_T); // 1518
              

              period_rel = AL4_system.Safe_div(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Period, 100000); // 1519
              

              mass = EvviTor.C_Mathematics.M_Real(((EvviTor.C_Edit)((C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Mass_BH.Obj).Do.M_Text()); // 1520
              

              // Scales the mass edit value by 1.98847E+30 / 1.98847E+36, which is a factor of
              // 1E-6: 5 becomes 0.000005.
              mass = AL4_system.Safe_div(mass*1.98847E+30, 1.98847E+36); // 1521
              

              // orbit_scale is M_qq(period_rel) times mass, raised to the power Safe_div(1, 3). It
              // scales the cone factors below.
              orbit_scale = EvviTor.C_Mathematics.M_Pow(EvviTor.C_Main_plasma_tides.M_qq(period_rel)*mass, AL4_system.Safe_div(1, 3)); // 1522
              

              time_scale = C_Mathematics.M_abs(period_scale); // 1523
              

              remaining = 0; // 1526
              

              AL4_object.Object_assign_hard(ref point, C_Elliptic_orbit.St_e_point.New().Obj); // 1527
              

              time_offset = 0; // 1528
              

              start_shift = 0; // 1529
              

              // Two arms per satellite. Arm 1 uses sign -1 and arm 2 uses +1, so their side and
              // depth offsets are mirrored around the orbit point.
              for(arm = 1; arm <= 2; arm++) // 1531
                {
                if((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();
                

                switch((int)arm) // 1533
                  {
                  case (1):
                    {
                    arm_sign = -1; // 1535
                    

                    break;
                    }
                  case (2):
                    {
                    arm_sign = 1; // 1537
                    

                    break;
                    }
                  default:break;
                  }; // switch // 1533
                // The colour index is f_ArmsColors*2 plus the arm. Values 0 to 4 give both arms
                // the same colour (cases paired), while 5 to 7 give each arm its own: f_ArmsColors
                // 5 gives 10 and 11. Out-of-range values keep the current foreground.
                selector = ((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_ArmsColors * 2 + (arm - 1); // 1541
                if(selector<=15 && selector>=0) switch((int)selector) // 1541
                  {
                  case (0):
                  case (1):
                    {
                    ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = 4294967295; // 1543
                    

                    break;
                    }
                  case (2):
                  case (3):
                    {
                    ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = 4278255615; // 1545
                    

                    break;
                    }
                  case (4):
                  case (5):
                    {
                    ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = 4278190335; // 1547
                    

                    break;
                    }
                  case (6):
                  case (7):
                    {
                    ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = 4293970598; // 1549
                    

                    break;
                    }
                  case (8):
                  case (9):
                    {
                    ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = AL4_system.ShiftRight(16744190, 1) | ((AL4_system.ShiftRight(4278222848, 24) + AL4_system.ShiftRight(4294967295, 24)) << 23 & -16777216); // 1551
                    

                    break;
                    }
                  case (10):
                    {
                    ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = 4278190335; // 1552
                    

                    break;
                    }
                  case (11):
                    {
                    ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = 4294901760; // 1553
                    

                    break;
                    }
                  case (12):
                    {
                    ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = 4281571839; // 1554
                    

                    break;
                    }
                  case (13):
                    {
                    ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = 4294902015; // 1555
                    

                    break;
                    }
                  case (14):
                    {
                    ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = 4294967040; // 1556
                    

                    break;
                    }
                  case (15):
                    {
                    ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = 4278255360; // 1557
                    

                    break;
                    }
                  default:break;
                  }; // switch // 1541
                color_main = ((EvviTor.C_Canvas)X_C.Obj).F_Foreground; // 1558
                

                // color_alt is derived from the current foreground by a masked right shift,
                // combined with a top byte taken from it and a fixed value. Unless
                // Each_10000_years is on, it is replaced by color_main, which makes the
                // alternation below invisible.
                color_alt = AL4_system.ShiftRight(((EvviTor.C_Canvas)X_C.Obj).F_Foreground & 16711422, 1) | ((AL4_system.ShiftRight(((EvviTor.C_Canvas)X_C.Obj).F_Foreground, 24) + AL4_system.ShiftRight(4278190080, 24)) << 23 & -16777216); // 1559
                

                if(!F_each_10000) // 1561
                  {
                  
                  color_alt = color_main; // 1562
                  }

                // Matrices are rebuilt for each arm. This refreshes F_M_start, which the step loop
                // may have changed at the half-orbit index during the previous arm.
                THIS.Do.M_provide_matrices(((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j)); // 1563
                

                // The cone angle f_Cone_a, in degrees, splits orbit_scale between depth and
                // in-plane spread, each divided by sin(45°). With 45, both equal orbit_scale; with
                // 0, cone_xy is 0 and cone_z is about 1.414*orbit_scale.
                cone_z = AL4_system.Safe_div(EvviTor.C_Mathematics.M_sin(AL4_system.Safe_div(EvviTor.C_Mathematics.M_pi(), 2)-AL4_system.Safe_div(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Cone_a*EvviTor.C_Mathematics.M_pi(),180)), EvviTor.C_Mathematics.M_sin(AL4_system.Safe_div(EvviTor.C_Mathematics.M_pi(), 4)))*orbit_scale; // 1567
                

                cone_xy = AL4_system.Safe_div(EvviTor.C_Mathematics.M_cos(AL4_system.Safe_div(EvviTor.C_Mathematics.M_pi(), 2)-AL4_system.Safe_div(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Cone_a*EvviTor.C_Mathematics.M_pi(),180)), EvviTor.C_Mathematics.M_sin(AL4_system.Safe_div(EvviTor.C_Mathematics.M_pi(), 4)))*orbit_scale; // 1568
                

                // Per-arm reset. It sets the step state and marks that no point has been drawn
                // yet, so the first visible point becomes a dot.
                F_prev_drawn = false; // 1570
                

                time_offset = 0; // 1571
                

                point_index = 0; // 1573
                

                start_shift = 0; // 1576
                

                ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_last_step_off = 0; // 1579
                

                // Caps the steps at trunc(activity)+1. An activity of 2.7 allows at most 3 points
                // per arm; the remaining<0 test usually ends the loop sooner.
                long step_count = (long)System.Math.Truncate(activity) + 1; // 1581

                for(step = 0; step < step_count; step++)
                  {
                  if((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();
                  

                  // Works on a clone of the orbit point, so the cached orbit data is not changed
                  // through point.
                  AL4_object.Object_assign_hard(ref point, ((AL4.Structure_any)((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.get_obj((int)point_index).Obj).Clone().Obj); // 1583
                  

                  point.Ref_dec_hard(); // 1583
                  
                  // remaining is the model time left between this point's emission and activity.
                  // It grows the arm offset below, so older points lie further out. Before any
                  // skip, the two following lines store point_index as f_Last_i_pos and write a
                  // clone of the record back; the overlay uses it to place its marker.
                  remaining = activity-((((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_T+time_offset)*time_scale); // 1584
                  

                  if(remaining<0) // 1585
                    {
                    break; // >>>
                    }
                  ((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj.write).f_Last_i_pos = point_index; // 1586
                  ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj.write).F_All_satellites.set_obj((int)j, ((AL4.Structure_any)((AL4.Structure_any)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).Clone().Obj).Clone()); // 1587

                  // time_pos equals activity - remaining, and is tested against the activity
                  // window.
                  time_pos = (time_offset+((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_T)*time_scale; // 1589
                  

                  // Points outside the window are skipped, but the index still advances, so the
                  // arm continues at the right orbit phase.
                  if(time_pos<last_act || time_pos>activity-first_act) // 1591
                    {
                    
                    // Advances along the orbit. Stepping past the last point wraps to the start
                    // and adds one full period (the last f_T) to time_offset. With 100 points,
                    // index 100 becomes 0 and time moves ahead by one period.
                    point_index++; // 1592
                    

                    if(point_index>=((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count) // 1593
                      {
                      
                      time_offset+=((EvviTor.C_Elliptic_orbit.St_e_point)((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.get_obj(((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count-1).Obj).f_T; // 1595
                      point_index-=((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count; // 1596
                      }
                    else if(point_index==AL4_system.Safe_div_int(((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count, 2)) // 1598
                      {
                      
                      // At the middle index, F_M_start is recomputed from -f_StartA plus
                      // start_shift, which is 0 here. The same step appears in every advance path
                      // of this loop.
                      AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_M_start, THIS.Do.M_provide_matrix_start(-((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_StartA+start_shift).Obj); // 1600

                      ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_start.Ref_dec_hard(); // 1600
                      }
                    }
                  else if(!F_rep_dashed)
                    {
                    
                    // When drawing is off for this satellite, the point only advances, which keeps
                    // f_Last_i_pos current for the marker.
                    point_index++;
                    

                    if(point_index>=((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count)
                      {
                      
                      time_offset+=((EvviTor.C_Elliptic_orbit.St_e_point)((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.get_obj(((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count-1).Obj).f_T;
                      point_index-=((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count;
                      }
                    else if(point_index==AL4_system.Safe_div_int(((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count, 2))
                      {
                      
                      AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_M_start, THIS.Do.M_provide_matrix_start(-((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_StartA+start_shift).Obj);

                      ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_start.Ref_dec_hard();
                      }
                    }
                  else
                    {

                    // With both f_FinalK and excentricity positive, speed_k runs between f_SpeedK
                    // and f_FinalK by t = (R - Q_min)/(Q_max - Q_min). For SpeedK 1, FinalK 3 and
                    // t 0.25, it gives 1.5, or 2.5 with Alter_plasma_speed on.
                    if(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_FinalK>0 && ((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Excentricity>0) // 1604
                      {
                      
                      speed_k = AL4_system.Safe_div((((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_R-((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Q_min), ((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Q_max-((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Q_min); // 1607
                      

                      if(((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Alter_plasma_speed) // 1610
                        {
                        
                        speed_k = ((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_FinalK-speed_k*(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_FinalK-((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_SpeedK); // 1612

                        }
                      else
                        {
                        
                        speed_k = ((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_SpeedK+speed_k*(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_FinalK-((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_SpeedK); // 1614

                        }
                      }
                    else if(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Excentricity<=0 && ((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_FinalK>0) // 1620
                      {
                      
                      // A circular orbit has no radius range to use, so the midpoint of the two
                      // speeds is taken instead.
                      speed_k = 0.5*(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_FinalK+((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_SpeedK); // 1622
                      }
                    else
                      {
                      
                      speed_k = ((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_SpeedK; // 1624
                      

                      }
                    // The deviation angle is interpolated by the same radius fraction when there
                    // is excentricity and a non-zero final deviation. Otherwise the constant
                    // f_Deviation is used.
                    if(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Excentricity<=0 || EvviTor.C_Mathematics.M_Near(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Deviation_final,0)) // 1627
                      {
                      
                      deviation = ((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Deviation; // 1628
                      }
                    else
                      {
                      
                      deviation = AL4_system.Safe_div((((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_R-((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Q_min), ((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Q_max-((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Q_min); // 1630
                      

                      deviation = ((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Deviation+deviation*(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Deviation_final-((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Deviation); // 1632
                      }
                    // Degrees to radians, so 90 gives cos 0 and sin 1, which turns the direction
                    // vector a quarter turn.
                    dev_cos = EvviTor.C_Mathematics.M_cos(AL4_system.Safe_div(deviation*EvviTor.C_Mathematics.M_pi(), 180)); // 1634
                    

                    dev_sin = EvviTor.C_Mathematics.M_sin(AL4_system.Safe_div(deviation*EvviTor.C_Mathematics.M_pi(), 180)); // 1635
                    

                    // The orbit position, scaled by period_scale, plus the point's direction f_Dir
                    // rotated by the deviation. The offset is multiplied by the arm sign,
                    // remaining time, speed_k and cone_xy, so arms 1 and 2 land on opposite sides.
                    pos_x = ((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_X_LY*period_scale+arm_sign*(((EvviTor.C_Geometry.St_point)((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_Dir.Obj).f_X*dev_cos-((EvviTor.C_Geometry.St_point)((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_Dir.Obj).f_Y*dev_sin)*remaining*speed_k*cone_xy; // 1638
                    

                    pos_y = ((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_Y_LY*period_scale+arm_sign*(((EvviTor.C_Geometry.St_point)((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_Dir.Obj).f_X*dev_sin+((EvviTor.C_Geometry.St_point)((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_Dir.Obj).f_Y*dev_cos)*remaining*speed_k*cone_xy; // 1639
                    

                    // Depth uses the root of M_qq of both direction components instead of the
                    // rotated direction. It has the same arm sign, remaining time and speed, with
                    // cone_z in place of cone_xy.
                    pos_z = arm_sign*EvviTor.C_Mathematics.M_sqrt(EvviTor.C_Main_plasma_tides.M_qq(((EvviTor.C_Geometry.St_point)((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_Dir.Obj).f_X)+EvviTor.C_Main_plasma_tides.M_qq(((EvviTor.C_Geometry.St_point)((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_Dir.Obj).f_Y))*remaining*speed_k*cone_z; // 1640
                    

                    // Applies the combined F_M_transform built by M_provide_matrices.
                    AL4_object.Object_assign_hard(ref Vect, EvviTor.C_Matrix.M__Multiply3(EvviTor.C_Vector.M_Vector_3(pos_x, pos_y, pos_z), ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_transform).Obj); // 1641

                    Vect.Ref_dec_hard(); // 1641
                    
                    pos_x = ((EvviTor.C_Vector)Vect.Obj).Do.M_(0); // 1643
                    

                    // The second component is negated because screen y grows downward.
                    pos_y = -((EvviTor.C_Vector)Vect.Obj).Do.M_(1); // 1644
                    

                    if(F_time_distortion) // 1646
                      {
                      
                      // The depth factor is -z over the vector's length, and distort_k =
                      // (1/speed_k) / (1/speed_k + depth). For speed_k 0.5 and depth 0.5, that is
                      // 2/2.5 = 0.8, so the point is pulled 20 percent toward the centre.
                      dist = EvviTor.C_Mathematics.M_sqrt(((EvviTor.C_Vector)Vect.Obj).Do.M_(0)*((EvviTor.C_Vector)Vect.Obj).Do.M_(0)+((EvviTor.C_Vector)Vect.Obj).Do.M_(1)*((EvviTor.C_Vector)Vect.Obj).Do.M_(1)+((EvviTor.C_Vector)Vect.Obj).Do.M_(2)*((EvviTor.C_Vector)Vect.Obj).Do.M_(2)); // 1648
                      

                      depth = AL4_system.Safe_div(-((EvviTor.C_Vector)Vect.Obj).Do.M_(2), dist); // 1649
                      

                      distort_k = AL4_system.Safe_div(AL4_system.Safe_div(1, speed_k), AL4_system.Safe_div(1, speed_k)+depth); // 1650
                      

                      pos_x*=distort_k;
                      pos_y*=distort_k;
                      
                      }
                    // Converts model units to points and adds the view centre. With width 600,
                    // side 400, box_width 100000, pos_x 25000 and F_Offset_x 0.5, the result is
                    // 100 + 300 + 0 = 400.
                    pos_x = AL4_system.Safe_div(pos_x, box_width)*view_size+AL4_system.Safe_div(width, 2)+side*(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Offset_x-0.5); // 1653
                    

                    pos_y = AL4_system.Safe_div(pos_y, box_width)*view_size+AL4_system.Safe_div(min_side, 2)+min_side*(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Offset_y-0.5); // 1655

                    // Points more than 100 beyond any edge are not drawn, and they break the line,
                    // so the next visible point starts with a dot.
                    if(pos_x<-100 || pos_x>width+100 || pos_y<-100 || pos_y>height+100) // 1657
                      {
                      F_prev_drawn = false; // 1658
                      point_index++; // 1659
                      if(point_index>=((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count) // 1661
                        {
                        
                        time_offset+=((EvviTor.C_Elliptic_orbit.St_e_point)((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.get_obj(((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count-1).Obj).f_T; // 1663
                        point_index-=((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count; // 1664
                        }
                      else if(point_index==AL4_system.Safe_div_int(((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count, 2)) // 1667
                        {
                        
                        AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_M_start, THIS.Do.M_provide_matrix_start(-((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_StartA+start_shift).Obj); // 1669

                        ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_start.Ref_dec_hard(); // 1669
                        }
                      }
                    else // 1677
                      {
                      if(F_prev_drawn)
                        {
                        // Colour alternates by 10000-unit blocks of the point's own f_T, without
                        // time_offset. An f_T of 15000 gives block 1, which is odd, so color_alt;
                        // 23456 gives block 2, so color_main.
                        if(AL4_system.Safe_rest(EvviTor.C_Mathematics.M_Absolute_number(AL4_system.Safe_div_int((long)System.Math.Truncate(((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_T), 10000)), 2)==1) // 1699
                          {
                          
                          ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = color_alt; // 1700
                          
                          }
                        else // 1701
                          {
                          
                          ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = color_main; // 1702
                          }

                        if(F_bright_by_speed) // 1704
                          {
                          // The pen is saved here and restored in the finally block, so
                          // per-segment width changes never carry over to the next segment.
                          double old_pen;
                          old_pen = ((EvviTor.C_Canvas)X_C.Obj).F_Pen_width; // 1705
                          try
                            {
                            // Tenths of speed_k / max_speed pick a pen factor: tenth 0 gives
                            // ×0.25, 1 to 2 give ×0.4, 3 to 4 give ×0.5, 5 to 7 give ×0.75, and 8
                            // or above keep the doubled pen.
                            selector = (long)System.Math.Truncate(AL4_system.Safe_div(speed_k, max_speed)*10); // 1706
                            if(selector<=7 && selector>=0) switch((int)selector) // 1706
                              {
                              case (0):
                                {
                                ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = ((EvviTor.C_Canvas)X_C.Obj).F_Pen_width*0.25; // 1708
                                

                                break;
                                }
                              case (1):
                              case (2):
                                {
                                ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = ((EvviTor.C_Canvas)X_C.Obj).F_Pen_width*0.4; // 1710
                                

                                break;
                                }
                              case (3):
                              case (4):
                                {
                                ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = ((EvviTor.C_Canvas)X_C.Obj).F_Pen_width*0.5; // 1712
                                

                                break;
                                }
                              case (5):
                              case (6):
                              case (7):
                                {
                                ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = ((EvviTor.C_Canvas)X_C.Obj).F_Pen_width*0.75; // 1714
                                

                                break;
                                }
                              default:break;
                              }; // switch // 1706
                            // When f_FinalK is positive, the segment colour is also mixed by speed
                            // tenth. Tenths 0 to 2 mix 25, 50 and 75 percent toward one constant.
                            // Tenths 5 to 10 mix 75 down to 50 percent toward another. Tenths 3 to
                            // 4 keep the colour.
                            if(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_FinalK>0) // 1717
                              {
                              
                              selector = (long)System.Math.Truncate(AL4_system.Safe_div(speed_k, max_speed)*10); // 1720
                              if(selector<=10 && selector>=0) switch((int)selector) // 1720
                                {
                                case (0):
                                  {
                                  ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = EvviTor.C_Canvas.M_Mix_percents(((EvviTor.C_Canvas)X_C.Obj).F_Foreground, 4278190080, 25); // 1721
                                  

                                  break;
                                  }
                                case (1):
                                  {
                                  ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = EvviTor.C_Canvas.M_Mix_percents(((EvviTor.C_Canvas)X_C.Obj).F_Foreground, 4278190080, 50); // 1724
                                  

                                  break;
                                  }
                                case (2):
                                  {
                                  ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = EvviTor.C_Canvas.M_Mix_percents(((EvviTor.C_Canvas)X_C.Obj).F_Foreground, 4278190080, 75); // 1727
                                  

                                  break;
                                  }
                                case (5):
                                  {
                                  ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = EvviTor.C_Canvas.M_Mix_percents(((EvviTor.C_Canvas)X_C.Obj).F_Foreground, 4294967295, 75); // 1730
                                  

                                  break;
                                  }
                                case (6):
                                  {
                                  ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = EvviTor.C_Canvas.M_Mix_percents(((EvviTor.C_Canvas)X_C.Obj).F_Foreground, 4294967295, 70); // 1733
                                  

                                  break;
                                  }
                                case (7):
                                  {
                                  ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = EvviTor.C_Canvas.M_Mix_percents(((EvviTor.C_Canvas)X_C.Obj).F_Foreground, 4294967295, 65); // 1736
                                  

                                  break;
                                  }
                                case (8):
                                  {
                                  ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = EvviTor.C_Canvas.M_Mix_percents(((EvviTor.C_Canvas)X_C.Obj).F_Foreground, 4294967295, 60); // 1739
                                  

                                  break;
                                  }
                                case (9):
                                  {
                                  ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = EvviTor.C_Canvas.M_Mix_percents(((EvviTor.C_Canvas)X_C.Obj).F_Foreground, 4294967295, 55); // 1742
                                  

                                  break;
                                  }
                                case (10):
                                  {
                                  ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = EvviTor.C_Canvas.M_Mix_percents(((EvviTor.C_Canvas)X_C.Obj).F_Foreground, 4294967295, 50); // 1745
                                  

                                  break;
                                  }
                                default:break;
                                }; // switch // 1720
                              }
                            // Glow draws the segment first in a fixed foreground at the current
                            // pen, then narrows the pen by one, not below 0, for the coloured
                            // segment drawn next.
                            if(F_glow) // 1749
                              {
                              long old_color;
                              old_color = ((EvviTor.C_Canvas)X_C.Obj).F_Foreground;
                              try
                                {
                                ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = 4294967295; // 1750
                                

                                AL4_object.Object_assign_hard(ref glow_end, C_Geometry.St_point.New().Obj); // 1751
                                

                                ((C_Geometry.St_point)glow_end.Obj.write).f_X = pos_x; // 1753
                                

                                ((C_Geometry.St_point)glow_end.Obj.write).f_Y = pos_y; // 1753
                                

                                ((EvviTor.C_Canvas)X_C.Obj).Do.M_Line(glow_end, cen); // 1754
                                }
                              finally
                                {
                                ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = old_color;
                                }
                              

                              ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = EvviTor.C_Sorting.M_Maximum_of_two_values(((EvviTor.C_Canvas)X_C.Obj).F_Pen_width-1, 0); // 1756
                              }
                            AL4_object.Object_assign_hard(ref line_end, C_Geometry.St_point.New().Obj); // 1758
                            

                            ((C_Geometry.St_point)line_end.Obj.write).f_X = pos_x; // 1761
                            

                            ((C_Geometry.St_point)line_end.Obj.write).f_Y = pos_y; // 1761
                            

                            ((EvviTor.C_Canvas)X_C.Obj).Do.M_Line(line_end, cen); // 1762
                            }
                          finally
                            {
                            ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = old_pen;
                            }
                          }
                        else if(((EvviTor.C_Canvas)X_C.Obj).F_Pen_width>=5) // 1765
                          {
                          // Pens of 5 or more get an outlined segment. For pen 8, the outline is
                          // drawn at width 7 in a fixed colour, then the inner line at 5 in the
                          // segment colour, and the pen is restored afterwards.
                          double old_pen_width;
                          old_pen_width = ((EvviTor.C_Canvas)X_C.Obj).F_Pen_width; // 1766
                          try
                            {
                            ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = ((EvviTor.C_Canvas)X_C.Obj).F_Pen_width-1; // 1767
                            

                            long old_outline_color;
                            old_outline_color = ((EvviTor.C_Canvas)X_C.Obj).F_Foreground;
                            try
                              {
                              ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = 4294967295; // 1771
                              

                              AL4_object.Object_assign_hard(ref outline_end, C_Geometry.St_point.New().Obj); // 1772
                              

                              ((C_Geometry.St_point)outline_end.Obj.write).f_X = pos_x; // 1775
                              

                              ((C_Geometry.St_point)outline_end.Obj.write).f_Y = pos_y; // 1775
                              

                              ((EvviTor.C_Canvas)X_C.Obj).Do.M_Line(outline_end, cen); // 1776
                              }
                            finally
                              {
                              ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = old_outline_color;
                              }
                            

                            ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = ((EvviTor.C_Canvas)X_C.Obj).F_Pen_width-2; // 1780
                            

                            AL4_object.Object_assign_hard(ref inner_end, C_Geometry.St_point.New().Obj); // 1781
                            

                            ((C_Geometry.St_point)inner_end.Obj.write).f_X = pos_x; // 1784
                            

                            ((C_Geometry.St_point)inner_end.Obj.write).f_Y = pos_y; // 1784
                            

                            ((EvviTor.C_Canvas)X_C.Obj).Do.M_Line(inner_end, cen); // 1785
                            }
                          finally
                            {
                            ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = old_pen_width;
                            }
                          }
                        else // 1787
                          {
                          
                          AL4_object.Object_assign_hard(ref plain_end, C_Geometry.St_point.New().Obj); // 1788
                          

                          ((C_Geometry.St_point)plain_end.Obj.write).f_X = pos_x; // 1790
                          

                          ((C_Geometry.St_point)plain_end.Obj.write).f_Y = pos_y; // 1790
                          

                          ((EvviTor.C_Canvas)X_C.Obj).Do.M_Line(plain_end, cen); // 1791
                          }
                        }
                      else
                        {
                        // The first visible point of a run is a 2x2 rectangle centred on the
                        // point, because there is no earlier point to join.
                        AL4_object.Object_assign_hard(ref dot_rect, C_Geometry.St_rect.New().Obj);

                        AL4_object.Object_assign_hard(ref ((EvviTor.C_Geometry.St_rect)dot_rect.Obj.write).f_Loc, EvviTor.C_Geometry.M_Pt(pos_x-1, pos_y-1).Obj);

                        ((EvviTor.C_Geometry.St_rect)dot_rect.Obj).f_Loc.Ref_dec_hard();

                        ((EvviTor.C_Geometry.St_rect)dot_rect.Obj.write).f_Width = 2;

                        ((EvviTor.C_Geometry.St_rect)dot_rect.Obj.write).f_Height = 2;

                        ((EvviTor.C_Canvas)X_C.Obj).Do.M_Rect(dot_rect);
                        }
                      

                      // The current point becomes the start of the next segment.
                      F_prev_drawn = true; // 1793
                      

                      AL4_object.Object_assign_hard(ref cen, C_Geometry.St_point.New().Obj); // 1793
                      

                      ((C_Geometry.St_point)cen.Obj.write).f_X = pos_x; // 1795
                      

                      ((C_Geometry.St_point)cen.Obj.write).f_Y = pos_y; // 1795
                    

                      point_index++; // 1797
                    

                      if(point_index>=((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count) // 1799
                        {
                        
                        time_offset+=((EvviTor.C_Elliptic_orbit.St_e_point)((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.get_obj(((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count-1).Obj).f_T; // 1801
                        point_index-=((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count; // 1802
                        }
                      else if(point_index==AL4_system.Safe_div_int(((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count, 2)) // 1805
                        {
                        
                        AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_M_start, THIS.Do.M_provide_matrix_start(-((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_StartA+start_shift).Obj); // 1807

                        ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_start.Ref_dec_hard(); // 1807
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      

      // Form bounds and mouse position are fetched only to decide whether the overlay below is
      // drawn.
      AL4_object.Object_assign_hard(ref form_bounds, THIS.Do.M_Bounds().Obj); // 1819
      

      form_bounds.Ref_dec_hard(); // 1819
      

      AL4_object.Object_assign_hard(ref mouse_cur, C_Form.M_Mouse_cur().Obj); // 1825
      

      mouse_cur.Ref_dec_hard(); // 1825
      

      // The overlay is drawn when the mouse is over the form, Shift or Alt is held, a bitmap
      // render has a positive F_last_mouse_shift, or grab markers is on.
      if(C_Geometry.M_Contains(form_bounds, mouse_cur) || ((EvviTor.C_Form.St_key_info)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Key.Obj).f_Shift || ((EvviTor.C_Form.St_key_info)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Key.Obj).f_Alt || (X_To_bitmap && ((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_last_mouse_shift.Obj).f_X>0 && 0<((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_last_mouse_shift.Obj).f_Y) || ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Grab_markers) // 1827
        {
        ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = 4286611456; // 1828
        

        ((EvviTor.C_Canvas)X_C.Obj.write).F_Pen_width = 1; // 1829
        

        AL4_object.Object_assign_hard(ref Bound, THIS.Do.M_mouse().Obj); // 1834
        

        Bound.Ref_dec_hard(); // 1834
        // For bitmap output, the stored shift position replaces the live mouse, so the label
        // appears where it was last placed.
        if(X_To_bitmap) // 1838
          {
          AL4_object.Object_assign_hard(ref Bound, ((AL4.Structure_any)((C_Main_plasma_tides)THIS.hard_link.Obj).F_last_mouse_shift.Obj).Clone().Obj); // 1841
          

          Bound.Ref_dec_hard(); // 1841
          }
        
        // Only the selected satellite is drawn, or all of them when All_ellipses is on. The filter
        // still applies to each one.
        first_sat = ((EvviTor.C_Combo)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Satellite_num.Obj).Do.M_Current(); // 1843
        

        last_sat = first_sat; // 1843
        


        if(((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_ellipses) // 1844
          {
          
          first_sat = 0; // 1845
          

          last_sat = ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.Count-1; // 1846
          }

        for(j = first_sat; j <= last_sat; j++) // 1848
          {
          if((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();
          

          if(names.Count<=0 || 0<=(names.IndexOf(AL4_system.Str(j+1)))) // 1849
            {
            
            AL4_object.Object_assign_hard(ref orbit, THIS.Do.M_get_orbit(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Excentricity, true).Obj); // 1852
            

            orbit.Ref_dec_hard(); // 1852
            

            THIS.Do.M_provide_matrices(((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j)); // 1854
            

            // Repeats the orbit_scale formula from the arm loop. The overlay then multiplies it by
            // width / box_width × 1000 to turn orbit coordinates into points.
            period_rel = AL4_system.Safe_div(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Period, 100000); // 1857
            

            mass = EvviTor.C_Mathematics.M_Real(((EvviTor.C_Edit)((C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Mass_BH.Obj).Do.M_Text()); // 1858
            

            mass = AL4_system.Safe_div(mass*1.98847E+30, 1.98847E+36); // 1859
            

            orbit_scale = EvviTor.C_Mathematics.M_Pow(EvviTor.C_Main_plasma_tides.M_qq(period_rel)*mass, AL4_system.Safe_div(1, 3)); // 1860
            

            // For example, with orbit_scale 0.5, width 600 and a box width of 100000, this gives
            // 0.5 × 600 / 100000 × 1000 = 3 points per orbit unit.
            orbit_scale = AL4_system.Safe_div(orbit_scale*width, EvviTor.C_Mathematics.M_Real(((EvviTor.C_Edit)((C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Box_width.Obj).Do.M_Text()))*1000; // 1861
            

            F_prev_drawn = false; // 1866
            

            // One extra step reuses point 0, so the last segment returns to the start and closes
            // the ellipse.
            long point_count = ((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count + 1; // 1868
            
            for(j1 = 0; j1 < point_count; j1++)
              {
              if((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();
              

              if(j1 < ((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.Count) // 1869
                {
                
                AL4_object.Object_assign_hard(ref point, ((AL4.Structure_any)((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.get_obj((int)j1).Obj).Clone().Obj); // 1871
                

                point.Ref_dec_hard(); // 1871
                }
              else // 1873
                {
                
                AL4_object.Object_assign_hard(ref point, ((AL4.Structure_any)((EvviTor.C_Elliptic_orbit)orbit.Obj).F_Points.get_obj(0).Obj).Clone().Obj); // 1875
                

                point.Ref_dec_hard(); // 1875
                }
              // Orbit points are taken with depth 0 and go through the same transform as the arms.
              AL4_object.Object_assign_hard(ref Vect, EvviTor.C_Matrix.M__Multiply3(EvviTor.C_Vector.M_Vector_3(((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_X_LY, ((EvviTor.C_Elliptic_orbit.St_e_point)point.Obj).f_Y_LY, 0), ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_transform).Obj); // 1877

              Vect.Ref_dec_hard(); // 1877
              

              pos_x = ((EvviTor.C_Vector)Vect.Obj).Do.M_(0); // 1880
              

              pos_y = -((EvviTor.C_Vector)Vect.Obj).Do.M_(1); // 1881
              

              pos_x = pos_x*orbit_scale+AL4_system.Safe_div(width, 2)+side*(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Offset_x-0.5); // 1883

              pos_y = pos_y*orbit_scale+AL4_system.Safe_div(min_side, 2)+min_side*(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Offset_y-0.5); // 1884
              
              // Segments start from the second point, since cen holds the previous point only
              // after the first pass.
              if(F_prev_drawn) // 1886
                {
                
                AL4_object.Object_assign_hard(ref seg_end, C_Geometry.St_point.New().Obj);
                

                ((C_Geometry.St_point)seg_end.Obj.write).f_X = pos_x;
                

                ((C_Geometry.St_point)seg_end.Obj.write).f_Y = pos_y;
                

                ((EvviTor.C_Canvas)X_C.Obj).Do.M_Line(seg_end, cen);
                }
              

              // An 8x8 circle marks the index the arm loop last recorded in f_Last_i_pos, showing
              // how far along the orbit the activity reached.
              if(((EvviTor.C_Satellite_param.St_satellite_param)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)j).Obj).f_Last_i_pos==j1) // 1903
                {
                
                AL4_object.Object_assign_hard(ref marker_rect, C_Geometry.St_rect.New().Obj); // 1908
                

                AL4_object.Object_assign_hard(ref ((EvviTor.C_Geometry.St_rect)marker_rect.Obj.write).f_Loc, (EvviTor.C_Geometry.M_Pt(pos_x-4, pos_y-4)).Obj); // 1909
                

                ((EvviTor.C_Geometry.St_rect)marker_rect.Obj).f_Loc.Ref_dec_hard(); // 1909
                

                ((EvviTor.C_Geometry.St_rect)marker_rect.Obj.write).f_Width = 8; // 1911
                

                ((EvviTor.C_Geometry.St_rect)marker_rect.Obj.write).f_Height = 8; // 1912
                

                ((EvviTor.C_Canvas)X_C.Obj).Do.M_Ellipse(marker_rect); // 1913
                }
              

              AL4_object.Object_assign_hard(ref cen, C_Geometry.St_point.New().Obj); // 1924
              

              ((C_Geometry.St_point)cen.Obj.write).f_X = pos_x;
              

              ((C_Geometry.St_point)cen.Obj.write).f_Y = pos_y;
              

              F_prev_drawn = true; // 1924
              
              }

            // The label sits 20 points right of and 20 above the mouse or stored position, and is
            // adjusted below.
            AL4_object.Object_assign_hard(ref text_pos, C_Geometry.M_Offset_pt(Bound, 20, -20).Obj); // 1927
            

            text_pos.Ref_dec_hard();
            

            // F_sh is true while a drag mode or Shift or Alt is active, and always for bitmap
            // output. It stops mouse position alone from choosing the label.
            F_sh = ((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_proj || ((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_start || ((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_incl || (((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_excen || ((EvviTor.C_Form.St_key_info)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Key.Obj).f_Shift || ((EvviTor.C_Form.St_key_info)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Key.Obj).f_Alt); // 1931
            

            if(X_To_bitmap) // 1935
              {
              
              F_sh = true; // 1936
              }
            // Each branch reads as (!F_sh && zone test) || flag. Outside a drag, the top quarter
            // shows the projection hint, the bottom quarter the start angle, the right quarter the
            // inclination, and the left quarter the excentricity. The active drag flag picks its
            // own hint directly. Without a match, the distance readout is tried.
            if(!F_sh && ((EvviTor.C_Geometry.St_point)Bound.Obj).f_Y<((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Top()+AL4_system.Safe_div(((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height(), 4) || ((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_proj) // 1941
              {
              
              str = AL4_system.Localize_str[(1+EvviTor.C_Main_plasma_tides.First_localize_item_C_Main_plasma_tides)]+'\r'+'\n'+((EvviTor.C_Edit)((C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Rotate_proj.Obj).Do.M_Text(); // 1943
              

              }
            else if(!F_sh && ((EvviTor.C_Geometry.St_point)Bound.Obj).f_Y>((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Top()+((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height()*0.75 || ((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_start) // 1947
              {
              
              str = AL4_system.Localize_str[(2+EvviTor.C_Main_plasma_tides.First_localize_item_C_Main_plasma_tides)]+'\r'+'\n'+((EvviTor.C_Edit)((C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Starting_angle.Obj).Do.M_Text(); // 1949
              

              }
            else if(!F_sh && ((EvviTor.C_Geometry.St_point)Bound.Obj).f_X>((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Left()+((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width()*0.75 || ((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_incl) // 1953
              {
              
              // The localized inclination text has each "+" turned into a line break. The label
              // moves 100 left so it does not overflow near the right edge.
              str = C_String_functions.M_Replace_all(AL4_system.Localize_str[(3+EvviTor.C_Main_plasma_tides.First_localize_item_C_Main_plasma_tides)],"+","\r\n")+'\r'+'\n'+((EvviTor.C_Edit)((C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Inclination.Obj).Do.M_Text(); // 1956
              

              ((EvviTor.C_Geometry.St_point)text_pos.Obj.write).f_X = ((EvviTor.C_Geometry.St_point)text_pos.Obj).f_X-100; // 1957
              }
            else if(!F_sh && ((EvviTor.C_Geometry.St_point)Bound.Obj).f_X<((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Left()+AL4_system.Safe_div(((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width(), 4) || ((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_excen) // 1960
              {
              
              str = AL4_system.Localize_str[(4+EvviTor.C_Main_plasma_tides.First_localize_item_C_Main_plasma_tides)]+'\r'+'\n'+((EvviTor.C_Edit)((C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Excentricity.Obj).Do.M_Text(); // 1962
              

              }
            else if(((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_last_mouse_shift.Obj).f_X>0 && 0<((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_last_mouse_shift.Obj).f_Y) // 1965
              {
              // For bitmap output, the stored shift point is reset to (0,0) after use, so the
              // readout is drawn in one render only.
              if(X_To_bitmap) // 1966
                {
                
                AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_last_mouse_shift, C_Geometry.St_point.New().Obj); // 1968
                
                ((C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_last_mouse_shift.Obj.write).f_X = 0; // 1968
                

                ((C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_last_mouse_shift.Obj.write).f_Y = 0; // 1968
                }
              

              pos_x = AL4_system.Safe_div(width, 2)+side*(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Offset_x-0.5); // 1970
              

              pos_y = AL4_system.Safe_div(min_side, 2)+min_side*(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Offset_y-0.5); // 1971
              

              AL4_object.Object_assign_hard(ref center_pt, C_Geometry.St_point.New().Obj); // 1971
              

              ((C_Geometry.St_point)center_pt.Obj.write).f_X = pos_x; // 1974
              

              ((C_Geometry.St_point)center_pt.Obj.write).f_Y = pos_y; // 1974
              

              ((EvviTor.C_Canvas)X_C.Obj).Do.M_Line(center_pt, Bound); // 1975
              

              // Distance from the view centre to the mouse in model units. With no image, a length
              // of 100 with view_size 400 and box_width 100000 gives 25000, shown as "25000 L.Y.".
              // With an image, the scaled box width is the divisor instead.
              len = C_Mathematics.M_sqrt((pos_x-((EvviTor.C_Geometry.St_point)Bound.Obj).f_X)*(pos_x-((EvviTor.C_Geometry.St_point)Bound.Obj).f_X)+(pos_y-((EvviTor.C_Geometry.St_point)Bound.Obj).f_Y)*(pos_y-((EvviTor.C_Geometry.St_point)Bound.Obj).f_Y)); // 1978
              

              if(!AL4_system.Is_none(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Image)) // 1980
                {
                
                dist = AL4_system.Safe_div(len, ((EvviTor.C_Geometry.St_rect)box_rect.Obj).f_Width)*box_width; // 1982
                }
              else // 1980
                {
                
                dist = AL4_system.Safe_div(len, view_size)*box_width; // 1984
                }
              

              str = AL4_system.Str((long)System.Math.Truncate(dist))+" L.Y."; // 1986
              }
            

            AL4_object.Object_assign_hard(ref text_rect, ((EvviTor.C_Canvas)X_C.Obj).Do.M_Measure(str).Obj); // 1989
            

            text_rect.Ref_dec_hard(); // 1989
            

            text_width = ((EvviTor.C_Geometry.St_rect)text_rect.Obj).f_Width; // 1990
            

            // Keeps the label inside the box: it is pulled left to 5 points from the right edge
            // when it would overflow, and down to 0 when above the top.
            if(((EvviTor.C_Geometry.St_point)text_pos.Obj).f_X+text_width>width) // 1992
              {
              
              ((EvviTor.C_Geometry.St_point)text_pos.Obj.write).f_X = width-text_width-5; // 1993
              }
            if(((EvviTor.C_Geometry.St_point)text_pos.Obj).f_Y<0) // 1995
              {
              
              ((EvviTor.C_Geometry.St_point)text_pos.Obj.write).f_Y = 0; // 1996
              }

            // The label is drawn one pixel offset in a fixed colour, then at text_pos in the
            // overlay colour. The foreground is restored in between even if drawing fails.
            long old_text_color;
            old_text_color = ((EvviTor.C_Canvas)X_C.Obj).F_Foreground; // 1998
            try
              {
              ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = 4294967295; // 1999
              

              AL4_object.Object_assign_hard(ref shadow_pos, C_Geometry.M_Offset(text_pos, EvviTor.C_Canvas.M_Pixels_to_points(1), EvviTor.C_Canvas.M_Pixels_to_points(1)).Obj); // 2000

              shadow_pos.Ref_dec_hard(); // 2000
            
              ((EvviTor.C_Canvas)X_C.Obj).Do.M_Text(shadow_pos, str); // 2001
              }
            finally
              {
              ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = old_text_color;
              }
            

            ((EvviTor.C_Canvas)X_C.Obj).Do.M_Text(text_pos, str); // 2003
            

            ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_drawn_dist = true; // 2012
            

            // The axis line is the vector (box width, 0, 0) through F_M_rot_proj, and through the
            // two view rotation matrices when either angle is non-zero. It is drawn from centre
            // minus the vector to centre plus it, with y flipped.
            long old_axis_color;
            old_axis_color = ((EvviTor.C_Canvas)X_C.Obj).F_Foreground; // 2013
            try
              {
              AL4_object.Object_assign_hard(ref Vect, EvviTor.C_Matrix.M__Multiply3(EvviTor.C_Vector.M_Vector_3(((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width(), 0, 0), ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_rot_proj).Obj); // 2016

              Vect.Ref_dec_hard(); // 2016
              
              if(!EvviTor.C_Mathematics.M_Near(((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_s, 0) || !EvviTor.C_Mathematics.M_Near(((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_p, 0)) // 2018
                {
                
                AL4_object.Object_assign_hard(ref Vect, EvviTor.C_Matrix.M__Multiply3(EvviTor.C_Matrix.M__Multiply3(Vect, ((C_Main_plasma_tides)THIS.hard_link.Obj).F_mat_rotate_s), ((C_Main_plasma_tides)THIS.hard_link.Obj).F_mat_rotate_p).Obj); // 2019

                Vect.Ref_dec_hard(); // 2019
                }
              

              pos_x = AL4_system.Safe_div(width, 2)+side*(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Offset_x-0.5); // 2021
              

              pos_y = AL4_system.Safe_div(min_side, 2)+min_side*(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Offset_y-0.5); // 2022

              // The start and end points are mirror images around the view centre, so the line's
              // midpoint always lies on the centre.
              st_x = pos_x-((EvviTor.C_Vector)Vect.Obj).Do.M_(0); // 2022
              

              st_y = pos_y+((EvviTor.C_Vector)Vect.Obj).Do.M_(1); // 2023
              

              AL4_object.Object_assign_hard(ref st, C_Geometry.St_point.New().Obj); // 2023
              

              ((C_Geometry.St_point)st.Obj.write).f_X = st_x; // 2026
              

              ((C_Geometry.St_point)st.Obj.write).f_Y = st_y; // 2026
              

              ed_x = pos_x+((EvviTor.C_Vector)Vect.Obj).Do.M_(0); // 2028
              

              ed_y = pos_y-((EvviTor.C_Vector)Vect.Obj).Do.M_(1); // 2029
              

              AL4_object.Object_assign_hard(ref ed, C_Geometry.St_point.New().Obj); // 2029
              

              ((C_Geometry.St_point)ed.Obj.write).f_X = ed_x; // 2032
              

              ((C_Geometry.St_point)ed.Obj.write).f_Y = ed_y; // 2032
              

              ((EvviTor.C_Canvas)X_C.Obj).Do.M_Line(st, ed); // 2034
              }
            finally
              {
              ((EvviTor.C_Canvas)X_C.Obj.write).F_Foreground = old_axis_color;
              }
            }
          }
        }
        }
        finally
          {
          // Releases every local on each exit path, including the early return.
          names.Clear();
          box_rect.Discard_struct();
          rect.Discard_struct();
          corn_rect.Discard_struct();
          cen.Discard_struct();
          orbit.Ref_dec_hard();
          Vect.Ref_dec_hard();
          point.Discard_struct();
          glow_end.Discard_struct();
          line_end.Discard_struct();
          outline_end.Discard_struct();
          inner_end.Discard_struct();
          plain_end.Discard_struct();
          dot_rect.Discard_struct();
          form_bounds.Discard_struct();
          mouse_cur.Discard_struct();
          Bound.Discard_struct();
          seg_end.Discard_struct();
          marker_rect.Discard_struct();
          text_pos.Discard_struct();
          center_pt.Discard_struct();
          text_rect.Discard_struct();
          shadow_pos.Discard_struct();
          st.Discard_struct();
          ed.Discard_struct();
          }
      }

    /// <summary>
    /// Builds F_M_incl, F_M_rot_proj, F_M_start and the view rotations from one satellite record,
    /// then combines them into F_M_transform. It must run before any transform of that satellite's
    /// points. It also reads Scale_rotate_spirals and the image edits.
    /// </summary>
    public virtual void M_provide_matrices(Ref_obj X_sat)
      {
      double angle = 0;
      Ref_obj X = C_Vector.NoneObj_C_Vector.hard_link;
      Ref_obj Y = C_Vector.NoneObj_C_Vector.hard_link;
      Ref_obj Z = C_Vector.NoneObj_C_Vector.hard_link;
      double rad_scale_image = 0;
      try
        {
      
      angle = 0; // 2079
      

      AL4_object.Object_assign_hard(ref X, C_Vector.NoneObj_C_Vector.hard_link.Obj); // 2079
      
      AL4_object.Object_assign_hard(ref Y, C_Vector.NoneObj_C_Vector.hard_link.Obj); // 2080
      
      AL4_object.Object_assign_hard(ref Z, C_Vector.NoneObj_C_Vector.hard_link.Obj); // 2081
      

      // Inclination in degrees becomes an angle for a rotation in the y-z plane. The x axis is
      // kept fixed.
      angle = AL4_system.Safe_div(((EvviTor.C_Satellite_param.St_satellite_param)X_sat.Obj).f_Inclin*EvviTor.C_Mathematics.M_pi(), 180); // 2082
      

      // A negative period adds half a turn to the inclination, so 30° with a negative period tilts
      // the plane as 210°.
      if(((EvviTor.C_Satellite_param.St_satellite_param)X_sat.Obj).f_Period<0) // 2084
        {
        
        angle+=EvviTor.C_Mathematics.M_pi(); // 2085
        }

      AL4_object.Object_assign_hard(ref X, C_Vector.M_Vector_3(1, 0, 0).Obj); // 2087
      

      X.Ref_dec_hard(); // 2087
      
      // Rows (1,0,0), (0,cos,sin) and (0,-sin,cos). Z is built from Y's components, which keeps
      // the three rows orthogonal.
      AL4_object.Object_assign_hard(ref Y, C_Vector.M_Vector_3(0, EvviTor.C_Mathematics.M_cos(angle), EvviTor.C_Mathematics.M_sin(angle)).Obj); // 2090
      

      Y.Ref_dec_hard(); // 2090
      
      AL4_object.Object_assign_hard(ref Z, C_Vector.M_Vector_3(0, -((EvviTor.C_Vector)Y.Obj).Do.M_(2), ((EvviTor.C_Vector)Y.Obj).Do.M_(1)).Obj); // 2093
      

      Z.Ref_dec_hard(); // 2093
      
      AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_M_incl, EvviTor.C_Matrix.M_New_matrix_3x3(X, Y, Z).Obj); // 2096

      ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_incl.Ref_dec_hard(); // 2096
      

      // The rotation in the orbit plane is the negated f_Rotate in degrees. With spiral scaling
      // on, the image rotation is added and the image scale/100 multiplies all three rows, so 150
      // gives a factor of 1.5.
      angle = AL4_system.Safe_div(-((EvviTor.C_Satellite_param.St_satellite_param)X_sat.Obj).f_Rotate*EvviTor.C_Mathematics.M_pi(), 180); // 2099
      

      // Defaults to a factor of 1, leaving this matrix a pure rotation when spiral scaling is off.
      rad_scale_image = 1;
      if(((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Scale_rotate_spirals) // 2104
        {
        
        angle+=AL4_system.Safe_div(EvviTor.C_Mathematics.M_Real(((EvviTor.C_Edit)((C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Rotate_image.Obj).Do.M_Text())*EvviTor.C_Mathematics.M_pi(),180); // 2106
        

        rad_scale_image = AL4_system.Safe_div(EvviTor.C_Mathematics.M_Real(((EvviTor.C_Edit)((C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Scale_image.Obj).Do.M_Text()), 100); // 2107
        }

      AL4_object.Object_assign_hard(ref X, C_Vector.M_Vector_3(EvviTor.C_Mathematics.M_cos(angle)*rad_scale_image, EvviTor.C_Mathematics.M_sin(angle)*rad_scale_image, 0).Obj); // 2111
      
      X.Ref_dec_hard(); // 2111

      AL4_object.Object_assign_hard(ref Y, C_Vector.M_Vector_3(-((EvviTor.C_Vector)X.Obj).Do.M_(1), ((EvviTor.C_Vector)X.Obj).Do.M_(0), 0).Obj); // 2114
      
      Y.Ref_dec_hard(); // 2114

      AL4_object.Object_assign_hard(ref Z, C_Vector.M_Vector_3(0, 0, rad_scale_image).Obj); // 2117
      

      Z.Ref_dec_hard(); // 2117
      
      AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_M_rot_proj, EvviTor.C_Matrix.M_New_matrix_3x3(X, Y, Z).Obj); // 2119

      ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_rot_proj.Ref_dec_hard(); // 2119
      
      // The start matrix uses the negated f_StartA. M_Paint_to rebuilds it mid-orbit with the same
      // angle plus start_shift.
      AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_M_start, THIS.Do.M_provide_matrix_start(-((EvviTor.C_Satellite_param.St_satellite_param)X_sat.Obj).f_StartA).Obj); // 2122

      ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_start.Ref_dec_hard(); // 2122
      
      rad_scale_image = 1; // 2123
      // The two view angles come from right-button drags. When both are near 0, the extra matrices
      // are left out.
      if(!EvviTor.C_Mathematics.M_Near(((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_p, 0) || !EvviTor.C_Mathematics.M_Near(((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_s, 0)) // 2125
        {
        
        angle = AL4_system.Safe_div(((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_p*EvviTor.C_Mathematics.M_pi(), 180); // 2126
        

        AL4_object.Object_assign_hard(ref X, C_Vector.M_Vector_3(1, 0, 0).Obj); // 2127
        
        X.Ref_dec_hard(); // 2127
        

        AL4_object.Object_assign_hard(ref Y, C_Vector.M_Vector_3(0, EvviTor.C_Mathematics.M_cos(angle), EvviTor.C_Mathematics.M_sin(angle)).Obj); // 2130
        

        Y.Ref_dec_hard(); // 2130
        
        AL4_object.Object_assign_hard(ref Z, C_Vector.M_Vector_3(0, -((EvviTor.C_Vector)Y.Obj).Do.M_(2), ((EvviTor.C_Vector)Y.Obj).Do.M_(1)).Obj); // 2133
        
        Z.Ref_dec_hard(); // 2133
        

        AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_mat_rotate_p, EvviTor.C_Matrix.M_New_matrix_3x3(X, Y, Z).Obj); // 2136

        ((C_Main_plasma_tides)THIS.hard_link.Obj).F_mat_rotate_p.Ref_dec_hard(); // 2136
        

        // The second view angle is applied negated, in the x-z plane, with y kept fixed.
        angle = AL4_system.Safe_div(-((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_s*EvviTor.C_Mathematics.M_pi(), 180); // 2137
        

        AL4_object.Object_assign_hard(ref X, C_Vector.M_Vector_3(EvviTor.C_Mathematics.M_cos(angle), 0, EvviTor.C_Mathematics.M_sin(angle)).Obj); // 2138
        
        X.Ref_dec_hard(); // 2138

        AL4_object.Object_assign_hard(ref Y, C_Vector.M_Vector_3(0, 1, 0).Obj); // 2141
        

        Y.Ref_dec_hard(); // 2141
        
        AL4_object.Object_assign_hard(ref Z, C_Vector.M_Vector_3(-((EvviTor.C_Vector)X.Obj).Do.M_(2), 0, ((EvviTor.C_Vector)X.Obj).Do.M_(0)).Obj); // 2144
        
        Z.Ref_dec_hard(); // 2144
        

        AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_mat_rotate_s, EvviTor.C_Matrix.M_New_matrix_3x3(X, Y, Z).Obj); // 2147

        ((C_Main_plasma_tides)THIS.hard_link.Obj).F_mat_rotate_s.Ref_dec_hard(); // 2147
        

        // Multiplies start, inclination, projection, then rotate_s and rotate_p in that order.
        // Changing the order changes the picture, because these matrices do not commute.
        AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_M_transform, EvviTor.C_Matrix.M__Multiply4(EvviTor.C_Matrix.M__Multiply4(EvviTor.C_Matrix.M__Multiply4(EvviTor.C_Matrix.M__Multiply4(((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_start, ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_incl), ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_rot_proj), ((C_Main_plasma_tides)THIS.hard_link.Obj).F_mat_rotate_s), ((C_Main_plasma_tides)THIS.hard_link.Obj).F_mat_rotate_p).Obj); // 2151

        ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_transform.Ref_dec_hard(); // 2151
        }
      else // 2125
        {
        
        // Without view rotation, the transform is start × inclination × projection.
        AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_M_transform, EvviTor.C_Matrix.M__Multiply4(EvviTor.C_Matrix.M__Multiply4(((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_start, ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_incl), ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_rot_proj).Obj); // 2153

        ((C_Main_plasma_tides)THIS.hard_link.Obj).F_M_transform.Ref_dec_hard(); // 2153
        }
        }
        finally
          {
          // Releases the three local vectors. The matrices built from them stay in the fields.
          X.Ref_dec_hard();
          Y.Ref_dec_hard();
          Z.Ref_dec_hard();
          }
      }

    /// <summary>
    /// Builds a rotation by X_start_a degrees in the x-y plane, with z kept fixed. For 90°, the
    /// rows become (0,1,0), (-1,0,0) and (0,0,1).
    /// </summary>
    public virtual Ref_obj M_provide_matrix_start(double X_start_a)
      {
      Ref_obj Ret_val = EvviTor.C_Matrix.NoneObj_C_Matrix.hard_link;

      double angle = 0;
      Ref_obj X = C_Vector.NoneObj_C_Vector.hard_link;
      Ref_obj Y = C_Vector.NoneObj_C_Vector.hard_link;
      Ref_obj Z = C_Vector.NoneObj_C_Vector.hard_link;
      try
        {
      
      angle = 0; // 2177
      

      AL4_object.Object_assign_hard(ref X, C_Vector.NoneObj_C_Vector.hard_link.Obj); // 2177
      
      AL4_object.Object_assign_hard(ref Y, C_Vector.NoneObj_C_Vector.hard_link.Obj); // 2178
      
      AL4_object.Object_assign_hard(ref Z, C_Vector.NoneObj_C_Vector.hard_link.Obj); // 2179
      

      angle = AL4_system.Safe_div(X_start_a*EvviTor.C_Mathematics.M_pi(), 180); // 2180
      

      AL4_object.Object_assign_hard(ref X, C_Vector.M_Vector_3(EvviTor.C_Mathematics.M_cos(angle), EvviTor.C_Mathematics.M_sin(angle), 0).Obj); // 2185
      
      X.Ref_dec_hard(); // 2185
      

      AL4_object.Object_assign_hard(ref Y, C_Vector.M_Vector_3(-((EvviTor.C_Vector)X.Obj).Do.M_(1), ((EvviTor.C_Vector)X.Obj).Do.M_(0), 0).Obj); // 2188
      
      Y.Ref_dec_hard(); // 2188
      

      AL4_object.Object_assign_hard(ref Z, C_Vector.M_Vector_3(0, 0, 1).Obj); // 2191
      
      Z.Ref_dec_hard(); // 2191
      

      AL4_object.Object_assign_hard(ref Ret_val, C_Matrix.M_New_matrix_3x3(X, Y, Z).Obj); // 2194
      
      Ret_val.Ref_dec_hard(); // 2194

      // Hands Ret_val to the caller. Only the local vectors are released in the finally block.
      return Ret_val;
      }
      finally
        {
        X.Ref_dec_hard();
        Y.Ref_dec_hard();
        Z.Ref_dec_hard();
        }
      }

    /// <summary>
    /// Chooses the drag mode for this press from the button and the mouse position, then stores
    /// every baseline that M_mouse_move measures from. It also pushes a clone of the selected
    /// satellite onto the undo stack, one entry per press.
    /// </summary>
    public override void M_mouse_down()
      {
      if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      
      Ref_obj MBox = C_Geometry.St_rect.New(); // 2208
      Ref_obj box_rect = C_Geometry.St_rect.New(); // 2213
      Ref_obj Bound = C_Geometry.St_point.New(); // 2217
      Ref_obj Bound1 = C_Geometry.St_point.New(); // 2223
      Ref_obj Bound2 = C_Geometry.St_point.New(); // 2227
      Ref_obj Bound3 = C_Geometry.St_point.New(); // 2231
      Ref_obj boundsp = C_Geometry.St_rect.New(); // 2235
      Ref_obj bsp = C_Geometry.St_point.New(); // 2242
      Ref_obj bsp1 = C_Geometry.St_point.New(); // 2245
      Ref_obj bsp2 = C_Geometry.St_point.New(); // 2248
      Ref_obj boundsps = C_Geometry.St_rect.New(); // 2252
      Ref_obj bs = C_Geometry.St_point.New(); // 2262
      Ref_obj bsp3 = C_Geometry.St_point.New(); // 2266
      try
        {
      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_rmb_down = THIS.Do.M_mouse_button()==2; // 2210
      

      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_drag_center = !((C_Main_plasma_tides)THIS.hard_link.Obj).F_rmb_down; // 2211
      

      // A left press drags the centre only inside MBox, the paint box bounds passed through
      // M_Inflate with minus a third of the width and height.
      if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_drag_center) // 2214
        {
        
        AL4_object.Object_assign_hard(ref box_rect, ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Bounds().Obj); // 2215

        box_rect.Ref_dec_hard(); // 2215
        
        // M_Width()/3 and M_Height()/3 are the inflate amounts. Their results decide the size of
        // the central drag area.
        AL4_object.Object_assign_hard(ref MBox, C_Geometry.M_Inflate(box_rect, -((((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width())/3), -((((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height())/3)).Obj); // 2218

        MBox.Ref_dec_hard(); // 2218
        
        AL4_object.Object_assign_hard(ref Bound, THIS.Do.M_mouse().Obj); // 2220
        

        Bound.Ref_dec_hard(); // 2220
        

        

        ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_drag_center = ((EvviTor.C_Geometry.St_point)Bound.Obj).f_X>=((EvviTor.C_Geometry.St_point)((EvviTor.C_Geometry.St_rect)MBox.Obj).f_Loc.Obj).f_X && ((EvviTor.C_Geometry.St_point)Bound.Obj).f_Y>=((EvviTor.C_Geometry.St_point)((EvviTor.C_Geometry.St_rect)MBox.Obj).f_Loc.Obj).f_Y && ((EvviTor.C_Geometry.St_point)Bound.Obj).f_X<=((EvviTor.C_Geometry.St_point)((EvviTor.C_Geometry.St_rect)MBox.Obj).f_Loc.Obj).f_X+((EvviTor.C_Geometry.St_rect)MBox.Obj).f_Width && ((EvviTor.C_Geometry.St_point)Bound.Obj).f_Y<=((EvviTor.C_Geometry.St_point)((EvviTor.C_Geometry.St_rect)MBox.Obj).f_Loc.Obj).f_Y+((EvviTor.C_Geometry.St_rect)MBox.Obj).f_Height; // 2223
        }
      

      // Zone tests run for any right press, or a left press outside the central area.
      if(!((C_Main_plasma_tides)THIS.hard_link.Obj).F_drag_center || ((C_Main_plasma_tides)THIS.hard_link.Obj).F_rmb_down) // 2225
        {
        
        // rotate_proj is set for a press in the top quarter whose x lies more than a quarter width
        // from either side.
        AL4_object.Object_assign_hard(ref Bound1, THIS.Do.M_mouse().Obj); // 2226

        Bound1.Ref_dec_hard(); // 2226
        
        AL4_object.Object_assign_hard(ref Bound2, THIS.Do.M_mouse().Obj); // 2227

        Bound2.Ref_dec_hard(); // 2227
        
        AL4_object.Object_assign_hard(ref Bound3, THIS.Do.M_mouse().Obj); // 2228

        Bound3.Ref_dec_hard(); // 2228
        
        AL4_object.Object_assign_hard(ref boundsp, ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Bounds().Obj); // 2229

        boundsp.Ref_dec_hard(); // 2229
        

        ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_rotate_proj = !((C_Main_plasma_tides)THIS.hard_link.Obj).F_drag_center && ((EvviTor.C_Geometry.St_point)Bound1.Obj).f_Y<AL4_system.Safe_div(((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height(), 4) && AL4_system.Safe_div(((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width(), 4)<((EvviTor.C_Geometry.St_point)Bound2.Obj).f_X && ((EvviTor.C_Geometry.St_point)Bound3.Obj).f_X<(EvviTor.C_Geometry.M_Right(boundsp)-AL4_system.Safe_div(((EvviTor.C_Geometry.St_rect)boundsp.Obj).f_Width, 4)); // 2234

        // change_start uses the same middle x band, but in the bottom quarter of the height.
        AL4_object.Object_assign_hard(ref bsp, THIS.Do.M_mouse().Obj); // 2236

        bsp.Ref_dec_hard(); // 2236
        
        AL4_object.Object_assign_hard(ref bsp1, THIS.Do.M_mouse().Obj); // 2237

        bsp1.Ref_dec_hard(); // 2237
        
        AL4_object.Object_assign_hard(ref bsp2, THIS.Do.M_mouse().Obj); // 2238

        bsp2.Ref_dec_hard(); // 2238
        
        AL4_object.Object_assign_hard(ref boundsps, ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Bounds().Obj); // 2239

        boundsps.Ref_dec_hard(); // 2239
        

        ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_change_start = !((C_Main_plasma_tides)THIS.hard_link.Obj).F_drag_center && ((EvviTor.C_Geometry.St_point)bsp.Obj).f_Y>((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height()-AL4_system.Safe_div(((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height(), 4) && AL4_system.Safe_div(((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width(), 4)<((EvviTor.C_Geometry.St_point)bsp1.Obj).f_X && ((EvviTor.C_Geometry.St_point)bsp2.Obj).f_X<(EvviTor.C_Geometry.M_Right(boundsps)-AL4_system.Safe_div(((EvviTor.C_Geometry.St_rect)boundsps.Obj).f_Width, 4)); // 2244

        // change_incl needs the right quarter and no projection drag. A press in the top-right
        // corner is in the top quarter, but its x fails the middle-band test, so it counts as
        // inclination.
        AL4_object.Object_assign_hard(ref bs, THIS.Do.M_mouse().Obj); // 2246

        bs.Ref_dec_hard(); // 2246
        

        ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_change_incl = !((C_Main_plasma_tides)THIS.hard_link.Obj).F_drag_center && !((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_proj && ((EvviTor.C_Geometry.St_point)bs.Obj).f_X>((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width()-AL4_system.Safe_div(((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width(), 4); // 2252

        // change_excen needs the left quarter and neither a projection nor a start drag. With an
        // 800-wide box, x below 200 qualifies.
        AL4_object.Object_assign_hard(ref bsp3, THIS.Do.M_mouse().Obj); // 2254

        bsp3.Ref_dec_hard(); // 2254

        ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_change_excen = !((C_Main_plasma_tides)THIS.hard_link.Obj).F_drag_center && !((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_proj && !((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_start && ((EvviTor.C_Geometry.St_point)bsp3.Obj).f_X<AL4_system.Safe_div(((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width(), 4); // 2259
        }
      

      // A right press outside the start and inclination bands resets both view rotations to 0, and
      // M_Paint_to then draws only the background while the button is held.
      if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_rmb_down && !((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_start && !((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_incl) // 2263
        {
        
        ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_rotate_p = 0; // 2264
        

        ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_rotate_s = 0; // 2264
        }
      

      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_rotate_p0 = ((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_p; // 2266
      

      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_rotate_s0 = ((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_s; // 2267
      

      // Baselines for M_mouse_move: the press position, both rotation angles, the four edit values
      // and the offsets. The following lines store the offsets and push the undo entry.
      AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_mouse_down0, THIS.Do.M_mouse().Obj); // 2269

      ((C_Main_plasma_tides)THIS.hard_link.Obj).F_mouse_down0.Ref_dec_hard(); // 2269
      

      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_proj0 = EvviTor.C_Mathematics.M_Real(((EvviTor.C_Edit)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Rotate_proj.Obj).Do.M_Text()); // 2271
      

      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_incl0 = EvviTor.C_Mathematics.M_Real(((EvviTor.C_Edit)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Inclination.Obj).Do.M_Text()); // 2272
      

      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_start0 = EvviTor.C_Mathematics.M_Real(((EvviTor.C_Edit)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Starting_angle.Obj).Do.M_Text()); // 2273
      

      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_excen0 = EvviTor.C_Mathematics.M_Real(((EvviTor.C_Edit)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Excentricity.Obj).Do.M_Text()); // 2274
      

      AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_offset0, C_Geometry.St_point.New().Obj); // 2275
      
      ((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_offset0.Obj.write).f_X = ((C_Main_plasma_tides)THIS.hard_link.Obj).F_Offset_x; // 2277
      

      ((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_offset0.Obj.write).f_Y = ((C_Main_plasma_tides)THIS.hard_link.Obj).F_Offset_y; // 2278
      

      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_Stack_undo.Add(((AL4.Structure_any)((AL4.Structure_any)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)((EvviTor.C_Combo)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Satellite_num.Obj).Do.M_Current()).Obj).Clone().Obj).Clone()); // 2280
      

      ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Invalidate_all();
      }
      catch(System.OutOfMemoryException e)
        {
        // Out-of-memory and depth errors are both reported, rethrown while nested, and otherwise
        // end the handler.
        AL4_system.Any_exception(e); // >>>
        if(AL4_system.Recursion_counter>1) throw;
        return;
        }
      catch(TooDeepRecursionException e)
        {
        AL4_system.Any_exception(e); // >>>
        if(AL4_system.Recursion_counter>1) throw;
        return;
        }
      finally
        {
        // Undoes the increment and discards every point and rectangle allocated for the zone
        // tests.
        --AL4_system.Recursion_counter;
        MBox.Discard_struct();
        box_rect.Discard_struct();
        Bound.Discard_struct();
        Bound1.Discard_struct();
        Bound2.Discard_struct();
        Bound3.Discard_struct();
        boundsp.Discard_struct();
        bsp.Discard_struct();
        bsp1.Discard_struct();
        bsp2.Discard_struct();
        boundsps.Discard_struct();
        bs.Discard_struct();
        bsp3.Discard_struct();
        }
      }

    /// <summary>
    /// Ends every drag mode, repaints, and calls M_Change_hint on the parameter form.
    /// </summary>
    public override void M_mouse_up()
      {
      if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try
        {
      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_rmb_down = false; // 2294
      

      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_drag_center = false; // 2295
      

      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_rotate_proj = false; // 2296
      

      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_change_incl = false; // 2297
      

      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_change_start = false; // 2298
      

      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_change_excen = false; // 2299
      

      ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Invalidate_all();

      ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).Do.M_Change_hint(); // 2301
      }
      catch(TooDeepRecursionException e)
        {
        // Same depth handling as the other handlers.
        AL4_system.Any_exception(e); // >>>
        if(AL4_system.Recursion_counter>1) throw;
        return;
        }
      finally
        {
        --AL4_system.Recursion_counter;
        }
      }

    /// <summary>
    /// Applies the active drag to the view or to the parameter edits, measured from the baselines
    /// stored in M_mouse_down. Every move also invalidates the box, so hints and labels follow the
    /// mouse.
    /// </summary>
    public override void M_mouse_move()
      {
      if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      
      Ref_obj Sat = C_Satellite_param.St_satellite_param.New(); // 2325
      
      double value = 0;
      Ref_obj bsp = C_Geometry.St_point.New(); // 2337
      Ref_obj bsp1 = C_Geometry.St_point.New(); // 2339
      
      double min_side = 0;
      Ref_obj bsp2 = C_Geometry.St_point.New(); // 2347
      Ref_obj bsp3 = C_Geometry.St_point.New(); // 2350
      Ref_obj bsp4 = C_Geometry.St_point.New(); // 2355
      Ref_obj bsp5 = C_Geometry.St_point.New(); // 2366
      Ref_obj bsp6 = C_Geometry.St_point.New(); // 2368
      try
        {
      ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Invalidate_all();

      // Holding Shift or Alt stores the mouse position. M_Paint_to uses it for the distance
      // readout and for bitmap output.
      if(((EvviTor.C_Form.St_key_info)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Key.Obj).f_Shift || ((EvviTor.C_Form.St_key_info)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Key.Obj).f_Alt) // 2308
        {
        
        AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_last_mouse_shift, THIS.Do.M_mouse().Obj); // 2310

        ((C_Main_plasma_tides)THIS.hard_link.Obj).F_last_mouse_shift.Ref_dec_hard(); // 2310
        }
      

      // Nothing more happens unless M_Global_key(1) is true or the right-button flag is set.
      if(!EvviTor.C_Form.M_Global_key(1) && !((C_Main_plasma_tides)THIS.hard_link.Obj).F_rmb_down) // 2316
        {
        return; // >>>
        }

      AL4_object.Object_assign_hard(ref Sat, C_Satellite_param.St_satellite_param.New().Obj); // 2319
      
      AL4_object.Object_assign_hard(ref Sat, ((AL4.Structure_any)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.get_obj((int)((EvviTor.C_Combo)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Satellite_num.Obj).Do.M_Current()).Obj).Clone().Obj); // 2327

      Sat.Ref_dec_hard(); // 2333
      
      // Right drag in start or inclination mode turns view rotation: a full box width or height of
      // movement is 360°. With width 800, moving 200 right adds 90° to F_rotate_s.
      if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_rmb_down) // 2336
        {
        if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_start || ((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_incl) // 2337
          {
          
          AL4_object.Object_assign_hard(ref bsp, THIS.Do.M_mouse().Obj); // 2338

          bsp.Ref_dec_hard(); // 2338
          
          value = ((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_s0+AL4_system.Safe_div((((EvviTor.C_Geometry.St_point)bsp.Obj).f_X-((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_mouse_down0.Obj).f_X), ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width())*360; // 2340
          

          ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_rotate_s = EvviTor.C_Main_plasma_tides.M_mod360(value); // 2340
          

          AL4_object.Object_assign_hard(ref bsp1, THIS.Do.M_mouse().Obj); // 2342
          

          bsp1.Ref_dec_hard(); // 2342

          // Vertical movement sets F_rotate_p from its own baseline in the same way, through
          // M_mod360.
          value = ((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_p0+AL4_system.Safe_div((((EvviTor.C_Geometry.St_point)bsp1.Obj).f_Y-((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_mouse_down0.Obj).f_Y), ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height())*360; // 2343

          ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_rotate_p = EvviTor.C_Main_plasma_tides.M_mod360(value); // 2343
          }
        }
      

      // The left-drag modes are mutually exclusive here; the first flag that is set wins.
      if(!((C_Main_plasma_tides)THIS.hard_link.Obj).F_rmb_down) // 2345
        {
        if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_drag_center) // 2346
          {
          
          // Centre drag shifts the offsets by movement / min_side. A 40-point move in a box whose
          // smaller side is 400 adds 0.1.
          min_side = EvviTor.C_Sorting.M_Minimum_of_two_values(((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height(), ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width()); // 2347

          AL4_object.Object_assign_hard(ref bsp2, THIS.Do.M_mouse().Obj); // 2349

          bsp2.Ref_dec_hard(); // 2349
          
          ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_Offset_x = ((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_offset0.Obj).f_X+AL4_system.Safe_div(((EvviTor.C_Geometry.St_point)bsp2.Obj).f_X-((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_mouse_down0.Obj).f_X, min_side); // 2350

          AL4_object.Object_assign_hard(ref bsp3, THIS.Do.M_mouse().Obj); // 2352

          bsp3.Ref_dec_hard(); // 2352
          
          ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_Offset_y = ((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_offset0.Obj).f_Y+AL4_system.Safe_div(((EvviTor.C_Geometry.St_point)bsp3.Obj).f_Y-((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_mouse_down0.Obj).f_Y, min_side); // 2353
          

          // Offsets are clamped to 0.001 to 0.999, so the centre never leaves the box.
          if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Offset_x<0.001) // 2355
            {
            
            ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_Offset_x = 0.001; // 2356
            }
          else if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Offset_x>0.999) // 2357
            {
            
            ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_Offset_x = 0.999; // 2358
            }
          if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Offset_y<0.001) // 2360
            {
            
            ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_Offset_y = 0.001; // 2361
            }
          else if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_Offset_y>0.999) // 2362
            {
            
            ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_Offset_y = 0.999; // 2363
            }
          }
        else if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_rotate_proj) // 2345
          {
          
          AL4_object.Object_assign_hard(ref bsp4, THIS.Do.M_mouse().Obj); // 2365

          bsp4.Ref_dec_hard(); // 2365
          
          // Horizontal movement rotates the projection by 360° per box width, from the value the
          // edit held at press time.
          value = ((C_Main_plasma_tides)THIS.hard_link.Obj).F_proj0+AL4_system.Safe_div(((EvviTor.C_Geometry.St_point)bsp4.Obj).f_X-((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_mouse_down0.Obj).f_X, ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width())*360; // 2367

          

          value = EvviTor.C_Main_plasma_tides.M_mod360(value); // 2369
          

          if(!((EvviTor.C_Form.St_key_info)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Key.Obj).f_Shift) // 2370
            {
            

            // Without Shift, the angle is cut to a whole number toward zero, so 37.8 becomes 37.
            // Shift keeps the fraction for fine adjustment.
            value = (long)System.Math.Truncate(value); // 2372
            

            

            }
          ((EvviTor.C_Edit)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Rotate_proj.Obj).Do.M_Set_text(AL4_system.Str(value)); // 2375
          }
        else if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_start) // 2346
          {
          
          AL4_object.Object_assign_hard(ref bsp5, THIS.Do.M_mouse().Obj); // 2377

          bsp5.Ref_dec_hard(); // 2377
          
          // The start angle follows the same rule: 360° per box width, reduced with M_mod360, and
          // whole degrees unless Shift is held.
          value = ((C_Main_plasma_tides)THIS.hard_link.Obj).F_start0+AL4_system.Safe_div(((EvviTor.C_Geometry.St_point)bsp5.Obj).f_X-((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_mouse_down0.Obj).f_X, ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width())*360; // 2379

          

          value = EvviTor.C_Main_plasma_tides.M_mod360(value); // 2381
          

          if(!((EvviTor.C_Form.St_key_info)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Key.Obj).f_Shift) // 2382
            {
            

            value = (long)System.Math.Truncate(value); // 2384
            

            

            }
          ((EvviTor.C_Edit)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Starting_angle.Obj).Do.M_Set_text(AL4_system.Str(value)); // 2387
          

          // With Start_proj_together on, the projection turns by the same amount in the opposite
          // direction, starting from its own baseline.
          if(((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Start_proj_together) // 2389
            {
            
            AL4_object.Object_assign_hard(ref bsp6, THIS.Do.M_mouse().Obj); // 2391

            bsp6.Ref_dec_hard(); // 2391
            
            value = ((C_Main_plasma_tides)THIS.hard_link.Obj).F_proj0-AL4_system.Safe_div(((EvviTor.C_Geometry.St_point)bsp6.Obj).f_X-((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_mouse_down0.Obj).f_X, ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width())*360; // 2393

            

            value = EvviTor.C_Main_plasma_tides.M_mod360(value); // 2395
            

            if(!((EvviTor.C_Form.St_key_info)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Key.Obj).f_Shift) // 2396
              {
              

              value = (long)System.Math.Truncate(value); // 2398
              

              

              }
            ((EvviTor.C_Edit)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Rotate_proj.Obj).Do.M_Set_text(AL4_system.Str(value)); // 2401
            }
          }
        else if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_incl) // 2346
          {
          
          AL4_object.Object_assign_hard(ref bsp, THIS.Do.M_mouse().Obj); // 2403

          bsp.Ref_dec_hard(); // 2403
          
          // Inclination gets 180° per box height rather than 360°, so a quarter-height drag
          // changes it by 45°.
          value = ((C_Main_plasma_tides)THIS.hard_link.Obj).F_incl0+AL4_system.Safe_div(((EvviTor.C_Geometry.St_point)bsp.Obj).f_Y-((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_mouse_down0.Obj).f_Y, ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height())*180; // 2405

          

          value = EvviTor.C_Main_plasma_tides.M_mod360(value); // 2407
          

          if(!((EvviTor.C_Form.St_key_info)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Key.Obj).f_Shift) // 2408
            {
            

            value = (long)System.Math.Truncate(value); // 2410
            

            

            }
          ((EvviTor.C_Edit)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Inclination.Obj).Do.M_Set_text(AL4_system.Str(value)); // 2413
          }
        else if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_change_excen) // 2346
          {
          
          AL4_object.Object_assign_hard(ref bsp1, THIS.Do.M_mouse().Obj); // 2415

          bsp1.Ref_dec_hard(); // 2415
          
          // Dragging up raises excentricity by one unit per box height. With baseline 0.5 and
          // height 400, moving up 40 gives 0.6.
          value = ((C_Main_plasma_tides)THIS.hard_link.Obj).F_excen0-AL4_system.Safe_div(((EvviTor.C_Geometry.St_point)bsp1.Obj).f_Y-((EvviTor.C_Geometry.St_point)((C_Main_plasma_tides)THIS.hard_link.Obj).F_mouse_down0.Obj).f_Y, ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height()); // 2417

          // The value is clamped to 0 to 0.9999, so the orbit never reaches an excentricity of 1.
          if(value<0) // 2419
            {
            
            value = 0; // 2420
            }
          else if(value>0.9999) // 2421
            {
            
            value = 0.9999; // 2422
            }
          if(!((EvviTor.C_Form.St_key_info)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Key.Obj).f_Shift) // 2424
            {
            
            // Without Shift, the value is cut to four decimals: 0.61237 becomes 0.6123.
            value = AL4_system.Safe_div((long)System.Math.Truncate(value*10000), 10000); // 2426
            }
          ((EvviTor.C_Edit)((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_Excentricity.Obj).Do.M_Set_text(AL4_system.Str(value)); // 2429
          }
        }
        }
        catch(TooDeepRecursionException e)
          {
          AL4_system.Any_exception(e); // >>>
          if(AL4_system.Recursion_counter>1) throw;
          return;
          }
        finally
          {
          // Undoes the increment and discards the satellite clone and all point structs on every
          // path, including the early return.
          --AL4_system.Recursion_counter;
          Sat.Discard_struct();
          bsp.Discard_struct();
          bsp1.Discard_struct();
          bsp2.Discard_struct();
          bsp3.Discard_struct();
          bsp4.Discard_struct();
          bsp5.Discard_struct();
          bsp6.Discard_struct();
          }
      }

    /// <summary>
    /// Timer dispatcher. TIMER_CLEAR repaints only while the last paint drew the label. Every other
    /// sender goes to base.M_timer.
    /// </summary>
    public override void M_timer()
      {
      if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try
        {
      int num_of_branch_3 = -1; // 2439
      string sender;
      switch((sender = THIS.Do.M_sender_alias()))
        {
        case ("TIMER_CLEAR"):
          {
          num_of_branch_3 = 0; // 2443
          break;
          }
        default:break;
        }; // switch // 2439
      switch(num_of_branch_3)
        {
        case (0): // 2440
          {
          // F_drawn_dist is cleared at the start of each PBOX paint, so these repaints continue
          // only while M_Paint_to keeps drawing the label.
          if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_drawn_dist) // 2447
            {
            
            ((EvviTor.C_Paintbox)((C_Main_plasma_tides)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Invalidate_all(); // 2448
            }
          break;
          }
        default: // 2451
          {
          // Other timers get the inherited handling.
          base.M_timer();
          break;
          }
        }; // switch // 2439
      }
      catch(TooDeepRecursionException e)
        {
        AL4_system.Any_exception(e); // >>>
        if(AL4_system.Recursion_counter>1) throw;
        return;
        }
      finally
        {
        --AL4_system.Recursion_counter;
        }
      }

    /// <summary>
    /// Orbit cache lookup by excentricity. A hit is moved to the end of F_orbits and returned, so
    /// index 0 always holds the entry used longest ago. On a miss, X_create decides whether a new
    /// orbit is built.
    /// </summary>
    public virtual Ref_obj M_get_orbit(double X_ex, bool X_create)
      {
      Ref_obj Result = C_Elliptic_orbit.NoneObj_C_Elliptic_orbit.hard_link;

      
      Ref_obj orb = C_Elliptic_orbit.NoneObj_C_Elliptic_orbit.hard_link;
      Ref_obj neworb = C_Elliptic_orbit.NoneObj_C_Elliptic_orbit.hard_link;
      try
        {
      long orbit_count = ((C_Main_plasma_tides)THIS.hard_link.Obj).F_orbits.Count; // 2478
      long i = 0;
      for(i = 0; i < orbit_count; i++)
        {
        AL4_object.Object_assign_hard(ref orb, ((C_Main_plasma_tides)THIS.hard_link.Obj).F_orbits.get_obj((int)i).Obj); // 2479
        
        if((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();
        

        // Matching uses M_Near on the excentricity, not exact equality, so nearby values share one
        // orbit.
        if(EvviTor.C_Mathematics.M_Near(((EvviTor.C_Elliptic_orbit)orb.Obj).F_Excentric, X_ex)) // 2480
          {
          
          // The hit is taken out and appended again. This reorders the list, and the eviction
          // below relies on that order.
          AL4_object.Object_assign_hard(ref Result, orb.Obj); // 2482
          


          ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_orbits.Delete((int)i);

          ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_orbits.Add(Result); // 2484
          

          return Result; // >>>
          }
        }
      // Without X_create, a miss returns the none orbit, and callers must check it with Is_none.
      if(!X_create) // 2488
        {
        return Result; // >>>
        }

      // The new orbit gets its excentricity before CONSTRUCT, since construction depends on it.
      AL4_object.Object_assign_hard(ref neworb, C_Elliptic_orbit.New().Obj); // 2491
      
      ((EvviTor.C_Elliptic_orbit)neworb.Obj.write).F_Excentric = X_ex; // 2492

      ((EvviTor.C_Elliptic_orbit)neworb.Obj).Do.CONSTRUCT();

      ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_orbits.Add(neworb); // 2495


      // The result is read back from the last slot, which is the entry just appended.
      AL4_object.Object_assign_hard(ref Result, ((C_Main_plasma_tides)THIS.hard_link.Obj).F_orbits.get_obj(((C_Main_plasma_tides)THIS.hard_link.Obj).F_orbits.Count-1).Obj); // 2497
      

      // Holds at most 20 orbits per satellite, evicting one entry per call. With 3 satellites,
      // adding the 61st drops index 0. With no satellites the limit is 0, so the new entry is
      // dropped at once, though Result still holds it.
      if(((C_Main_plasma_tides)THIS.hard_link.Obj).F_orbits.Count>20*((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).F_All_satellites.Count) // 2499
        {
        
        ((C_Main_plasma_tides)THIS.hard_link.Obj.write).F_orbits.Delete(0);
        }
      return Result; // 2503
      }
      catch(System.OutOfMemoryException e)
        {
        // On out-of-memory, the none orbit is returned unless the call is nested.
        AL4_system.Any_exception(e); // >>>
        if(AL4_system.Recursion_counter>1) throw;
        return C_Elliptic_orbit.NoneObj_C_Elliptic_orbit.hard_link;
        }
      finally
        {
        orb.Ref_dec_hard();
        neworb.Ref_dec_hard();
        }
      }

    /// <summary>
    /// With Ctrl held, special key code 90 calls M_Undo, or M_Redo when Shift is also held. All
    /// other keys do nothing here.
    /// </summary>
    public override byte M_key_down()
      {
      if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      byte RetVal = 0;
      
      try
        {
      if(((EvviTor.C_Form.St_key_info)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl) // 2514
        {
        // f_Special is read only when Ctrl is held, so a bare 90 has no effect.
        long special_key = ((EvviTor.C_Form.St_key_info)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Key.Obj).f_Special; // 2517
        

        if(special_key==90) // 2517
          {
          
          if(((EvviTor.C_Form.St_key_info)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Key.Obj).f_Shift) // 2519
            {
            
            ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).Do.M_Redo(); // 2521
            }
          else // 2519
            {
            
            ((EvviTor.C_Satellite_param)((C_Main_plasma_tides)THIS.hard_link.Obj).F_Satellite_param.Obj).Do.M_Undo(); // 2523
            }
          }
        }
      // RetVal is never changed, so every path through this handler returns 0.
      return RetVal; // >>>
      }
      catch(TooDeepRecursionException e)
        {
        AL4_system.Any_exception(e); // >>>
        if(AL4_system.Recursion_counter>1) throw;
        return 0;
        }
      finally
        {
        --AL4_system.Recursion_counter;
        }
      }

    /// <summary>
    /// Releases all owned fields in the finally block, then calls base.DESTRUCT last. This order
    /// lets the base teardown run after this form's own links are cleared.
    /// </summary>
    public override void DESTRUCT()
      {
      try
        {
        }
      finally
        {
      // Child controls are replaced with their none objects, which releases the links held on
      // them.
      AL4_object.Object_assign_hard(ref THIS.F_PBox, C_Paintbox.NoneObj_C_Paintbox); // 173
      AL4_object.Object_assign_hard(ref THIS.F_Timer_clear, C_Timer.NoneObj_C_Timer); // 174
      AL4_object.Object_assign_hard(ref THIS.F_Satellite_param, C_Satellite_param.NoneObj_C_Satellite_param); // 175
      THIS.F_resize_time.Discard_struct(); // 177
      AL4_object.Object_assign_hard(ref THIS.F_Image, C_Bitmap.NoneObj_C_Bitmap); // 178
      AL4_object.Object_assign_hard(ref THIS.F_Scaled_image, C_Bitmap.NoneObj_C_Bitmap); // 179

      AL4_object.Object_assign_hard(ref THIS.F_M_rot_proj, C_Matrix.NoneObj_C_Matrix); // 184
      AL4_object.Object_assign_hard(ref THIS.F_M_incl, C_Matrix.NoneObj_C_Matrix); // 185
      AL4_object.Object_assign_hard(ref THIS.F_M_start, C_Matrix.NoneObj_C_Matrix); // 186
      AL4_object.Object_assign_hard(ref THIS.F_M_transform, C_Matrix.NoneObj_C_Matrix); // 187
      AL4_object.Object_assign_hard(ref THIS.F_mat_rotate_s, C_Matrix.NoneObj_C_Matrix); // 189
      AL4_object.Object_assign_hard(ref THIS.F_mat_rotate_p, C_Matrix.NoneObj_C_Matrix); // 190
      THIS.F_mouse_down0.Discard_struct(); // 192
      THIS.F_offset0.Discard_struct(); // 193
      THIS.F_last_mouse_shift.Discard_struct(); // 194
      // Clears the orbit cache and both undo and redo stacks, so none of their entries stay
      // reachable through this form.
      THIS.F_orbits.Clear(); // 196
      THIS.F_Stack_undo.Clear(); // 197
      THIS.F_Stack_redo.Clear(); // 198

      // The base teardown runs after this form's own links are cleared.
      base.DESTRUCT();
        }
      }

    }
  }
