/*
 * Defines the checkbox control object. Static factories build an instance with hard and weak links
 * and default field values. init_class_C_Checkbox sets up the shared None and Dummy instances, and
 * M_New_checkbox builds a checkbox bound to a form, runs the common control construction and then
 * sets its caption. Behaviour lives in a separate method object reached through Do; on the None
 * and Dummy instances that object is Noneclass_C_Checkbox, whose overrides are empty.
 * NoneObj_C_Checkbox stays null until init_class_C_Checkbox runs, so that setup must come before
 * M_New_checkbox or any THIS fallback.
 */
namespace EvviTor
{
public partial   class C_Checkbox:C_Control
{
public new static int First_localize_item_C_Checkbox=0;// WEAK <C_Checkbox>
public new static C_Checkbox NoneObj_C_Checkbox;// HARD <C_Checkbox>
public new C_Checkbox Write {get {return (C_Checkbox)write;} set {write = value;}}
public new static C_Checkbox DummyObj_C_Checkbox;// HARD <C_Checkbox>
public bool F_local_checked;// NORMAL <boolean>
public long F_Radio_group;// NORMAL <INTEGER>

// Simple init - Инициализация простых полей - Special new
public static AL4.Ref_obj New()
{
    // Each instance gets its own hard and weak Ref_obj, Write pointing at itself, and a method
    // object whose This_obj is the weak link's object; only the hard link is handed back to the
    // caller.
    C_Checkbox Result = new C_Checkbox();
    Result.hard_link = new AL4.Ref_obj(Result, IS_HARD);
    Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    // Simple defaults are set before the reference fields. Do_init_fields_not_simple reads
    // C_Form.NoneObj_C_Form, so C_Form's class setup has to be done first.
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link;
} // end of  New

public new static void Do_init_fields_simple(C_Checkbox Result)
{
    Result.F_Alias = "";
    Result.F_Handle = 0;
    Result.F_Parent_column = "";
    Result.F_local_caption = "";
    Result.F_local_hidden = false;
    Result.F_local_disabled = false;
    Result.F_local_foreground = 0;
    Result.F_local_background = 0;
    Result.F_local_font_face = "";
    Result.F_local_font_size = 0.0;
    Result.F_local_font_styles = "";
    Result.F_last_set_w = 0.0;
    Result.F_last_set_h = 0.0;
    Result.F_Can_anchor_bottom = false;
    Result.F_Anchor_bottom = false;
    Result.F_Wrap = false;
    Result.F_Foreground = -1;
    Result.F_Background = -2;
    Result.F_Custom_background = false;
    Result.F_stop_handling = false;
    Result.F_debug_suspend = 0;
    Result.F_local_checked = false;
    Result.F_Radio_group = 0;
} // end of  Do_init_fields_simple

public new static void Do_init_fields_not_simple(C_Checkbox Result)
{
    Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
    Result.F_local_bounds = C_Geometry.St_rect.New();
} // end of  Do_init_fields_not_simple

public new static AL4.Ref_obj New_nofields()
{
    C_Checkbox Result = new C_Checkbox();
    // Unlike New, the hard link is marked IS_HARD_EXTERNAL and no field is initialised, so fields
    // keep their C# defaults; the None and Dummy instances are built this way.
    Result.hard_link = new AL4.Ref_obj(Result, IS_HARD_EXTERNAL);
    Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link;
} // end of  New_nofields

public new static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
    AL4.Ref_obj Result;
    Result = C_Checkbox.New();
    Result.Obj.Owned_by(owner);
    return Result;
} // end of  New_owned

public new static void init_class_C_Checkbox()
{
NoneObj_C_Checkbox = (C_Checkbox)C_Checkbox.New_nofields().Obj;
// The None instance gets a hard count of -1 and is flagged as the None object. Its write points at
// a separate Dummy, so any field assignment made through write on None lands on Dummy and leaves
// None unchanged.
NoneObj_C_Checkbox.hard_link.Count = -1;
NoneObj_C_Checkbox.Is_NONE_object = true;
DummyObj_C_Checkbox = (C_Checkbox)C_Checkbox.New_nofields().Obj;
NoneObj_C_Checkbox.write = DummyObj_C_Checkbox;

// Both receive Noneclass method objects whose overrides do nothing or return false, so calls
// through Do on them touch no native control.
NoneObj_C_Checkbox.DO = new Noneclass_C_Checkbox(NoneObj_C_Checkbox);
DummyObj_C_Checkbox.DO = new Noneclass_C_Checkbox(DummyObj_C_Checkbox);
} // init_class_C_Checkbox

public override AL4.AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control; }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Checkbox.hard_link; }
public new Methods_C_Checkbox Do {get{ return (Methods_C_Checkbox)DO;}}
public C_Checkbox() { DO = new Methods_C_Checkbox(this);}
///  Конструктор контрола для переключателя
public static AL4.Ref_obj M_New_checkbox(AL4.Ref_obj X_Form
    , string X_Alias
    , string X_Text)
{
    // Это будущий объект
    AL4.Ref_obj Result= C_Checkbox.NoneObj_C_Checkbox.hard_link;



     
    ///   Создаём объект
     AL4.AL4_object.Object_assign_hard(ref Result, (C_Checkbox.New()).Obj);
     // The form is linked weakly and the alias set before CONSTRUCT; M_create_control reads this
     // form's handle when it creates the native checkbox.
     AL4.AL4_object.Object_assign_weak(ref ((C_Checkbox)Result.Obj.write).F_Form_, X_Form.Obj);
     ((C_Checkbox)Result.Obj.write).F_Alias = X_Alias;

     
    ///   Выполняем оду общую часть конструирования
     ((C_Control)Result.Obj).Do.CONSTRUCT();

     
    ///   А теперь специальную часть
    ///   Конструирование формы переключателя
     C_AL4_form.M_Set_control_caption(Result, X_Text);

    return Result;
} // end of  M_New_checkbox

#region --------- FIELDS -------- 
public new static AL4.FixAStr DATA=new AL4.FixAStr(new string[]{""});// ASTR *  STATIC  AL4.M_build_AL4_astr ( "", 0, 1, 1)
#endregion --------- FIELDS -------- 

} // end of C_Checkbox
}
