/*
 * Companion methods object for C_NATIVE_Stream_on_C_Stream: THIS returns the bound instance, or
 * the type's shared NONE object when none is bound.
 */
using AL4;
namespace EvviTor {
     public class Methods_C_NATIVE_Stream_on_C_Stream  : AL4.Methods_AL4_object {
             public C_NATIVE_Stream_on_C_Stream  THIS { get { if ( This_obj  ==  null ) return  C_NATIVE_Stream_on_C_Stream.NoneObj_C_NATIVE_Stream_on_C_Stream   ; else return (C_NATIVE_Stream_on_C_Stream ) This_obj;}  }
              public Methods_C_NATIVE_Stream_on_C_Stream (C_NATIVE_Stream_on_C_Stream obj_this) {This_obj = obj_this ;}
    public Methods_C_NATIVE_Stream_on_C_Stream ( ) { }
}
}
