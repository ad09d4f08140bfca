/*
 * Method class for string-function objects that only binds to its target, falling back to the None
 * object.
 */
using AL4;

namespace EvviTor {
	public class Methods_C_String_functions : Methods_AL4_object {
		public new C_String_functions THIS {
			get { return This_obj == null ? C_String_functions.NoneObj_C_String_functions : (C_String_functions)This_obj; }
		}
		public Methods_C_String_functions(C_String_functions obj_this) { This_obj = obj_this; }
		public Methods_C_String_functions() { }
	}
}
