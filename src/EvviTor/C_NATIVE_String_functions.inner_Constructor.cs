namespace EvviTor
{
using System.Windows.Forms;
using AL4;



  // Methods in partial class


  public partial class Methods_C_NATIVE_String_functions: Methods_AL4_object {

} // partial class

} // end of namespace
