/*
 * Holds the combo-box behaviour, mapping the generic control operations (clear, count, get and set
 * item, current text) onto C_AL4_form calls keyed by the native handle in F_Handle. No item list
 * is kept on the object; every read asks the native control for its count and values. Row bounds
 * are checked against that live count, column arguments are ignored, and out-of-range reads give
 * an empty string. The overridden methods share the recursion guard of the other controls, and
 * M_Select also notifies the owning form.
 */
namespace EvviTor
{
public partial class Methods_C_Combo : Methods_C_Control
{
public new C_Combo THIS {get {if (((object)(This_obj)) == null) { return C_Combo.NoneObj_C_Combo; } else { return (C_Combo)This_obj;}}}
public Methods_C_Combo(C_Combo obj_this) { This_obj = obj_this; }
public Methods_C_Combo(){}

public override void M_create_control()
{
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();};
    AL4.AL4_system.Recursion_counter++;
    try
    {
    ((C_Control)THIS.hard_link.Obj.write).F_Can_anchor_bottom = true;
    ((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_do_create_combo(
        ((C_Form)((C_Combo)THIS.hard_link.Obj).F_Form_.Obj).F_Handle, 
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
    }
;
} // end of  M_create_control

///  Удаляет все строчки из field - a. 
public override void M_Clear()
{
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();};
    AL4.AL4_system.Recursion_counter++;
    try
    {
    // An empty items string clears the list; it is the same call that M_Set_items makes.
    C_AL4_form.M_Set_combo_items(((C_Combo)THIS.hard_link.Obj).F_Handle, "");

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
    }
;
} // end of  M_Clear

///  Устанавливает items
public virtual void M_Set_items(string X_V)
{
    C_AL4_form.M_Set_combo_items(
        ((C_Combo)THIS.hard_link.Obj).F_Handle, X_V);
} // end of  M_Set_items

///  Массив строк в items
public virtual void M_Set_array(AL4.ArrayStr X_V)
{
    string Loc_items = "";
    string Loc_line = "";
    string Loc_Rstr = "";

   
    // Each element is followed by CR and LF, so for "a","b" the joined text is a, CR, LF, b, CR,
    // LF, six characters.
    for (int elem_S = 0, stop_S = (X_V.Count) - (1), FOR_Ind = elem_S; FOR_Ind <= stop_S; FOR_Ind ++)
    {
        Loc_line = (X_V.get_str(FOR_Ind));
if ((AL4.AL4_system.global_activity_counter --)<0) AL4.AL4_system.check_long_operation();

        Loc_items = "" + Loc_items + Loc_line + AL4.AL4_system.From_character_code((13)) + AL4.AL4_system.From_character_code((10));
    };

    // The end argument subtracts one plus both separator lengths from the total; with
    // single-character CR and LF, the length 6 for "a","b" gives 3.
    Loc_Rstr = AL4.AL4_system.Substring(Loc_items, 0, Loc_items.Length - 1
    - AL4.AL4_system.From_character_code((13)).Length - AL4.AL4_system.From_character_code((10)).Length);

    C_AL4_form.M_Set_combo_items(((C_Combo)THIS.hard_link.Obj).F_Handle, Loc_Rstr);
} // end of  M_Set_array

///  Количество ячеек - строчек
public override long M_Count()
{
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();};
    AL4.AL4_system.Recursion_counter++;
    long Result = 0;

    try {
    // The count comes straight from the native control; a TooDeepRecursionException at the outer
    // level yields 0.
    Result = C_AL4_form.M_Get_combo_count_items(((C_Combo)THIS.hard_link.Obj).F_Handle);
    return Result;
   }
   catch (AL4.TooDeepRecursionException Te)
   {
       AL4.AL4_system.Any_exception(Te);
       if (AL4.AL4_system.Recursion_counter > 1) {throw;};
       return 0;
   }
   
   finally
    {
        AL4.AL4_system.Recursion_counter--;
    }
;
} // end of  M_Count

///  Функция геттер
public override string M_Get_item(long X_Row, long X_Col)
{
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();};
    AL4.AL4_system.Recursion_counter++;
    string Result = "";

