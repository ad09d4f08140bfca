namespace EvviTor
{
using System.Windows.Forms;
using AL4;


  // Methods in partial class


  public partial class C_NATIVE_String_functions: AL4_object {
} // partial class

} // end of namespace
