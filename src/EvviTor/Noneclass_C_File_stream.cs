/*
 * Gives the NONE and dummy file stream objects a methods object in which every override does
 * nothing: erasing, positioning and closing are no-ops, size and position return the shared NONE
 * long, the predicates report false and byte counts are 0, so calls on an empty stream reference
 * never reach the file table.
 */
using System.Collections.Generic;
using AL4;
using RefList = System.Collections.Generic.List<AL4.Ref_obj>;
using IntList = System.Collections.Generic.List<int>;
namespace EvviTor
{
public class Noneclass_C_File_stream : Methods_C_File_stream
{
public Noneclass_C_File_stream(C_File_stream obj_this) : base(obj_this)
{
}
public override void Erase()
{
}
public override Ref_obj M_Size()
{
return C_Long_int.St_long.NoneObj_St_long.hard_link;
}
public override Ref_obj M_Position()
{
return C_Long_int.St_long.NoneObj_St_long.hard_link;
}
public override void	M_Set_pos(Ref_obj X_New
,byte X_Disp)
{
}
public override bool	M_Ended()
{
return false;
}
public override void	M_Close()
{
}
public override bool	M_Closed()
{
return false;
}
public override bool	M_Load_bytes(ArrayByte X_Dest
, long X_Count)
{
return false;
}
public override long	M_Read_bytes(ArrayByte X_Dest)
{
return 0;
}
public override long	M_Save_bytes(ArrayByte X_Source)
{
return 0;
}
}
}
