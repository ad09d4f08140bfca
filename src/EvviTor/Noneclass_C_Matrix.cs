namespace EvviTor {
using System.Windows.Forms;
using AL4;

public class Noneclass_C_Matrix : Methods_C_Matrix
{
  //Aggregated class that should be created and connected to each non-static variable
  // of C_Matrix type. Created and linked by different method.
  public Noneclass_C_Matrix ( // Notused warning disabled
    C_Matrix obj_this    // It refers to C# this.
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
// by analogy and add any aggregated data to C#-file of C_Matrix
// only, that is to class C_Matrix

 public override double M_ (long X_I, long X_J)
 {
  // Any element read yields 0 for every X_I and X_J, including indices of any range; the repeated
  // assignment leaves the value unchanged.
  double Result = 0;
  Result = 0;
  return Result;
 } // M_

 /// <summary>
 /// Writes here and in M_Set_row are dropped, so a later M_ call still returns 0 rather than
 /// X_Value.
 /// </summary>
 public override void M_set_items (long X_I, long X_J, double X_Value)
 {
  // void// Empty block of operators

 } // M_set_items

 public override void M_Set_row (long X_R, AL4.Ref_obj X_V)
 {
  // void// Empty block of operators

 } // M_Set_row

} // Noneclass_C_Matrix
}//===== End of namespace EvviTor =======
