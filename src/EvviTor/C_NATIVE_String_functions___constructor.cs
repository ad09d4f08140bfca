namespace EvviTor
{
using System.Windows.Forms;
using AL4;

public partial class C_NATIVE_String_functions: AL4_object {

  // C_NATIVE_String_functions

  public C_NATIVE_String_functions() {
    DO = new Methods_C_NATIVE_String_functions( this );
  }
} // partial class


  // Methods in partial class


  public partial class Methods_C_NATIVE_String_functions: Methods_AL4_object {

  /// <summary>
  /// Binds the method set to one object. THIS then returns that object instead of the NONE
  /// instance.
  /// </summary>
  public Methods_C_NATIVE_String_functions( C_NATIVE_String_functions obj_this ) {
    This_obj = obj_this;
  }

  /// <summary>
  /// Leaves This_obj null, so THIS falls back to the NONE instance.
  /// </summary>
  public Methods_C_NATIVE_String_functions() {
  }

} // partial class

} // end of namespace
