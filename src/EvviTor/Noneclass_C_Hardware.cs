/*
 * Noneclass methods for the NONE and dummy C_Hardware objects; Erase does nothing.
 */
namespace EvviTor
{
using AL4;
public class Noneclass_C_Hardware : Methods_C_Hardware
{
public Noneclass_C_Hardware (C_Hardware obj_this) : base (obj_this) {}
public override void Erase ()
{
}
}
}
