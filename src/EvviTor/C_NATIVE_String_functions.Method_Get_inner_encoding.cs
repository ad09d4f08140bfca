namespace EvviTor
{
using System.Windows.Forms;
using AL4;



  // Methods in partial class


  public partial class C_NATIVE_String_functions: AL4_object {

  // C_NATIVE_String_functions:M_Get_inner_encoding
  public static byte M_Get_inner_encoding()  {
    byte Result = 0;
    // This is a fixed value that does not depend on any input.
    Result = (byte) 3;
    return Result;
  } // func

} // partial class

} // end of namespace
