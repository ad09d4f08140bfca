/*
 * Shows rotating hints on the satellite parameter form and copies per-satellite orbit parameters
 * to and from the clipboard as a tab-separated table. On mouse-up, the form either shows the
 * detailed hint for the satellite picked in the combo box or steps to the next of fourteen hint
 * texts. Copy writes one row per parameter and one column per satellite that passes the filter.
 * Paste reads the same layout back, matches each column to a satellite by name, and stores an
 * updated clone of that satellite.
 */
using System;
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
   public partial class Methods_C_Satellite_param : Methods_C_Form_common
    {

      /** Changes the hint. */
      public virtual void M_Change_hint()
       {
         ((C_Satellite_param) THIS.hard_link.Obj.write).F_hint_n = AL4_system.Safe_rest(((C_Satellite_param) THIS.hard_link.Obj).F_hint_n+1, 14);
         // F_hint_n was just advanced by one and passed through Safe_rest with 14. Cases 0 to 13
         // show localized item 41 plus the case number, counted past the form's first item, so
         // hint 5 shows item 46. Any other value leaves the label unchanged.
         switch (((C_Satellite_param) THIS.hard_link.Obj).F_hint_n)
          {
           case 0: ((C_Memo) ((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(AL4_system.Localize_str[41+C_Satellite_param.First_localize_item_C_Satellite_param]); break;
           case 1: ((C_Memo) ((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(AL4_system.Localize_str[42+C_Satellite_param.First_localize_item_C_Satellite_param]); break;
           case 2: ((C_Memo) ((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(AL4_system.Localize_str[43+C_Satellite_param.First_localize_item_C_Satellite_param]); break;
           case 3: ((C_Memo) ((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(AL4_system.Localize_str[44+C_Satellite_param.First_localize_item_C_Satellite_param]); break;
           case 4: ((C_Memo) ((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(AL4_system.Localize_str[45+C_Satellite_param.First_localize_item_C_Satellite_param]); break;
           case 5: ((C_Memo) ((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(AL4_system.Localize_str[46+C_Satellite_param.First_localize_item_C_Satellite_param]); break;
           case 6: ((C_Memo) ((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(AL4_system.Localize_str[47+C_Satellite_param.First_localize_item_C_Satellite_param]); break;
           case 7: ((C_Memo) ((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(AL4_system.Localize_str[48+C_Satellite_param.First_localize_item_C_Satellite_param]); break;
           case 8: ((C_Memo) ((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(AL4_system.Localize_str[49+C_Satellite_param.First_localize_item_C_Satellite_param]); break;
           case 9: ((C_Memo) ((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(AL4_system.Localize_str[50+C_Satellite_param.First_localize_item_C_Satellite_param]); break;
           case 10: ((C_Memo) ((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(AL4_system.Localize_str[51+C_Satellite_param.First_localize_item_C_Satellite_param]); break;
           case 11: ((C_Memo) ((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(AL4_system.Localize_str[52+C_Satellite_param.First_localize_item_C_Satellite_param]); break;
           case 12: ((C_Memo) ((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(AL4_system.Localize_str[53+C_Satellite_param.First_localize_item_C_Satellite_param]); break;
           case 13: ((C_Memo) ((C_Satellite_param) THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(AL4_system.Localize_str[54+C_Satellite_param.First_localize_item_C_Satellite_param]); break;
          }
       }

      /// <summary>
      /// Ends any drag and marks the form for repainting before choosing what the hint label shows.
      /// </summary>
      public override void M_mouse_up()
       {
         // The depth check sits before the try, so a throw here skips the finally; each increment
         // below is matched by one decrement there.
         if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
         AL4_system.Recursion_counter ++;
         try
          {
            AL4_object.Object_assign_hard(ref ((C_Satellite_param) THIS.hard_link.Obj.write).F_dragging, C_Label.NoneObj_C_Label.hard_link.Obj); // Stops dragging.
            ((C_Satellite_param) THIS.hard_link.Obj.write).F_need_invalidate=true;
            string[] array_op_str=new string[4];
            array_op_str[0]="LABELHINT1";array_op_str[1]="PERIOD_ROT";array_op_str[2]="EXCENTRICITY";array_op_str[3]="MASS_BH";
            // Releasing over one of the four listed aliases shows the full hint for the satellite
            // selected in F_Satellite_num and drops the active edit field. Releasing anywhere else
            // cycles the rotating hint.
            if (AL4_system.ArrayContains(array_op_str, THIS.Do.M_sender_alias()))
             {
               THIS.Do.M_hint_a(((C_Combo) ((C_Satellite_param) THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Current(), true);
               AL4_object.Object_assign_hard(ref ((C_Satellite_param) THIS.hard_link.Obj.write).F_editing, C_Edit.NoneObj_C_Edit.hard_link.Obj);
             }
            else THIS.Do.M_Change_hint();
            ((C_Button) ((C_Satellite_param) THIS.hard_link.Obj).F_Load_under_image.Obj).Do.M_Set_background(4278222848);
            ((C_Button) ((C_Satellite_param) THIS.hard_link.Obj).F_Load_under_image.Obj).Do.M_Set_foreground(4278255615);
          }
         catch (TooDeepRecursionException e)
          {
            AL4_system.Any_exception(e);
            // Only the outermost call, where the counter is 1, swallows the reported exception.
            // Nested calls rethrow, and each finally still decrements the counter.
            if (AL4_system.Recursion_counter > 1) throw; return;
          }
         finally { AL4_system.Recursion_counter --; }
       }

      /** Copies the table to the clipboard. */
      public virtual void M_copy_to_table()
       {
         // Names holds the thirteen output rows; each starts with its label and gains one
         // tab-prefixed cell per exported satellite.
         DynAStr Names=new DynAStr();
         DynAStr Selected=new DynAStr();
         Int64 i=0;
         string st="", h="", de="", d="";
         try
          {
            // This first cell is the marker M_paste_from_table checks before accepting clipboard
            // text, so it must stay identical in both methods.
            Names.Add("Parameter \\ Satellite");
            Names.Add("Period");
            Names.Add("e");
            Names.Add("v1");
            Names.Add("v2");
            Names.Add("d1");
            Names.Add("d2");
            Names.Add("cone");
            Names.Add("Rot projeciion");
            Names.Add("Inclination");
            Names.Add("Starting angle");
            // Rows a and q are export-only, because paste reads rows 0 to 10 only.
            Names.Add("a");
            Names.Add("q");
            Selected.Delete_range(0, int.MaxValue);
            ((C_Main_plasma_tides) ((C_Satellite_param) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Get_filters(Selected, ((C_Edit) ((C_Satellite_param) THIS.hard_link.Obj).F_Filter_sat.Obj).Do.M_Text());
            for (i=0; i<=((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.Count-1; i++)
             {
               if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation(); //Long operation support
               // A satellite is exported when filtering is off or its 1-based number, as text, is
               // in Selected. With Selected holding "2" and "5", only indices 1 and 4 get columns.
               if (!((C_Satellite_param) THIS.hard_link.Obj).F_Enable_filtering || Selected.IndexOf(AL4_system.Str((double) (i+1))) >= 0)
                {
                  // The header cell is the name, or the 1-based number when the name is empty.
                  // Paste resolves columns through this header, so filtered exports still map back
                  // correctly.
                  if (!"".Equals(((C_Satellite_param.St_satellite_param) ((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.get_obj((int) i).Obj).f_Name))
                   Names.set_str(0, Names.get_str(0)+"\t"+((C_Satellite_param.St_satellite_param) ((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.get_obj((int) i).Obj).f_Name);
                  else
                   Names.set_str(0, Names.get_str(0)+"\t"+AL4_system.Str((double) (i+1)));
                  // Rows 1 to 10 follow the order paste reads them back in; reordering here needs
                  // the same change there.
                  Names.set_str(1, Names.get_str(1)+"\t"+AL4_system.Str(((C_Satellite_param.St_satellite_param) ((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.get_obj((int) i).Obj).f_Period));
                  Names.set_str(2, Names.get_str(2)+"\t"+AL4_system.Str(((C_Satellite_param.St_satellite_param) ((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.get_obj((int) i).Obj).f_Excentricity));
                  Names.set_str(3, Names.get_str(3)+"\t"+AL4_system.Str(((C_Satellite_param.St_satellite_param) ((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.get_obj((int) i).Obj).f_SpeedK));
                  Names.set_str(4, Names.get_str(4)+"\t"+AL4_system.Str(((C_Satellite_param.St_satellite_param) ((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.get_obj((int) i).Obj).f_FinalK));
                  Names.set_str(5, Names.get_str(5)+"\t"+AL4_system.Str(((C_Satellite_param.St_satellite_param) ((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.get_obj((int) i).Obj).f_Deviation));
                  Names.set_str(6, Names.get_str(6)+"\t"+AL4_system.Str(((C_Satellite_param.St_satellite_param) ((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.get_obj((int) i).Obj).f_Deviation_final));
                  Names.set_str(7, Names.get_str(7)+"\t"+AL4_system.Str(((C_Satellite_param.St_satellite_param) ((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.get_obj((int) i).Obj).f_Cone_a));
                  Names.set_str(8, Names.get_str(8)+"\t"+AL4_system.Str(((C_Satellite_param.St_satellite_param) ((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.get_obj((int) i).Obj).f_Rotate));
                  Names.set_str(9, Names.get_str(9)+"\t"+AL4_system.Str(((C_Satellite_param.St_satellite_param) ((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.get_obj((int) i).Obj).f_Inclin));
                  Names.set_str(10, Names.get_str(10)+"\t"+AL4_system.Str(((C_Satellite_param.St_satellite_param) ((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.get_obj((int) i).Obj).f_StartA));
                  // a and q are not stored fields; they are cut out of the text M_hint_a returns
                  // for index i.
                  de=THIS.Do.M_hint_a(i, false);
                  h=C_String_functions.M_Trim(C_String_functions.M_Remove_ending(C_String_functions.M_After(de, "q ="), "L.Y."));
                  // For a hint ending "a = 2.5 L.Y. q = 1.2 L.Y.", h takes the text after "q ="
                  // and de the text between "a =" and "q =". Trimming and removing "L.Y." gives
                  // "2.5" for row a and "1.2" for row q.
                  de=C_String_functions.M_Trim(C_String_functions.M_After(AL4_system.Substring(de, 0, de.IndexOf("q =")-1), "a ="));
                  de=C_String_functions.M_Trim(C_String_functions.M_Remove_ending(de, "L.Y."));
                  Names.set_str(11, Names.get_str(11)+"\t"+de);
                  Names.set_str(12, Names.get_str(12)+"\t"+h);
                }
             }
            // Rows are joined with CR LF, including after the last row.
            for (i=0; i<Names.Count; i++)
             {
               if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation(); //Long operation support
               d=Names.get_str((int) i);
               st=st+d+'\r'+'\n';
             }
            C_Clipboard.M_Text_to_clipboard(st);
          }
         catch (OutOfMemoryException e)
          {
            // Running out of memory is reported. The method returns quietly only when
            // Recursion_counter is 1 or less; otherwise the exception is rethrown.
            AL4_system.Any_exception(e);
            if (AL4_system.Recursion_counter > 1) throw; return;
          }
         finally
          {
            // Both lists are emptied on success, early return or exception.
            Names.Clear(); Selected.Clear();
          }
       }

      /** Pastes from a clipboard table. */
      public virtual void M_paste_from_table()
       {
         string str_temp="";
         // Rows receives the header cells and each T list one parameter row, in the order
         // M_copy_to_table writes them.
         DynAStr value=new DynAStr(); DynAStr Rows=new DynAStr(); DynAStr TPeriod=new DynAStr(); DynAStr TExcentricity=new DynAStr(); DynAStr TSpeedK=new DynAStr(); DynAStr TFinalK=new DynAStr();
         DynAStr TDeviation=new DynAStr(); DynAStr TDeviation_final=new DynAStr(); DynAStr T_Cone=new DynAStr(); DynAStr T_Rotate=new DynAStr(); DynAStr T_Inclin=new DynAStr(); DynAStr T_StartA=new DynAStr();
         Int64 j=0, i=0;
         Ref_obj st=C_Satellite_param.St_satellite_param.New();
         try
          {
            str_temp=C_Clipboard.M_Text_from_clipboard();
            value.Delete_range(0, int.MaxValue); C_String_functions.M_Split(value, str_temp, "\r"+"\n");
            Rows.Delete_range(0, int.MaxValue);
            C_String_functions.M_Split(Rows, value.get_str(0), ""+'\t');
            // Text without the copy marker is ignored. This return comes before F_setting_spiral
            // is touched, and the outer finally still cleans up.
            if (!"Parameter \\ Satellite".Equals(Rows.get_str(0))) return;
            TPeriod.Delete_range(0, int.MaxValue);
            C_String_functions.M_Split(TPeriod, value.get_str(1), ""+'\t');
            TExcentricity.Delete_range(0, int.MaxValue);
            C_String_functions.M_Split(TExcentricity, value.get_str(2), ""+'\t');
            TSpeedK.Delete_range(0, int.MaxValue);
            C_String_functions.M_Split(TSpeedK, value.get_str(3), ""+'\t');
            TFinalK.Delete_range(0, int.MaxValue);
            C_String_functions.M_Split(TFinalK, value.get_str(4), ""+'\t');
            TDeviation.Delete_range(0, int.MaxValue);
            C_String_functions.M_Split(TDeviation, value.get_str(5), ""+'\t');
            TDeviation_final.Delete_range(0, int.MaxValue);
            C_String_functions.M_Split(TDeviation_final, value.get_str(6), ""+'\t');
            T_Cone.Delete_range(0, int.MaxValue);
            C_String_functions.M_Split(T_Cone, value.get_str(7), ""+'\t');
            T_Rotate.Delete_range(0, int.MaxValue);
            C_String_functions.M_Split(T_Rotate, value.get_str(8), ""+'\t');
            T_Inclin.Delete_range(0, int.MaxValue);
            C_String_functions.M_Split(T_Inclin, value.get_str(9), ""+'\t');
            T_StartA.Delete_range(0, int.MaxValue);
            C_String_functions.M_Split(T_StartA, value.get_str(10), ""+'\t');
            // F_setting_spiral is forced true for the whole loop and restored from this saved
            // value in the inner finally, even if a cell fails to parse.
            Boolean saved_setting_spiral; saved_setting_spiral=((C_Satellite_param) THIS.hard_link.Obj).F_setting_spiral;
            try
             {
               ((C_Satellite_param) THIS.hard_link.Obj.write).F_setting_spiral = true;
               // Column 0 holds row labels, so satellite columns start at 1; column j of every T
               // list belongs to the satellite named in Rows[j].
               for (j=1; j<Rows.Count; j++)
                {
                  if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation(); //Long operation support
                  // M_Find_by_name yields a 1-based number as text, so "3" gives i = 2.
                  i=AL4_system.Int(((C_Main_plasma_tides) ((C_Satellite_param) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Find_by_name(Rows.get_str((Int32) j))) - 1;
                  // Empty header cells and names resolving outside the list are skipped without
                  // error.
                  if ("".Equals(Rows.get_str((Int32) j)) || i < 0 || i >= ((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.Count) continue;
                  // Editing a clone of the stored satellite keeps fields the table lacks, such as
                  // the name; only the ten parsed values change.
                  AL4_object.Object_assign_hard(ref st, ((Structure_any) ((C_Satellite_param) THIS.hard_link.Obj).F_All_satellites.get_obj((int) i).Obj).Clone().Obj);
                  st.Ref_dec_hard();
                  ((C_Satellite_param.St_satellite_param) st.Obj.write).f_Period=C_Mathematics.M_Real(TPeriod.get_str((Int32) j));
                  ((C_Satellite_param.St_satellite_param) st.Obj.write).f_Excentricity=C_Mathematics.M_Real(TExcentricity.get_str((Int32) j));
                  ((C_Satellite_param.St_satellite_param) st.Obj.write).f_SpeedK=C_Mathematics.M_Real(TSpeedK.get_str((Int32) j));
                  ((C_Satellite_param.St_satellite_param) st.Obj.write).f_FinalK=C_Mathematics.M_Real(TFinalK.get_str((Int32) j));
                  ((C_Satellite_param.St_satellite_param) st.Obj.write).f_Deviation=C_Mathematics.M_Real(TDeviation.get_str((Int32) j));
                  ((C_Satellite_param.St_satellite_param) st.Obj.write).f_Deviation_final=C_Mathematics.M_Real(TDeviation_final.get_str((Int32) j));
                  ((C_Satellite_param.St_satellite_param) st.Obj.write).f_Cone_a=C_Mathematics.M_Real(T_Cone.get_str((Int32) j));
                  ((C_Satellite_param.St_satellite_param) st.Obj.write).f_Rotate=C_Mathematics.M_Real(T_Rotate.get_str((Int32) j));
                  ((C_Satellite_param.St_satellite_param) st.Obj.write).f_Inclin=C_Mathematics.M_Real(T_Inclin.get_str((Int32) j));
                  ((C_Satellite_param.St_satellite_param) st.Obj.write).f_StartA=C_Mathematics.M_Real(T_StartA.get_str((Int32) j));
                  ((C_Satellite_param) THIS.hard_link.Obj.write).F_All_satellites.set_obj((int) i, ((Structure_any) ((Structure_any) st.Obj).Clone().Obj).Clone());
                }
             }
            finally { ((C_Satellite_param) THIS.hard_link.Obj.write).F_setting_spiral = saved_setting_spiral; }
            // M_selected_satellite and both repaint requests run once, after all columns are
            // written.
            THIS.Do.M_selected_satellite();
            ((C_Satellite_param) THIS.hard_link.Obj.write).F_need_invalidate=true;
            ((C_Main_plasma_tides) ((C_Satellite_param) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Invalidate();
          }
         finally
          {
            // Cleanup sits in the finally so it also runs on the early return and on exceptions.
            value.Clear(); Rows.Clear(); TPeriod.Clear(); TExcentricity.Clear(); TSpeedK.Clear(); TFinalK.Clear();
            TDeviation.Clear(); TDeviation_final.Clear(); T_Cone.Clear(); T_Rotate.Clear(); T_Inclin.Clear(); T_StartA.Clear();
            st.Discard_struct();
          }
       }
    }
}
