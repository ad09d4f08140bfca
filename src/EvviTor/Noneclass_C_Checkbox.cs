namespace EvviTor
{
public partial class Noneclass_C_Checkbox : Methods_C_Checkbox
{
/// <summary>
/// Every override in this class does nothing. M_Checked is always false, so radio deselection never
/// acts on it.
/// </summary>
public Noneclass_C_Checkbox(C_Checkbox obj_this):base(obj_this){}
/// <summary>
/// Erase is a no-op here.
/// </summary>
public override void Erase() { }
///  Создаёт визуальный контрол- Переключатель.
public override void M_create_control()
{
} // end of  M_create_control

///  Активен
public override bool M_Checked()
{
    bool Result = false;


    return Result;
} // end of  M_Checked

public override void M_Set_check(bool X_Checked)
{
} // end of  M_Set_check

///  Установливает/Снимает отметку с переключателя на противоположные
public override void M_Invert()
{
} // end of  M_Invert

///  Принадлежность к группе отметок
public override void M_Set_radio_group(long X_Value)
{
} // end of  M_Set_radio_group

public override void M_radio_select(AL4.Ref_obj X_Ch)
{
} // end of  M_radio_select

} // end of Noneclass_C_Checkbox
}
