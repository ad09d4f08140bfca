using System;
using System.Runtime.CompilerServices;
using AL4;

namespace EvviTor 
{
public class Methods_C_Menu : Methods_AL4_object
{
/// <summary>
/// Falls back to the NONE menu while no instance is attached, so THIS is never null.
/// </summary>
public new C_Menu THIS
	{
	get 	
		{
		if( This_obj == null ) return C_Menu.NoneObj_C_Menu;
		else return (C_Menu) This_obj;
		}
	}
public Methods_C_Menu( C_Menu obj_this ) { This_obj = obj_this; }
public Methods_C_Menu(){}
}
public class C_Menu : AL4_object
{
public static int First_localize_item_C_Menu = 0;
public static C_Menu NoneObj_C_Menu;
public static C_Menu DummyObj_C_Menu;
public new C_Menu Write { get { return (C_Menu) write; } set { write = value; } } 
public static Ref_obj New() 
	{
	C_Menu Result = new C_Menu();
	Result.hard_link = new Ref_obj( Result, 0 /* hard link */ );
	Result.weak_link = new Ref_obj( Result, 1 /* simple link */ );
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link; 
	}
public static void Do_init_fields_simple(C_Menu Result)
	{
	}
public static void Do_init_fields_not_simple(C_Menu Result)
	{
	}
public static Ref_obj New_nofields() 
	{
	C_Menu Result = new C_Menu();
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
public static void init_class_C_Menu()
	{
	NoneObj_C_Menu = (C_Menu)( New_nofields().Obj );
	NoneObj_C_Menu.hard_link.Count = -1; // never delete me
	NoneObj_C_Menu.Is_NONE_object = true;
	DummyObj_C_Menu = (C_Menu)( New_nofields().Obj );
	NoneObj_C_Menu.write = DummyObj_C_Menu;
	NoneObj_C_Menu.DO = new Noneclass_C_Menu(NoneObj_C_Menu);
	DummyObj_C_Menu.DO = new Noneclass_C_Menu(DummyObj_C_Menu);
	}
/// <summary>
/// C_Menu has no parent class, so there is no base NONE object.
/// </summary>
public override AL4_object NONE_base_obj() { return /* no parent */ null; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Menu.hard_link; }
public new Methods_C_Menu Do { get { return (Methods_C_Menu) DO; } }
/* der Konstruktor im Sinne von AL3 (Element JSON) ist in C_Menu */
public C_Menu()
{
DO = new Methods_C_Menu(this);
}
/// <summary>
/// Builds one menu line, "alias:text" plus CRLF. For example, alias "Open" with text "File" gives
/// "Open:File\r\n". The output always holds a colon, which M_Disabled and M_Checked use.
/// </summary>
public static /*string*/  String M_Item ( /*string*/ String X_Alias, /*string*/ String X_Text)
{
String Result = "";
/* local dyn (program local) vars */
{
// An alias that already holds a colon is cut before its first colon, keeping only the part ahead
// of it.
if( ":".Length > 0 && X_Alias.IndexOf(":") >= 0 ) Result = AL4_system.Substring( X_Alias, 0, X_Alias.IndexOf(":")-1 ).ToString();
else Result = X_Alias;
/* inline translated CONSTRUCTOR_WITH_PARAMS */
Result += ":" + X_Text + '\r' + '\n';
}
return Result;
}
public static /*string*/ String M_Hotkey ( /*string*/ String X_Item_created, /*string*/ String X_H)
{
String Result = "";
/* local dyn (program local) vars */
{
// The item's trailing end is trimmed so the hotkey goes onto the same line. CRLF is added back
// whether or not a hotkey was given.
Result = C_String_functions.M_TrimR( X_Item_created).ToString();
if( !"".Equals(X_H) )
	{
	// The hotkey, after a tab, is added only when the platform description holds no "Android".
	if( ( "C#;.Net(" + C_System_functions.M_Dot_net_version() + ");Windows(" + C_System_functions.M_Windows_ver() + ")" ).IndexOf( "Android" ) < 0 )
		{
		Result += (char)9 + X_H;
		}
	}
Result += "\r\n";
}
return Result;
}
/// <summary>
/// An empty item or a false condition returns the item unchanged. Otherwise ",disabled" is inserted
/// at the first colon, cut at Colon_pos-1 and Colon_pos as AL4_system.Substring takes them.
/// </summary>
public static /*string*/  String M_Disabled ( /*string*/ String X_Item_created, /*bool*/ bool X_Cond)
{
String Result = "";
/* local dyn (program local) vars */
/* Locally borrowed stack variables */
/*j4 int*/ long Colon_pos;
{
Result = X_Item_created;
if( "".Equals(Result) ) return Result;
if( !X_Cond ) return Result;
Colon_pos = Result.IndexOf( ":" );
Result = AL4_system.Substring( Result, 0, (int)(Colon_pos-1) ) + ",disabled" + AL4_system.Substring( Result, (int)(Colon_pos), Result.Length-1 );
}
return Result;
}
public static /*string*/  String M_Checked ( /*string*/ String X_Item_created, /*bool*/ bool X_Cond)
{
String Result = "";
/* local dyn (program local) vars */
/* Locally borrowed stack variables */
/*j4 int*/ long Colon_pos;
{
Result = X_Item_created;
if( "".Equals(Result) ) return Result;
if( !X_Cond ) return Result;
Colon_pos = Result.IndexOf( ":" );
// Same insertion as in M_Disabled, with ",checked".
Result = AL4_system.Substring( Result, 0, (int)(Colon_pos-1) ) + ",checked" + AL4_system.Substring( Result, (int)(Colon_pos), Result.Length-1 );
}
return Result;
}
/// <summary>
/// A line holding a single "-" is the separator item.
/// </summary>
public static /*string*/  String M_Separator ()
{
String Result = "";
/* local dyn (program local) vars */
{
Result = "-" + '\r' + '\n';
}
return Result;
}
}
public class Noneclass_C_Menu : Methods_C_Menu
{
public Noneclass_C_Menu( C_Menu obj_this ) : base ( obj_this ) { }
public override void Erase() {
}
}
}
