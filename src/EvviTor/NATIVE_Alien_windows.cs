/*
 * Defines an object type with no fields of its own, together with its method table and a
 * do-nothing method table for its placeholder instances. Callers create instances with New,
 * New_nofields or New_owned, and each of these returns a hard Ref_obj.
 * init_class_C_NATIVE_Alien_windows must run first, because it builds the shared NONE and dummy
 * objects that THIS and NONE_obj_instance fall back on. Apart from this wiring, the type has no
 * state or behaviour.
 */
using System.Runtime.CompilerServices;
using AL4;

namespace EvviTor 
{
public class Methods_C_NATIVE_Alien_windows : Methods_AL4_object
{
public new C_NATIVE_Alien_windows THIS
	{
	get 	
		{
		// A method table built with the parameterless constructor has no This_obj, so THIS returns
		// the NONE singleton instead of null; until init_class runs, that singleton field is
		// itself still null.
		if( This_obj == null ) return C_NATIVE_Alien_windows.NoneObj_C_NATIVE_Alien_windows;
		else return (C_NATIVE_Alien_windows) This_obj;
		}
	}
public Methods_C_NATIVE_Alien_windows( C_NATIVE_Alien_windows obj_this ) { This_obj = obj_this; }
public Methods_C_NATIVE_Alien_windows(){}
public override void CONSTRUCT() {
base.CONSTRUCT();
}
}
public class C_NATIVE_Alien_windows : AL4_object
{
public static int First_localize_item_C_NATIVE_Alien_windows = 0;
public static C_NATIVE_Alien_windows NoneObj_C_NATIVE_Alien_windows;
public static C_NATIVE_Alien_windows DummyObj_C_NATIVE_Alien_windows;
public new C_NATIVE_Alien_windows Write { get { return (C_NATIVE_Alien_windows) write; } set { write = value; } } 
public static Ref_obj New() 
	{
	C_NATIVE_Alien_windows Result = new C_NATIVE_Alien_windows();
	Result.hard_link = new Ref_obj( Result, 0 /* hard link */ );
	Result.weak_link = new Ref_obj( Result, 1 /* simple link */ );
	Result.Write = Result;
	// The constructor already bound the method table to this object; this line rebinds it to the
	// object reached through the weak link.
	Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link; 
	}
public static void Do_init_fields_simple(C_NATIVE_Alien_windows Result)
	{
	}
public static void Do_init_fields_not_simple(C_NATIVE_Alien_windows Result)
	{
	}
public static Ref_obj New_nofields() 
	{
	C_NATIVE_Alien_windows Result = new C_NATIVE_Alien_windows();
	// Kind 2 marks a hard link whose fields were never initialised; init_class uses this path for
	// both the NONE and the dummy instance.
	Result.hard_link = new Ref_obj( Result, 2 /* hard link without fields */ );
	Result.weak_link = new Ref_obj( Result, 1 /* simple link */ );
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	return Result.hard_link; 
	}
public static Ref_obj New_owned( Ref_obj owner )
	{
	Ref_obj /* hl */ Result = New();
	Result.Obj.Owned_by( owner );
	return Result;
	}
/* Local temporary variables */
public static FixAStr DATA = new FixAStr( "" );
public static void init_class_C_NATIVE_Alien_windows()
	{
	NoneObj_C_NATIVE_Alien_windows = (C_NATIVE_Alien_windows)( New_nofields().Obj );
	NoneObj_C_NATIVE_Alien_windows.hard_link.Count = -1; // never delete me
	NoneObj_C_NATIVE_Alien_windows.Is_NONE_object = true;
	DummyObj_C_NATIVE_Alien_windows = (C_NATIVE_Alien_windows)( New_nofields().Obj );
	// Writes made through the NONE object's Write property go to the dummy, not to the shared
	// singleton.
	NoneObj_C_NATIVE_Alien_windows.write = DummyObj_C_NATIVE_Alien_windows;
	NoneObj_C_NATIVE_Alien_windows.DO = new Noneclass_C_NATIVE_Alien_windows(NoneObj_C_NATIVE_Alien_windows);
	DummyObj_C_NATIVE_Alien_windows.DO = new Noneclass_C_NATIVE_Alien_windows(DummyObj_C_NATIVE_Alien_windows);
	}
public override AL4_object NONE_base_obj() { return /* no parent */ null; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_NATIVE_Alien_windows.hard_link; }
public new Methods_C_NATIVE_Alien_windows Do { get { return (Methods_C_NATIVE_Alien_windows) DO; } }
/* der Konstruktor im Sinne von AL3 (Element JSON) ist in C_NATIVE_Alien_windows */
public C_NATIVE_Alien_windows()
{
DO = new Methods_C_NATIVE_Alien_windows(this);
}
}
public class Noneclass_C_NATIVE_Alien_windows : Methods_C_NATIVE_Alien_windows
{
public Noneclass_C_NATIVE_Alien_windows( C_NATIVE_Alien_windows obj_this ) : base ( obj_this ) { }
public override void Erase() {
}
}
}
