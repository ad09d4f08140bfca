namespace EvviTor {
using System.Windows.Forms;
using AL4;

public partial class C_NATIVE_Stream_on_C_Stream: AL4_object {

  // C_NATIVE_Stream_on_C_Stream

  public C_NATIVE_Stream_on_C_Stream() {
    // Every instance starts with the full method set; init_class later swaps it on NONE and Dummy.
    DO = new Methods_C_NATIVE_Stream_on_C_Stream( this );
  }
} // partial class

} // end of namespace
