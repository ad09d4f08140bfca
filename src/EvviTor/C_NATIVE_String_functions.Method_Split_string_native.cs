namespace EvviTor
{
using System;
using System.Windows.Forms;
using AL4;


  // Methods in partial class


  public partial class C_NATIVE_String_functions: AL4_object {

  // C_NATIVE_String_functions:M_Split_string_native
  public static void M_Split_string_native( ArrayStr X_Dest, string X_S, string X_By )  {
    // StringSplitOptions.None keeps empty pieces, so "a,,b" split by "," gives "a", "", "b".
    // X_Dest is appended to, not cleared.
    foreach (string s in X_S.Split(new string [] {X_By}, System.StringSplitOptions.None)) X_Dest.Add (s);
  } // func

} // partial class

} // end of namespace
