/*
 * Method object for colour instances, with a typed THIS falling back to the None object and a
 * CONSTRUCT that only calls base.
 */
namespace EvviTor
{
public partial class Methods_C_Colors : AL4.Methods_AL4_object
{
public new C_Colors THIS {get {if (((object)(This_obj)) == null) { return C_Colors.NoneObj_C_Colors; } else { return (C_Colors)This_obj;}}}
public Methods_C_Colors(C_Colors obj_this) { This_obj = obj_this; }
public Methods_C_Colors(){}

public override void CONSTRUCT()
{
    base.CONSTRUCT();
} // end of  CONSTRUCT


} // end of Methods_C_Colors
}