    try {
    Result = "";
    // X_Col is not used. Rows outside 0 to count minus one return the empty string, so with 3
    // items both row 3 and row -1 give "".
    if (X_Row >= 0)
    if (X_Row < C_AL4_form.M_Get_combo_count_items(((C_Combo)THIS.hard_link.Obj).F_Handle))
    {
        Result = C_AL4_form.M_Combo_get_item(((C_Combo)THIS.hard_link.Obj).F_Handle, X_Row);
    };
    return Result;
   }
   catch (AL4.TooDeepRecursionException Te)
   {
       AL4.AL4_system.Any_exception(Te);
       if (AL4.AL4_system.Recursion_counter > 1) {throw;};
       return "";
   }
   
   finally
    {
        AL4.AL4_system.Recursion_counter--;
    }
;
} // end of  M_Get_item

///  Сеттер
public override void M_Set_item(long X_Row, long X_Col, string X_Value)
{
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();};
    AL4.AL4_system.Recursion_counter++;
    try
    {
    // An existing row is replaced, a row equal to the count is appended, and any other index is
    // ignored; with 3 items, row 3 adds a fourth item and row 5 does nothing.
    if (X_Row >= 0)
    if (X_Row < C_AL4_form.M_Get_combo_count_items(((C_Combo)THIS.hard_link.Obj).F_Handle))
    {
        C_AL4_form.M_Combo_set_item(
            ((C_Combo)THIS.hard_link.Obj).F_Handle, X_Row, X_Value);
        return;
    };

    if (X_Row == C_AL4_form.M_Get_combo_count_items(((C_Combo)THIS.hard_link.Obj).F_Handle))
    {
        C_AL4_form.M_Add_combo_item(
            ((C_Combo)THIS.hard_link.Obj).F_Handle, X_Value);
    };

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
    }
;
} // end of  M_Set_item

///  Добавляет строчку
public virtual long M_Add_item(string X_A)
{
    long Result = 0;

    // Returns whatever M_Add_combo_item reports for the new item.
    Result = C_AL4_form.M_Add_combo_item(((C_Combo)THIS.hard_link.Obj).F_Handle, X_A);
    return Result;
} // end of  M_Add_item

///  Возвращает выбранную строчку в случае комбо-бокса. 
public override string M_Get_text()
{
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();};
    AL4.AL4_system.Recursion_counter++;
    string Result = "";
    long Loc_index = 0;

    try {
    // A current index outside the item range, such as the -1 that M_Current documents for no data,
    // yields an empty string.
    Loc_index = C_AL4_form.M_Get_combo_current_index(((C_Combo)THIS.hard_link.Obj).F_Handle);
    Result = "";
    if (Loc_index >= 0)
    if (Loc_index < C_AL4_form.M_Get_combo_count_items(((C_Combo)THIS.hard_link.Obj).F_Handle))
    {
        Result = C_AL4_form.M_Combo_get_item(((C_Combo)THIS.hard_link.Obj).F_Handle, Loc_index);
    };

    return Result;
   }
   catch (AL4.TooDeepRecursionException Te)
   {
       AL4.AL4_system.Any_exception(Te);
       if (AL4.AL4_system.Recursion_counter > 1) {throw;};
       return "";
   }
   
   finally
    {
        AL4.AL4_system.Recursion_counter--;
    }
;
} // end of  M_Get_text

///  Номер выбранной строчки в случае combo-бокса. 
/**
  или -1 если данных нет

*/
public virtual long M_Current()
{
    long Result = 0;

    Result = C_AL4_form.M_Get_combo_current_index(((C_Combo)THIS.hard_link.Obj).F_Handle);


    return Result;
} // end of  M_Current

///  Выбрать строчку
public virtual void M_Select(long X_Index)
{
    // After the native selection changes, the owning form's M_Any_change runs, so a selection made
    // from code also reaches the form's change handling.
    C_AL4_form.M_Set_combo_current_index(((C_Combo)THIS.hard_link.Obj).F_Handle, X_Index);
    ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
} // end of  M_Select


} // end of Methods_C_Combo
}
