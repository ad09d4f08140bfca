namespace EvviTor
{
using System.Windows.Forms;
using AL4;


public partial class Methods_C_NATIVE_String_functions: Methods_AL4_object {
  // reserving space for TargetCS_NET
} // end
} // end of namespace
