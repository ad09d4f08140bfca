/*
 * Method object installed on the None and Dummy clipboard; its Erase does nothing.
 */
namespace EvviTor
{
public partial class Noneclass_C_Clipboard : Methods_C_Clipboard
{
public Noneclass_C_Clipboard(C_Clipboard obj_this):base(obj_this){}
public override void Erase() { }
} // end of Noneclass_C_Clipboard
}
