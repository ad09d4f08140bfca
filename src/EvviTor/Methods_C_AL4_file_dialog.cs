/*
 * Methods object for a file dialog, which keeps the dialog in This_obj; THIS yields the NONE
 * sentinel while This_obj is null.
 */
using System.Windows.Forms;
using AL4;
namespace EvviTor {
////AL4(name=Methods_C_AL4_file_dialog,kind=class,level=2)

////AL4(name=C_AL4_file_dialog,namesp=AL4,kind=class,level=1)

public class Methods_C_AL4_file_dialog : Methods_AL4_object {
public C_AL4_file_dialog THIS { get { return (((This_obj == null) ? C_AL4_file_dialog.NoneObj_C_AL4_file_dialog: (C_AL4_file_dialog)This_obj)); }} 
public Methods_C_AL4_file_dialog(C_AL4_file_dialog obj_this) { This_obj=obj_this; }
public Methods_C_AL4_file_dialog(){}
}

}
