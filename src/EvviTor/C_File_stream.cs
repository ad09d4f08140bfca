using System;
using System.Collections.Generic;
using System.Linq;
using AL4;
using RefList = System.Collections.Generic.List<AL4.Ref_obj>;
using IntList = System.Collections.Generic.List<int>;
namespace EvviTor
{
public class C_File_stream : C_Stream
{
public static class E_mode_file
{
public const byte Read = 0;
public const byte Write = 1;
public const byte Read_write = 2;
public const byte Read_anyway = 3;
public const byte Read_write_anyway = 4;
}
public C_File_stream Write
{
get { return (C_File_stream) write; }
set { write = value; }
}
public static new Ref_obj New()
{
C_File_stream Result = new C_File_stream();
Result.hard_link = new Ref_obj(Result, IS_HARD);
Result.weak_link = new Ref_obj(Result, IS_WEAK);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link;
}
public static void Do_init_fields_simple(C_File_stream Result)
{
Result.F_is_closed_stream = false;
Result.F_Encoding = 0;
Result.F_Disable_auto_detect = false;
Result.F_line_buf = "";
Result.F_size_line_buf = 4096;
Result.F_Handle = 0;
Result.F_Path = "";
Result.F_Mode = E_mode_file.Read;
Result.F_Write_only = false;
}
public static void	Do_init_fields_not_simple(C_File_stream Result)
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
C_File_stream Result = new C_File_stream();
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
public static void init_class_C_File_stream()
{
NoneObj_C_File_stream = (C_File_stream) New_nofields().Obj;
NoneObj_C_File_stream.hard_link.Count = -1;
NoneObj_C_File_stream.Is_NONE_object = true;
DummyObj_C_File_stream = (C_File_stream) New_nofields().Obj;
NoneObj_C_File_stream.write = DummyObj_C_File_stream;
NoneObj_C_File_stream.DO = new Noneclass_C_File_stream(NoneObj_C_File_stream);
DummyObj_C_File_stream.DO = new Noneclass_C_File_stream(DummyObj_C_File_stream);
}
public override AL4_object NONE_base_obj()
{
return C_Stream.NoneObj_C_Stream;
}
public override Ref_obj NONE_obj_instance()
{
return NoneObj_C_File_stream.hard_link;
}
public static int First_localize_item_C_File_stream;
public static C_File_stream NoneObj_C_File_stream;
public static C_File_stream DummyObj_C_File_stream;
public Methods_C_File_stream Do
{
get
{
#if DEBUG
if (DO == null) Console.WriteLine("DO == null");
#endif
return ((Methods_C_File_stream) DO);
}
}
public long F_Handle ;
public string F_Path = "";
public byte F_Mode ;
public bool F_Write_only ;
public static Ref_obj	M_Read_file_stream(string X_Path )
{
#if DEBUG
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {  throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
#endif
Ref_obj R = NoneObj_C_File_stream.hard_link;
AL4_object.Object_assign_hard(ref R, New().Obj);
((C_File_stream)R.Obj.write).F_Path = X_Path;
((C_File_stream)R.Obj.write).F_Mode = E_mode_file.Read;
((C_File_stream)R.Obj.write).F_Handle = M_file_stream_open(((C_File_stream)R.Obj).F_Path, ((C_File_stream)R.Obj).F_Mode)
;
return R;
#if DEBUG
}
finally
{
AL4_system.Recursion_counter--;
}
#endif
}
public static Ref_obj	M_Anyway_read_file_stream(string X_Path )
{
#if DEBUG
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {  throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
#endif
Ref_obj R = NoneObj_C_File_stream.hard_link;
AL4_object.Object_assign_hard(ref R, New().Obj);
((C_File_stream)R.Obj.write).F_Path = X_Path;
((C_File_stream)R.Obj.write).F_Mode = E_mode_file.Read_anyway;
((C_File_stream)R.Obj.write).F_Handle = M_file_stream_open(((C_File_stream)R.Obj).F_Path, ((C_File_stream)R.Obj).F_Mode)
;
return R;
#if DEBUG
}
finally
{
AL4_system.Recursion_counter--;
}
#endif
}
public static Ref_obj	M_Write_file_stream(string X_Path
,bool X_Can_read )
{
#if DEBUG
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {  throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
#endif
Ref_obj R = NoneObj_C_File_stream.hard_link;
byte File_mode;
C_System_functions.M_Stop_if_test(X_Path);
File_mode = E_mode_file.Write;
if (X_Can_read)
File_mode = E_mode_file.Read_write;
AL4_object.Object_assign_hard(ref R, New().Obj);
((C_File_stream)R.Obj.write).F_Path = X_Path;
((C_File_stream)R.Obj.write).F_Mode = File_mode;
if (!( X_Can_read))
((C_File_stream)R.Obj.write).F_Write_only = true;
((C_File_stream)R.Obj.write).F_Handle = M_file_stream_open(((C_File_stream)R.Obj).F_Path, ((C_File_stream)R.Obj).F_Mode)
;
return R;
#if DEBUG
}
finally
{
AL4_system.Recursion_counter--;
}
#endif
}
public static long	M_file_stream_open(string X_Path
,byte X_Mode )
{
#if DEBUG
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {  throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
#endif
long R = 0;
if (NATIVE_File_stream.All_streams.Count() == 0)
NATIVE_File_stream.All_streams.Add((System.IO.BufferedStream)null);
int Index = NATIVE_File_stream.All_streams.LastIndexOf((System.IO.BufferedStream)null);
if (Index <= 0)
{
Index = NATIVE_File_stream.All_streams.Count();
NATIVE_File_stream.All_streams.Add((System.IO.BufferedStream)null);
}
System.IO.FileAccess Access = System.IO.FileAccess.Read;
System.IO.FileMode Open_mode = System.IO.FileMode.Open;
System.IO.FileShare Share = System.IO.FileShare.Read;
switch (X_Mode)
{
case E_mode_file.Write:
Access = System.IO.FileAccess.Write;
Open_mode = System.IO.FileMode.Create;
break;
case E_mode_file.Read_write:
Access = System.IO.FileAccess.ReadWrite;
Open_mode = System.IO.FileMode.OpenOrCreate;
Share = System.IO.FileShare.None;
break;
case E_mode_file.Read_anyway:
Share = System.IO.FileShare.Read | System.IO.FileShare.Write | System.IO.FileShare.Delete;
break;
case E_mode_file.Read_write_anyway:
Access = System.IO.FileAccess.ReadWrite;
Share = System.IO.FileShare.Read | System.IO.FileShare.Write | System.IO.FileShare.Delete;
Open_mode = System.IO.FileMode.OpenOrCreate;
break;
}
bool Opened = false;
for (int Attempts = 5; !Opened && Attempts >= 1; Attempts--)
{
try
{
System.IO.FileStream Fs = new System.IO.FileStream(X_Path, Open_mode, Access, Share);
if (Fs.Handle == (IntPtr)(-1))
Fs = new System.IO.FileStream(System_functions.Short_path(X_Path), Open_mode, Access, Share);
Opened = Fs.Handle != (IntPtr)(-1);
if (!Opened)
System.Threading.Thread.Sleep(1);
else
NATIVE_File_stream.All_streams[Index] = new System.IO.BufferedStream(Fs, 16384);
}
catch (Exception e)
{
if (Attempts <= 1)
AL4_system.Any_exception(e);
}
}
if (Opened)
R = Index;
else
R = 0;
return R;
#if DEBUG
}
finally
{
AL4_system.Recursion_counter--;
}
#endif
}
public static void	M_destroy_file_stream(long X_Handle )
{
#if DEBUG
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {  throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
#endif
if (X_Handle < 1 || X_Handle >= NATIVE_File_stream.All_streams.Count() || NATIVE_File_stream.All_streams[(int)X_Handle] == null)
return;
NATIVE_File_stream.All_streams[(int)X_Handle] = null;
#if DEBUG
}
finally
{
AL4_system.Recursion_counter--;
}
#endif
}
public static void	M_get_Size(long X_Handle
,bool X_Is_closed
,ArrayInt X_lo_hi )
{
#if DEBUG
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {  throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
#endif
try
{
if (X_Handle >= 1 && X_Handle < NATIVE_File_stream.All_streams.Count() && NATIVE_File_stream.All_streams[(int)X_Handle] != null && !X_Is_closed)
{
System.IO.BufferedStream Stream = NATIVE_File_stream.All_streams[(int)X_Handle];
if (!Stream.CanRead)
return;
X_lo_hi.set_int(0, (int)Stream.Length);
X_lo_hi.set_int(1, (int)(Stream.Length >> 32));
}
}
catch (Exception)
{
}
#if DEBUG
}
finally
{
AL4_system.Recursion_counter--;
}
#endif
}
public static void	M_set_Size1(long X_Handle
,bool X_Is_closed
,ArrayInt X_lo_hi )
{
#if DEBUG
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {  throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
#endif
try
{
if (X_Handle >= 1 && X_Handle < NATIVE_File_stream.All_streams.Count() && NATIVE_File_stream.All_streams[(int)X_Handle] != null && !X_Is_closed)
{
System.IO.BufferedStream Stream = NATIVE_File_stream.All_streams[(int)X_Handle];
if (!Stream.CanWrite)
return;
long New_size = (X_lo_hi.get_int(0) & 0xFFFFFFFFL) | X_lo_hi.get_int(1) << 16 << 16;
Stream.SetLength(New_size);
}
}
catch (Exception)
{
}
#if DEBUG
}
finally
{
AL4_system.Recursion_counter--;
}
#endif
}
public static void	M_get_Position(long X_Handle
,bool X_Is_closed
,ArrayInt X_lo_hi )
{
#if DEBUG
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {  throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
#endif
if (X_Handle >= 1 && X_Handle < NATIVE_File_stream.All_streams.Count() && NATIVE_File_stream.All_streams[(int)X_Handle] != null)
{
if (X_Is_closed)
return;
long Position = NATIVE_File_stream.All_streams[(int)X_Handle].Position;
X_lo_hi.set_int(0, (int)Position);
X_lo_hi.set_int(1, (int)(Position >> 32));
}
#if DEBUG
}
finally
{
AL4_system.Recursion_counter--;
}
#endif
}
public static void	M_do_Set_pos(long X_Handle
,long X_New_lo
,long X_New_hi
,byte X_Disp )
{
#if DEBUG
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {  throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
#endif
try
{
if (X_Handle < 1 || X_Handle >= NATIVE_File_stream.All_streams.Count() || NATIVE_File_stream.All_streams[(int)X_Handle] == null)
return;
System.IO.BufferedStream Stream = NATIVE_File_stream.All_streams[(int)X_Handle];
if (!Stream.CanSeek)
return;
if (Stream.Position > Stream.Length)
Stream.SetLength(Stream.Position);
Stream.Flush();
long New_pos = X_New_lo | X_New_hi << 32;
switch (X_Disp)
{
case E_disp.Current:
New_pos += Stream.Position;
break;
case E_disp.Ending:
New_pos = Stream.Length + New_pos;
break;
}
if (New_pos < 0)
New_pos = 0;
if (New_pos >= Stream.Length)
New_pos = Stream.Length;
Stream.Seek(New_pos, System.IO.SeekOrigin.Begin);
}
catch (Exception)
{
}
#if DEBUG
}
finally
{
AL4_system.Recursion_counter--;
}
#endif
}
public static void	M_do_Close(long X_Handle )
{
#if DEBUG
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {  throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
#endif
try
{
if (X_Handle < 1 || X_Handle >= NATIVE_File_stream.All_streams.Count() || NATIVE_File_stream.All_streams[(int)X_Handle] == null)
return;
System.IO.BufferedStream Stream = NATIVE_File_stream.All_streams[(int)X_Handle];
if (Stream != null)
Stream.Close();
}
catch (Exception)
{
}
#if DEBUG
}
finally
{
AL4_system.Recursion_counter--;
}
#endif
}
public static long	M_minimum_index(long X_I )
{
#if DEBUG
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {  throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
#endif
long R = 0;
R = X_I;
if (X_I < 0)
{
R = 0;
}
return R;
#if DEBUG
}
finally
{
AL4_system.Recursion_counter--;
}
#endif
}
public static long	M_do_Read_bytes(long X_Handle
,ArrayByte X_Dest )
{
#if DEBUG
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {  throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
#endif
long R = 0;
if (X_Handle < 1 || X_Handle >= NATIVE_File_stream.All_streams.Count() || NATIVE_File_stream.All_streams[(int)X_Handle] == null)
return 0;
System.IO.BufferedStream Stream = NATIVE_File_stream.All_streams[(int)X_Handle];
if (!Stream.CanRead)
return 0;
try
{
byte[] Buffer = new byte[X_Dest.Count];
int To_read = X_Dest.Count;
if (To_read > Stream.Length - Stream.Position)
To_read = (int)(Stream.Length - Stream.Position);
R = Stream.Read(Buffer, 0, To_read);
for (int i = 0; i < R; i++)
X_Dest[i] = Buffer[i];
}
catch (Exception e)
{
AL4_system.Any_exception(e);
}
return R;
#if DEBUG
}
finally
{
AL4_system.Recursion_counter--;
}
#endif
}
public static long	M_do_Write_bytes(long X_Handle
,ArrayByte X_Source )
{
#if DEBUG
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {  throw new TooDeepRecursionException();}
AL4_system.Recursion_counter++;
try
{
#endif
long R = 0;
if (X_Handle < 1 || X_Handle >= NATIVE_File_stream.All_streams.Count() || NATIVE_File_stream.All_streams[(int)X_Handle] == null)
return 0;
System.IO.BufferedStream Stream = NATIVE_File_stream.All_streams[(int)X_Handle];
try
{
long Start = Stream.Position;
byte[] Buffer = new byte[X_Source.Count];
X_Source.ToBytes(Buffer, 0, X_Source.Count);
Stream.Write(Buffer, 0, X_Source.Count);
R = (int)(Stream.Position - Start);
}
catch (Exception e)
{
AL4_system.Any_exception(e);
}
return R;
#if DEBUG
}
finally
{
AL4_system.Recursion_counter--;
}
#endif
}
public C_File_stream()
{
DO = new Methods_C_File_stream(this);
}
public static FixAStr DATA = new FixAStr(new string[]{""});
public static string[]	Names_E_mode_file  = 
new string[]{ "'READ'", "'WRITE'", "'READ_WRITE'", "'READ_ANYWAY'", "'READ_WRITE_ANYWAY'"};
}
}
