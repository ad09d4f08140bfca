/*
 * Follows the same creation pattern for the string-functions class, whose helpers elsewhere are
 * static methods that never touch an instance. New and New_nofields both tie the object, its Write
 * and its method object together. New_nofields leaves out the empty init hooks. init_class builds
 * the NONE and Dummy instances that NONE_obj_instance and the THIS property fall back on.
 */
namespace EvviTor
{
using System.Windows.Forms;
using AL4;


public partial class C_NATIVE_String_functions: AL4_object {
  // First_localize_item_C_NATIVE_String_functions initialize Localize_object
  public static int First_localize_item_C_NATIVE_String_functions=0;

  /// <summary>
  /// Null until init_class_C_NATIVE_String_functions runs.
  /// </summary>
  public static C_NATIVE_String_functions NoneObj_C_NATIVE_String_functions;
  public static C_NATIVE_String_functions DummyObj_C_NATIVE_String_functions;

  /// <summary>
  /// Cast of write; for the NONE instance it yields DummyObj.
  /// </summary>
  public C_NATIVE_String_functions Write {
    get {
      return (C_NATIVE_String_functions) write;
    }
    set {
      write= value;
    }
  }

    public static FixAStr DATA= new FixAStr( 
    "" 
    );
  // New C_NATIVE_String_functions as hard_link, weak_link.
  public static Ref_obj New() {
    C_NATIVE_String_functions Result=new C_NATIVE_String_functions();
    // The hard link is tagged 0 here and 2 in New_nofields.
    Result.hard_link=new Ref_obj( Result, 0 );
    Result.weak_link=new Ref_obj( Result, 1 );
    Result.Write=Result;
    // Has to follow the link assignments because it reads weak_link.Obj.
    Result.Do.This_obj = (C_NATIVE_String_functions)Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link;
  }
  public static void Do_init_fields_simple(C_NATIVE_String_functions Result) {
  }
  public static void Do_init_fields_not_simple(C_NATIVE_String_functions Result) {
  }

  // New without initializing fields

  public static Ref_obj New_nofields() {
    C_NATIVE_String_functions Result=new C_NATIVE_String_functions();
    Result.hard_link=new Ref_obj( Result, 2 );
    Result.weak_link=new Ref_obj( Result, 1 );
    Result.Write=Result;
    Result.Do.This_obj = (C_NATIVE_String_functions)Result.weak_link.Obj;
    return Result.hard_link;
  }

  public static Ref_obj New_owned( Ref_obj owner ) {
    // Fully initialised through New before ownership moves to owner.
    Ref_obj Result= New();
    Result.Obj.Owned_by( owner );
    return Result;
  }

  public static void init_class_C_NATIVE_String_functions() {
    NoneObj_C_NATIVE_String_functions = (C_NATIVE_String_functions)New_nofields().Obj;
    // The NONE instance is the only one given count -1 and the NONE flag.
    NoneObj_C_NATIVE_String_functions.hard_link.Count = -1;
    NoneObj_C_NATIVE_String_functions.Is_NONE_object = true;
    DummyObj_C_NATIVE_String_functions = (C_NATIVE_String_functions)New_nofields().Obj;
    NoneObj_C_NATIVE_String_functions.write = DummyObj_C_NATIVE_String_functions;
    // Replaces the constructor's method object on both instances with the Noneclass variant, whose
    // Erase is empty.
    NoneObj_C_NATIVE_String_functions.DO = new Noneclass_C_NATIVE_String_functions(NoneObj_C_NATIVE_String_functions);
    DummyObj_C_NATIVE_String_functions.DO = new Noneclass_C_NATIVE_String_functions(DummyObj_C_NATIVE_String_functions);
  }

  // Replace NONE_base_obj and NONE_obj_instance to check sameness and use different global variables
  public override AL4_object NONE_base_obj() {
    // Gives null, while NONE_obj_instance gives the NONE instance's link.
    return null;
  }

  // Replace NONE_base_obj and NONE_obj_instance to check sameness and use different global variables
  public override Ref_obj NONE_obj_instance() {
    // Throws NullReferenceException if init_class has not run yet.
    return NoneObj_C_NATIVE_String_functions.hard_link;
  }

  public Methods_C_NATIVE_String_functions Do {
    get {
      return (Methods_C_NATIVE_String_functions) DO;
    }
  }

} // partial class.

} // end of namespace
