using System;
using System.Collections.Generic;
//AL4 generated file!!! think in AL4, do not modify C# directly !!!
namespace EvviTor
{ 
//AL4 generated file!!! C# names are mangled, use names in AL4 sources!!!
public class C_Localize_str : AL4.AL4_object
{
public C_Localize_str Write { get { return (C_Localize_str)write; } set { write=value; } }
//;base_init
public static AL4.Ref_obj New() 
{
C_Localize_str obj = new C_Localize_str();
obj.hard_link = new AL4.Ref_obj(obj, IS_HARD);
obj.weak_link = new AL4.Ref_obj(obj, IS_WEAK);obj.Write=obj;
obj.Do.This_obj = obj.weak_link.Obj;
Do_init_fields_simple(obj);
Do_init_fields_not_simple(obj);
return obj.hard_link;
}
public static void Do_init_fields_simple(C_Localize_str Result) 
{
}
public static void Do_init_fields_not_simple(C_Localize_str Result) 
{

}
//;nonebase_init
public static AL4.Ref_obj New_nofields() 
{
C_Localize_str obj = new C_Localize_str();
obj.hard_link = new AL4.Ref_obj(obj, IS_HARD_EXTERNAL);
obj.weak_link = new AL4.Ref_obj(obj, IS_WEAK);
obj.Write=obj;
obj.Do.This_obj = obj.weak_link.Obj;
return obj.hard_link;
}
//;owned_obj_init_base
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) 
{
AL4.Ref_obj ret = New(); ret.Obj.Owned_by(owner); return ret;
}
public static int First_localize_item_C_Localize_str;
public static void init_class_C_Localize_str() 
{
//noneobj_create
NoneObj_C_Localize_str = (C_Localize_str)New_nofields().Obj;
NoneObj_C_Localize_str.hard_link.Count = -1;
NoneObj_C_Localize_str.Is_NONE_object = true;
DummyObj_C_Localize_str = (C_Localize_str)New_nofields().Obj;
NoneObj_C_Localize_str.write = DummyObj_C_Localize_str;//dummy used to simplify external code.
//noneobj_create_inner
NoneObj_C_Localize_str.DO = new Noneclass_C_Localize_str(NoneObj_C_Localize_str);
DummyObj_C_Localize_str.DO = new Noneclass_C_Localize_str(DummyObj_C_Localize_str);//dummy used to simplify external code.

}
public static C_Localize_str NoneObj_C_Localize_str;//located only here.
public static C_Localize_str DummyObj_C_Localize_str;//located only here.
public override AL4.AL4_object NONE_base_obj() { return null; }//located only here.
public override AL4.Ref_obj NONE_obj_instance() {return NoneObj_C_Localize_str.hard_link; }
public Methods_C_Localize_str Do { get {  return (Methods_C_Localize_str) DO;} }
public C_Localize_str() 
{ DO=new Methods_C_Localize_str(this);
} 
public static AL4.FixAStr DATA = new AL4.FixAStr(new string[]{""});//l.50
/// <summary>
/// Loads the .lng file for X_Lang and applies its lines that start with X_Prefix. The file is
/// looked for in the language directory, or the program's directory when none is set, then in the
/// default place M_Find_language_file uses for an empty source. With no file found nothing changes.
/// </summary>
public static void M_Localize(string X_Lang, string X_Prefix, bool X_Write) 
{
List<AL4.ArrayAny> __arrs = AL4.ArrayAny.allocate_list_temps();
string L_Path="";//l.26
AL4.DynAStr L_Lines=new AL4.DynAStr();//l.27
try {

// Saving first writes the current strings as language "" under the name "Default", i.e. a file
// "Default_.lng".
if (X_Write) 
{
//l.30
M_Save_untranslated("", "Default");
}
L_Path=C_NATIVE_Localize_str.M_Get_path_directory_lang();//l.32
// Adding "" turns a null result into "", so the comparison cannot throw.
if ((L_Path+"").Equals(""))//l.33
{
//l.34
L_Path=C_String_functions.M_Trailing_slash(C_File_path.M_Extract_path(C_System_functions.M_argument_0()));
}
L_Path=M_Find_language_file(X_Lang, L_Path);//l.36
if (!C_File_path.M_Exists(L_Path))//l.37
{
//l.38
L_Path=M_Find_language_file(X_Lang, "");
}
if (!C_File_path.M_Exists(L_Path))//l.40
{
//l.41
return;
}
// Deleting the range 0..2147483647 empties the list whatever its size.
L_Lines.Delete_range(0L,2147483647L);//l.43
M_load(L_Path, L_Lines);//l.43
//l.44
M_Localize_by(AL4.FixAStr.new_FixAStr(__arrs, L_Lines, 0, L_Lines.Count-1), X_Prefix);
}
finally 
{
 //l.45
L_Lines.Clear();AL4.ArrayAny.release_temp_lists(__arrs);
}}//l.45
/// <summary>
/// Merges translation lines into the current untranslated strings. A "[...]" line selects the
/// matching section of the current list; a following line starting with X_Prefix replaces the line
/// with the same key in that section. Lines under a section absent from the current list are
/// skipped. Results are handed on only if some line was replaced.
/// </summary>
public static void M_Localize_by(AL4.ArrayStr X_Tr, string X_Prefix) 
{
 
AL4.DynAStr L_Lines=new AL4.DynAStr();//l.49
string L_Line="";//l.49
long L_Found_section=0;//l.50
string L_S1="";long L_i1=0;//l.51
long L_j=0;//l.52
bool L_Modified=false;//l.53
AL4.DynAStr L_New_lines=new AL4.DynAStr();//l.55
try {

L_Lines.Delete_range(0L,2147483647L);//l.58
C_NATIVE_Localize_str.M_Get_untranslated_strings(L_Lines);//l.58
for (long L_ii  =0; L_ii < X_Tr.Count; ++L_ii)//l.59
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.59
L_Line= X_Tr.get_str((int)(L_ii));//l.60
if ((AL4.AL4_system.Single_symbol(L_Line, 0)).Equals("["))//l.61
{
//l.62
L_Found_section=M_find_section(L_Lines, L_Line);
}
else if ((L_Found_section)>= 0 && C_String_functions.M_Starting(L_Line, X_Prefix))//l.63
{
//l.64
L_i1=L_Line.IndexOf("=");//l.65
// The third Substring argument is the inclusive end, so this is the key before "=": in
// "Title=Titel" the "=" is at 5 and the key is chars 0..4, "Title".
L_S1=AL4.AL4_system.Substring(L_Line,0,(int)((L_i1)-1));//l.65
//l.66
for (long L_ii1  =L_Found_section+1; L_ii1 < L_Lines.Count; ++L_ii1)//l.66
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.66
// The scan ends at the next section header, or at a line already equal to the translation.
if ((AL4.AL4_system.Single_symbol(L_Lines.get_str((int)(L_ii1)), 0)).Equals("[") || (L_Lines.get_str((int)(L_ii1)))== L_Line)//l.67
{
break;
}
L_j=L_Lines.get_str((int)(L_ii1)).IndexOf("=");//l.68
// Requiring "=" at the same position makes the keys equal in length, so "Title" does not match
// "Titles".
if (L_i1== L_j && AL4.AL4_system.CompareSubstrWithStr(L_Lines.get_str((int)(L_ii1)), 0, (int)((L_j)-1), L_S1)==0)//l.68
{
//l.69
L_Lines.set_str((int)(L_ii1),L_Line);//l.70
//l.70
L_Modified=true;
}
}
}
}
if (L_Modified)//l.73
{
//l.75
L_New_lines.Delete_range(0L,2147483647L);//l.75
// Splits the merged list into two index-aligned lists, keys in L_New_lines and values left in
// L_Lines. A header goes whole into the keys with an empty value; "Title=Titel" gives key "Title"
// and value "Titel".
for (long L_ii  =0; L_ii < L_Lines.Count; ++L_ii)//l.76
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.76
L_Line=L_Lines.get_str((int)(L_ii));//l.77
if ((AL4.AL4_system.Single_symbol(L_Line, 0)).Equals("["))//l.78
{
//l.79
L_New_lines.Add(L_Line);//l.79
//l.79
L_Lines.set_str((int)(L_ii),"");
}
else
{
//l.82
L_i1=L_Line.IndexOf("=");//l.83
L_New_lines.Add(AL4.AL4_system.Substring(L_Line,0,(int)((L_i1)-1)));//l.83
//l.83
L_Lines.set_str((int)(L_ii),AL4.AL4_system.Substring(L_Line,(int)(L_i1+1),L_Line.Length-1));
}
}
//l.87
C_NATIVE_Localize_str.M_Set_translated_strings(L_New_lines, L_Lines);
}
}
catch (OutOfMemoryException err_ME) //l.88
{AL4.AL4_system.Any_exception(err_ME);
{//l.89
// Out of memory is logged, rethrown while the recursion counter is above 1, and otherwise
// swallowed.
if (AL4.AL4_system.Recursion_counter > 1) throw;
return;
}}
finally 
{
 //l.90
L_Lines.Clear();L_New_lines.Clear();}}//l.90
/// <summary>
/// True when section X_Sec holds the same non-empty lines in both lists, in any order. A line
/// counts only if it is found between that section's header and its end in the other list.
/// </summary>
public static bool M_equal_sections(string X_Sec, AL4.ArrayStr X_A, AL4.ArrayStr X_B) 
{
 
long L_A=0;//l.97
long L_HB=0;//l.97
long L_B=0;//l.97
long L_CS=0;//l.97
long L_h=0;//l.98
bool __ret=default(bool) /* result */;//96
L_A= M_find_str(X_A, X_Sec, 0);//l.100
L_HB= M_end_of_sec(X_A, L_A);//l.101
L_B= M_find_str(X_B, X_Sec, 0);//l.102
L_CS= M_end_of_sec(X_B, L_B);//l.103
for (long L_ii  =L_A+1; L_ii <= L_HB; ++L_ii)//l.104
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.104
if ((X_A.get_str((int)(L_ii)))!= "")//l.105
{
//l.107
L_h= M_find_str(X_B, X_A.get_str((int)(L_ii)), L_B);//l.107
// Not found (-1) and found outside B's section both mean the sections differ.
if (L_h<= L_B || L_h> L_CS)//l.108
{
//l.111
__ret = false;
return __ret;
}
}
}
for (long L_ii  =L_B+1; L_ii <= L_CS; ++L_ii)//l.116
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.116
if ((X_B.get_str((int)(L_ii)))!= "")//l.117
{
//l.119
L_h= M_find_str(X_A, X_B.get_str((int)(L_ii)), L_A);//l.119
if (L_h<= L_A || L_h> L_HB)//l.120
{
//l.123
__ret = false;
return __ret;
}
}
}
__ret = true;//l.128
return __ret;
}///96
/// <summary>
/// Returns the first index from X_Start whose entry equals X_What with trailing spaces removed, or
/// -1. The first-character test only filters before the full compare; entries themselves are not
/// trimmed.
/// </summary>
public static long M_find_str(AL4.ArrayStr X_List, string X_What, long X_Start) 
{
 
string L_S="";//l.132
string L_B="";//l.132
long __ret=default(long) /* result */;//131
L_S= C_String_functions.M_RTrim(X_What);//l.135
L_B= AL4.AL4_system.Single_symbol(L_S, 0);//l.136
for (long L_ii  =X_Start; L_ii <= (X_List.Count-1); ++L_ii)//l.137
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.137
if ((L_B).Equals(AL4.AL4_system.Single_symbol(X_List.get_str((int)(L_ii)), 0)) && (L_S)== (X_List.get_str((int)(L_ii))))//l.138
{
//l.140
__ret = L_ii;//l.141
return __ret;
}
}
__ret = -1;//l.144
return __ret;
}///131
/// <summary>
/// Returns the index of the last line before the next "[" header: for ["[A]", "a=1", "[B]"] and
/// X_Line 0 it returns 1.
/// </summary>
public static long M_end_of_sec(AL4.ArrayStr X_List, long X_Line) 
{
 
long L_eos=0;//l.148
long __ret=default(long) /* result */;//l.149
for (long L_ii1  =X_Line+1; L_ii1 <= X_List.Count; ++L_ii1)//l.150
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.150
L_eos=L_ii1-1;//l.151
//l.151
if ((AL4.AL4_system.Single_symbol(X_List.get_str((int)(L_ii1)), 0)).Equals("["))//l.151
{
//l.152
__ret = L_eos;
return __ret;
}
}
__ret = L_eos;//l.154
return __ret;
}//l.154
/// <summary>
/// Adds lines of X_New missing from X_Old and returns whether anything was added. A section absent
/// from X_Old is appended at its end together with its lines; a key missing from an existing
/// section is inserted right after that section's header.
/// </summary>
public static bool M_add_new(AL4.ArrayStr X_Old, AL4.ArrayStr X_New) 
{
 
bool L_cur_found=false;//l.158
string L_Line="";//l.158
long L_idx=0;//l.158
long L_i1=0;//l.158
long L_i2=0;//l.158
string L_S1="";//l.158
bool L_present=false;//l.158
bool __ret=default(bool) /* result */;//157
try {//l.160
//l.162
for (long L_ii  =0; L_ii <= X_New.Count-1; ++L_ii)//l.162
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.162
L_Line= X_New.get_str((int)(L_ii));//l.163
if ((AL4.AL4_system.Single_symbol(L_Line, 0)).Equals("["))//l.164
{
//l.165
L_idx= M_find_section(X_Old, L_Line);
}
// L_idx keeps its value across key lines, so it names the current section of X_Old until the next
// header; -1 means every line of that section is appended.
if (L_idx< 0)//l.167
{
//l.169
L_cur_found= true;//l.169
//l.169
X_Old.Add(L_Line);
}
else if (!((AL4.AL4_system.Single_symbol(L_Line, 0)).Equals("[")))//l.170
{
//l.172
L_i1= L_Line.IndexOf("=");//l.172
L_S1= AL4.AL4_system.Substring(L_Line,0,(int)((L_i1)-1));//l.172
L_present=false;
//l.173
for (long L_ii1  =L_idx+1; L_ii1 <= X_Old.Count-1; ++L_ii1)//l.173
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.173
if ((AL4.AL4_system.Single_symbol(X_Old.get_str((int)(L_ii1)), 0)).Equals("["))//l.174
{
break;
}
//l.175
L_i2= X_Old.get_str((int)(L_ii1)).IndexOf("=");//l.175
if (AL4.AL4_system.CompareSubstrWithStr(X_Old.get_str((int)(L_ii1)), 0, (int)((L_i2)-1), L_S1)==0)//l.175
{
//l.176
L_present=true;
break;
}
}
if (!L_present)
{
//l.177
L_cur_found= true;//l.177
//l.177
X_Old.Insert((int)((L_idx+1)),L_Line);
}
}
}
__ret = L_cur_found;//l.181
return __ret;
}
catch (OutOfMemoryException err_ME) //l.182
{AL4.AL4_system.Any_exception(err_ME);
{//l.183
if (AL4.AL4_system.Recursion_counter > 1) throw;
__ret = false;
return __ret;
}}}///157
/// <summary>
/// Prunes X_Old against X_New and returns whether lines were deleted. The first pass marks: a
/// section missing from X_New gets its header relabelled and its lines left alone, and a key of a
/// kept section is prefixed " - " when the next header in X_New comes before any line starting with
/// that key. The second pass deletes the marked lines; relabelling alone does not count.
/// </summary>
public static bool M_delete_not_present(AL4.ArrayStr X_Old, AL4.ArrayStr X_New) 
{
 
bool L_cur_found=false;//l.186
bool L_Deleted_sec=false;//l.189
string L_Line="";//l.189
long L_Sec_idx=0;//l.190
string L_S1="";//l.191
string L_Line1="";//l.191
bool __ret=default(bool) /* result */;//185
//l.193
L_Deleted_sec=false;//l.193
//l.194
for (long L_ii  =0; L_ii <= X_Old.Count-1; ++L_ii)//l.194
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.194
L_Line= X_Old.get_str((int)(L_ii));//l.196
if ((AL4.AL4_system.Single_symbol(L_Line, 0)).Equals("["))//l.197
{
//l.198
L_Deleted_sec=false;
L_Sec_idx= M_find_section(X_New, L_Line);//l.201
if (L_Sec_idx< 0)//l.203
{
//l.206
M_mark_section_remove(X_Old, L_ii);//l.206
//l.207
L_Deleted_sec=true;
}
// Moves past the header so the key search starts at the first line of X_New's section.
L_Sec_idx++;
}
else if (!(L_Deleted_sec))//l.211
{
//l.215
L_S1= AL4.AL4_system.Substring(L_Line,0,L_Line.IndexOf("="));//l.215
if (!((L_S1)== ""))//l.218
{
//l.221
for (long L_ii1  =(int)(AL4.AL4_system.imax(L_Sec_idx,0)); L_ii1 <= X_New.Count-1; ++L_ii1)//l.223
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.223
L_Line1= X_New.get_str((int)(L_ii1));//l.224
if ((AL4.AL4_system.Single_symbol(L_Line1, 0)).Equals("["))//l.225
{
//l.227
X_Old.set_str((int)(L_ii)," - "+L_Line);//l.227
break;
}
else if (C_String_functions.M_Starting(L_Line1, L_S1))//l.231
{
break;
}
}
}
}
}
//l.237
for (long L_ii  =(int)(AL4.AL4_system.imin(X_Old.Count-1,X_Old.Count-1)); L_ii >=0 ; --L_ii)//l.237
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.238
L_Line= X_Old.get_str((int)(L_ii));//l.240
if ((C_String_functions.M_Starting(L_Line, " - ")))//l.241
{
//l.243
L_cur_found= true;//l.243
//l.243
X_Old.Delete((int)(L_ii));
}
}
__ret = L_cur_found;//l.246
return __ret;
}///185
/// <summary>
/// Rewrites the header at X_Start to its text up to and including "]", followed by a marker and the
/// current time. The header still starts with "[" and keeps its name, so M_find_section finds it as
/// before.
/// </summary>
public static void M_mark_section_remove(AL4.ArrayStr X_Old, long X_Start) 
{
 
string L_Line="";//l.251
AL4.Ref_obj L_dt = C_Date_time.St_date_time.New();//l.251
try {//l.252
L_Line= X_Old.get_str((int)(X_Start));//l.253
//l.253
AL4.AL4_object.Object_assign_hard(ref L_dt, C_Date_time.M_Date_time(C_Date_time.M_get_Now()).Obj);//l.253
L_dt.Ref_dec_hard();
X_Old.set_str((int)(X_Start),AL4.AL4_system.Substring(L_Line,0,L_Line.IndexOf("]"))+" // did not used ? "+ C_Date_time.M_S(L_dt));//l.254
}
finally {

// The date-time struct is released on every path.
L_dt.Discard_struct();
}}///250
/// <summary>
/// Returns the index of the first header whose text up to and including "]" equals that of
/// X_Section, or -1. Text after "]" is ignored, so "[Main] // note" matches "[Main]".
/// </summary>
public static long M_find_section(AL4.ArrayStr X_L, string X_Section) 
{
 
string L_Sec="";//l.258
string L_Line="";//l.258
long __ret=default(long) /* result */;//257
L_Sec= AL4.AL4_system.Substring(X_Section,0,X_Section.IndexOf("]"));//l.262
//l.262
for (long L_ii  =0; L_ii <= X_L.Count-1; ++L_ii)//l.263
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.263
L_Line= X_L.get_str((int)(L_ii));//l.264
if ((AL4.AL4_system.Single_symbol(L_Line, 0)).Equals("[") && AL4.AL4_system.CompareSubstrWithStr(L_Line, 0, L_Line.IndexOf("]"), L_Sec)==0)//l.265
{
//l.267
__ret = L_ii;
return __ret;
}
}
__ret = -1;//l.269
return __ret;
}///257
/// <summary>
/// Writes the lines with encoding 2 and a byte order mark. Success is judged by the file existing
/// afterwards.
/// </summary>
public static bool M_save(string X_Path, AL4.ArrayStr X_Lines) 
{
 
bool __ret=default(bool) /* result */;//l.272
AL4.Ref_obj L_F = C_File_stream.NoneObj_C_File_stream.hard_link;//l.273
//l.273
string L_Ln="";//l.273
try {//l.275
AL4.AL4_object.Object_assign_hard(ref L_F, C_File_stream.M_Write_file_stream(X_Path, false).Obj);//l.275
L_F.Ref_dec_hard();
((C_File_stream)L_F.Obj).Do.M_Set_encoding(2);//l.276
((C_File_stream)L_F.Obj).Do.M_Write_bom();//l.277
for (long L_ii  =(0); L_ii <= X_Lines.Count-1; ++L_ii)//l.278
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.278
L_Ln= X_Lines.get_str((int)(L_ii));//l.279
((C_File_stream)L_F.Obj).Do.M_Write_line(L_Ln);//l.280
}
((C_File_stream)L_F.Obj).Do.M_Close();//l.282
//l.282
__ret = C_File_path.M_Exists(X_Path);
return __ret;
}
finally 
{
 //l.284
L_F.Ref_dec_hard();}}//l.284
/// <summary>
/// X_Lines is emptied first, so a missing file leaves it empty and returns false. After detection
/// an encoding of 1 is switched to 2, and each line is stored without leading or trailing CR/LF.
/// </summary>
public static bool M_load(string X_Path, AL4.ArrayStr X_Lines) 
{
 
bool __ret=default(bool) /* result */;//l.286
AL4.Ref_obj L_F = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;//l.287
string L_Ln="";//l.288
try {//l.290
X_Lines.Clear();//l.290
//l.291
if (!C_File_path.M_Exists(X_Path))//l.291
{
//l.292
__ret = false;
return __ret;
}
AL4.AL4_object.Object_assign_hard(ref L_F, C_Memory_stream_contig.M_File_to_memory(X_Path).Obj);//l.294
L_F.Ref_dec_hard();
((C_Memory_stream_contig)L_F.Obj).Do.M_Set_encoding(0);//l.295
((C_Memory_stream_contig)L_F.Obj).Do.M_Detect_encoding();//l.296
//l.296
if (((C_Memory_stream_contig)L_F.Obj).F_Encoding==1)//l.296
{
((C_Memory_stream_contig)L_F.Obj).Do.M_Set_encoding(2);
}
//l.297
for (long L_ii  =(0); L_ii <= 2147483646L; ++L_ii)//l.297
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.297
if (((C_Memory_stream_contig)L_F.Obj).Do.M_Ended())//l.298
{
break;
}
L_Ln= ((C_Memory_stream_contig)L_F.Obj).Do.M_Get_line();//l.299
X_Lines.Add(M_trim_CR_LF(L_Ln));//l.300
}
//l.302
//l.302
__ret = true;
return __ret;
}
catch (OutOfMemoryException err_ME) //l.303
{AL4.AL4_system.Any_exception(err_ME);
{//l.304
if (AL4.AL4_system.Recursion_counter > 1) throw;
__ret = false;
return __ret;
}}
finally 
{
 //l.305
L_F.Ref_dec_hard();}}//l.305
/// <summary>
/// Strips CR and LF from both ends, the front first, one character per pass; the pass count is
/// bounded by the original length. "\r\nabc\r\n" becomes "abc", and "" is returned unchanged.
/// </summary>
public static string M_trim_CR_LF(string X_S) 
{
 
string L_s="";//l.308
//l.309
L_s=X_S;//l.309
for (long L_ii  =0, L_n = L_s.Length; L_ii < L_n; ++L_ii)//l.310
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.310
if ((((char)('\r')))+"" == AL4.AL4_system.Single_symbol(L_s, 0) || (((char)('\n')))+"" == AL4.AL4_system.Single_symbol(L_s, 0))//l.311
{
//l.312
L_s=AL4.AL4_system.Substring(L_s,1,L_s.Length-1);
}
else if ((((char)('\r')))+"" == AL4.AL4_system.Single_symbol(L_s, L_s.Length-1) || (((char)('\n')))+"" == AL4.AL4_system.Single_symbol(L_s, L_s.Length-1))//l.313
{
//l.314
L_s=AL4.AL4_system.Substring(L_s,0,(int)((L_s.Length-1)-1));
}
else
{
//l.316
break;
}
}
//l.317
return L_s;
}//l.317
/// <summary>
/// Returns the path of the first entry in X_Source with extension ".lng" whose base name ends with
/// "_" plus X_Lang, case ignored; "" when none matches or the directory is missing. With X_Lang
/// "DE", "Default_de.lng" matches.
/// </summary>
public static string M_Find_language_file(string X_Lang, string X_Source) 
{
 
string L_Path="";//l.329
string L_Source="";//l.329
AL4.DynAStr L_Items=new AL4.DynAStr();//l.330
string L_Lng="";//l.331
string __ret=default(string) /* result */;//l.329
try {//l.334
// An empty X_Source means a folder named after the program file under the directory
// M_Get_special_dir(26) returns.
L_Source=C_String_functions.M_Trailing_slash(X_Source);//l.334
//l.335
if (((L_Source+"") == ""))//l.335
{
//l.337
L_Source=C_String_functions.M_Trailing_slash(C_String_functions.M_Trailing_slash(C_System_functions.M_Get_special_dir(26))+C_File_path.M_Extract_file_name(C_System_functions.M_argument_0()));
}
//l.339
//l.339
if (!C_File_path.M_Directory_exists(L_Source))//l.339
{
//l.340
__ret =  L_Path;
return __ret;
}
L_Items.Delete_range(0L,2147483647L);//l.342
C_File_path.M_Catalog(L_Source, L_Items);//l.343
//l.343
for (long L_ii  =0; L_ii < L_Items.Count; ++L_ii)//l.343
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.344
L_Lng= C_String_functions.M_Lower(L_Items.get_str((int)(L_ii)));//l.345
if ((C_String_functions.M_Lower(L_Lng))== C_File_path.M_Change_ext(C_String_functions.M_Lower(L_Lng), ".lng"))//l.346
{
//l.347
L_Lng=C_File_path.M_Change_ext(C_String_functions.M_Lower(L_Lng), "");
//l.348
if (C_String_functions.M_Ending(L_Lng, "_"+C_String_functions.M_Lower(X_Lang)))//l.348
{
//l.349
L_Path=L_Source+L_Items.get_str((int)(L_ii));
__ret =  L_Path;
return __ret;
}
}
}
__ret =  L_Path;
return __ret;
}
finally 
{
 //l.353
L_Items.Clear();}}//l.353
public static void M_Set_directory_lang(string X_Dir) 
{
 
C_NATIVE_Localize_str.M_Set_path_directory_lang(C_String_functions.M_Trailing_slash(X_Dir));
}//l.356
public static string M_Get_directory_lang() 
{
 
string L_Dir="";//l.358
string __ret=default(string) /* result */;//l.358
L_Dir= C_NATIVE_Localize_str.M_Get_path_directory_lang();//l.359
__ret = L_Dir;//l.360
return __ret;
}//l.360
/// <summary>
/// Writes the current untranslated strings to X_Language_name_X_Lang.lng and, if they differ from
/// what that file held, brings every .lng file in the same directory up to date: stale lines
/// removed, new keys added, each file saved only when changed.
/// </summary>
public static void M_Save_untranslated(string X_Lang, string X_Language_name) 
{
 
AL4.DynAStr L_List_loc=new AL4.DynAStr();//l.366
AL4.DynAStr L_List_trans=new AL4.DynAStr();//l.366
string L_Path="";//l.366
string L_Path1="";//l.366
bool L_error=false;//l.368
string L_Line1="";//l.366
string L_Path2="";//l.368
AL4.DynAStr L_Catalog=new AL4.DynAStr();//l.368
bool L_delp1=false;//l.368
bool L_added=false;//l.368
try {//l.371
// The flag is set before any file work, so a later call returns at once even if this one failed.
if (C_NATIVE_Localize_str.M_Are_untranslated_saved())//l.372
{
//l.373
return;
}
//l.375
C_NATIVE_Localize_str.M_Set_untranslated_saved(true);//l.375
//l.375
L_List_loc.Delete_range(0L,2147483647L);//l.376
C_NATIVE_Localize_str.M_Get_untranslated_strings(L_List_loc);//l.377
//l.377
L_List_trans.Delete_range(0L,2147483647L);//l.378
L_Path= C_NATIVE_Localize_str.M_Get_path_directory_lang();//l.379
if ((L_Path+"").Equals(""))//l.380
{
//l.381
L_Path=C_String_functions.M_Trailing_slash(C_File_path.M_Extract_path(C_System_functions.M_argument_0()));
}
//l.384
L_Path1= L_Path+X_Language_name+"_"+X_Lang+".lng";//l.384
//l.385
M_load(L_Path1, L_List_trans);//l.385
// The old contents are loaded before the save overwrites them, for the comparison below. If saving
// fails outside the program's own directory, the application data directory is tried; if that
// fails too, nothing more is done.
if (!M_save(L_Path1, L_List_loc) && !((C_String_functions.M_Trailing_slash(C_File_path.M_Extract_path(C_System_functions.M_argument_0())))== L_Path))//l.386
{
//l.389
L_Path1= C_String_functions.M_Trailing_slash(C_System_functions.M_Get_application_data_dir())+X_Language_name+"_"+X_Lang+".lng";//l.389
M_load(L_Path1, L_List_trans);//l.390
if (!M_save(L_Path1, L_List_loc))//l.391
{
return ;
}
}
//l.395
for (long L_ii  =0; L_ii < L_List_trans.Count; ++L_ii)//l.396
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.396
//l.397
L_List_trans.set_str((int)(L_ii),C_String_functions.M_RTrim(L_List_trans.get_str((int)(L_ii))));
}
for (long L_ii  =0; L_ii < L_List_loc.Count; ++L_ii)//l.399
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.399
//l.400
L_List_loc.set_str((int)(L_ii),C_String_functions.M_RTrim(L_List_loc.get_str((int)(L_ii))));
}
//l.402
L_error= !(L_List_trans.Count == L_List_loc.Count);//l.402
// Sections are compared only when both lists have the same number of lines.
if (!(L_error))//l.403
{
//l.404
for (long L_ii  =0; L_ii < L_List_trans.Count; ++L_ii)//l.404
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.404
L_Line1= L_List_trans.get_str((int)(L_ii));//l.405
if ((AL4.AL4_system.Single_symbol(L_Line1, 0)).Equals("["))//l.406
{
//l.408
L_error= !M_equal_sections(L_Line1, L_List_trans, L_List_loc);
//l.409
if (L_error)//l.409
{
break;
}
}
}
}
//l.414
if (!(L_error))//l.414
{
// Unchanged strings leave the other language files alone.
return ;
}
L_Path2= C_File_path.M_Extract_path(L_Path1);//l.416
//l.416
L_Catalog.Delete_range(0L,2147483647L);//l.417
C_File_path.M_Catalog(L_Path2, L_Catalog);//l.417
//l.418
for (long L_ii  =0; L_ii < L_Catalog.Count; ++L_ii)//l.418
{
if (AL4.AL4_system.global_activity_counter-- <0) AL4.AL4_system.check_long_operation();//l.418
//l.419
L_Line1= L_Catalog.get_str((int)(L_ii));//l.419
//l.420
if ((C_String_functions.M_Lower(L_Line1))== C_File_path.M_Change_ext(C_String_functions.M_Lower(L_Line1), ".lng"))//l.420
{
//l.421
L_Path= L_Path2+L_Line1;//l.422
//l.424
if (((C_String_functions.M_Lower(L_Path)))!= ((C_String_functions.M_Lower(L_Line1))))//l.424
{
//l.426
L_List_trans.Clear();//l.427
//l.427
M_load(L_Path, L_List_trans);
//l.428
L_delp1= M_delete_not_present(L_List_trans, L_List_loc);//l.428
//l.428
L_added= M_add_new(L_List_trans, L_List_loc);//l.429
// A file is rewritten only when lines were deleted or added.
if (L_delp1 || L_added)//l.429
{
M_save(L_Path, L_List_trans);
}
}
}
}
}
finally {
L_List_loc.Clear();L_List_trans.Clear();L_Catalog.Clear();
}}///365
}
public class Noneclass_C_Localize_str : Methods_C_Localize_str
{public Noneclass_C_Localize_str(C_Localize_str obj_this) : base(obj_this){}
public override void Erase()
{
}}}
