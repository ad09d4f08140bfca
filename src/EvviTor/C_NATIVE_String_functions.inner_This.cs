/*
 * THIS returns the typed object behind a method object and falls back to the shared NONE instance
 * when This_obj is null.
 */
namespace EvviTor
{
using System.Windows.Forms;
using AL4;


public partial class Methods_C_NATIVE_String_functions: Methods_AL4_object {

  public C_NATIVE_String_functions THIS {
    get {
      if( This_obj == null ) {
        return C_NATIVE_String_functions.NoneObj_C_NATIVE_String_functions;
      }
      return (C_NATIVE_String_functions) This_obj;
    }
  }

} // end
} // end of namespace
