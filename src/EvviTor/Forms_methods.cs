// Methods classes of the forms library without methods of their own: C_AL4_dir_dialog, C_Keyboard; and the NONE class of C_AL4_form.
using AL4;

namespace EvviTor {
	public class Methods_C_AL4_dir_dialog : Methods_AL4_object {
		public new C_AL4_dir_dialog THIS {
			get { return This_obj == null ? C_AL4_dir_dialog.NoneObj_C_AL4_dir_dialog : (C_AL4_dir_dialog)This_obj; }
		}
		public Methods_C_AL4_dir_dialog(C_AL4_dir_dialog obj_this) { This_obj = obj_this; }
		public Methods_C_AL4_dir_dialog() { }
	}
	public class Methods_C_Keyboard : Methods_AL4_object {
		public new C_Keyboard THIS {
			get { return This_obj == null ? C_Keyboard.NoneObj_C_Keyboard : (C_Keyboard)This_obj; }
		}
		public Methods_C_Keyboard(C_Keyboard obj_this) { This_obj = obj_this; }
		public Methods_C_Keyboard() { }
	}
	public class Noneclass_C_AL4_form : Methods_C_AL4_form {
		public Noneclass_C_AL4_form(C_AL4_form obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
}
