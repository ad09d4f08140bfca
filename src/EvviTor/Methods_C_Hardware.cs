using AL4;
namespace EvviTor
{
public class Methods_C_Hardware : AL4.Methods_AL4_object
{
/// <summary>
/// Returns the None object instead of null when no object is bound.
/// </summary>
public C_Hardware THIS
{
get {
if (this.This_obj == null)
{
return (C_Hardware) (C_Hardware.NoneObj_C_Hardware);
}
return (C_Hardware) this.This_obj;
}
}
public Methods_C_Hardware (C_Hardware obj_this)
{
this.This_obj = (AL4.AL4_object) obj_this;
}
public Methods_C_Hardware ()
{
}
} // End of class Methods_C_Hardware
} // End of namespace EvviTor
