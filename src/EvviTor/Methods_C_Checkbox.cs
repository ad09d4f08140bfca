/*
 * Holds the checkbox behaviour: creating the native checkbox on the owning form, reading and
 * setting its checked state through C_AL4_form, and keeping radio-group exclusivity. The checked
 * state is read from the native control on each call rather than from a field. Given a checked
 * box, M_radio_select unchecks every other checked box in the same non-zero group among the form's
 * children.
 */
namespace EvviTor
{
public partial class Methods_C_Checkbox : Methods_C_Control
{
/// <summary>
/// Falls back to the None checkbox when no object is bound, so THIS is not null once class setup
/// has run.
/// </summary>
public new C_Checkbox THIS {get {if (((object)(This_obj)) == null) { return C_Checkbox.NoneObj_C_Checkbox; } else { return (C_Checkbox)This_obj;}}}
public Methods_C_Checkbox(C_Checkbox obj_this) { This_obj = obj_this; }
public Methods_C_Checkbox(){}

///  Создаёт визуальный контрол- Переключатель.
public override void M_create_control()
{
    // The depth check throws before the counter is raised and before try, so that throw leaves the
    // counter balanced. Inside, a TooDeepRecursionException is reported and then rethrown while
    // nested (counter above 1), or swallowed at the outermost level.
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();};
    AL4.AL4_system.Recursion_counter++;
    try
    {
        ((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_do_create_checkbox(
    ((C_Form)((C_Checkbox)THIS.hard_link.Obj).F_Form_.Obj).F_Handle, 
    THIS.hard_link);

        return;
    }
    catch (AL4.TooDeepRecursionException Te)
    {
        AL4.AL4_system.Any_exception(Te);
        if (AL4.AL4_system.Recursion_counter > 1) {throw;};
        return;
    }
    finally
    {
        AL4.AL4_system.Recursion_counter--;
    };
} // end of  M_create_control


///  Активен
public virtual bool M_Checked()
{
    bool Result = false;

    Result = C_AL4_form.M_Get_checkbox_checked(
        THIS.hard_link);

    return Result;
} // end of  M_Checked

public virtual void M_Set_check(bool X_Checked)
{
    C_AL4_form.M_Set_checkbox_checked(
        THIS.hard_link, 
    X_Checked);
} // end of  M_Set_check

///  Установливает/Снимает отметку с переключателя на противоположные
public virtual void M_Invert()
{
    bool Loc_V = false;

    // Negates the state read back from the native control, not F_local_checked, and writes it
    // back.
    Loc_V = !C_AL4_form.M_Get_checkbox_checked(
        THIS.hard_link
);

    C_AL4_form.M_Set_checkbox_checked(
        THIS.hard_link, 
        Loc_V);
} // end of  M_Invert

///  Принадлежность к группе отметок
public virtual void M_Set_radio_group(long X_Value)
{
    ((C_Checkbox)THIS.hard_link.Obj.write).F_Radio_group = X_Value;
} // end of  M_Set_radio_group

public virtual void M_radio_select(AL4.Ref_obj X_Ch)
{
    // Starts at the C_Control None link so the finally block has a Ref_obj to release even when
    // the early return fires.
    AL4.Ref_obj Loc_C_Checkbox = C_Control.NoneObj_C_Control.hard_link;
   try{

    // An unchecked box or group 0 means no exclusivity applies, so nothing is cleared.
    if (!((C_Checkbox)X_Ch.Obj).Do.M_Checked() || ((C_Checkbox)X_Ch.Obj).F_Radio_group == 0) return;

    // могут быть думмированные, а их Count при вызове M_radio_select не установлен!!!
    // так что не брать For_count

    for (int FOR_ctrl = ((C_Form)((C_Checkbox)THIS.hard_link.Obj).F_Form_.Obj).F_Child.Count, FOR_ctrl_i = 0; FOR_ctrl_i < FOR_ctrl; FOR_ctrl_i++)
    {
        AL4.AL4_object.Object_assign_hard(ref Loc_C_Checkbox, ((C_Form)((C_Checkbox)THIS.hard_link.Obj).F_Form_.Obj).F_Child.get_obj(FOR_ctrl_i).Obj);
// Post-decrement: check_long_operation runs only when the shared counter was already below zero
// before this step.
if ((AL4.AL4_system.global_activity_counter --)<0) AL4.AL4_system.check_long_operation();

        // If As_obj yields the None checkbox for a child, that child's F_Radio_group is the C#
        // default 0, which cannot equal X_Ch's non-zero group, so it is passed over. X_Ch itself
        // is skipped by identity.
        if (((C_Checkbox)(AL4.AL4_system.As_obj(Loc_C_Checkbox, C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj)).F_Radio_group == ((C_Checkbox)X_Ch.Obj).F_Radio_group)
        if (((object)(Loc_C_Checkbox.Obj)) != ((object)(X_Ch.Obj)))
        if (((C_Checkbox)(AL4.AL4_system.As_obj(Loc_C_Checkbox, C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj)).Do.M_Checked())
        {
            ((C_Checkbox)(AL4.AL4_system.As_obj(Loc_C_Checkbox, C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj)).Do.M_Set_check(false);
        };
    };
    
return;
   }
   finally
    {
    // Releases the hard reference held by the loop variable, both on normal return and when an
    // exception leaves the loop.
    Loc_C_Checkbox.Ref_dec_hard();
    }
;
} // end of  M_radio_select


} // end of Methods_C_Checkbox
}
