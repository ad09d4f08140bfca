/*
 * Keeps a form's edit fields in step with a list of satellite records held in F_All_satellites,
 * indexed by the current entry of the F_Satellite_num combo. M_selected_satellite copies the
 * chosen record into the edits and the arm-colour combo. While it does so it raises
 * F_setting_spiral, so that M_value_change returns at once instead of writing half-filled fields
 * back. M_value_change works the other way: it clones the current record, changes the field named
 * by the sender alias, stores the clone back under the same index and sets F_need_invalidate.
 * M_hint_a builds an orbit-size text from a record's period and eccentricity and the F_Mass_BH
 * edit.
 */
using AL4;
using static AL4.AL4_system;
using static AL4.AL4_object;

namespace EvviTor
{
public partial class Methods_C_Satellite_param : Methods_C_Form_common
{
   ///<summary>
   /// При выборе спутника
   ///</summary>
   public virtual void M_selected_satellite() { var sat = C_Satellite_param.St_satellite_param.New();
    // The outer try only guarantees that the local record is discarded, including on the early
    // return just below.
    try
     {
      // Skips refilling while another programmatic fill is running or while the form is still
      // being built.
      if( ((C_Satellite_param)THIS.hard_link.Obj).F_setting_spiral || ((C_Satellite_param)THIS.hard_link.Obj).F_in_construct ) return;
      // The flag is restored rather than cleared in the finally; after the guard above it always
      // holds false here.
      var old = ((C_Satellite_param)THIS.hard_link.Obj).F_setting_spiral;
       try {
             ((C_Satellite_param)THIS.hard_link.Obj.write).F_setting_spiral = true;//Значение изменяется из программы
            Object_assign_hard( ref sat, C_Satellite_param.St_satellite_param.New().Obj );
            // Fills the edits from a clone of the record at the combo's current index, so the list
            // entry itself is not touched.
            Object_assign_hard( ref sat, ((Structure_any)((C_Satellite_param)THIS.hard_link.Obj).F_All_satellites.get_obj( (int)((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Current() ).Obj).Clone().Obj );
            sat.Ref_dec_hard();       //local discard
             ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Edit_name.Obj ).Do.M_Set_text( ((C_Satellite_param.St_satellite_param)sat.Obj).f_Name ) ;
             ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Period_rot.Obj ).Do.M_Set_text( Str( ((C_Satellite_param.St_satellite_param)sat.Obj).f_Period ) ) ;
             ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Excentricity.Obj ).Do.M_Set_text( Str( ((C_Satellite_param.St_satellite_param)sat.Obj).f_Excentricity ) ) ;
             ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Cone_angle.Obj ).Do.M_Set_text( Str( ((C_Satellite_param.St_satellite_param)sat.Obj).f_Cone_a ) ) ;
             ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Rotate_proj.Obj ).Do.M_Set_text( Str( ((C_Satellite_param.St_satellite_param)sat.Obj).f_Rotate ) ) ;
             ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Plasma_speed.Obj ).Do.M_Set_text( Str( ((C_Satellite_param.St_satellite_param)sat.Obj).f_SpeedK ) ) ;
             ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Final_plasma_speed.Obj ).Do.M_Set_text( Str( ((C_Satellite_param.St_satellite_param)sat.Obj).f_FinalK ) ) ;
             ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Deviation_angle.Obj ).Do.M_Set_text( Str( ((C_Satellite_param.St_satellite_param)sat.Obj).f_Deviation ) ) ;
             ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Final_deviation.Obj ).Do.M_Set_text( Str( ((C_Satellite_param.St_satellite_param)sat.Obj).f_Deviation_final ) ) ;
             ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Activity_time.Obj ).Do.M_Set_text( Str( ((C_Satellite_param.St_satellite_param)sat.Obj).f_Activity ) ) ;
             ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_First_activity.Obj ).Do.M_Set_text( Str( ((C_Satellite_param.St_satellite_param)sat.Obj).f_First_ac ) ) ;
             ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Last_activity.Obj ).Do.M_Set_text( Str( ((C_Satellite_param.St_satellite_param)sat.Obj).f_Last_act ) ) ;
             ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Inclination.Obj ).Do.M_Set_text( Str( ((C_Satellite_param.St_satellite_param)sat.Obj).f_Inclin ) ) ;
             ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Starting_angle.Obj ).Do.M_Set_text( Str( ((C_Satellite_param.St_satellite_param)sat.Obj).f_StartA ) ) ;
             ( (C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Arm_colors.Obj ).Do.M_Select( ((C_Satellite_param.St_satellite_param)sat.Obj).f_ArmsColors ) ;
          }
       finally {
              ((C_Satellite_param)THIS.hard_link.Obj.write).F_setting_spiral = old;
          }
     }
    finally { sat.Discard_struct(); }}
