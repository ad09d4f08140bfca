using System;
using System.Collections.Generic;
using AL4;
using RefList = System.Collections.Generic.List<AL4.Ref_obj>;
using IntList = System.Collections.Generic.List<int>;
namespace EvviTor
{
public class C_Stream : AL4_object
{
public static class E_disp
{
public const byte Beginning = 0;
public const byte Current = 1;
public const byte Ending = 2;
}
public C_Stream Write
{
get { return (C_Stream) write; }
set { write = value; }
}
public static new Ref_obj New()
{
C_Stream Result = new C_Stream();
Result.hard_link = new Ref_obj(Result, IS_HARD);
Result.weak_link = new Ref_obj(Result, IS_WEAK);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link;
}
public static void Do_init_fields_simple(C_Stream Result)
{
Result.F_is_closed_stream = false;
Result.F_Encoding = 0;
Result.F_Disable_auto_detect = false;
Result.F_line_buf = "";
Result.F_size_line_buf = 4096;
}
public static void	Do_init_fields_not_simple(C_Stream Result)
{
#if DEBUG
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {  throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
#endif
#if DEBUG
}
finally
{
AL4_system.Recursion_counter--;
}
#endif
}
public static new Ref_obj New_nofields()
{
C_Stream Result = new C_Stream();
Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
Result.weak_link = new Ref_obj(Result, IS_WEAK);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}
public static new Ref_obj New_owned(Ref_obj owner)
{
Ref_obj Result = New();
(Result.Obj).Owned_by(owner);
return Result;
}
public static void init_class_C_Stream()
{
NoneObj_C_Stream = (C_Stream) New_nofields().Obj;
NoneObj_C_Stream.hard_link.Count = -1;
NoneObj_C_Stream.Is_NONE_object = true;
DummyObj_C_Stream = (C_Stream) New_nofields().Obj;
NoneObj_C_Stream.write = DummyObj_C_Stream;
NoneObj_C_Stream.DO = new Noneclass_C_Stream(NoneObj_C_Stream);
DummyObj_C_Stream.DO = new Noneclass_C_Stream(DummyObj_C_Stream);
}
public override AL4_object NONE_base_obj()
{
return null;
}
public override Ref_obj NONE_obj_instance()
{
return NoneObj_C_Stream.hard_link;
}
public static int First_localize_item_C_Stream;
public static C_Stream NoneObj_C_Stream;
public static C_Stream DummyObj_C_Stream;
public Methods_C_Stream Do
{
get
{
#if DEBUG
if (DO == null) Console.WriteLine("DO == null");
#endif
return ((Methods_C_Stream) DO);
}
}
public bool F_is_closed_stream ;
public string F_line_buf  = "";
public byte F_Encoding ;
public bool F_Disable_auto_detect ;
public long F_size_line_buf ;
public static FixAStr DATA = new FixAStr(new string[]{""});
public C_Stream()
{
DO = new Methods_C_Stream(this);
}
public static string[]	Names_E_disp  = 
new string[]{ "'BEGINNING'", "'CURRENT'", "'ENDING'"};
}
}
