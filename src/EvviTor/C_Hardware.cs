/*
 * Wraps NATIVE_Hardware calls for drive type, memory status and power status, and holds name
 * tables and two structures for such data. M_Get_drive_type turns a drive letter into a root path
 * before the native call. The memory wrapper passes its array straight through. The power wrapper
 * passes its array through and returns the native double unchanged.
 */
namespace EvviTor
{
using AL4;
/* Class C_Hardware" */
public class C_Hardware : AL4_object
{
new public static int First_localize_item_C_Hardware;
public static C_Hardware NoneObj_C_Hardware;
public static C_Hardware DummyObj_C_Hardware;
/// <summary>
/// The name tables are plain string arrays in fixed order indexed from 0, so Names_E_drive_type[3]
/// is 'FIXED'.
/// </summary>
public static string [] Names_E_drive_type = 
new string [] { "'UNKNOWN'", "'NOT_EXIST'", "'REMOVABLE'", "'FIXED'", "'REMOTE'", "'CD_DVD'", "'RAM_DISK'" };
public static string [] Names_E_power_AC_line = 
new string [] { "'UNKNOWN_AC'", "'OFFLINE'", "'ONLINE'" };
/// <summary>
/// Nine entries, the same count as the f_Battery flag array of St_power_status.
/// </summary>
public static string [] Names_E_power_battery = 
new string [] { "'UNKNOWN_BATTERY'", "'HIGH'", "'LOW'", "'CRITICAL'", "'CHARGING'", "'NO_BATTERY'", "'UNKNOWN_LIFE_PERCENT'", "'UNKNOWN_LIFE_TIME'", "'UNKNOWN_FULL_LIFE_TIME'" };
public static FixAStr DATA = 
new FixAStr ("" );
public C_Hardware Write
{
get {
return (C_Hardware) this.write;}
set {
this.write = value;
}
}

/// <summary>
/// New and New_nofields differ in the second Ref_obj argument of the hard link (0 against 2) and in
/// whether the field initialisers run. Both point Write and Do at the new object itself.
/// </summary>
public static AL4.Ref_obj New ()
{
C_Hardware Result = new C_Hardware ();
Result.hard_link = new Ref_obj (Result, 0);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;

Do_init_fields_simple (Result);

Do_init_fields_not_simple (Result);

return Result.hard_link;
}

public static void Do_init_fields_simple (C_Hardware Result)
{
}

public static void Do_init_fields_not_simple (C_Hardware Result)
{
}

public static AL4.Ref_obj New_nofields ()
{
C_Hardware Result = new C_Hardware ();
Result.hard_link = new Ref_obj (Result, 2);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;

return Result.hard_link;
}

/// <summary>
/// Builds the object with New, registers the owner through Owned_by, and returns that same hard
/// link.
/// </summary>
public static AL4.Ref_obj New_owned (AL4.Ref_obj owner)
{
Ref_obj Result = New ();
Result.Obj.Owned_by (owner);

return (Ref_obj) Result;
}

