/*
 * After the base CONSTRUCT runs, guards the recursion depth and stores the handle from
 * C_AL4_drawing.M_Create_icon in the C_Bitmap F_Handle field.
 */
using AL4;
namespace EvviTor
{
public class Methods_C_Icon : Methods_C_Bitmap
{
public C_Icon THIS
{
get {
if (this.This_obj == null)
{
return (C_Icon) (C_Icon.NoneObj_C_Icon);
}
return (C_Icon) this.This_obj;
}
}
public Methods_C_Icon (C_Icon obj_this)
{
this.This_obj = (AL4.AL4_object) obj_this;
}
public Methods_C_Icon ()
{
}
public override void CONSTRUCT ()
{
base.CONSTRUCT ();
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
{
throw new TooDeepRecursionException ();
}
AL4_system.Recursion_counter++;try
{
try
{
((C_Bitmap) ((Ref_obj) THIS.hard_link).Obj.write).F_Handle = (long) (C_AL4_drawing.M_Create_icon (THIS.hard_link));
}
catch (TooDeepRecursionException GX_e)
{
AL4_system.Any_exception (GX_e);
// Nested calls rethrow. The outermost call reports and returns, leaving F_Handle unchanged, and
// the finally block still decrements the counter.
if (AL4_system.Recursion_counter > 1)
{
throw;
}
return ;
}
}
finally
{
AL4_system.Recursion_counter--;
}
}
} // End of class Methods_C_Icon
} // End of namespace EvviTor
