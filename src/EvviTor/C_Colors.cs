/*
 * Declares an object-model class with no fields and no methods of its own. New, New_nofields and
 * New_owned build instances, and init_class_C_Colors creates the None and Dummy instances with
 * their Noneclass method objects. Its method class only forwards CONSTRUCT to the base.
 */
namespace EvviTor
{
public partial   class C_Colors:AL4.AL4_object
{
public new static int First_localize_item_C_Colors=0;// WEAK <C_Colors>
public new static C_Colors NoneObj_C_Colors;// HARD <C_Colors>
public new C_Colors Write {get {return (C_Colors)write;} set {write = value;}}
public new static C_Colors DummyObj_C_Colors;// HARD <C_Colors>

// Simple init - Инициализация простых полей - Special new
public static AL4.Ref_obj New()
{
    C_Colors Result = new C_Colors();
    Result.hard_link = new AL4.Ref_obj(Result, IS_HARD);
    Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    // Both init calls are empty for this class, so New only sets up the links, Write and the
    // method object.
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link;
} // end of  New

public new static void Do_init_fields_simple(C_Colors Result)
{
} // end of  Do_init_fields_simple

public new static void Do_init_fields_not_simple(C_Colors Result)
{
} // end of  Do_init_fields_not_simple

public new static AL4.Ref_obj New_nofields()
{
    C_Colors Result = new C_Colors();
    Result.hard_link = new AL4.Ref_obj(Result, IS_HARD_EXTERNAL);
    Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link;
} // end of  New_nofields

public new static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
    AL4.Ref_obj Result;
    Result = C_Colors.New();
    // Builds a full instance with New, hands it to owner through Owned_by, and returns the same
    // hard link.
    Result.Obj.Owned_by(owner);
    return Result;
} // end of  New_owned

public new static void init_class_C_Colors()
{
NoneObj_C_Colors = (C_Colors)C_Colors.New_nofields().Obj;
// NoneObj_C_Colors stays null until this runs; its count becomes -1 and its writes are redirected
// to the Dummy instance.
NoneObj_C_Colors.hard_link.Count = -1;
NoneObj_C_Colors.Is_NONE_object = true;
DummyObj_C_Colors = (C_Colors)C_Colors.New_nofields().Obj;
NoneObj_C_Colors.write = DummyObj_C_Colors;

NoneObj_C_Colors.DO = new Noneclass_C_Colors(NoneObj_C_Colors);
DummyObj_C_Colors.DO = new Noneclass_C_Colors(DummyObj_C_Colors);
} // init_class_C_Colors

public override AL4.AL4_object NONE_base_obj() { return null; }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Colors.hard_link; }
public new Methods_C_Colors Do {get{ return (Methods_C_Colors)DO;}}
public C_Colors() { DO = new Methods_C_Colors(this);}
#region --------- FIELDS -------- 
public new static AL4.FixAStr DATA=new AL4.FixAStr(new string[]{""});// ASTR *  STATIC  AL4.M_build_AL4_astr ( "", 0, 1, 1)
#endregion --------- FIELDS -------- 

} // end of C_Colors
}
