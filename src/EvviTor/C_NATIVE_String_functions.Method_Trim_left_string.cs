namespace EvviTor
{
using System.Windows.Forms;
using AL4;


  // Methods in partial class


  public partial class C_NATIVE_String_functions: AL4_object {

  // C_NATIVE_String_functions:M_Trim_left_string
  public static string M_Trim_left_string( string X_S )  {
    string Result = "";
    for ( int ix = 0; ix < X_S.Length; ix++ ) {
      // Every char with code 32 or below counts as blank, including tab and newline; "\t ab" gives
      // "ab". Blank-only or empty input gives "".
      if (X_S[ix] > 32) {
        return X_S.Substring (ix);
      } // end if
    } // end for
    return Result;
  } // func

} // partial class

} // end of namespace
