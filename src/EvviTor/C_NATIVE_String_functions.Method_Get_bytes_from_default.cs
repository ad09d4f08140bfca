namespace EvviTor
{
using System.Windows.Forms;
using AL4;


  // Methods in partial class


  public partial class C_NATIVE_String_functions: AL4_object {

  // C_NATIVE_String_functions:M_Get_bytes_from_default
  public static void M_Get_bytes_from_default( ArrayByte X_D, string X_S )  {
    X_D.Clear ();
    // Encoding.ASCII gives one byte per char and turns each char above 127 into '?'. The
    // destination was cleared first, so the bytes replace the old contents.
    byte[] s = System.Text.Encoding.ASCII.GetBytes( X_S );
    ((DynAByte)X_D).Capacity = s.Length;
    for ( int i = 0; i < s.Length; i++ ) {
      X_D.Add( s[i] );
    } // end for
  } // func

} // partial class

} // end of namespace
