/*
 * Gives C_NATIVE_Clipboard the usual object plumbing and nothing more: a method table reached
 * through Do, factories that wire a hard and a weak link, and a NONE/dummy pair whose method
 * tables ignore Erase. init_class_C_NATIVE_Clipboard has to be called before
 * NoneObj_C_NATIVE_Clipboard is relied on. THIS and NONE_obj_instance both read that static field,
 * and it stays null until then.
 */
using System.Runtime.CompilerServices;
using AL4;

namespace EvviTor 
{
public class Methods_C_NATIVE_Clipboard : Methods_AL4_object
{
public new C_NATIVE_Clipboard THIS
	{
	get 	
		{
		if( This_obj == null ) return C_NATIVE_Clipboard.NoneObj_C_NATIVE_Clipboard;
		else return (C_NATIVE_Clipboard) This_obj;
		}
	}
public Methods_C_NATIVE_Clipboard( C_NATIVE_Clipboard obj_this ) { This_obj = obj_this; }
public Methods_C_NATIVE_Clipboard(){}
public override void CONSTRUCT() {
base.CONSTRUCT();
}
}
public class C_NATIVE_Clipboard : AL4_object
{
public static int First_localize_item_C_NATIVE_Clipboard = 0;
public static C_NATIVE_Clipboard NoneObj_C_NATIVE_Clipboard;
public static C_NATIVE_Clipboard DummyObj_C_NATIVE_Clipboard;
public new C_NATIVE_Clipboard Write { get { return (C_NATIVE_Clipboard) write; } set { write = value; } } 
public static Ref_obj New() 
	{
	C_NATIVE_Clipboard Result = new C_NATIVE_Clipboard();
	Result.hard_link = new Ref_obj( Result, 0 /* hard link */ );
	Result.weak_link = new Ref_obj( Result, 1 /* simple link */ );
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	// Both initialisers are empty for this type, so New and New_nofields differ only in the kind
	// given to the hard link, 0 against 2.
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link; 
	}
public static void Do_init_fields_simple(C_NATIVE_Clipboard Result)
	{
	}
public static void Do_init_fields_not_simple(C_NATIVE_Clipboard Result)
	{
	}
public static Ref_obj New_nofields() 
	{
	C_NATIVE_Clipboard Result = new C_NATIVE_Clipboard();
	Result.hard_link = new Ref_obj( Result, 2 /* hard link without fields */ );
	Result.weak_link = new Ref_obj( Result, 1 /* simple link */ );
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	return Result.hard_link; 
	}
public static Ref_obj New_owned( Ref_obj owner )
	{
	// New fully builds the object before Owned_by attaches it to the owner, and the caller still
	// receives the hard link.
	Ref_obj /* hl */ Result = New();
	Result.Obj.Owned_by( owner );
	return Result;
	}
/* Local temporary variables */
public static FixAStr DATA = new FixAStr( "" );
public static void init_class_C_NATIVE_Clipboard()
	{
	NoneObj_C_NATIVE_Clipboard = (C_NATIVE_Clipboard)( New_nofields().Obj );
	NoneObj_C_NATIVE_Clipboard.hard_link.Count = -1; // never delete me
	NoneObj_C_NATIVE_Clipboard.Is_NONE_object = true;
	DummyObj_C_NATIVE_Clipboard = (C_NATIVE_Clipboard)( New_nofields().Obj );
	NoneObj_C_NATIVE_Clipboard.write = DummyObj_C_NATIVE_Clipboard;
	// Replacing DO with a Noneclass table makes Erase a no-op on the NONE object. The Do getter
	// still casts cleanly, because Noneclass_C_NATIVE_Clipboard derives from
	// Methods_C_NATIVE_Clipboard.
	NoneObj_C_NATIVE_Clipboard.DO = new Noneclass_C_NATIVE_Clipboard(NoneObj_C_NATIVE_Clipboard);
	DummyObj_C_NATIVE_Clipboard.DO = new Noneclass_C_NATIVE_Clipboard(DummyObj_C_NATIVE_Clipboard);
	}
public override AL4_object NONE_base_obj() { return /* no parent */ null; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_NATIVE_Clipboard.hard_link; }
public new Methods_C_NATIVE_Clipboard Do { get { return (Methods_C_NATIVE_Clipboard) DO; } }
/* der Konstruktor im Sinne von AL3 (Element JSON) ist in C_NATIVE_Clipboard */
public C_NATIVE_Clipboard()
{
DO = new Methods_C_NATIVE_Clipboard(this);
}
}
public class Noneclass_C_NATIVE_Clipboard : Methods_C_NATIVE_Clipboard
{
public Noneclass_C_NATIVE_Clipboard( C_NATIVE_Clipboard obj_this ) : base ( obj_this ) { }
public override void Erase() {
}
}
}
