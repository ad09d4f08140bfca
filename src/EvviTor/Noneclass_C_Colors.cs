/*
 * Method object installed on the None and Dummy colours; its Erase does nothing.
 */
namespace EvviTor
{
public partial class Noneclass_C_Colors : Methods_C_Colors
{
public Noneclass_C_Colors(C_Colors obj_this):base(obj_this){}
public override void Erase() { }
} // end of Noneclass_C_Colors
}
