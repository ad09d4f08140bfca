using System;
using System.Collections;
using System.Runtime.CompilerServices;
using AL4;

namespace EvviTor 
{
/// <summary>
/// In-memory stream over one contiguous byte buffer. F_current_position and F_current_size are byte
/// offsets into F_Memory, and both are 0 for a new stream.
/// </summary>
public class C_Memory_stream_contig : C_Stream
{
public static int First_localize_item_C_Memory_stream_contig = 0;
public static C_Memory_stream_contig NoneObj_C_Memory_stream_contig;
public static C_Memory_stream_contig DummyObj_C_Memory_stream_contig;
public new C_Memory_stream_contig Write
{
	get { return (C_Memory_stream_contig)write; }
	set { write = value; }
}
public DynAByte F_Memory; // Pole_class
public long/*nonstatic*/ F_current_position;
public long/*nonstatic*/ F_current_size;
/// <summary>
/// Builds a full instance. It creates both links, aims Write at the object itself, points the
/// methods object back at it through the weak link, then sets the fields. The caller owns the
/// returned hard link.
/// </summary>
public static Ref_obj New() 
	{
	C_Memory_stream_contig Result = new C_Memory_stream_contig();
	Result.hard_link = new Ref_obj( Result, 0 /* hard link */ );
	Result.weak_link = new Ref_obj( Result, 1 /* simple link */ );
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link; 
	}
public static void Do_init_fields_simple(C_Memory_stream_contig Result)
	{
	Result.F_is_closed_stream = false;
	Result.F_Encoding = (byte)(0);
	Result.F_Disable_auto_detect = false;
	Result.F_line_buf = "";
	Result.F_size_line_buf = (long)(4096);
	Result.F_current_position = (long)(0);
	Result.F_current_size = (long)(0);
	}
/// <summary>
/// Kept apart from the simple fields so New_nofields can skip the allocation. The NONE and dummy
/// instances therefore have no F_Memory, and their Noneclass methods never touch it.
/// </summary>
public static void Do_init_fields_not_simple(C_Memory_stream_contig Result)
	{
	Result.F_Memory = new /* stack? */ AL4.DynAByte(); 
	}
/// <summary>
/// Same wiring as New, but with link kind 2 and no field initialisation. In this file it is used
/// only for the NONE and dummy instances.
/// </summary>
public static Ref_obj New_nofields() 
	{
	C_Memory_stream_contig Result = new C_Memory_stream_contig();
	Result.hard_link = new Ref_obj( Result, 2 /* hard link without fields */ );
	Result.weak_link = new Ref_obj( Result, 1 /* simple link */ );
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	return Result.hard_link; 
	}
public static Ref_obj New_owned( Ref_obj owner )
	{
	Ref_obj /* hl */ Result = New();
	Result.Obj.Owned_by( owner );
	return Result;
	}
/* Local temporary variables */
public static FixAStr DATA = new FixAStr( "" );
/// <summary>
/// Must run before any M_File_to_memory call, which starts from NoneObj's hard link. Writes through
/// the NONE object go to the dummy, so the shared NONE instance stays unchanged.
/// </summary>
public static void init_class_C_Memory_stream_contig()
	{
	NoneObj_C_Memory_stream_contig = (C_Memory_stream_contig)( New_nofields().Obj );
	NoneObj_C_Memory_stream_contig.hard_link.Count = -1; // never delete me
	NoneObj_C_Memory_stream_contig.Is_NONE_object = true;
	DummyObj_C_Memory_stream_contig = (C_Memory_stream_contig)( New_nofields().Obj );
	NoneObj_C_Memory_stream_contig.write = DummyObj_C_Memory_stream_contig;
	NoneObj_C_Memory_stream_contig.DO = new Noneclass_C_Memory_stream_contig(NoneObj_C_Memory_stream_contig);
	DummyObj_C_Memory_stream_contig.DO = new Noneclass_C_Memory_stream_contig(DummyObj_C_Memory_stream_contig);
	}
public override AL4_object NONE_base_obj() { return /*parent*/ C_Stream.NoneObj_C_Stream; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Memory_stream_contig.hard_link; }
public new Methods_C_Memory_stream_contig Do { get { return (Methods_C_Memory_stream_contig) DO; } }
/* der Konstruktor im Sinne von AL3 (Element JSON) ist in C_Memory_stream_contig */
public C_Memory_stream_contig()
{
DO = new Methods_C_Memory_stream_contig(this);
}
/// <summary>
/// Reads the whole file at X_Path into a new memory stream positioned at byte 0. Result stays the
/// NONE stream until the memory stream is created.
/// </summary>
public static Ref_obj M_File_to_memory( string X_Path )
{
Ref_obj /* str */ Result = NoneObj_C_Memory_stream_contig.hard_link;
Ref_obj /* str */ F = C_File_stream.NoneObj_C_File_stream.hard_link;
/* local tmp variables */
Ref_obj /* int */ Tmp_1_int = C_Long_int.St_long.New();
Ref_obj /* int */ Tmp_2_int = C_Long_int.St_long.New();
Ref_obj /* int */ Tmp_3_int = C_Long_int.St_long.New();
// Order matters here. The buffer is allocated to the file size before that many bytes are copied,
// and the file is closed before the position is reset to the beginning.
try
	{
/* local dyn (program local) vars */
/* inline translated FUNCTION my/File_to_memory */
/* dyn2 file_stream F; Result.hard_link*/
AL4_object.Object_assign_hard( ref F, C_File_stream.M_Anyway_read_file_stream( X_Path).Obj);
/* inline DISCARD_STACK_OBJECT */
F.Ref_dec_hard();
/* Result memory FILL*/
AL4_object.Object_assign_hard( ref Result, New().Obj);
/* Converting C_Int_auto into C_Long_int */
/* Converting C_Int_auto into C_Long_int */
AL4_object.Object_assign_hard( ref Tmp_1_int, ((C_File_stream)(F.Obj)).Do.M_Size().Obj);
/* inline DISCARD_STACK_OBJECT */
Tmp_1_int.Ref_dec_hard();
((C_Memory_stream_contig)(Result.Obj)).Do.M_Allocate( C_Long_int.M_To_int( Tmp_1_int/*Stack save global nummeric*/));
/* memory.Copy_part_of_stream F */
/* Converting C_Int_auto into C_Long_int */
AL4_object.Object_assign_hard( ref Tmp_2_int, ((C_File_stream)(F.Obj)).Do.M_Size().Obj);
/* inline DISCARD_STACK_OBJECT */
Tmp_2_int.Ref_dec_hard();
((C_Memory_stream_contig)(Result.Obj)).Do.M_Copy_part_of_stream( F, Tmp_2_int);
((C_File_stream)(F.Obj)).Do.M_Close();
/* memory.Set_pos (0,0) */
/* Converting Int into C_Long_int */
AL4_object.Object_assign_hard( ref Tmp_3_int, C_Long_int.M_To_long_from_int( 0L).Obj);
/* inline DISCARD_STACK_OBJECT */
Tmp_3_int.Ref_dec_hard();
((C_Memory_stream_contig)(Result.Obj)).Do.M_Set_pos( Tmp_3_int, C_Stream.E_disp.Beginning);
return Result;
}
finally
{
// Runs on success and on an exception, releasing the file link and the three temporaries. Result
// is not released, because its hard link passes to the caller.
F.Ref_dec_hard();
Tmp_1_int.Discard_struct();
Tmp_2_int.Discard_struct();
Tmp_3_int.Discard_struct();
}
}
}
/// <summary>
/// Methods of the NONE and dummy streams. Every call does nothing and reports an empty stream: size
/// and position NONE, capacity 0, no bytes, an empty line.
/// </summary>
public class Noneclass_C_Memory_stream_contig : Methods_C_Memory_stream_contig
{
public Noneclass_C_Memory_stream_contig( C_Memory_stream_contig obj_this ) : base ( obj_this ) { }
public override void Erase() {
}
public override Ref_obj M_Size () {
return /* int */ C_Long_int.St_long.NoneObj_St_long.hard_link;
/* return type C_Int_auto */
}
public override Ref_obj M_Position () {
return /* int */ C_Long_int.St_long.NoneObj_St_long.hard_link;
/* return type C_Int_auto */
}
public override void M_Set_pos ( Ref_obj /* int */ X_New, /*byte*/  byte X_Disp) {
}
public override /*long */ long M_Capacity () {
return (long)( 0);
/* return volume  */
}
public override void M_Set_capacity ( /*long */ long X_Value) {
}
public override void M_Allocate ( /*long */ long X_Value) {
}
public override void M_Close () {
}
public override /*bool*/ bool M_Closed () {
return /*new*/ false;
/* return pole */
}
public override /*bool*/  bool M_Load_bytes ( /*(pole)*/ ArrayByte X_Dest, /*long*/ long /*dyn/static*/ X_Count) {
return /*new*/ false;
/* return pole */
}
public override /*long*/  long M_Read_bytes ( /*(pole)*/ ArrayByte X_Dest) {
return /*new*/ 0L;
/* return volume (21) */
}
public override /*byte*/  byte M_Read_byte () {
return /*new*/ 0;
/* return j4 volume */
}
public override /*long*/  long M_Save_bytes ( /*@(pole)*/ ArrayByte X_Source) {
return /*new*/ 0L;
/* return volume (21) */
}
public override void M_Write_byte ( /*byte*/ byte /*j4 dyn/bin */ X_B) {
}
public override void M_Copy_part_of_stream ( Ref_obj /* Type C_Stream_AL3 */ X_Source, /*long*/ Ref_obj /*dyn*/ /* Type C_Int_auto */ X_Len) {
}
public override /*string*/ String M_Get_line () {
return /*new*/ "";
/* return j4 string */
}
}
}
