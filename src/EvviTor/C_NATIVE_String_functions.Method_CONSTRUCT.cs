namespace EvviTor
{
using System.Windows.Forms;
using AL4;


public partial class Methods_C_NATIVE_String_functions: Methods_AL4_object {

  // Constructor
  // M_CONSTRUCT


  public override void CONSTRUCT()  {
    // Super
    base.CONSTRUCT();
  }


} // end
} // end of namespace