 // Static constructor
new public static void init_class_C_Hardware ()
{
// Sets up the NONE object, whose writes go to the dummy; both objects' methods are
// Noneclass_C_Hardware no-ops. NoneObj_C_Hardware stays null until this runs.
NoneObj_C_Hardware = (C_Hardware) New_nofields ().Obj;
NoneObj_C_Hardware.hard_link.Count = -1;
NoneObj_C_Hardware.Is_NONE_object = true;
DummyObj_C_Hardware = (C_Hardware) New_nofields ().Obj;
NoneObj_C_Hardware.write = DummyObj_C_Hardware;
NoneObj_C_Hardware.DO = new Noneclass_C_Hardware (NoneObj_C_Hardware);
DummyObj_C_Hardware.DO = new Noneclass_C_Hardware (DummyObj_C_Hardware);
}

public override AL4.AL4_object NONE_base_obj ()
{
return (AL4.AL4_object) null;
}
public override AL4.Ref_obj NONE_obj_instance ()
{
return (AL4.Ref_obj) C_Hardware.NoneObj_C_Hardware.hard_link;
}
/// <summary>
/// The cast also holds for the NONE and dummy objects, since Noneclass_C_Hardware derives from
/// Methods_C_Hardware.
/// </summary>
public Methods_C_Hardware Do
{
get {
return (Methods_C_Hardware) this.DO;}
}
public C_Hardware ()
{
this.DO = new Methods_C_Hardware (this);
}
/// <summary>
/// Takes symbol 0 of X_Letter through AL4_system.Single_symbol and appends a colon and a backslash,
/// so C becomes C:\, then returns the native type byte as is.
/// </summary>
public static byte M_Get_drive_type (string X_Letter)
{
byte return_value = 0;
string Drive = "";
Drive = AL4_system.Single_symbol (X_Letter, 0) + ":\\";
return_value = NATIVE_Hardware.Do_Get_drive_type (Drive);
return return_value;
}

/// <summary>
/// X_mem is handed to NATIVE_Hardware.Do_Memory_status as is; nothing here reads it afterwards.
/// </summary>
public static void M_native_Memory_status (AL4.ArrayReal X_mem)
{
NATIVE_Hardware.Do_Memory_status (X_mem);
}

public static double M_native_Power_status (AL4.ArrayInt X_pow)
{
double return_value = 0;
return_value = NATIVE_Hardware.Get_power_status (X_pow);
return return_value;
}

/* Class C_Hardware.St_memory" */
public class St_memory : Structure_any
{
/// <summary>
/// Seven memory figures held as doubles; New sets each to 0 and Clone copies each one.
/// </summary>
public double f_Memory_load;
public double f_Total_phys;
public double f_Free_phys;
public double f_Page_file;
public double f_Free_page;
public double f_Total_virt;
public double f_Free_virt;
public static C_Hardware.St_memory NoneObj_St_memory;
public static C_Hardware.St_memory DummyObj_St_memory;
public St_memory ()
{
}
public override AL4.Ref_obj Clone ()
{
St_memory Result = new C_Hardware.St_memory ();
Result.hard_link = new Ref_obj (Result, 1);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.f_Memory_load = this.f_Memory_load;
Result.f_Total_phys = this.f_Total_phys;
Result.f_Free_phys = this.f_Free_phys;
Result.f_Page_file = this.f_Page_file;
Result.f_Free_page = this.f_Free_page;
Result.f_Total_virt = this.f_Total_virt;
Result.f_Free_virt = this.f_Free_virt;
return Result.hard_link;
}

public C_Hardware.St_memory Write
{
get {
return (C_Hardware.St_memory) this.write;}
set {
this.write = value;
}
}
public static AL4.Ref_obj New ()
{
St_memory Result = new C_Hardware.St_memory ();
Result.hard_link = new Ref_obj (Result, 1);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;

Do_init_fields_simple (Result);

Do_init_fields_not_simple (Result);

return Result.hard_link;
}

public static void Do_init_fields_simple (St_memory Result)
{
Result.f_Memory_load = 0;
Result.f_Total_phys = 0;
Result.f_Free_phys = 0;
Result.f_Page_file = 0;
Result.f_Free_page = 0;
Result.f_Total_virt = 0;
Result.f_Free_virt = 0;
}

public static void Do_init_fields_not_simple (St_memory Result)
{
}

public static AL4.Ref_obj New_nofields ()
{
St_memory Result = new C_Hardware.St_memory ();
Result.hard_link = new Ref_obj (Result, 1);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;

return Result.hard_link;
}

public static AL4.Ref_obj New_owned (AL4.Ref_obj owner)
{
Ref_obj Result = New ();
Result.Obj.Owned_by (owner);

return (Ref_obj) Result;
}

