namespace EvviTor
{
using System.Windows.Forms;
using AL4;


  // Methods in partial class


  public partial class C_NATIVE_String_functions: AL4_object {

  // C_NATIVE_String_functions:M_Trim_string
  public static string M_Trim_string( string X_S )  {
    string Result = "";
    // C_String_functions.M_TrimR runs first, then the left trim here, which counts codes 32 and
    // below as blank.
    Result = M_Trim_left_string (C_String_functions.M_TrimR (X_S));
    return Result;
  } // func

} // partial class

} // end of namespace
