/*
 * Noneclass methods for the NONE and dummy C_Global_var objects; Erase does nothing.
 */
namespace EvviTor
{
using AL4;
public class Noneclass_C_Global_var : Methods_C_Global_var
{
public Noneclass_C_Global_var (C_Global_var obj_this) : base (obj_this) {}
public override void Erase ()
{
}
}
}
