namespace EvviTor
{
public partial class Noneclass_C_Combo : Methods_C_Combo
{
/// <summary>
/// Every override is a no-op. Counts and indexes are 0 and text is "".
/// </summary>
public Noneclass_C_Combo(C_Combo obj_this):base(obj_this){}
public override void Erase() { }

///  Создаёт визуальный контрол- Комбо-бокс.
public override void M_create_control()
{
} // end of  M_create_control

///  Удаляет все строчки из field - a. 
public override void M_Clear()
{
} // end of  M_Clear

///  Устанавливает items
public override void M_Set_items(string X_V)
{
} // end of  M_Set_items

///  Массив строк в items
public override void M_Set_array(AL4.ArrayStr X_V)
{
} // end of  M_Set_array

///  Количество ячеек - строчек
public override long M_Count()
{
    long Result = 0;


    return Result;
} // end of  M_Count

///  Функция геттер
public override string M_Get_item(long X_Row, long X_Col)
{
    string Result = "";

    Result = "";

    return Result;
} // end of  M_Get_item

///  Сеттер
public override void M_Set_item(long X_Row, long X_Col, string X_Value)
{
} // end of  M_Set_item

///  Добавляет строчку
public override long M_Add_item(string X_A)
{
    long Result = 0;

    return Result;
} // end of  M_Add_item

///  Возвращает выбранную строчку в случае комбо-бокса. 
public override string M_Get_text()
{
    string Result = "";

    return Result;
} // end of  M_Get_text

///  Номер выбранной строчки в случае combo-бокса. 
/**
  или -1 если данных нет

*/
public override long M_Current()
{
    // Returns 0 here, not the -1 described above for an empty combo.
    long Result = 0;


    return Result;
} // end of  M_Current

///  Выбрать строчку
public override void M_Select(long X_Index)
{
} // end of  M_Select

} // end of Noneclass_C_Combo
}
