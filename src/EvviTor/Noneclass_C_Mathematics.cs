namespace EvviTor {
using System.Windows.Forms;
using AL4;

/// <summary>
/// Only Erase is overridden, and it is empty; every other member comes from Methods_C_Mathematics,
/// which receives obj_this through the constructor.
/// </summary>
public class Noneclass_C_Mathematics : Methods_C_Mathematics
{
  //Aggregated class that should be created and connected to each non-static variable
  // of C_Mathematics type. Created and linked by different method.
  public Noneclass_C_Mathematics ( // Notused warning disabled
    C_Mathematics obj_this    // It refers to C# this.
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
// by analogy and add any aggregated data to C#-file of C_Mathematics
// only, that is to class C_Mathematics

} // Noneclass_C_Mathematics
}//===== End of namespace EvviTor =======