 // Static constructor
public static void init_class_St_memory ()
{
NoneObj_St_memory = (C_Hardware.St_memory) New_nofields ().Obj;
NoneObj_St_memory.hard_link.Count = -1;
NoneObj_St_memory.Is_NONE_object = true;
DummyObj_St_memory = (C_Hardware.St_memory) New_nofields ().Obj;
NoneObj_St_memory.write = DummyObj_St_memory;
}

public override AL4.AL4_object NONE_base_obj ()
{
return (AL4.AL4_object) null;
}
public override AL4.Ref_obj NONE_obj_instance ()
{
return (AL4.Ref_obj) C_Hardware.St_memory.NoneObj_St_memory.hard_link;
}
} /* End of class C_Hardware.St_memory */

/* Class C_Hardware.St_power_status" */
public class St_power_status : Structure_any
{
/// <summary>
/// f_AC holds a byte and f_Battery a nine-flag array; the remaining fields are doubles that New
/// zeroes.
/// </summary>
public byte f_AC;
public FixABool f_Battery;
public double f_Life_percent;
public double f_Life_time;
public double f_Life_full;
public static C_Hardware.St_power_status NoneObj_St_power_status;
public static C_Hardware.St_power_status DummyObj_St_power_status;
/// <summary>
/// The constructor already gives f_Battery a nine-flag array, so New_nofields instances have one
/// too. New then replaces it with a fresh one in Do_init_fields_not_simple.
/// </summary>
public St_power_status ()
{
f_Battery = new FixABool (9);
}
public override AL4.Ref_obj Clone ()
{
St_power_status Result = new C_Hardware.St_power_status ();
Result.hard_link = new Ref_obj (Result, 1);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.f_AC = this.f_AC;
// f_Battery goes through Clone_array rather than a plain assignment, unlike the scalar fields
// copied directly.
Result.f_Battery = (FixABool) this.f_Battery.Clone_array ();
Result.f_Life_percent = this.f_Life_percent;
Result.f_Life_time = this.f_Life_time;
Result.f_Life_full = this.f_Life_full;
return Result.hard_link;
}

public C_Hardware.St_power_status Write
{
get {
return (C_Hardware.St_power_status) this.write;}
set {
this.write = value;
}
}
public static AL4.Ref_obj New ()
{
St_power_status Result = new C_Hardware.St_power_status ();
Result.hard_link = new Ref_obj (Result, 1);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;

Do_init_fields_simple (Result);

Do_init_fields_not_simple (Result);

return Result.hard_link;
}

public static void Do_init_fields_simple (St_power_status Result)
{
Result.f_AC = 0;
Result.f_Life_percent = 0;
Result.f_Life_time = 0;
Result.f_Life_full = 0;
}

public static void Do_init_fields_not_simple (St_power_status Result)
{
Result.f_Battery = new FixABool (9);
}

public static AL4.Ref_obj New_nofields ()
{
St_power_status Result = new C_Hardware.St_power_status ();
Result.hard_link = new Ref_obj (Result, 1);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;

return Result.hard_link;
}

public static AL4.Ref_obj New_owned (AL4.Ref_obj owner)
{
Ref_obj Result = New ();
Result.Obj.Owned_by (owner);

return (Ref_obj) Result;
}

 // Static constructor
public static void init_class_St_power_status ()
{
// As with the other structures there is no Do object here, only the −1 count, the NONE flag and
// the write redirection to the dummy.
NoneObj_St_power_status = (C_Hardware.St_power_status) New_nofields ().Obj;
NoneObj_St_power_status.hard_link.Count = -1;
NoneObj_St_power_status.Is_NONE_object = true;
DummyObj_St_power_status = (C_Hardware.St_power_status) New_nofields ().Obj;
NoneObj_St_power_status.write = DummyObj_St_power_status;
}

public override AL4.AL4_object NONE_base_obj ()
{
return (AL4.AL4_object) null;
}
public override AL4.Ref_obj NONE_obj_instance ()
{
return (AL4.Ref_obj) C_Hardware.St_power_status.NoneObj_St_power_status.hard_link;
}
} /* End of class C_Hardware.St_power_status */
} /* End of class C_Hardware */
} /* End of namespace EvviTor */
