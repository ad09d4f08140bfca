namespace EvviTor
{
using System.Windows.Forms;
using AL4;


  // Methods in partial class


  public partial class C_NATIVE_String_functions: AL4_object {

  // C_NATIVE_String_functions:M_Trim_right_string
  public static string M_Trim_right_string( string X_S )  {
    string Result = "";
    for ( int ix = X_S.Length-1; ix >= 0; ix-- ) {
      // Keeps everything up to the last char above code 32; "ab \n" gives "ab". Blank-only or
      // empty input gives "".
      if (X_S[ix] > 32) {
        return X_S.Substring (0, ix + 1);
      } // end if
    } // end for
    return Result;
  } // func

} // partial class

} // end of namespace
