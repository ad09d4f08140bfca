namespace EvviTor
{
using System.Windows.Forms;
using AL4;



  public partial class Noneclass_C_NATIVE_String_functions: Methods_C_NATIVE_String_functions {

  // Generated Noneclass_C_NATIVE_String_functions.
  public Noneclass_C_NATIVE_String_functions( C_NATIVE_String_functions obj_this ) : base( obj_this ) {
  }


  /// <summary>
  /// Does nothing, so Erase on the NONE or Dummy instance leaves it unchanged.
  /// </summary>
  public override void Erase(  ) {
  }



  } // end of Noneclass_C_NATIVE_String_functions

} // end of namespace
