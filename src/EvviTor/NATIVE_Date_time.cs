/*
 * Provides creation, linking and placeholder objects for C_NATIVE_Date_time, a type with no fields
 * or operations of its own. The factories return hard Ref_obj links, and New_owned additionally
 * attaches the new object to an owner. init_class_C_NATIVE_Date_time must run before the NONE
 * fallback used by THIS and NONE_obj_instance exists.
 */
using System.Runtime.CompilerServices;
using AL4;

namespace EvviTor 
{
public class Methods_C_NATIVE_Date_time : Methods_AL4_object
{
public new C_NATIVE_Date_time THIS
	{
	get 	
		{
		// Falls back to the NONE singleton when no object is bound, instead of returning null.
		if( This_obj == null ) return C_NATIVE_Date_time.NoneObj_C_NATIVE_Date_time;
		else return (C_NATIVE_Date_time) This_obj;
		}
	}
public Methods_C_NATIVE_Date_time( C_NATIVE_Date_time obj_this ) { This_obj = obj_this; }
public Methods_C_NATIVE_Date_time(){}
public override void CONSTRUCT() {
base.CONSTRUCT();
}
}
public class C_NATIVE_Date_time : AL4_object
{
public static int First_localize_item_C_NATIVE_Date_time = 0;
public static C_NATIVE_Date_time NoneObj_C_NATIVE_Date_time;
public static C_NATIVE_Date_time DummyObj_C_NATIVE_Date_time;
public new C_NATIVE_Date_time Write { get { return (C_NATIVE_Date_time) write; } set { write = value; } } 
public static Ref_obj New() 
	{
	C_NATIVE_Date_time Result = new C_NATIVE_Date_time();
	Result.hard_link = new Ref_obj( Result, 0 /* hard link */ );
	Result.weak_link = new Ref_obj( Result, 1 /* simple link */ );
	// Write points back at the object itself, so ordinary instances write to themselves; only the
	// NONE object has Write redirected, to the dummy.
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link; 
	}
public static void Do_init_fields_simple(C_NATIVE_Date_time Result)
	{
	}
public static void Do_init_fields_not_simple(C_NATIVE_Date_time Result)
	{
	}
public static Ref_obj New_nofields() 
	{
	C_NATIVE_Date_time Result = new C_NATIVE_Date_time();
	Result.hard_link = new Ref_obj( Result, 2 /* hard link without fields */ );
	Result.weak_link = new Ref_obj( Result, 1 /* simple link */ );
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	return Result.hard_link; 
	}
public static Ref_obj New_owned( Ref_obj owner )
	{
	// Owned_by is applied only after New has finished setting links and initialising fields.
	Ref_obj /* hl */ Result = New();
	Result.Obj.Owned_by( owner );
	return Result;
	}
/* Local temporary variables */
public static FixAStr DATA = new FixAStr( "" );
public static void init_class_C_NATIVE_Date_time()
	{
	NoneObj_C_NATIVE_Date_time = (C_NATIVE_Date_time)( New_nofields().Obj );
	NoneObj_C_NATIVE_Date_time.hard_link.Count = -1; // never delete me
	NoneObj_C_NATIVE_Date_time.Is_NONE_object = true;
	DummyObj_C_NATIVE_Date_time = (C_NATIVE_Date_time)( New_nofields().Obj );
	NoneObj_C_NATIVE_Date_time.write = DummyObj_C_NATIVE_Date_time;
	NoneObj_C_NATIVE_Date_time.DO = new Noneclass_C_NATIVE_Date_time(NoneObj_C_NATIVE_Date_time);
	DummyObj_C_NATIVE_Date_time.DO = new Noneclass_C_NATIVE_Date_time(DummyObj_C_NATIVE_Date_time);
	}
public override AL4_object NONE_base_obj() { return /* no parent */ null; }
/// <summary>
/// Every instance reports the same NONE singleton through its hard link.
/// </summary>
public override Ref_obj NONE_obj_instance() { return NoneObj_C_NATIVE_Date_time.hard_link; }
public new Methods_C_NATIVE_Date_time Do { get { return (Methods_C_NATIVE_Date_time) DO; } }
/* der Konstruktor im Sinne von AL3 (Element JSON) ist in C_NATIVE_Date_time */
public C_NATIVE_Date_time()
{
DO = new Methods_C_NATIVE_Date_time(this);
}
}
}
