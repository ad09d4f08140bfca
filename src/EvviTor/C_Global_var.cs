/*
 * Keeps a shared name-to-long table in two parallel static lists: M_Set adds a name with its value
 * or overwrites the value of an existing name, and M_Get returns the stored value or 0. The static
 * constructor creates both lists first. The usual New, New_nofields and NONE-object setup
 * surrounds them, and NoneObj_C_Global_var stays null until init_class_C_Global_var runs.
 */
namespace EvviTor
{
using AL4;
/* Class C_Global_var" */
public class C_Global_var : AL4_object
{
new public static int First_localize_item_C_Global_var;
/// <summary>
/// Entry i of All_global_var_values belongs to entry i of All_global_var_names. M_Set always grows
/// the two lists together, and names are matched by exact string equality.
/// </summary>
public static System.Collections.Generic.List <string> All_global_var_names;
public static System.Collections.Generic.List <long> All_global_var_values;
public static C_Global_var NoneObj_C_Global_var;
public static C_Global_var DummyObj_C_Global_var;
public static FixAStr DATA = 
new FixAStr ("" );
public C_Global_var Write
{
get {
return (C_Global_var) this.write;}
set {
this.write = value;
}
}

public static AL4.Ref_obj New ()
{
C_Global_var Result = new C_Global_var ();
Result.hard_link = new Ref_obj (Result, 0);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;

Do_init_fields_simple (Result);

Do_init_fields_not_simple (Result);

return Result.hard_link;
}

public static void Do_init_fields_simple (C_Global_var Result)
{
}

public static void Do_init_fields_not_simple (C_Global_var Result)
{
}

public static AL4.Ref_obj New_nofields ()
{
C_Global_var Result = new C_Global_var ();
Result.hard_link = new Ref_obj (Result, 2);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;

return Result.hard_link;
}

public static AL4.Ref_obj New_owned (AL4.Ref_obj owner)
{
Ref_obj Result = New ();
Result.Obj.Owned_by (owner);

return (Ref_obj) Result;
}

 // Static constructor
new public static void init_class_C_Global_var ()
{
// Builds the NONE object: its hard link gets Count -1 and it is flagged as NONE. Its writes are
// redirected to a separate dummy object, and both objects get Noneclass methods, so calls on them
// do nothing.
NoneObj_C_Global_var = (C_Global_var) New_nofields ().Obj;
NoneObj_C_Global_var.hard_link.Count = -1;
NoneObj_C_Global_var.Is_NONE_object = true;
DummyObj_C_Global_var = (C_Global_var) New_nofields ().Obj;
NoneObj_C_Global_var.write = DummyObj_C_Global_var;
NoneObj_C_Global_var.DO = new Noneclass_C_Global_var (NoneObj_C_Global_var);
DummyObj_C_Global_var.DO = new Noneclass_C_Global_var (DummyObj_C_Global_var);
}

public override AL4.AL4_object NONE_base_obj ()
{
return (AL4.AL4_object) null;
}
public override AL4.Ref_obj NONE_obj_instance ()
{
return (AL4.Ref_obj) C_Global_var.NoneObj_C_Global_var.hard_link;
}
public Methods_C_Global_var Do
{
get {
return (Methods_C_Global_var) this.DO;}
}
public C_Global_var ()
{
this.DO = new Methods_C_Global_var (this);
}
/// <summary>
/// A missing name and an empty table both give 0, so a stored 0 can't be told apart from an absent
/// name.
/// </summary>
public static long M_Get (string X_Name)
{
long return_value = 0;
if (All_global_var_names.Count != 0)
{
int Index;
Index = All_global_var_names.IndexOf (X_Name);
if (Index >= 0)
{
return_value = (long) (All_global_var_values[Index]);
}
}
return return_value;
}

public static void M_Set (string X_Name, long X_Value)
{
int Index;
// Setting an existing name replaces its value in place, so M_Set never adds the same name twice.
Index = All_global_var_names.IndexOf (X_Name);
if (Index < 0)
{
All_global_var_names.Add (X_Name);
All_global_var_values.Add (X_Value);
}
 else
{
All_global_var_values[Index] = (long) (X_Value);
}
}

static C_Global_var ()
{
First_localize_item_C_Global_var = 0;
All_global_var_names = (System.Collections.Generic.List <string>) (new System.Collections.Generic.List <string> ());
All_global_var_values = (System.Collections.Generic.List <long>) (new System.Collections.Generic.List <long> ());
}
} /* End of class C_Global_var */
} /* End of namespace EvviTor */
