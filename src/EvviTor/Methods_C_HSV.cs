using AL4;
namespace EvviTor
{
public class Methods_C_HSV : AL4.Methods_AL4_object
{
/// <summary>
/// When unbound, falls back to the None object rather than returning null.
/// </summary>
public C_HSV THIS
{
get {
if (this.This_obj == null)
{
return (C_HSV) (C_HSV.NoneObj_C_HSV);
}
return (C_HSV) this.This_obj;
}
}
public Methods_C_HSV (C_HSV obj_this)
{
this.This_obj = (AL4.AL4_object) obj_this;
}
public Methods_C_HSV ()
{
}
} // End of class Methods_C_HSV
} // End of namespace EvviTor
