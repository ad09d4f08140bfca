/*
 * Handles clicks on this satellite-parameters form. M_click reads the sender's alias and runs one
 * action for it: copying a picture to the clipboard, negating the rotation period, loading a
 * background image into the main plasma view, adding a satellite entry or opening its menu,
 * stepping the activity time, or saving, loading and configuring the parameter set. Most actions
 * read or write the main form held in F_Main_, and keep the F_Satellite_num combo items in step
 * with the F_All_satellites list. A shared recursion counter is checked and raised on entry and
 * lowered in the finally block. Every local reference or structure is created before the try, so
 * the finally block can release each one whichever branch ran or returned early.
 */
using AL4;
using EvviTor;
using System;

namespace EvviTor {
public partial class Methods_C_Satellite_param : Methods_C_Form_common {
   /// <summary>
   /// The outer switch has no default, so an alias not listed here does nothing; the finally block
   /// still runs and releases the locals. Early returns after a cancelled file dialog also pass
   /// through that finally block.
   /// </summary>
   public override void M_click() {
      // The check runs before the increment and outside the try. A call rejected here never raised
      // the counter, so it must not reach the decrement in finally. With Max_recursion_deep at N,
      // a call that finds the counter at N still runs and raises it to N+1; the next nested call
      // throws.
      if ((AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)){
         throw new AL4.TooDeepRecursionException();
      }
      // Paired with the decrement at the top of the finally block. The catch handlers read this
      // raised value to tell a nested call from the outermost one.
      AL4.AL4_system.Recursion_counter++;
      // Starts as the shared none-bitmap link, so the unconditional Ref_dec_hard in finally has
      // something valid to release even when no capture was made.
      AL4.Ref_obj bmp = C_Bitmap.NoneObj_C_Bitmap.hard_link; 
      // Used only in grid mode, where it keeps the original capture while bmp is replaced by the
      // larger gridded bitmap.
      AL4.Ref_obj bmp1 = C_Bitmap.NoneObj_C_Bitmap.hard_link; 
      // In the grid copy, k and m are destination y and x, which advance by 101. kk and mm are
      // source y and x, which advance by 100. kk and mm are later reused as the gap-line
      // positions.
      long k = 0;
      long kk = 0;
      long m = 0;
      long mm = 0;
      // Every geometry structure is created here rather than inside the branches. This lets the
      // finally block call Discard_struct on each one unconditionally.
      AL4.Ref_obj r = C_Geometry.St_rect.New(); 
      AL4.Ref_obj ra = C_Geometry.St_rect.New(); 
      AL4.Ref_obj pa1 = C_Geometry.St_point.New(); 
      AL4.Ref_obj pa2 = C_Geometry.St_point.New(); 
      AL4.Ref_obj pb1 = C_Geometry.St_point.New(); 
      AL4.Ref_obj pb2 = C_Geometry.St_point.New(); 
      AL4.Ref_obj r2 = C_Geometry.St_rect.New(); 
      AL4.Ref_obj pos = C_Geometry.St_point.New(); 
      AL4.Ref_obj proj = C_Geometry.St_rect.New(); 
      AL4.Ref_obj cbox = C_Geometry.St_rect.New(); 
      AL4.Ref_obj filename = C_Geometry.St_rect.New(); 
      string s1 = "";
      // Holds a clone of a satellite entry, both when adding a spiral and when writing entries to
      // the config file.
      AL4.Ref_obj str1 = C_Satellite_param.St_satellite_param.New(); 
      // Starts as the none-config link and is reset to it before a save dialog, so releasing it in
      // finally is valid even if no file was opened.
      AL4.Ref_obj ini = C_In_file_config.NoneObj_C_In_file_config.hard_link; 
      // index drives the save and load loops. count1 remembers the combo selection across a load
      // so it can be restored.
      long index = 0;
      long count1 = 0;
      double temp = 0;
      // Receives one freshly built entry per section when a file is loaded; a clone of it is what
      // goes into F_All_satellites.
      AL4.Ref_obj all = C_Satellite_param.St_satellite_param.New(); 
      double x1 = 0;
      double x2 = 0;
      double y1 = 0;
      double y2 = 0;
      double yy = 0;
      double xx = 0;
      try{
         // The sender alias chooses the action. Several cases then switch again on the F_Current
         // text of a paint-turtle control, which selects a sub-action.
         switch (THIS.Do.M_sender_alias()){
         case "MAKE_SCREENSHOT":
         //#BLOCK_SEPARATOR------------------
         if (!((C_Form.St_key_info)((C_Satellite_param)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl){
            // The bitmap is sized from the paint box width and height, converted from points to
            // pixels, at 32 bits per pixel. M_Paint_to then renders the main view onto its canvas.
            AL4.AL4_object.Object_assign_hard(ref bmp, C_Bitmap.M_New_bitmap(C_Canvas.M_Points_to_pixels(((C_Paintbox)((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).F_PBox.Obj).Do.M_Width()), C_Canvas.M_Points_to_pixels(((C_Paintbox)((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).F_PBox.Obj).Do.M_Height()), 32).Obj); 
            bmp.Ref_dec_hard(); //_Object_assign_hard
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Paint_to(((C_Bitmap)bmp.Obj).Do.M_Canvas(), true);
            // Grid mode cuts the capture into 100 by 100 pixel tiles, places them one pixel apart
            // on a larger canvas, and draws lines in the one-pixel gaps.
            if (((C_Satellite_param)THIS.hard_link.Obj).F_Grab_to_grid){
               // bmp1 takes a reference to the rendered capture before bmp is reassigned. Without
               // this the capture would be released by the next assignment.
               AL4.AL4_object.Object_assign_hard(ref bmp1, bmp.Obj); 
               ((C_Canvas)((C_Bitmap)bmp1.Obj).Do.M_Canvas().Obj.write).F_Units = 1;
               // Each dimension grows by a factor of 101/100 to make room for one gap pixel per
               // 100 pixels. For example, a 950-pixel-wide capture gives a new width of 959. Ten
               // tiles start at 0, 101, …, 909, and the last one holds 50 pixels, ending at 959.
               AL4.AL4_object.Object_assign_hard(ref bmp, C_Bitmap.M_New_bitmap(AL4.AL4_system.Safe_div_int((((C_Bitmap)bmp1.Obj).F_Width * 101), 100), AL4.AL4_system.Safe_div_int((((C_Bitmap)bmp1.Obj).F_Height * 101), 100), 32).Obj); 
               bmp.Ref_dec_hard(); //_Object_assign_hard
               ((C_Canvas)((C_Bitmap)bmp.Obj).Do.M_Canvas().Obj.write).F_Units = 1;
               ((C_Canvas)((C_Bitmap)bmp.Obj).Do.M_Canvas().Obj.write).F_Background = 4294967295;
               ((C_Canvas)((C_Bitmap)bmp.Obj).Do.M_Canvas().Obj).Do.M_Erase();
               // Outer loop over source rows of tiles, stepping 100 in kk while the destination
               // row k steps 101.
               k = 0;
               for (kk = 0; kk < ((C_Bitmap)bmp1.Obj).F_Height; kk += 100){
                  // Each loop iteration decrements global_activity_counter and calls
                  // check_long_operation once it drops below zero. The same two-line pattern
                  // appears in every loop in this method.
                  if ((AL4.AL4_system.global_activity_counter = (AL4.AL4_system.global_activity_counter - 1)) < 0){AL4.AL4_system.check_long_operation(); }
                  m = 0;
                  // Inner loop over source columns, so the tiles of one row are copied left to
                  // right.
                  for (mm = 0; mm < ((C_Bitmap)bmp1.Obj).F_Width; mm += 100){
                     if ((AL4.AL4_system.global_activity_counter = (AL4.AL4_system.global_activity_counter - 1)) < 0){AL4.AL4_system.check_long_operation(); }
                     // Destination rectangle: 100 by 100 at (m, k) on the new bitmap. A fresh
                     // structure is assigned for every tile rather than editing the previous one.
                     AL4.AL4_object.Object_assign_hard(ref r, C_Geometry.St_rect.New().Obj); 
                     AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc, C_Geometry.M_Pt(m, k).Obj); 
                     ((C_Geometry.St_rect)r.Obj).f_Loc.Ref_dec_hard();
                     ((C_Geometry.St_rect)r.Obj.write).f_Width = (double)(100);
                     ((C_Geometry.St_rect)r.Obj.write).f_Height = (double)(100);
                     // Source rectangle: 100 by 100 at (mm, kk) on the original capture in bmp1.
                     AL4.AL4_object.Object_assign_hard(ref ra, C_Geometry.St_rect.New().Obj); 
                     AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)ra.Obj.write).f_Loc, C_Geometry.M_Pt(mm, kk).Obj); 
                     ((C_Geometry.St_rect)ra.Obj).f_Loc.Ref_dec_hard();
                     ((C_Geometry.St_rect)ra.Obj.write).f_Width = (double)(100);
                     ((C_Geometry.St_rect)ra.Obj.write).f_Height = (double)(100);
                     ((C_Canvas)((C_Bitmap)bmp.Obj).Do.M_Canvas().Obj).Do.M_Copy_rect((r), ((C_Bitmap)bmp1.Obj).Do.M_Canvas(), (ra));
                     // The extra 1 leaves a one-pixel column between tiles. For example, the tile
                     // at source x = 200 lands at destination x = 202, after gaps at 100 and 201.
                     m += (100 + 1);
                  }
                  // Same spacing vertically: destination rows run 0, 101, 202, …, leaving gap rows
                  // at 100, 201, 302, ….
                  k += (100 + 1);
               }
               ((C_Canvas)((C_Bitmap)bmp.Obj).Do.M_Canvas().Obj.write).F_Foreground = 4294967295;
               // kk now walks the destination gap rows 100, 201, 302, …, exactly the rows skipped
               // by the tile copy. The loop bound is the original height, not the enlarged one.
               for (kk = 100; kk < ((C_Bitmap)bmp1.Obj).F_Height; kk += (100 + 1)){
                  if ((AL4.AL4_system.global_activity_counter = (AL4.AL4_system.global_activity_counter - 1)) < 0){AL4.AL4_system.check_long_operation(); }
                  y1 = kk;
                  AL4.AL4_object.Object_assign_hard(ref pa1, C_Geometry.St_point.New().Obj); 
                  ((C_Geometry.St_point)pa1.Obj.write).f_X = (double)(0);
                  ((C_Geometry.St_point)pa1.Obj.write).f_Y = y1;
                  // Each horizontal gap line runs from x = 0 to the full width of the enlarged
                  // bitmap.
                  x2 = ((C_Bitmap)bmp.Obj).F_Width;
                  y2 = kk;
                  AL4.AL4_object.Object_assign_hard(ref pa2, C_Geometry.St_point.New().Obj); 
                  ((C_Geometry.St_point)pa2.Obj.write).f_X = x2;
                  ((C_Geometry.St_point)pa2.Obj.write).f_Y = y2;
                  ((C_Canvas)((C_Bitmap)bmp.Obj).Do.M_Canvas().Obj).Do.M_Line((pa1), (pa2));
               }
               // Vertical gap lines at x = 100, 201, 302, …, each drawn from y = 0 to the full
               // enlarged height.
               for (mm = 100; mm < ((C_Bitmap)bmp1.Obj).F_Width; mm += (100 + 1)){
                  if ((AL4.AL4_system.global_activity_counter = (AL4.AL4_system.global_activity_counter - 1)) < 0){AL4.AL4_system.check_long_operation(); }
                  x1 = mm;
                  AL4.AL4_object.Object_assign_hard(ref pb1, C_Geometry.St_point.New().Obj); 
                  ((C_Geometry.St_point)pb1.Obj.write).f_X = x1;
                  ((C_Geometry.St_point)pb1.Obj.write).f_Y = (double)(0);
                  xx = mm;
                  yy = ((C_Bitmap)bmp.Obj).F_Height;
                  AL4.AL4_object.Object_assign_hard(ref pb2, C_Geometry.St_point.New().Obj); 
                  ((C_Geometry.St_point)pb2.Obj.write).f_X = xx;
                  ((C_Geometry.St_point)pb2.Obj.write).f_Y = yy;
                  ((C_Canvas)((C_Bitmap)bmp.Obj).Do.M_Canvas().Obj).Do.M_Line((pb1), (pb2));
               }
            }
         }
         else{
            //_Статика_THIS_
            THIS.Do.M_hint_a(((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Current(), true);
            // Ctrl branch. It first shows the hint for the current satellite combo index, then
            // works out the part of the form to capture.
            AL4.AL4_object.Object_assign_hard(ref r2, C_Geometry.St_rect.New().Obj); 
            AL4.AL4_object.Object_assign_hard(ref pos, THIS.Do.M_Client_pos().Obj); 
            pos.Ref_dec_hard();
            // proj and filename both hold the satellite combo's bounds; cbox holds the bounds of
            // LabelHint1.
            AL4.AL4_object.Object_assign_hard(ref proj, ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Bounds().Obj); 
            proj.Ref_dec_hard();
            // r2's location is the client position moved down by the top of the combo's bounds.
            AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r2.Obj.write).f_Loc, C_Geometry.M_Offset((pos), 0, C_Geometry.M_Top(proj)).Obj); 
            ((C_Geometry.St_rect)r2.Obj).f_Loc.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref cbox, ((C_Memo)((C_Satellite_param)THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Bounds().Obj); 
            cbox.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref filename, ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Bounds().Obj); 
            filename.Ref_dec_hard();
            // The width is the form's client width. The height runs from the combo's top to
            // LabelHint1's bottom. For example, a top of 40 and a bottom of 340 give 300 points,
            // which are converted to pixels.
            AL4.AL4_object.Object_assign_hard(ref bmp, C_Bitmap.M_New_bitmap(C_Canvas.M_Points_to_pixels(THIS.Do.M_Client_width()), C_Canvas.M_Points_to_pixels(C_Geometry.M_Bottom(cbox) - C_Geometry.M_Top(filename)), 32).Obj); 
            bmp.Ref_dec_hard(); //_Object_assign_hard
            // M_draw_to receives the empty bitmap and returns the bitmap that replaces bmp. It is
            // followed by the usual decrement after assignment from a call result.
            AL4.AL4_object.Object_assign_hard(ref bmp, THIS.Do.M_draw_to(bmp).Obj); 
            bmp.Ref_dec_hard(); //_Object_assign_hard
         }
         ((C_Bitmap)bmp.Obj).Do.M_To_clipboard();
         break;
         //#END_BLOCK ******************************************************** SwitchCase
         case "BACK_DIRECTION":
         //#BLOCK_SEPARATOR------------------
         //_Статика_THIS_
         {((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Period_rot.Obj).Do.M_Set_text(AL4.AL4_system.Str(-C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Period_rot.Obj).Do.M_Text())));}
         // The BACK_DIRECTION case negates the number in the period field by parsing it with
         // M_Real and writing it back with Str. A period of 12.5 becomes -12.5, and a second click
         // returns it to 12.5.
         break;
         //#END_BLOCK ******************************************************** SwitchCase
         case "LOAD_UNDER_IMAGE":
         //#BLOCK_SEPARATOR------------------
         //_Статика_THIS_
         {
            // The scaled image is reset to the none-bitmap before the dialog opens, so it is
            // dropped whether or not a file is chosen.
            AL4.AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj.write).F_Scaled_image, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj); 
            // If the dialog is cancelled, the underlying image is cleared too and the main view is
            // repainted before returning.
            if(!((C_Dialog_file)((C_Satellite_param)THIS.hard_link.Obj).F_Dialog_image.Obj).Do.M_Select_file()){
               //#BLOCK_SEPARATOR------------------
               //_Статика_THIS_
               AL4.AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj.write).F_Image, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj); 
               ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Invalidate();
               //_SET_RETURN_SCOPE
               return;
            }
            //_ENDOF(SET_RETURN_SCOPE)
            s1 = ((C_Dialog_file)((C_Satellite_param)THIS.hard_link.Obj).F_Dialog_image.Obj).F_Filename; 
            // index1 starts at -1, so the outer switch enters its only case. Appending '\0' gives
            // an empty extension a first character that matches no case. An empty or unknown
            // extension therefore leaves index1 at -1: no loader runs, and F_Image keeps whatever
            // it held before.
            int index1 = -1;
            // The extension is lower-cased before matching. For example, "Photo.JPEG" gives
            // ".jpeg", which maps to index 3.
            string cc = C_String_functions.M_Lower(C_File_path.M_Ext(s1));            
            switch (index1){
            case -1:
            switch ((cc + '\0')[0]) {
            case '.':
               // Each extension maps to one loader: png to 0, bmp to 1, gif to 2, jpg or jpeg to
               // 3, tif or tiff to 4.
               if ((cc == "." + "png")){index1 = 0; break;}
               else if ((cc == "." + "bmp")){index1 = 1; break;}
               else if ((cc == "." + "gif")){index1 = 2; break;}
               else if ((cc == "." + "jpg")){index1 = 3; break;}
               else if ((cc == "." + "jpeg")){index1 = 3; break;}
               else if ((cc == "." + "tif")){index1 = 4; break;}
               else if ((cc == "." + "tiff")){index1 = 4; break;}
               break;
            }
            break;
            }
            switch (index1){
            //_Это_CASE_из_списка_общих_классов
            case 0:
            // PNG files are loaded by C_Png.M_From_file with a second argument of 0.
            AL4.AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj.write).F_Image, C_Png.M_From_file((s1), 0).Obj);
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).F_Image.Ref_dec_hard(); //_Object_assign_hard
            break;
            //#END_BLOCK ******************************************************** SwitchCase
            //_Это_CASE_из_списка_общих_классов
            case 1:
            // BMP files are loaded by C_Bmp.M_From_file with the path only.
            AL4.AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj.write).F_Image, C_Bmp.M_From_file((s1)).Obj);
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).F_Image.Ref_dec_hard(); //_Object_assign_hard
            break;
            //#END_BLOCK ******************************************************** SwitchCase
            //_Это_CASE_из_списка_общих_классов
            case 2:
            // A GIF is loaded as a C_Gif object, and its M_Bitmap result becomes the image.
            AL4.AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj.write).F_Image, ((C_Gif)C_Gif.M_Load((s1)).Obj).Do.M_Bitmap().Obj);
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).F_Image.Ref_dec_hard(); //_Object_assign_hard
            break;
            //#END_BLOCK ******************************************************** SwitchCase
            //_Это_CASE_из_списка_общих_классов
            case 3:
            // JPEG files are loaded by C_Jpeg.M_From_file, again with a second argument of 0.
            AL4.AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj.write).F_Image, C_Jpeg.M_From_file((s1), 0).Obj);
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).F_Image.Ref_dec_hard(); //_Object_assign_hard
            break;
            //#END_BLOCK ******************************************************** SwitchCase
            //_Это_CASE_из_списка_общих_классов
            case 4:
            // TIFF files are loaded by C_Tiff.M_From_file with the path only.
            AL4.AL4_object.Object_assign_hard(ref ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj.write).F_Image, C_Tiff.M_From_file((s1)).Obj);
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).F_Image.Ref_dec_hard(); //_Object_assign_hard
            break;
            //#END_BLOCK ******************************************************** SwitchCase
            }
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Rescale();
            //_Статика_THIS_
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Update_caption(C_File_path.M_Extract_file_name((s1)));
            //_Статика_THIS_
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Invalidate();
            //_Статика_THIS_
            ((C_Button)((C_Satellite_param)THIS.hard_link.Obj).F_Load_under_image.Obj).Do.M_Set_background((long)(4278222848));
            //_Статика_THIS_
            ((C_Button)((C_Satellite_param)THIS.hard_link.Obj).F_Load_under_image.Obj).Do.M_Set_foreground((long)(4278255615));
         }
         // After the extension switch, even when no loader ran, the main form is rescaled, its
         // caption is set from the file name, it is repainted, and the load button gets new
         // background and foreground colours.
         break;
         //#END_BLOCK ******************************************************** SwitchCase
         case "ADD_SPIRAL":
         //#BLOCK_SEPARATOR------------------
         {
            // The add-spiral control's text selects the action: "Add" sets index1 to 0, and any
            // other text falls to the default, which opens the spiral menu.
            int index1 = -1;
            string cc = ((C_Paint_turtle)((C_Satellite_param)THIS.hard_link.Obj).F_Add_spiral.Obj).F_Current;            
            switch (index1){
            case -1:
            switch ((cc + '\0')[0]) {
            case 'A':
               if ((cc == "Add")){index1 = 0; break;}
               break;
            }
            break;
            }
            switch (index1){
            //_Это_CASE_внутреннего_BCLASS_C_Satellite_param.ADD_SPIRAL
            case 0:
            //#BLOCK_SEPARATOR------------------
            AL4.AL4_object.Object_assign_hard(ref str1, C_Satellite_param.St_satellite_param.New().Obj); 
            // Clones the entry at the combo's current index, then appends a clone of that clone to
            // F_All_satellites. The new spiral therefore starts as a copy that can be edited
            // without changing the original.
            AL4.AL4_object.Object_assign_hard(ref str1, ((AL4.Structure_any)((C_Satellite_param)THIS.hard_link.Obj).F_All_satellites.get_obj((int)(((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Current())).Obj).Clone().Obj); 
            str1.Ref_dec_hard();
            ((C_Satellite_param)THIS.hard_link.Obj.write).F_All_satellites.Add(((AL4.Structure_any)((AL4.Structure_any)str1.Obj).Clone().Obj).Clone()); 
            //_Статика_THIS_
            {bool sav = ((C_Satellite_param)THIS.hard_link.Obj).F_setting_spiral; 
            // F_setting_spiral is true while the combo item is added and selected, and is restored
            // from sav in finally even if either call throws. The new item's label is the list
            // count after the append: with 3 entries, adding makes 4, so "4" is added and index 3
            // is selected.
            try{
            ((C_Satellite_param)THIS.hard_link.Obj.write).F_setting_spiral = (bool)(true);
            //_Статика_THIS_
            ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Add_item(AL4.AL4_system.Str((double)(((C_Satellite_param)THIS.hard_link.Obj).F_All_satellites.Count)));
            //_Статика_THIS_
            ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Select((((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Count() - (long)(1)));
         }
         finally{((C_Satellite_param)THIS.hard_link.Obj.write).F_setting_spiral = sav;}}
            //_Статика_THIS_
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Rescale();
            //_Статика_THIS_
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Invalidate();
            // After adding, the main form is rescaled and repainted to show the extra spiral.
            break;
            // Menu for managing spirals. DEL_SPIRAL is disabled when the combo has one item or
            // fewer, MOVE_UP when the current index is 0 or less, and MOVE_DOWN when the current
            // index is the last one. With 3 items and index 2 selected, only MOVE_DOWN is
            // disabled.
            default:
            //_Статика_THIS_
            THIS.Do.M_popup_menu(C_Menu.M_Hotkey(C_Menu.M_Disabled(C_Menu.M_Item("DEL_SPIRAL", AL4.AL4_system.Localize_str[37 + C_Satellite_param.First_localize_item_C_Satellite_param]), (((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Count() <= (long)(1))), 
                  "") + 
                  C_Menu.M_Hotkey(C_Menu.M_Disabled(C_Menu.M_Item("MOVE_UP", AL4.AL4_system.Localize_str[38 + C_Satellite_param.First_localize_item_C_Satellite_param]), (((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Current() <= (long)(0))), 
                  "") + C_Menu.M_Disabled(C_Menu.M_Item("MOVE_DOWN", AL4.AL4_system.Localize_str[39 + C_Satellite_param.First_localize_item_C_Satellite_param]), (((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Current() >= (((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Count() - (long)(1)))));
            break;
            }
         }
         break;
         //#END_BLOCK ******************************************************** SwitchCase
         case "ADD_TO_ACTIVITY":
         //#BLOCK_SEPARATOR------------------
         {
            // "Dec" maps to 0 and "Inc" maps to 1. Any other text leaves index1 at -1 and does
            // nothing.
            int index1 = -1;
            string cc = ((C_Paint_turtle)((C_Satellite_param)THIS.hard_link.Obj).F_Add_to_activity.Obj).F_Current;            
            switch (index1){
            case -1:
            switch ((cc + '\0')[0]) {
            case 'D':
               if ((cc == "Dec")){index1 = 0; break;}
               break;
            case 'I':
               if ((cc == "Inc")){index1 = 1; break;}
               break;
            }
            break;
            }
            // Inc adds the period to the activity time, so 10 with a period of 3 becomes 13. Dec
            // subtracts only when the activity time is strictly greater than the period, so 8
            // becomes 5, while 3 stays 3 because the result would not be positive.
            switch (index1){
            //_Это_CASE_из_списка_общих_классов
            case 1:
            //#BLOCK_SEPARATOR------------------
            //_Статика_THIS_
            ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Activity_time.Obj).Do.M_Set_text(AL4.AL4_system.Str(C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Activity_time.Obj).Do.M_Text()) + C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Period_rot.Obj).Do.M_Text())));
            break;
            //_Это_CASE_из_списка_общих_классов
            case 0:
            //#BLOCK_SEPARATOR------------------
            if ((C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Activity_time.Obj).Do.M_Text()) > C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Period_rot.Obj).Do.M_Text()))){
               //_Статика_THIS_
               ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Activity_time.Obj).Do.M_Set_text(AL4.AL4_system.Str(C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Activity_time.Obj).Do.M_Text()) - C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Period_rot.Obj).Do.M_Text())));
            }
            break;
            }
         }
         break;
         //#END_BLOCK ******************************************************** SwitchCase
         case "SAVE_LOAD":
         //#BLOCK_SEPARATOR------------------
         //_Статика_THIS_
         {
            // "Save" maps to 0, "Load" to 1, and "Additionally" to 2 (the options menu). Other
            // text does nothing.
            int index1 = -1;
            string cc = ((C_Paint_turtle)((C_Satellite_param)THIS.hard_link.Obj).F_Save_load.Obj).F_Current;            
            switch (index1){
            case -1:
            switch ((cc + '\0')[0]) {
            case 'A':
               if ((cc == "Additionally")){index1 = 2; break;}
               break;
            case 'S':
               if ((cc == "Save")){index1 = 0; break;}
               break;
            case 'L':
               if ((cc == "Load")){index1 = 1; break;}
               break;
            }
            break;
            }
            switch (index1){
            //_Это_CASE_из_списка_общих_классов
            case 0:
            // ini is reset to the none-config link before the dialog, so a cancelled save returns
            // with a valid reference for finally to release.
            AL4.AL4_object.Object_assign_hard(ref ini, C_In_file_config.NoneObj_C_In_file_config.hard_link.Obj); 
            if(!((C_Dialog_file)((C_Satellite_param)THIS.hard_link.Obj).F_Dialog_file.Obj).Do.M_Select_file()){
               //_SET_RETURN_SCOPE
               return;
            }
            //_ENDOF(SET_RETURN_SCOPE)
            AL4.AL4_object.Object_assign_hard(ref ini, C_In_file_config.M_New_write_in_file_config(((C_Dialog_file)((C_Satellite_param)THIS.hard_link.Obj).F_Dialog_file.Obj).F_Filename, "").Obj); 
            // The writer is created on the chosen file name with an empty second argument. The
            // global keys that follow are written before any F_Section is assigned.
            ini.Ref_dec_hard();
            ((C_In_file_config)ini.Obj).Do.M_Set_r("Box_width", C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Box_width.Obj).Do.M_Text()));
            ((C_In_file_config)ini.Obj).Do.M_Set_i("Count_spirals", (long)(((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Count()));
            ((C_In_file_config)ini.Obj).Do.M_Set_r("Mass_BH", C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Mass_BH.Obj).Do.M_Text()));
            ((C_In_file_config)ini.Obj).Do.M_Set_b("Scale_rotate_spirals", ((C_Satellite_param)THIS.hard_link.Obj).F_Scale_rotate_spirals);
            ((C_In_file_config)ini.Obj).Do.M_Set_r("Offset_x", ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).F_Offset_x);
            ((C_In_file_config)ini.Obj).Do.M_Set_r("Offset_y", ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).F_Offset_y);
            ((C_In_file_config)ini.Obj).Do.M_Set_r("Image_rotate", C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Rotate_image.Obj).Do.M_Text()));
            ((C_In_file_config)ini.Obj).Do.M_Set_r("Image_scale", C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Scale_image.Obj).Do.M_Text()));
            // Each satellite index i is written to section i+1: "1", "2", and so on. The count
            // comes from the combo while the data comes from F_All_satellites at the same index,
            // so the two lists must have the same length and order.
            for (index = 0; index < ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Count(); index += 1){
               if ((AL4.AL4_system.global_activity_counter = (AL4.AL4_system.global_activity_counter - 1)) < 0){AL4.AL4_system.check_long_operation(); }
               ((C_In_file_config)ini.Obj.write).F_Section = AL4.AL4_system.Str((double)(index + (long)(1)));
               // Works on a clone of each entry, so reading its fields cannot alter the stored
               // list.
               AL4.AL4_object.Object_assign_hard(ref str1, ((AL4.Structure_any)((C_Satellite_param)THIS.hard_link.Obj).F_All_satellites.get_obj((int)(index)).Obj).Clone().Obj); 
               str1.Ref_dec_hard();
               ((C_In_file_config)ini.Obj).Do.M_Set_s("Name", ((C_Satellite_param.St_satellite_param)str1.Obj).f_Name);
               ((C_In_file_config)ini.Obj).Do.M_Set_r("Period", ((C_Satellite_param.St_satellite_param)str1.Obj).f_Period);
               ((C_In_file_config)ini.Obj).Do.M_Set_r("Excentricity", ((C_Satellite_param.St_satellite_param)str1.Obj).f_Excentricity);
               ((C_In_file_config)ini.Obj).Do.M_Set_r("Deviation", ((C_Satellite_param.St_satellite_param)str1.Obj).f_Deviation);
               ((C_In_file_config)ini.Obj).Do.M_Set_r("Deviation_final", ((C_Satellite_param.St_satellite_param)str1.Obj).f_Deviation_final);
               ((C_In_file_config)ini.Obj).Do.M_Set_r("Cone_a", ((C_Satellite_param.St_satellite_param)str1.Obj).f_Cone_a);
               ((C_In_file_config)ini.Obj).Do.M_Set_r("Rotate", ((C_Satellite_param.St_satellite_param)str1.Obj).f_Rotate);
               ((C_In_file_config)ini.Obj).Do.M_Set_r("Inclin", ((C_Satellite_param.St_satellite_param)str1.Obj).f_Inclin);
               ((C_In_file_config)ini.Obj).Do.M_Set_r("StartA", ((C_Satellite_param.St_satellite_param)str1.Obj).f_StartA);
               ((C_In_file_config)ini.Obj).Do.M_Set_r("SpeedK", ((C_Satellite_param.St_satellite_param)str1.Obj).f_SpeedK);
               ((C_In_file_config)ini.Obj).Do.M_Set_r("FinalK", ((C_Satellite_param.St_satellite_param)str1.Obj).f_FinalK);
               ((C_In_file_config)ini.Obj).Do.M_Set_r("Activity", ((C_Satellite_param.St_satellite_param)str1.Obj).f_Activity);
               ((C_In_file_config)ini.Obj).Do.M_Set_r("First_ac", ((C_Satellite_param.St_satellite_param)str1.Obj).f_First_ac);
               ((C_In_file_config)ini.Obj).Do.M_Set_r("Last_act", ((C_Satellite_param.St_satellite_param)str1.Obj).f_Last_act);
               ((C_In_file_config)ini.Obj).Do.M_Set_i("Arms_colors", ((C_Satellite_param.St_satellite_param)str1.Obj).f_ArmsColors);
            }
            //_Статика_THIS_
            THIS.Do.M_Set_caption(C_File_path.M_Change_ext(C_File_path.M_Extract_file_name(((C_Dialog_file)((C_Satellite_param)THIS.hard_link.Obj).F_Dialog_file.Obj).F_Filename), "") + " - Satellite /galaxy parameters");
            // The caption is the saved file's name, passed through M_Change_ext with an empty
            // extension, followed by the fixed parameters title.
            break;
            //_Это_CASE_из_списка_общих_классов
            case 1:
            //#BLOCK_SEPARATOR------------------
            count1 = ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Current(); 
            if(!((C_Dialog_file)((C_Satellite_param)THIS.hard_link.Obj).F_Dialog_load.Obj).Do.M_Select_file()){
               //_SET_RETURN_SCOPE
               return;
            }
            //_ENDOF(SET_RETURN_SCOPE)
            AL4.AL4_object.Object_assign_hard(ref ini, C_In_file_config.M_New_read_in_file_config(((C_Dialog_file)((C_Satellite_param)THIS.hard_link.Obj).F_Dialog_load.Obj).F_Filename, "").Obj); 
            // The reader opens the chosen file. Box_width, Offset_x, Offset_y and
            // Scale_rotate_spirals are then read unconditionally, before the spirals, and the
            // combo and list are emptied.
            ini.Ref_dec_hard();
            //_Статика_THIS_
            ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Box_width.Obj).Do.M_Set_text(AL4.AL4_system.Str(((C_In_file_config)ini.Obj).Do.M_Real("Box_width")));
            //_Статика_THIS_
            ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Clear();
            //_Статика_THIS_
            ((C_Satellite_param)THIS.hard_link.Obj).F_All_satellites.Clear();
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj.write).F_Offset_x = ((C_In_file_config)ini.Obj).Do.M_Real("Offset_x");
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj.write).F_Offset_y = ((C_In_file_config)ini.Obj).Do.M_Real("Offset_y");
            ((C_Satellite_param)THIS.hard_link.Obj.write).F_Scale_rotate_spirals = ((C_In_file_config)ini.Obj).Do.M_Bool("Scale_rotate_spirals");
            //_Статика_THIS_
            {bool sav = ((C_Satellite_param)THIS.hard_link.Obj).F_in_construct; 
            // F_in_construct is true while the two labels change text, and is restored from sav in
            // finally. The loaded Scale_rotate_spirals flag chooses between two pairs of localized
            // label texts.
            try{
            ((C_Satellite_param)THIS.hard_link.Obj.write).F_in_construct = (bool)(true);
            if (((C_Satellite_param)THIS.hard_link.Obj).F_Scale_rotate_spirals){
               //_Статика_THIS_
               ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_RotateImage.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[33 + C_Satellite_param.First_localize_item_C_Satellite_param]);
               //_Статика_THIS_
               ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_ScaleImage.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[34 + C_Satellite_param.First_localize_item_C_Satellite_param]);
            }
            else{
               //_Статика_THIS_
               ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_RotateImage.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[35 + C_Satellite_param.First_localize_item_C_Satellite_param]);
               //_Статика_THIS_
               ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_ScaleImage.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[36 + C_Satellite_param.First_localize_item_C_Satellite_param]);
            }
         }
         finally{((C_Satellite_param)THIS.hard_link.Obj.write).F_in_construct = sav;}}
            // Mass_BH is read only if the key is present. Otherwise the field keeps its current
            // text, so files without that key still load.
            if ((((C_In_file_config)ini.Obj).Do.M_Present("Mass_BH"))){
               //_Статика_THIS_
               ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Mass_BH.Obj).Do.M_Set_text(AL4.AL4_system.Str(((C_In_file_config)ini.Obj).Do.M_Real("Mass_BH")));
            }
            //_Статика_THIS_
            ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Rotate_image.Obj).Do.M_Set_text(AL4.AL4_system.Str(((C_In_file_config)ini.Obj).Do.M_Real("Image_rotate")));
            temp = ((C_In_file_config)ini.Obj).Do.M_Real("Image_scale"); 
            // An image scale near zero is ignored, and the scale field keeps its previous text.
            if (!C_Mathematics.M_Near(temp, (double)(0))){
               //_Статика_THIS_
               ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Scale_image.Obj).Do.M_Set_text(AL4.AL4_system.Str(temp));
            }
            // Reads sections "1" through Count_spirals. For each one it adds a combo item labelled
            // with its number and appends one entry built from that section's keys. A count of 0
            // leaves both lists empty.
            long count_spirals = ((C_In_file_config)ini.Obj).Do.M_Int("Count_spirals");
            for (index = 0; index < count_spirals; index += 1){
               if ((AL4.AL4_system.global_activity_counter = (AL4.AL4_system.global_activity_counter - 1)) < 0){AL4.AL4_system.check_long_operation(); }
               ((C_In_file_config)ini.Obj.write).F_Section = AL4.AL4_system.Str((double)(index + (long)(1)));
               //_Статика_THIS_
               ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Add_item(AL4.AL4_system.Str((double)(index + (long)(1))));
               // A fresh structure is assigned on every pass, and a clone of it is appended, so
               // each stored entry is separate from the next iteration's.
               AL4.AL4_object.Object_assign_hard(ref all, C_Satellite_param.St_satellite_param.New().Obj); 
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_Name = ((C_In_file_config)ini.Obj).Do.M_Str("Name");
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_Period = ((C_In_file_config)ini.Obj).Do.M_Real("Period");
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_Excentricity = ((C_In_file_config)ini.Obj).Do.M_Real("Excentricity");
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_Deviation = ((C_In_file_config)ini.Obj).Do.M_Real("Deviation");
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_Deviation_final = ((C_In_file_config)ini.Obj).Do.M_Real("Deviation_final");
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_Cone_a = ((C_In_file_config)ini.Obj).Do.M_Real("Cone_a");
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_Rotate = ((C_In_file_config)ini.Obj).Do.M_Real("Rotate");
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_Inclin = ((C_In_file_config)ini.Obj).Do.M_Real("Inclin");
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_StartA = ((C_In_file_config)ini.Obj).Do.M_Real("StartA");
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_SpeedK = ((C_In_file_config)ini.Obj).Do.M_Real("SpeedK");
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_FinalK = ((C_In_file_config)ini.Obj).Do.M_Real("FinalK");
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_Activity = ((C_In_file_config)ini.Obj).Do.M_Real("Activity");
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_First_ac = ((C_In_file_config)ini.Obj).Do.M_Real("First_ac");
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_Last_act = ((C_In_file_config)ini.Obj).Do.M_Real("Last_act");
               ((C_Satellite_param.St_satellite_param)all.Obj.write).f_ArmsColors = ((C_In_file_config)ini.Obj).Do.M_Int("Arms_colors");
               ((C_Satellite_param)THIS.hard_link.Obj.write).F_All_satellites.Add(((AL4.Structure_any)all.Obj).Clone()); 
            }
            // The old selection is kept if it still exists and falls back to 0 otherwise. For
            // example, index 5 with 3 loaded spirals selects 0, while index 1 stays 1.
            if ((count1 >= ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Count())){
               count1 = (long)(0); 
            }
            //_Статика_THIS_
            ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Select(count1);
            //_Статика_THIS_
            THIS.Do.M_Set_caption(C_File_path.M_Change_ext(C_File_path.M_Extract_file_name(((C_Dialog_file)((C_Satellite_param)THIS.hard_link.Obj).F_Dialog_load.Obj).F_Filename), "") + " - Satellite /galaxy parameters");
            //_Статика_THIS_
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Invalidate();
            //_Статика_THIS_
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).F_Stack_undo.Clear();
            //_Статика_THIS_
            ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).F_Stack_redo.Clear();
            // Loading ends by repainting the main form and clearing its undo and redo stacks, so
            // no step from before the load remains in either.
            break;
            //_Это_CASE_внутреннего_BCLASS_C_Satellite_param.common
            case 2:
            //#BLOCK_SEPARATOR------------------
            THIS.Do.M_popup_menu(C_Menu.M_Hotkey(C_Menu.M_Checked(C_Menu.M_Item("BRIGHT_BY_K", "Bright/width by plasma speed"), ((C_Satellite_param)THIS.hard_link.Obj).F_Bright_by_plasma_speed), 
                  "") + C_Menu.M_Hotkey(C_Menu.M_Checked(C_Menu.M_Item("EACH_10000_Y", "Change bright each 10000 years"), ((C_Satellite_param)THIS.hard_link.Obj).F_Each_10000_years), 
                  "") + C_Menu.M_Hotkey(C_Menu.M_Checked(C_Menu.M_Item("GLOVE", "Glove all spirals"), ((C_Satellite_param)THIS.hard_link.Obj).F_Glove_all), 
                  "") + C_Menu.M_Hotkey(C_Menu.M_Checked(C_Menu.M_Item("GLOVE_CUR", "Glove current spiral"), ((C_Satellite_param)THIS.hard_link.Obj).F_Glove_current), 
                  "") + "-" + (char)13 + 
                  (char)10 + C_Menu.M_Hotkey(C_Menu.M_Checked(C_Menu.M_Item("GRAB_MARKERS", "Grab scrinshots with marker lines"), ((C_Satellite_param)THIS.hard_link.Obj).F_Grab_markers), 
                  "") + 
                  C_Menu.M_Hotkey(C_Menu.M_Checked(C_Menu.M_Item("ALL_ELLIPSES", "Draw orbits of all satellites magnified x 1000"), ((C_Satellite_param)THIS.hard_link.Obj).F_All_ellipses), 
                  "") + 
                  C_Menu.M_Hotkey(C_Menu.M_Checked(C_Menu.M_Item("GRAB_GRID", "Grab to grid 100x100 pixels"), ((C_Satellite_param)THIS.hard_link.Obj).F_Grab_to_grid), 
                  "") + "-" + (char)13 + 
                  (char)10 + C_Menu.M_Hotkey(C_Menu.M_Checked(C_Menu.M_Item("START_PROJ_TOGETHER", "Change starting angle and projection rotation todether"), ((C_Satellite_param)THIS.hard_link.Obj).F_Start_proj_together), 
                  "") + 
                  C_Menu.M_Hotkey(C_Menu.M_Checked(C_Menu.M_Item("SCALE_ROTATE_ALL", "Scale/rotate all spirals rather then image"), ((C_Satellite_param)THIS.hard_link.Obj).F_Scale_rotate_spirals), 
                  "") + 
                  C_Menu.M_Hotkey(C_Menu.M_Checked(C_Menu.M_Item("PLASMA_SPEED_ALTER", "Plasma speed alternative rule"), ((C_Satellite_param)THIS.hard_link.Obj).F_Alter_plasma_speed), 
                  "") + "-" + (char)13 + (char)10 + 
                  C_Menu.M_Hotkey(C_Menu.M_Item("COPY_TABLE", "Copy parameters to table"), "F5") + 
                  C_Menu.M_Hotkey(C_Menu.M_Item("PASTE_TABLE", "Paste parameters"), "F6") + 
                  C_Menu.M_Item("RESET", "Reset"));
            break;
            }//END_OF_SWITCH
         }
         break;
         //#END_BLOCK ******************************************************** SwitchCase
         }
      } catch (System.OutOfMemoryException silent_oom){
         // The error is reported through Any_exception. The counter still holds this call's
         // increment here, so a value above 1 means a nested call, which rethrows to its caller.
         // The outermost call (counter 1) swallows the error and returns.
         AL4.AL4_system.Any_exception(silent_oom); 
         if (AL4.AL4_system.Recursion_counter > 1 ){
            throw;
         } else{
            //_SET_RETURN_SCOPE
            return;
         }
         //_ENDOF(SET_RETURN_SCOPE)
      } catch (AL4.TooDeepRecursionException silent_too_deep_recursion){
         // Same rule for a TooDeepRecursionException raised deeper in the call chain. It is
         // reported, rethrown through nested calls, and stopped at the outermost one.
         AL4.AL4_system.Any_exception(silent_too_deep_recursion); 
         if (AL4.AL4_system.Recursion_counter > 1 ){
            throw;
         } else{
            //_SET_RETURN_SCOPE
            return;
         }
         //_ENDOF(SET_RETURN_SCOPE)
      //#BLOCK_SEPARATOR------------------
      } finally{
         // Undoes the increment made on entry. It runs after a normal end, an early return or an
         // exception.
         AL4.AL4_system.Recursion_counter--;
         // Object references are released with Ref_dec_hard: bmp, bmp1 and ini. Each started as a
         // none-object link, so releasing them is valid even when a branch never reassigned them.
         bmp.Ref_dec_hard();
         bmp1.Ref_dec_hard();
         // Geometry and satellite structures are released with Discard_struct, one call for each
         // structure created before the try.
         r.Discard_struct();
         ra.Discard_struct();
         pa1.Discard_struct();
         pa2.Discard_struct();
         pb1.Discard_struct();
         pb2.Discard_struct();
         r2.Discard_struct();
         pos.Discard_struct();
         proj.Discard_struct();
         cbox.Discard_struct();
         filename.Discard_struct();
         str1.Discard_struct(); 
         ini.Ref_dec_hard();
         all.Discard_struct(); 
      }
      // END_RECURSION_PROTECTED_FUNC_DEFINITION
   }
}
}
