/*
 * Method table for C_Localize_str that adds nothing beyond base CONSTRUCT. THIS falls back to the
 * none object when no object is bound.
 */
using AL4;
using ADt = System.DateTime;
using AT = System.Threading.Thread;

namespace EvviTor {
	public class Methods_C_Localize_str : AL4.Methods_AL4_object {
		public Methods_C_Localize_str (C_Localize_str obj_this) { This_obj = obj_this; }
		public Methods_C_Localize_str () {}
		public override void CONSTRUCT() { // Method 'CONSTRUCT'
			base.CONSTRUCT();
		}
		public C_Localize_str THIS { 
			get {
				if( This_obj == null ) return C_Localize_str.NoneObj_C_Localize_str;
					else return (C_Localize_str) This_obj;
		}	}
	}
}
