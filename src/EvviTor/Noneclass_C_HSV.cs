/*
 * Noneclass methods for the NONE and dummy C_HSV objects; Erase does nothing.
 */
namespace EvviTor
{
using AL4;
public class Noneclass_C_HSV : Methods_C_HSV
{
public Noneclass_C_HSV (C_HSV obj_this) : base (obj_this) {}
public override void Erase ()
{
}
}
}
