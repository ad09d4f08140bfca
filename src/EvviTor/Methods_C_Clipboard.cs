/*
 * Method object for clipboard instances; it adds only a typed THIS that falls back to the None
 * clipboard.
 */
namespace EvviTor
{
public partial class Methods_C_Clipboard : AL4.Methods_AL4_object
{
public new C_Clipboard THIS {get {if (((object)(This_obj)) == null) { return C_Clipboard.NoneObj_C_Clipboard; } else { return (C_Clipboard)This_obj;}}}
public Methods_C_Clipboard(C_Clipboard obj_this) { This_obj = obj_this; }
public Methods_C_Clipboard(){}
} // end of Methods_C_Clipboard
}
