/*
 * Creates and registers instances of this class. New builds an object and gives it two Ref_obj
 * links, tagged 0 and 1. It points Write and its method object's This_obj back at the object, runs
 * two field-init hooks and returns the first link. New_nofields does the same with tag 2 and skips
 * the hooks. init_class uses New_nofields to build two shared instances and gives each a Noneclass
 * method object. It must run before NONE_obj_instance is called.
 */
namespace EvviTor {
using System.Windows.Forms;
using AL4;


public partial class C_NATIVE_Stream_on_C_Stream: AL4_object {
  // First_localize_item_C_NATIVE_Stream_on_C_Stream initialize Localize_object
  public static int First_localize_item_C_NATIVE_Stream_on_C_Stream=0;

  /// <summary>
  /// Both stay null until init_class runs; NoneObj is the one flagged as NONE, and its write refers
  /// to DummyObj.
  /// </summary>
  public static C_NATIVE_Stream_on_C_Stream NoneObj_C_NATIVE_Stream_on_C_Stream;
  public static C_NATIVE_Stream_on_C_Stream DummyObj_C_NATIVE_Stream_on_C_Stream;

  /// <summary>
  /// Typed view of the inherited write field; New sets it to the object itself.
  /// </summary>
  public C_NATIVE_Stream_on_C_Stream Write {
    get {
      return (C_NATIVE_Stream_on_C_Stream) write;
    }
    set {
      write= value;
    }
  }

    public static FixAStr DATA= new FixAStr( 
    "" 
    );
  // New C_NATIVE_Stream_on_C_Stream as hard_link, weak_link.
  public static Ref_obj New() {
    C_NATIVE_Stream_on_C_Stream Result=new C_NATIVE_Stream_on_C_Stream();
    // Tag 0 here, while New_nofields uses 2 for the same link; the weak link is tagged 1 in both.
    Result.hard_link=new Ref_obj( Result, 0 );
    Result.weak_link=new Ref_obj( Result, 1 );
    Result.Write=Result;
    // Must come after the links are set, since it reads weak_link.
    Result.Do.This_obj = (C_NATIVE_Stream_on_C_Stream)Result.weak_link.Obj;
    // Both hooks are empty in this class, so New differs from New_nofields only in the hard link's
    // tag.
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link;
  }
  public static void Do_init_fields_simple(C_NATIVE_Stream_on_C_Stream Result) {
  }
  public static void Do_init_fields_not_simple(C_NATIVE_Stream_on_C_Stream Result) {
  }

  // New without initializing fields

  public static Ref_obj New_nofields() {
    C_NATIVE_Stream_on_C_Stream Result=new C_NATIVE_Stream_on_C_Stream();
    Result.hard_link=new Ref_obj( Result, 2 );
    Result.weak_link=new Ref_obj( Result, 1 );
    Result.Write=Result;
    Result.Do.This_obj = (C_NATIVE_Stream_on_C_Stream)Result.weak_link.Obj;
    return Result.hard_link;
  }

  /// <summary>
  /// Same as New, then hands the new object to owner through Owned_by.
  /// </summary>
  public static Ref_obj New_owned( Ref_obj owner ) {
    Ref_obj Result= New();
    Result.Obj.Owned_by( owner );
    return Result;
  }

  public static void init_class_C_NATIVE_Stream_on_C_Stream() {
    NoneObj_C_NATIVE_Stream_on_C_Stream = (C_NATIVE_Stream_on_C_Stream)New_nofields().Obj;
    // Only the NONE instance gets a count of -1 and the NONE flag.
    NoneObj_C_NATIVE_Stream_on_C_Stream.hard_link.Count = -1;
    NoneObj_C_NATIVE_Stream_on_C_Stream.Is_NONE_object = true;
    DummyObj_C_NATIVE_Stream_on_C_Stream = (C_NATIVE_Stream_on_C_Stream)New_nofields().Obj;
    NoneObj_C_NATIVE_Stream_on_C_Stream.write = DummyObj_C_NATIVE_Stream_on_C_Stream;
    // Swaps the method object made by the constructor for a Noneclass one, so Erase on either
    // shared instance does nothing.
    NoneObj_C_NATIVE_Stream_on_C_Stream.DO = new Noneclass_C_NATIVE_Stream_on_C_Stream(NoneObj_C_NATIVE_Stream_on_C_Stream);
    DummyObj_C_NATIVE_Stream_on_C_Stream.DO = new Noneclass_C_NATIVE_Stream_on_C_Stream(DummyObj_C_NATIVE_Stream_on_C_Stream);
  }

  // Replace NONE_base_obj and NONE_obj_instance to check sameness and use different global variables
  public override AL4_object NONE_base_obj() {
    return null;
  }

  // Replace NONE_base_obj and NONE_obj_instance to check sameness and use different global variables
  public override Ref_obj NONE_obj_instance() {
    // Reads a static field, so calling this before init_class throws NullReferenceException.
    return NoneObj_C_NATIVE_Stream_on_C_Stream.hard_link;
  }

  public Methods_C_NATIVE_Stream_on_C_Stream Do {
    get {
      return (Methods_C_NATIVE_Stream_on_C_Stream) DO;
    }
  }

} // partial class.

  public partial class Noneclass_C_NATIVE_Stream_on_C_Stream: Methods_C_NATIVE_Stream_on_C_Stream {

  // Generated Noneclass_C_NATIVE_Stream_on_C_Stream.
  public Noneclass_C_NATIVE_Stream_on_C_Stream( C_NATIVE_Stream_on_C_Stream obj_this ) : base( obj_this ) {
  }


  /// <summary>
  /// Empty, so erasing the NONE or Dummy instance has no effect.
  /// </summary>
  public override void Erase(  ) {
  }



  } // end of Noneclass_C_NATIVE_Stream_on_C_Stream

} // end of namespace
