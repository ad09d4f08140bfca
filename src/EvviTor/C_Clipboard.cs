/*
 * Wraps the system clipboard in two static calls that pass text to and from AL4_clipboard, next to
 * the usual factory, None and Dummy setup of the object model. Instances carry no fields of their
 * own, so both init steps are empty and New differs from New_nofields only in the kind of hard
 * link. NoneObj_C_Clipboard stays null until init_class_C_Clipboard runs, so NONE_obj_instance
 * depends on that setup.
 */
namespace EvviTor
{
public partial   class C_Clipboard:AL4.AL4_object
{
public new static int First_localize_item_C_Clipboard=0;// WEAK <C_Clipboard>
public new static C_Clipboard NoneObj_C_Clipboard;// HARD <C_Clipboard>
public new C_Clipboard Write {get {return (C_Clipboard)write;} set {write = value;}}
public new static C_Clipboard DummyObj_C_Clipboard;// HARD <C_Clipboard>

// Simple init - Инициализация простых полей - Special new
public static AL4.Ref_obj New()
{
    C_Clipboard Result = new C_Clipboard();
    Result.hard_link = new AL4.Ref_obj(Result, IS_HARD);
    Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link;
} // end of  New

public new static void Do_init_fields_simple(C_Clipboard Result)
{
} // end of  Do_init_fields_simple

public new static void Do_init_fields_not_simple(C_Clipboard Result)
{
} // end of  Do_init_fields_not_simple

public new static AL4.Ref_obj New_nofields()
{
    C_Clipboard Result = new C_Clipboard();
    Result.hard_link = new AL4.Ref_obj(Result, IS_HARD_EXTERNAL);
    Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link;
} // end of  New_nofields

public new static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
    AL4.Ref_obj Result;
    Result = C_Clipboard.New();
    Result.Obj.Owned_by(owner);
    return Result;
} // end of  New_owned

public new static void init_class_C_Clipboard()
{
NoneObj_C_Clipboard = (C_Clipboard)C_Clipboard.New_nofields().Obj;
// Same None and Dummy arrangement as the other classes: a hard count of -1, the None flag, and
// write redirected to Dummy so assignments through write never change None.
NoneObj_C_Clipboard.hard_link.Count = -1;
NoneObj_C_Clipboard.Is_NONE_object = true;
DummyObj_C_Clipboard = (C_Clipboard)C_Clipboard.New_nofields().Obj;
NoneObj_C_Clipboard.write = DummyObj_C_Clipboard;

NoneObj_C_Clipboard.DO = new Noneclass_C_Clipboard(NoneObj_C_Clipboard);
DummyObj_C_Clipboard.DO = new Noneclass_C_Clipboard(DummyObj_C_Clipboard);
} // init_class_C_Clipboard

/// <summary>
/// Returns null because the class derives directly from AL4_object, where the control classes
/// return the C_Control None object.
/// </summary>
public override AL4.AL4_object NONE_base_obj() { return null; }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Clipboard.hard_link; }
public new Methods_C_Clipboard Do {get{ return (Methods_C_Clipboard)DO;}}
public C_Clipboard() { DO = new Methods_C_Clipboard(this);}
///  Text parameters
public static string M_Text_from_clipboard()
{
    string Result;

    // The empty default is overwritten at once by whatever the clipboard call returns.
    Result = "";

    Result = AL4_clipboard.Get_text_from_clipboard();

    return Result;
} // end of  M_Text_from_clipboard

///  Text parameters
/**
  Установить текст в буфер обмена

*/
public static void M_Text_to_clipboard(string X_Text)
{
    AL4_clipboard.Set_text_to_clipboard(X_Text);
} // end of  M_Text_to_clipboard

#region --------- FIELDS -------- 
/// <summary>
/// Text for each file-drop operation, in the order of the inline eKe_copy and eKe_move tags, with
/// each value wrapped in single quotes.
/// </summary>
public static string[] Names_E_file_drop_op=new string[]{
/* eKe_copy */ "'COPY'"
, /* eKe_move */ "'MOVE'"
};
public new static AL4.FixAStr DATA=new AL4.FixAStr(new string[]{""});// ASTR *  STATIC  AL4.M_build_AL4_astr ( "", 0, 1, 1)
#endregion --------- FIELDS -------- 

} // end of C_Clipboard
}
