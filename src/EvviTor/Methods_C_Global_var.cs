/*
 * Methods wrapper for a C_Global_var. THIS falls back to NoneObj_C_Global_var when no object is
 * attached, and that is null before init_class_C_Global_var runs.
 */
using AL4;
namespace EvviTor
{
public class Methods_C_Global_var : AL4.Methods_AL4_object
{
public C_Global_var THIS
{
get {
if (this.This_obj == null)
{
return (C_Global_var) (C_Global_var.NoneObj_C_Global_var);
}
return (C_Global_var) this.This_obj;
}
}
public Methods_C_Global_var (C_Global_var obj_this)
{
this.This_obj = (AL4.AL4_object) obj_this;
}
public Methods_C_Global_var ()
{
}
} // End of class Methods_C_Global_var
} // End of namespace EvviTor