///<summary>
///Подсказка о радиусе орбиты где то издалека
///</summary>
 public virtual string M_hint_a( long X_i_s, bool X_set_hint ) { string res = "";
  Ref_obj orbit = C_Elliptic_orbit.NoneObj_C_Elliptic_orbit.hard_link;//орбита
    double radius = 0;//радиус
    double light_day = 0;//световой день
    double mass_ratio = 0;//Отношение массы Черной дыры в солнечных массах к массе Солнца
  Ref_obj sat = C_Satellite_param.St_satellite_param.New();
   string hint = "";
    try {
     Object_assign_hard( ref orbit, C_Elliptic_orbit.NoneObj_C_Elliptic_orbit.hard_link.Obj );
    radius = 0;
    light_day = 0;
    mass_ratio = 0;
     // X_i_s picks the record directly, so a hint can be built for any index, not only the
     // selected one.
     Object_assign_hard( ref sat, ((Structure_any)((C_Satellite_param)THIS.hard_link.Obj).F_All_satellites.get_obj( (int)(X_i_s) ).Obj).Clone().Obj );
     sat.Ref_dec_hard();       //local discard
     // The orbit is requested from the main form using only the record's eccentricity.
     Object_assign_hard( ref orbit, ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).Do.M_get_orbit( ((C_Satellite_param.St_satellite_param)sat.Obj).f_Excentricity, false ).Obj );
     orbit.Ref_dec_hard();       //local discard
    // When the returned orbit is none, res stays empty and the memo is left as it was.
    if( !Is_none( orbit ) )
     { 
      // Example: a period of 500000 gives radius 5.
      radius = Safe_div( ((C_Satellite_param.St_satellite_param)sat.Obj).f_Period, 100000d ) ;
      // Multiplying by 1.98847E+30 and then dividing by 1.98847E+36 nets to dividing the mass text
      // by one million, so a mass of 4000000 gives 4.
      mass_ratio = Safe_div( C_Mathematics.M_Real( ( (C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Mass_BH.Obj ).Do.M_Text() ) * 1.98847E+30, 1.98847E+36 );
      // light_day is half the cube root of M_qq(radius) times mass_ratio; if that product were 8,
      // light_day would be 1.
      light_day = Safe_div( C_Mathematics.M_Pow( C_Main_plasma_tides.M_qq( radius ) * mass_ratio, Safe_div( 1d, 3d ) ), 2d );
      // Both lengths are divided by 9.46E+15 to match the L.Y. unit in the text, and M_S_float is
      // given 4 as its second argument. a uses Q_min plus Q_max, while q uses twice Q_min, so the
      // two agree when Q_min equals Q_max.
      hint = "a = " + C_Mathematics.M_S_float( Safe_div( ( ((C_Elliptic_orbit)orbit.Obj).F_Q_min + ((C_Elliptic_orbit)orbit.Obj).F_Q_max ) * light_day, 9.46E+15 ), 4 ) + " L.Y. q = " + C_Mathematics.M_S_float( Safe_div( ((C_Elliptic_orbit)orbit.Obj).F_Q_min * 2 * light_day, 9.46E+15 ), 4 ) + " L.Y." ;
      // With X_set_hint false, the text is only returned and the memo keeps its old text.
      if( X_set_hint )
       {
        ( (C_Memo)((C_Satellite_param)THIS.hard_link.Obj).F_LabelHint1.Obj ).Do.M_Set_text( hint ) ;
        }
      res = hint;
      }
    }
  finally { orbit.Ref_dec_hard();sat.Discard_struct(); }
  // Returns the empty string when no orbit was found.
  return res ;
  }
    public override void M_value_change() {
    // The check runs before the counter is raised and outside the try. The exception therefore
    // reaches the caller's catch, which passes it to Any_exception. Frames whose counter is above
    // 1 rethrow it, and the outermost frame returns quietly.
    if (Recursion_counter > Max_recursion_deep) {
        throw new TooDeepRecursionException();
    }
    Recursion_counter += 1;
  var sat = C_Satellite_param.St_satellite_param.New();
try {
    try {
   /*Syntax sugar.*/
  var S_ = (C_Satellite_param)THIS.hard_link.Obj ;
    // Returns while M_selected_satellite is filling the edits, so those programmatic changes are
    // not written back; the finally still lowers the counter.
    if (S_.F_setting_spiral || S_.F_in_construct) {
        return;
    }
    Object_assign_hard(ref sat, C_Satellite_param.St_satellite_param.New().Obj);
    // Works on a clone of the current record; changes reach the list only through set_obj.
    Object_assign_hard(ref sat, ((Structure_any)S_.F_All_satellites.get_obj((int)((C_Combo)S_.F_Satellite_num.Obj).Do.M_Current()).Obj).Clone().Obj);
    sat.Ref_dec_hard();       //local discard
    /*Syntax sugar.*/
  var M_sender_alias =  THIS.Do.M_sender_alias() ;
   // Maps two sender aliases to the spellings the dispatch below matches; any other alias passes
   // through unchanged.
   switch(M_sender_alias)
   {
   case "FILTER_SAT":
     M_sender_alias = "FILTER-SAT";
      break;
     
   case "TIME_DISTORTION":
     M_sender_alias = "TIME-DIST";
      break;
   }
   /*Finish.*/
  /*Syntax sugar.*/
  var alias =  M_sender_alias ;
   switch(alias)
   {
   case "MASS_BH":
     // Mass only changes the hint; the record is still written back unchanged after the switch,
     // and the redraw flag is set.
     THIS.Do.M_hint_a( ((C_Combo)S_.F_Satellite_num.Obj).Do.M_Current(), true );
      break;
     
   case "EDIT_NAME":
     ((C_Satellite_param.St_satellite_param)sat.Obj.write).f_Name = ( (C_Edit)S_.F_Edit_name.Obj ).Do.M_Text();
      break;
     
   case "ROTATE_IMAGE":
   case "SCALE_IMAGE":
   // View settings only rescale and redraw the main form. They return early, so the record is not
   // written back and F_need_invalidate is not set.
   case "BOX_WIDTH":
     ( (C_Main_plasma_tides)S_.F_Main_.Obj ).Do.M_Rescale() ;
     ( (C_Main_plasma_tides)S_.F_Main_.Obj ).Do.M_Invalidate() ;
     return;
     
   case "PERIOD_ROT":
     ((C_Satellite_param.St_satellite_param)sat.Obj.write).f_Period = C_Mathematics.M_Real( ( (C_Edit)S_.F_Period_rot.Obj ).Do.M_Text() );
     ((C_Satellite_param)S_.write).F_All_satellites.set_obj( (int)((C_Combo)S_.F_Satellite_num.Obj).Do.M_Current(), ((Structure_any)((Structure_any)sat.Obj).Clone().Obj).Clone() );
     THIS.Do.M_hint_a( ((C_Combo)S_.F_Satellite_num.Obj).Do.M_Current(), true );
      break;
     
   case "EXCENTRICITY":
     ((C_Satellite_param.St_satellite_param)sat.Obj.write).f_Excentricity = C_Mathematics.M_Real( ( (C_Edit)S_.F_Excentricity.Obj ).Do.M_Text() );
     ((C_Satellite_param)S_.write).F_All_satellites.set_obj( (int)((C_Combo)S_.F_Satellite_num.Obj).Do.M_Current(), ((Structure_any)((Structure_any)sat.Obj).Clone().Obj).Clone() );
     THIS.Do.M_hint_a( ((C_Combo)S_.F_Satellite_num.Obj).Do.M_Current(), true );
      break;
     
   // This and the following field cases only change the clone; the common store after the switch
   // puts them into the list.
   case "CONE_ANGLE":
     ((C_Satellite_param.St_satellite_param)sat.Obj.write).f_Cone_a = C_Mathematics.M_Real( ( (C_Edit)S_.F_Cone_angle.Obj ).Do.M_Text() );
      break;
     
   case "ROTATE_PROJ":
     ((C_Satellite_param.St_satellite_param)sat.Obj.write).f_Rotate = C_Mathematics.M_Real( ( (C_Edit)S_.F_Rotate_proj.Obj ).Do.M_Text() );
      break;
     
   case "INCLINATION":
     ((C_Satellite_param.St_satellite_param)sat.Obj.write).f_Inclin = C_Mathematics.M_Real( ( (C_Edit)S_.F_Inclination.Obj ).Do.M_Text() );
      break;
     
   case "STARTING_ANGLE":
     ((C_Satellite_param.St_satellite_param)sat.Obj.write).f_StartA = C_Mathematics.M_Real( ( (C_Edit)S_.F_Starting_angle.Obj ).Do.M_Text() );
      break;
     
   case "PLASMA_SPEED":
     ((C_Satellite_param.St_satellite_param)sat.Obj.write).f_SpeedK = C_Mathematics.M_Real( ( (C_Edit)S_.F_Plasma_speed.Obj ).Do.M_Text() );
      break;
     
   case "FINAL_PLASMA_SPEED":
     ((C_Satellite_param.St_satellite_param)sat.Obj.write).f_FinalK = C_Mathematics.M_Real( ( (C_Edit)S_.F_Final_plasma_speed.Obj ).Do.M_Text() );
      break;
     
   case "DEVIATION_ANGLE":
     ((C_Satellite_param.St_satellite_param)sat.Obj.write).f_Deviation = C_Mathematics.M_Real( ( (C_Edit)S_.F_Deviation_angle.Obj ).Do.M_Text() );
      break;
     
   case "FINAL_DEVIATION":
     ((C_Satellite_param.St_satellite_param)sat.Obj.write).f_Deviation_final = C_Mathematics.M_Real( ( (C_Edit)S_.F_Final_deviation.Obj ).Do.M_Text() );
      break;
     
   case "ACTIVITY_TIME":
     ((C_Satellite_param.St_satellite_param)sat.Obj.write).f_Activity = C_Mathematics.M_Real( ( (C_Edit)S_.F_Activity_time.Obj ).Do.M_Text() );
      break;
     
   case "FIRST_ACTIVITY":
     ((C_Satellite_param.St_satellite_param)sat.Obj.write).f_First_ac = C_Mathematics.M_Real( ( (C_Edit)S_.F_First_activity.Obj ).Do.M_Text() );
      break;
     
   case "LAST_ACTIVITY":
     ((C_Satellite_param.St_satellite_param)sat.Obj.write).f_Last_act = C_Mathematics.M_Real( ( (C_Edit)S_.F_Last_activity.Obj ).Do.M_Text() );
      break;
     
   // These aliases, and any alias not listed, change no field but still lead to the store and the
   // redraw flag after the switch.
   case "FILTER-SAT":
   //Nothing
   break;
   
   case "TIME-DIST":
   //Nothing
   break;
   
   case "LABELHINT1":
   //Nothing
   break;
   
   }
   /*Finish.*/
  ((C_Satellite_param)S_.write).F_All_satellites.set_obj( (int)((C_Combo)S_.F_Satellite_num.Obj).Do.M_Current(), ((Structure_any)((Structure_any)sat.Obj).Clone().Obj).Clone() );
    ((C_Satellite_param)S_.write).F_need_invalidate = true ;
    }catch (TooDeepRecursionException e) { Any_exception(e); if (Recursion_counter > 1) { throw; } return; }
}
finally { Recursion_counter -= 1; sat.Discard_struct(); }}
}
}
