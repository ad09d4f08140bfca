//AL4 generated file!!! think in AL4, do not modify C# directly !!!
namespace EvviTor
{ 
//AL4 generated file!!! C# names are mangled, use names in AL4 sources!!!
public class Methods_C_Long_int : AL4.Methods_AL4_object
{public C_Long_int THIS { get { if (This_obj == null) return C_Long_int.NoneObj_C_Long_int; else return (C_Long_int)This_obj;} }
public Methods_C_Long_int(C_Long_int obj_this) { This_obj=obj_this; }
/// <summary>
/// This constructor does not set This_obj; THIS returns C_Long_int.NoneObj_C_Long_int while
/// This_obj is null.
/// </summary>
public Methods_C_Long_int() {}
public override void CONSTRUCT() {base.CONSTRUCT(); }
} }
