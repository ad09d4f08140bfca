namespace EvviTor {
using System.Windows.Forms;
using AL4;

/// <summary>
/// Every override below is empty or returns a fixed value, so calls reaching this instance change
/// nothing.
/// </summary>
public class Noneclass_C_Main_plasma_tides : Methods_C_Main_plasma_tides
{
  //Aggregated class that should be created and connected to each non-static variable
  // of C_Main_plasma_tides type. Created and linked by different method.
  public Noneclass_C_Main_plasma_tides ( // Notused warning disabled
    C_Main_plasma_tides obj_this    // It refers to C# this.
      // This kind of constructor may not be inherited.
  ) : base ( obj_this )
  {
  } // New_noneclass
 //Destructor. Erases all pointers to essential objects stored in such variable.
 // Also should call this.DESTRUCT
 public override void Erase ()
 {
 } // Erase


// Specify all finalization actions for this object, aggregated by this instance of
// Noneclass class here. Declare any internal methods of aggregated object
// by analogy and add any aggregated data to C#-file of C_Main_plasma_tides
// only, that is to class C_Main_plasma_tides

 public override void M_before_CONSTRUCT ()
 {
 } // M_before_CONSTRUCT

 public override void M_Update_caption (string X_file_name)
 {
 } // M_Update_caption

 public override void M_after_CONSTRUCT ()
 {
 } // M_after_CONSTRUCT

 public override void M_moved ()
 {
 } // M_moved

 public override void M_resize ()
 {
 } // M_resize

 public override void M_Invalidate ()
 {
 } // M_Invalidate

 public override void M_Rescale ()
 {
 } // M_Rescale

 public override void M_paint ()
 {
 } // M_paint

 public override void M_Get_filters (AL4.ArrayStr X_Filt, string X_From)
 {
 } // M_Get_filters

 public override string M_Find_by_name (string X_Name)
 {
  // Every lookup yields the empty string, whatever X_Name holds.
  string Result = "";
  // void// Empty block of operators

  return Result;
 } // M_Find_by_name

 public override void M_Paint_to (AL4.Ref_obj X_C, bool X_To_bitmap)
 {
 } // M_Paint_to

 public override void M_provide_matrices (AL4.Ref_obj X_sat)
 {
 } // M_provide_matrices

 public override AL4.Ref_obj M_provide_matrix_start (double X_start_a)
 {
  // Ignores X_start_a and always returns the C_Matrix none-object link, never a newly built
  // matrix.
  AL4.Ref_obj Result = C_Matrix.NoneObj_C_Matrix.hard_link;
  // void// Empty block of operators

  return Result;
 } // M_provide_matrix_start

 public override void M_mouse_down ()
 {
 } // M_mouse_down

 public override void M_mouse_up ()
 {
 } // M_mouse_up

 public override void M_mouse_move ()
 {
 } // M_mouse_move

 public override void M_timer ()
 {
 } // M_timer

 public override AL4.Ref_obj M_get_orbit (double X_ex, bool X_create)
 {
  // Ignores both X_ex and X_create; even when creation is requested no orbit is made, only the
  // C_Elliptic_orbit none-object link is returned.
  AL4.Ref_obj Result = C_Elliptic_orbit.NoneObj_C_Elliptic_orbit.hard_link;
  // void// Empty block of operators

  return Result;
 } // M_get_orbit

 public override byte M_key_down ()
 {
  // Zero is returned for every key event.
  byte Result = 0;
  // void// Empty block of operators

  return Result;
 } // M_key_down

} // Noneclass_C_Main_plasma_tides

}//===== End of namespace EvviTor =======
