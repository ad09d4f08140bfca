using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Globalization;
using System.Text;
using AL4;
namespace EvviTor
{
public class C_File_path: AL4_object
{
public C_File_path Write
 { get { return (C_File_path)write; } set { write = value; } }

public static Ref_obj New()
 {
 C_File_path Result=new C_File_path();
 Result.hard_link= new Ref_obj(Result,IS_HARD);
 Result.weak_link= new Ref_obj(Result,IS_WEAK);
 Result.Write=Result;
 Result.Do.This_obj =Result.weak_link.Obj;

 Do_init_fields_simple(Result);
 Do_init_fields_not_simple(Result);
 return Result.hard_link;
 }//end New for C_File_path

public static void Do_init_fields_simple(C_File_path Result)
{}//end Do_init_fields_simple

public static void Do_init_fields_not_simple(C_File_path Result)
{}//end Do_init_fields_not_simple

public static Ref_obj New_nofields()
 {
 C_File_path Result=new C_File_path();

 Result.hard_link= new Ref_obj(Result,IS_HARD_EXTERNAL);
 Result.weak_link= new Ref_obj(Result,IS_WEAK);
 Result.Write=Result;
 Result.Do.This_obj =Result.weak_link.Obj;

 return Result.hard_link;
 }
public static Ref_obj New_owned(Ref_obj owner)
 {
 Ref_obj Result=New();
 Result.Obj.Owned_by(owner);
 return Result;
 }//end New for C_File_path


//header_class_generator

//methods_self_name_code_generator2

public static C_File_path NoneObj_C_File_path;//generated from event report_none_object_method_response/2

public static C_File_path DummyObj_C_File_path;

public static void init_class_C_File_path() //header_class_generator
{
NoneObj_C_File_path=(C_File_path)New_nofields().Obj;
NoneObj_C_File_path.hard_link.Count=-1;
NoneObj_C_File_path.Is_NONE_object=true;

DummyObj_C_File_path=(C_File_path)New_nofields().Obj;

NoneObj_C_File_path.write=DummyObj_C_File_path;

NoneObj_C_File_path.DO=new Noneclass_C_File_path(NoneObj_C_File_path);
DummyObj_C_File_path.DO=new Noneclass_C_File_path(DummyObj_C_File_path);
}//end init_class_C_File_path
public override AL4_object NONE_base_obj()
{ return null;}
public override Ref_obj NONE_obj_instance()
{ 
 return NoneObj_C_File_path.hard_link;
}
//end header_class_generator

public Methods_C_File_path  Do
 {
  get { return (Methods_C_File_path) DO; }
 }
public static int First_localize_item_C_File_path=0;

public C_File_path(){DO=new Methods_C_File_path(this);// Generated_initialization_body
}

/// <summary>
/// sections/File_path:function M_Delete_file(37)
/// </summary>
public static void    M_Delete_file(//parameter_list 
string X_File)
{
 bool     B_Local0 = false;
 string   S_Fpath  = "";

//<function_body

B_Local0 =M_Directory_exists(//pass_actual Call_C_file path.M_Directory_exists Parametric
X_File);

if
(!B_Local0 
&& ! (//string_comparison
"\\".Equals(
AL4_system.Single_symbol(//call_AL4Lib_Symbol
X_File,    
0))))
{
S_Fpath =M_Extract_path(//pass_actual Call_C_file path.M_Extract_path Parametric
X_File);

if
(! (//string_comparison
"".Equals(
S_Fpath)) 
&& ! M_Directory_exists(//pass_actual Call_C_file path.M_Directory_exists Parametric
S_Fpath) 
|| ! M_Exists(//pass_actual Call_C_file path.M_Exists Parametric
X_File)) return;
//endif if
}
//endif if

if
(C_System_functions.M_TEST()
)
{
if
(0 <
("test".Length
) 
&&  -1 <
C_String_functions.M_Lower(//pass_actual Call_C_string functions.M_Lower Parametric
X_File).IndexOf((string)(//pass_actual Call_C_string functions.M_Lower Parametric
"test")))
{
;
}
else
{
AL4_system.STOP(//call_AL4Lib_STOP
"In test mode, only " 
+("TEST"
) 
+" files can be deleted"); 
};
//endif if
}
//endif if

if
(B_Local0
)
{
M_delete_dir(//pass_actual Call_C_file path.M_delete_dir Parametric
X_File);
}
else
{
M_delete(//pass_actual Call_C_file path.M_delete Parametric
X_File);
};
//endif if

//</function_body

}//end of function M_Delete_file


/// <summary>
/// sections/File_path:function M_delete(37)
/// </summary>
public static void    M_delete(//parameter_list 
string X_Path)
{
//<function_body

try
{
System.IO.File.Delete(// localized  Call_system . io . file . delete  dependent:357 done:6071-3,3
  // localized  Call_system . io . file . delete  dependent:357
(X_Path));
}//separate
catch (Exception E)
{
}//try statement EXEC TO TEST
if
(X_Path.Length <  //call_library function pointers. 37 Call Long Value returning
260)
{return;}

Methods_C_File_path.DeleteFileW(//  *** library procedure: string,DeleteFileW 
 "\\\\?\\" 
+X_Path);

//</function_body

}//end of function M_delete


/// <summary>
/// sections/File_path:function M_delete_dir(37)
/// </summary>
public static void    M_delete_dir(//parameter_list 
string X_Path)
{
//<function_body

try
{
//  delete all subdirectories

System.IO.Directory.Delete(// localized  Call_system . io . Directory . delete  dependent:357 done:6071-3,3
  // localized  Call_system . io . Directory . delete  dependent:357
(X_Path),
true);
}//separate
catch (Exception P_Exc)
{
}//try statement  proc/fun  body P_Exc {Class System.IO.DirectoryNotFoundException} 

//</function_body

}//end of function M_delete_dir


/// <summary>
/// sections/File_path:function M_Exists(38)
/// </summary>
public static bool M_Exists(//parameter_list 
string X_Path)
{
 bool     M_Exists  = false;
 string   S_P2      = "";
 Ref_obj  Loc_3_pnt = St_file_detail.New();
try{
//<function_body  allow concurrency

if (//call_AL4Lib_ArrayContains_AL4lib
AL4_system.ArrayContains(new string[]{"",(string)(//pass_actual Call_C_file path.M_Exists Parametric
""+'"'+'"')},//call_C_string functions.M_Trim 
C_String_functions.M_Trim(X_Path)))
{return M_Exists;}
//endif  if

S_P2 =C_String_functions.M_Replace_all(//pass_actual Call_C_file path.M_Exists Parametric
X_Path,
(string)C_String_functions.M_Path_sep()+C_String_functions.M_Path_sep(),
(string)C_String_functions.M_Path_sep());

if
(! (//string_comparison
"\\".Equals(
AL4_system.Single_symbol(S_P2,   
0))))
{
M_Exists =M_do_Exists(//pass_actual Call_C_file path.M_do_Exists Parametric
M_Extract_path(S_P2),
M_Extract_file_name(S_P2));
}
else
{
AL4_object.Object_assign_hard(ref Loc_3_pnt,M_File_detail(//pass_actual Call_C_file path.M_File_detail Parametric
X_Path).Obj);

Loc_3_pnt.Ref_dec_hard();

M_Exists =((St_file_detail)Loc_3_pnt.Obj).f_Size > 0 
|| ((St_file_detail)Loc_3_pnt.Obj).f_Modified > 1;
//endif if
}


return M_Exists;
//</function_body
}
finally{
Loc_3_pnt.Discard_struct();
}
}//end of function M_Exists

/// <summary>
/// sections/File_path:function M_do_Exists(38)
/// </summary>
public static bool M_do_Exists(//parameter_list 
string X_Path,
string X_Filename)
{
 bool   M_do_Exists = false;
 string S_F2        = "";
 int    I_Attributes  = 0;

//<function_body 

S_F2 =X_Path+X_Filename;
try
{//native  read file
if
(// localized  Call_system . io . file . exists  dependent:357 done:6071-3,3
  // localized  Call_system . io . file . exists  dependent:357
System.IO.File.Exists(S_F2))
{
return true;
}
//endif if

if
(// localized  Call_system . io . file . exists  dependent:357 done:6071-3,3
  // localized  Call_system . io . file . exists  dependent:357
System.IO.File.Exists(System_functions.Short_path(S_F2)))
{
return true;
}
//endif if

if
(! (//string_comparison
X_Path.Equals(
"")) 
&& X_Path[0] 
!= ('\\'
) 
&&  S_F2.Length >
  // localized  string.Length  dependent:357 done:6071-3,3
  // localized  string.Length  dependent:357
(260))
{
I_Attributes = Methods_C_File_path.GetFileAttributesW(//  *** library procedure: int,GetFileAttributesW Function call direct
 "\\\\?\\" 
+X_Path 
+X_Filename);

if
(I_Attributes 
!= -1
) 
{
return true;
};
//endif if
};
//endif if
}//try 
catch (Exception P_Exc)
{
}//try statement  proc/fun  body P_Exc {Class System.IO.IOException} 

return M_do_Exists;
//</function_body
}//end of function M_do_Exists

/// <summary>
/// sections/File_path:function M_recycle(38)
/// </summary>
public static void M_recycle(//parameter_list 
string X_Path)
{
 int   RECYCLE            = 3;//rename_for_csharp_kludge
 int   MULTIPLE           = 1556;//rename_for_csharp_kludge
 short ALLOW_UNDO         = 64;
 short NO_MESS_NO_CONFIRM = 16;//rename_for_csharp_kludge 

//<function_body
 try {
 Methods_C_File_path.SHFILEOPSTRUCT SF;
 SF=new Methods_C_File_path.SHFILEOPSTRUCT();
SF.wFunc = RECYCLE ;
SF. fFlags = (short)(ALLOW_UNDO|NO_MESS_NO_CONFIRM|MULTIPLE);
SF. pFrom =X_Path;
Methods_C_File_path.SHFileOperation(ref SF);
}//TRY STATEMENT
catch (Exception E)
{}

//</function_body
}//end of function M_recycle

/// <summary>
/// sections/File_path:function M_rem_files(38)
/// </summary>
public static void M_rem_files(//parameter_list 
string X_Path)
{
 int   RECYCLE            = 3;//rename_for_csharp_kludge
 int   MULTIPLE           = 1556;//rename_for_csharp_kludge
 short NO_MESS_NO_CONFIRM = 16;//rename_for_csharp_kludge

//<function_body
 try {
 Methods_C_File_path.SHFILEOPSTRUCT SF;
 SF=new Methods_C_File_path.SHFILEOPSTRUCT();
SF.wFunc = RECYCLE ;
SF. fFlags = (short)(NO_MESS_NO_CONFIRM|MULTIPLE);
SF. pFrom =X_Path;
Methods_C_File_path.SHFileOperation(ref SF);
}//TRY STATEMENT
catch (Exception E)
{}

//</function_body
}//end of function M_rem_files

/// <summary>
/// sections/File_path:function M_rename_file(39)
/// </summary>
public static void M_rename_file(//parameter_list 
string X_Path,
//parameter_list 
string X_New)
{
 bool B_= false;

//<function_body
B_ =C_String_functions.M_Lower(//pass_actual Call_C_file path.M_rename_file Parametric
X_New).Equals((string)C_String_functions.M_Lower(//pass_actual Call_C_file path.M_rename_file Parametric
X_Path));
try {
if
(!// localized  Call_system . io . file . exists  dependent:357 done:6071-3,3
  // localized  Call_system . io . file . exists  dependent:357
System.IO.File.Exists(X_Path))
{return;};
//endif if

if
(!B_ 
&&
// localized  Call_system . io . file . exists  dependent:357 done:6071-3,3
  // localized  Call_system . io . file . exists  dependent:357
System.IO.File.Exists(X_New))
{
System.IO.File.Delete(// localized  Call_system . io . file . delete  dependent:357 done:6071-3,3
  // localized  Call_system . io . file . delete  dependent:357
(X_New));
};
//endif if

if
(//call_system File exists returning
System.IO.File.Exists(//  *** library procedure: string,Exists 
X_Path)
== 
true){

// localized  Call_system . io . file . move  dependent:357 done:6071-3,3
  // localized  Call_system . io . file . move  dependent:357
System.IO.File.Move(X_Path,
X_New);
};
//endif

}
catch (Exception P_Exc)
{}//TRY STATEMENT MOVE

//</function_body
}//end of function M_rename_file

/// <summary>
/// sections/File_path:function M_rename_dir(39)
/// </summary>
public static void M_rename_dir(//parameter_list 
string X_Path,
//parameter_list 
string X_New)
{
//<function_body
try {
if
(!// localized  Call_system . IO . Directory . Exists  dependent:357 done:6071-3,3
  // localized  Call_system . IO . Directory . Exists  dependent:357
System.IO.Directory.Exists(X_Path))
{return;};
//endif if

if
(//call_system IO Directory Exists returning
System.IO.Directory.Exists(//  *** library procedure: string,Exists 
X_New)
== 
true){return;};
//endif

if
(//call_system IO Directory Exists returning
System.IO.Directory.Exists(//  *** library procedure: string,Exists 
X_Path)
== 
true){

// localized  Call_system . IO . Directory . Move  dependent:357 done:6071-3,3
  // localized  Call_system . IO . Directory . Move  dependent:357
System.IO.Directory.Move(X_Path,
X_New);
};
//endif

}
catch (Exception P_Exc)
{}//TRY STATEMENT MOVE

//</function_body
}//end of function M_rename_dir

/// <summary>
/// sections/File_path:function M_Move_file_direct(40)
/// </summary>
public static void M_Move_file_direct(//parameter_list 
string X_Path,
//parameter_list 
string X_New)
{
//<function_body
try {
File.Move(X_Path,X_New);
}
catch (Exception P_Exc)
{}//TRY STATEMENT MOVE

//</function_body
}//end of function M_Move_file_direct

/// <summary>
/// sections/File_path:function M_do_copy_file(40)
/// </summary>
public static void M_do_copy_file(//parameter_list 
string X_S,
//parameter_list 
string X_D)
{
//<function_body
try {
if (System.IO.Path.GetFullPath(X_S) != System.IO.Path.GetFullPath(X_D))
File.Copy(X_S,X_D,true);
}
catch (Exception P_Exc)
{}//TRY STATEMENT COPY

//</function_body
}//end of function M_do_copy_file

/// <summary>
/// sections/File_path:function M_Directory_exists(40)
/// </summary>
public static bool M_Directory_exists(//parameter_list 
string X_Path)
{
 bool M_Directory_exists=false;

//<function_body
if
(":".Equals(
AL4_system.Single_symbol(X_Path,    
1)) 
&&  C_String_functions.M_Trailing_slash(X_Path).Length ==  //call_string API literal returning
3 

&& C_Hardware.M_Get_drive_type(
AL4_system.Single_symbol(X_Path,    
0)) ==
4)
{
M_Directory_exists =true;
return M_Directory_exists;
}
//endif

M_Directory_exists =System.IO.//call_c_diectory_elem.exists
Directory.Exists(//native  read file

//call_string slash returning
X_Path);

return M_Directory_exists;
//</function_body
}//end of function M_Directory_exists

/// <summary>
/// sections/File_path:function M_Create_dir(41)
/// </summary>
public static void M_Create_dir(//parameter_list 
string X_Path)
{
//<function_body
if
(//string_comparison
X_Path == 
"")
{return;}
//endif

try {
System.IO.Directory.CreateDirectory(// localized  Call_system . io . Directory . Createdirectory  dependent:357 done:6071-3,3
 // localized  Call_system . io . Directory . Createdirectory  dependent:357
(X_Path));
}//native create file
catch (Exception P_Exc)
{}//NOTHING ELSE - TRY STATEMENT CREATE
//</function_body

}//end of function M_Create_dir

/// <summary>
/// sections/File_path:function M_Catalog(41)
/// </summary>
public static void M_Catalog(//parameter_list 
string X_Dir,
//parameter_list 
ArrayStr X_Cat)
{
 string S_Dir = "";//out replacer

//<function_body
X_Cat.Clear();

S_Dir =C_String_functions.M_Trailing_slash(//pass_actual Call_C_file path.M_Catalog Parametric
X_Dir);

if
(!M_Directory_exists(//pass_actual Call_C_file path.M_Directory_exists Parametric
S_Dir))
{return;};
//endif if

try {
string[] Directories;//native  read file
Directories = System.IO.Directory.GetDirectories(// localized  Call_system . io . Directory . getdirectories  dependent:357 done:6071-3,3
  // localized  Call_system . io . Directory . getdirectories  dependent:357
(S_Dir));
string[] Files;//native  read file
Files = System.IO.Directory.GetFiles(// localized  Call_system . io . Directory . getfiles  dependent:357 done:6071-3,3
  // localized  Call_system . io . Directory . getfiles  dependent:357
S_Dir,
"*.*",
System.IO.SearchOption.TopDirectoryOnly);

foreach ( string D in Directories)
{
X_Cat.Add(//add to array name
System.IO.Path.GetFileName(// localized  Call_system . io . path . getfilename  dependent:357 done:6071-3,3
 // localized  Call_system . io . path . getfilename  dependent:357
(D))+"\\");
}//end of for each

foreach ( string F in Files)
{
X_Cat.Add(//add to array name
System.IO.Path.GetFileName(// localized  Call_system . io . path . getfilename  dependent:357 done:6071-3,3
 // localized  Call_system . io . path . getfilename  dependent:357
(F)));
}//end of for each

}
catch (System.UnauthorizedAccessException)
{

// ignore unauthorized directories

}//acceptable standard TRY STATEMENT CAT
catch(Exception E)
{
AL4_system.Any_exception(E);
}//END UNACCEPTABLE TRY STATEMENT
//</function_body

}//end of function M_Catalog

/// <summary>
/// sections/File_path:function M_Get_cat(41)
/// </summary>
public static void M_Get_cat(//parameter_list 
ArrayStr X_Cat,
//parameter_list 
string X_Path)
{
//<function_body
 
M_Catalog(//pass_actual Call_C_file path.M_Catalog Parametric
X_Path,
X_Cat);
//</function_body
}//end of function M_Get_cat

/// <summary>
/// sections/File_path:function M_File_detail(42)
/// </summary>
public static Ref_obj M_File_detail(//parameter_list 
string X_Path)
{
 Ref_obj M_File_detail  = St_file_detail.New();
 DynAInt L_attr  = new DynAInt();
 DynAReal L_times  = new DynAReal();
try{
//<function_body 

if (//string_comparison
"".Equals(
X_Path))
{return M_File_detail;}
//endif if

L_attr.Delete_range(0,  2147483647);
L_times.Delete_range(0,  2147483647);

((St_file_detail)M_File_detail.Obj.write).f_Size =M_native_File_details(// transform hit indexer path,indexer rewrrite
X_Path,// action.label:DYNA
L_attr,// action.label:DYNA
L_times);
((St_file_detail)M_File_detail.Obj.write).f_Creation =L_times.get_real(// transform hit indexer path,indexer rewrrite
0);// action.label:DYNA
((St_file_detail)M_File_detail.Obj.write).f_Modified =L_times.get_real(// transform hit indexer path,indexer rewrrite
1);// action.label:DYNA
((St_file_detail)M_File_detail.Obj.write).f_Accessed=L_times.get_real(// transform hit indexer path,indexer rewrrite
2);// action.label:DYNA
((St_file_detail)M_File_detail.Obj.write).f_Attrib =L_attr.get_int(// transform hit indexer path,indexer rewrrite
0);// action.label:DYNA
//</function_body 
return M_File_detail;
}//transform_local_pointer_index_access
finally{
L_attr.Clear(); L_times.Clear();
}
}//end of function M_File_detail

/// <summary>
/// sections/File_path:function M_native_File_details(42)
/// </summary>
public static double M_native_File_details(//parameter_list 
string X_Path,
//parameter_list 
ArrayInt X_attr,
//parameter_list 
ArrayReal X_times)
{
 double M_native_File_details  = 0;
 System.IO.FileInfo FI = null;
 FileAttributes FA;

//<function_body 

if ("*".Length > 0 && (-1 <
//string_comparison
X_Path.IndexOf(//place_their_own_bracket
"*")) 
|| "?".Length > 0 && (-1 <//string_comparison
X_Path.IndexOf(//place_their_own_bracket
"?")))
{return M_native_File_details;}

try
{
FI = new System.IO.FileInfo(X_Path);
// Create an object representing the given file
}//separate
catch(Exception P_Exc)
{FI = null;}//try statement

if
(FI 
!= null
) 
{
try
{
FA = FI.Attributes;

if
(FA != (FileAttributes)(-1))
{

{
int I=0;

// read only
if
((FA 
& FileAttributes.ReadOnly
) 
!= 0
) 
{
I =I+1;
};
//endif if
if
((FA 
& FileAttributes.Hidden
) 
!= 0
) 
{
I =I+2;
};
//endif if
if
((FA 
& FileAttributes.System
) 
!= 0
) 
{
I =I+4;
};
//endif if
if
((FA 
& FileAttributes.Directory
) 
!= 0
) 
{
I =I+16;
};
//endif if
if
((FA 
& FileAttributes.Archive
) 
!= 0
) 
{
I =I+32;
};
//endif if
if
((FA 
& FileAttributes.Normal
) 
!= 0
) 
{
I =I+128;
};
//endif if
if
((FA 
& FileAttributes.Temporary
) 
!= 0
) 
{
I =I+256;
};
//endif if
if
((FA 
& FileAttributes.Compressed
) 
!= 0
) 
{
I =I+2048;
};
//endif if
if
((FA 
& FileAttributes.Offline
) 
!= 0
) 
{
I =I+4096;
};
//endif if

X_attr.Add(//add to array name
I);
}
//endif
if
((FA 
& FileAttributes.Directory
) 
== 0
) 
{

// read size
M_native_File_details =//field_extract
  // localized  FileSystemInfo . Lenght  dependent:357 done:6071-3,3
  // localized  FileSystemInfo . Lenght  dependent:357
(FI . Length);
};
}
//endif if
}//separate
catch (Exception E2)
{
}//try statement

try
{
X_times.Add(//add to array name
// c# class and property
  // localized  System.IO.FileSystemInfo . CreationTime  dependent:357 done:6071-3,3
  // localized  System.IO.FileSystemInfo . CreationTime  dependent:357
(FI.CreationTime)
.ToOADate()
*24
  //c#TO OADATE
*3.6E+06
); // created

X_times.Add(//add to array name
// c# class and property
   // localized  System.IO.FileSystemInfo . LastWriteTime  dependent:357 done:6071-3,3
   // localized  System.IO.FileSystemInfo . LastWriteTime  dependent:357
(FI.LastWriteTime)
.ToOADate()
*24
  //c#TO OADATE
*3.6E+06
); // modified

X_times.Add(//add to array name
// c# class and property
    // localized  System.IO.FileSystemInfo . LastAccessTime  dependent:357 done:6071-3,3
    // localized  System.IO.FileSystemInfo . LastAccessTime  dependent:357
(FI.LastAccessTime)
.ToOADate()
*24
  //c#TO OADATE
*3.6E+06
); // accessed
}
catch(Exception P_Exc)
{}//try statement

}//end if
return M_native_File_details;
//</function_body 
}//end of function M_native_File_details

/// <summary>
/// sections/File_path:function M_Change_ext(42)
/// </summary>
public static string M_Change_ext(//parameter_list 
string X_Path,
//parameter_list 
string X_New_ex)
{
 string M_Change_ext = "";
 long   I_ = 0;

//<function_body

for ( I_  = X_Path.Length - 1;I_ >= 0;I_--)
{
AL4_system.global_activity_counter=AL4_system.
  global_activity_counter-1;
if(AL4_system.global_activity_counter < 0)
{AL4_system.check_long_operation();};

{
int CaseList_4=-1;
if (AL4_system.Single_symbol(X_Path,(int)(I_)).Equals("."))CaseList_4 = 0;
if (AL4_system.Single_symbol(X_Path,(int)(I_)).Equals("\\"))CaseList_4 = 1;
if (AL4_system.Single_symbol(X_Path,(int)(I_)).Equals("/"))CaseList_4 = 1;
if (CaseList_4 == 1) break;
switch(CaseList_4){
 case 0:

M_Change_ext =AL4_system.Substring(X_Path,    
0,    
(int)(I_ - 1)) 
+X_New_ex;
return M_Change_ext;

 default:break;
}//endif is_case/switch
}

}

M_Change_ext =X_Path
+X_New_ex;

//</function_body

return M_Change_ext;
}//end of function M_Change_ext

/// <summary>
/// sections/File_path:function M_Ext(43)
/// </summary>
public static string M_Ext(//parameter_list 
string X_Path)
{
 string M_Ext = "";
 string S_ = "";

//<function_body
S_ =M_Change_ext(//pass_actual Call_C_file path.M_Change_ext Parametric
X_Path,
"");
M_Ext =AL4_system.Substring(X_Path,    
S_.Length,    
X_Path.Length - 1);
//</function_body

return M_Ext;
}//end of function M_Ext

/// <summary>
/// sections/File_path:function M_Extract_path(43)
/// </summary>
public static string M_Extract_path(//parameter_list 
string X_Path)
{
 string M_Extract_path = "";
 long   I_             = 0;
 string S_4            = "";

//<function_body

for ( I_  = X_Path.Length - 1;I_ >= 0;I_--)
{
AL4_system.global_activity_counter=AL4_system.
  global_activity_counter-1;
if(AL4_system.global_activity_counter < 0)
{AL4_system.check_long_operation();};

S_4 =AL4_system.Single_symbol(X_Path,(int)(I_));

if
(//string_comparison
"\\/".Contains(
S_4) 
|| 
"|".Equals(
S_4) 
|| 
":".Equals(
S_4))
{
M_Extract_path =AL4_system.Substring(X_Path,    
0,    
(int)(I_ - 1)) 
+C_String_functions.M_Path_sep();
break;
}
//endif if
}

//</function_body

return M_Extract_path;
}//end of function M_Extract_path

/// <summary>
/// sections/File_path:function M_Extract_file_name(43)
/// </summary>
public static string M_Extract_file_name(//parameter_list 
string X_Path)
{
 string M_Extract_file_name = "";
 long   I_ = 0;

//<function_body

for ( I_  = X_Path.Length - 1;I_ >= 0;I_--)
{
AL4_system.global_activity_counter=AL4_system.
  global_activity_counter-1;
if(AL4_system.global_activity_counter < 0)
{AL4_system.check_long_operation();};

if (0 < AL4_system.Single_symbol(X_Path,    
(int)(I_)).Length && -1 <
":\\/".IndexOf(//place_their_own_bracket
AL4_system.Single_symbol(X_Path,    
(int)(I_))))
{
M_Extract_file_name =AL4_system.Substring(X_Path,    
(int)(I_ + 1),    
X_Path.Length - 1);
return M_Extract_file_name;
}
//endif if
}

M_Extract_file_name =X_Path;

//</function_body

return M_Extract_file_name;
}//end of function M_Extract_file_name

/// <summary>
/// sections/File_path:function M_Get_file_size(44)
/// </summary>
public static double M_Get_file_size(//parameter_list 
string X_Path)
{
 double M_Get_file_size = 0;
 System.IO.FileInfo FI = new System.IO.FileInfo(X_Path);
 // FI GUARDED BY CONTRACT

//<function_body

// has SIZE
M_Get_file_size =//field_extract
     // localized  FileSystemInfo . Lenght  dependent:357 done:6071-3,3
     // localized  FileSystemInfo . Lenght  dependent:357
(FI.Length);

//</function_body

return M_Get_file_size;
}//end of function M_Get_file_size

/// <summary>
/// sections/File_path:function M_Get_file_time_age_seconds(44)
/// </summary>
public static double M_Get_file_time_age_seconds(//parameter_list 
string X_Path)
{
 double M_Get_file_time_age_seconds = 0;
 System.IO.FileInfo FI = new System.IO.FileInfo(X_Path);
 // FI GUARDED BY CONTRACT

//<function_body

// has LastWriteTime

M_Get_file_time_age_seconds =//call_Alvariant_C#
DateTime.Now.Subtract(// localized  System.IO.FileSystemInfo . LastWriteTime  dependent:357 done:6071-3,3
// localized  System.IO.FileSystemInfo . LastWriteTime  dependent:357
(FI.LastWriteTime)).TotalSeconds;

//</function_body

return M_Get_file_time_age_seconds;
}//end of function M_Get_file_time_age_seconds

/// <summary>
/// sections/File_path:function M_Get_file_modified_time_formatted(45)
/// </summary>
public static string M_Get_file_modified_time_formatted(//parameter_list 
string X_Path)
{
 string M_Get_file_modified_time_formatted = "";
 System.IO.FileInfo FI = null;

//<function_body

if
(//string_comparison
"".Equals(
X_Path) 
|| !M_Exists(//pass_actual Call_C_file path.M_Exists Parametric
X_Path) 
&& !M_Directory_exists(//pass_actual Call_C_file path.M_Directory_exists Parametric
X_Path))
{return M_Get_file_modified_time_formatted;}
//endif if

FI = new System.IO.FileInfo(X_Path);
// Create an object representing the given file
// FI GUARDED BY CHECK

// has ModifiedTime

M_Get_file_modified_time_formatted =//call_Al_convert_any_to_string

// localized  System.IO.FileSystemInfo . LastWriteTime  dependent:357 done:6071-3,3
 // localized  System.IO.FileSystemInfo . LastWriteTime  dependent:357
(FI.LastWriteTime).ToString("yyyyMMdd HHmmss");


//</function_body

return M_Get_file_modified_time_formatted;
}//end of function M_Get_file_modified_time_formatted

/// <summary>
/// sections/File_path:function M_do_Set_file_time_age(45)
/// </summary>
public static void M_do_Set_file_time_age(//parameter_list 
string X_Path,
//parameter_list 
double X_Age)
{
//<function_body
try
{
File.SetLastWriteTime(X_Path,DateTime.FromOADate(X_Age/24/3.6E+06));
} 
catch(Exception P_Exc)
{}//try statement
//</function_body

}//end of function M_do_Set_file_time_age

/// <summary>
/// sections/File_path:function M_do_Set_dir_time_age(45)
/// </summary>
public static void M_do_Set_dir_time_age(//parameter_list 
string X_Path,
//parameter_list 
double X_Age)
{
//<function_body
try
{
System.IO.Directory.SetLastWriteTime(X_Path,DateTime.FromOADate(X_Age/24/3.6E+06));
} 
catch(Exception P_Exc)
{}//try statement
//</function_body

}//end of function M_do_Set_dir_time_age

/// <summary>
/// sections/File_path:function M_do_Set_file_creation_time(45)
/// </summary>
public static void M_do_Set_file_creation_time(//parameter_list 
string X_Path,
//parameter_list 
double X_T)
{
//<function_body
try {
System.IO.File.SetCreationTime(X_Path,
DateTime.FromOADate(X_T/24/3.6E+06));
} catch(Exception P_Exc)
{}
//</function_body

}//end of function M_do_Set_file_creation_time

/// <summary>
/// sections/File_path:function M_do_Set_dir_creation_time(45)
/// </summary>
public static void M_do_Set_dir_creation_time(//parameter_list 
string X_Path,
//parameter_list 
double X_T)
{
//<function_body
try {
System.IO.Directory.SetCreationTime(X_Path,
DateTime.FromOADate(X_T/24/3.6E+06));
} catch(Exception P_Exc)
{}
//</function_body

}//end of function M_do_Set_dir_creation_time

/// <summary>
/// sections/File_path:function M_do_Set_file_access_time(45)
/// </summary>
public static void M_do_Set_file_access_time(//parameter_list 
string X_Path,
//parameter_list 
double X_T)
{
//<function_body
try
{
File.SetLastAccessTime(X_Path,DateTime.FromOADate(X_T/24/3.6E+06));
} 
catch(Exception P_Exc)
{}//try statement
//</function_body

}//end of function M_do_Set_file_access_time

/// <summary>
/// sections/File_path:function M_do_Set_dir_access_time(46)
/// </summary>
public static void M_do_Set_dir_access_time(//parameter_list 
string X_Path,
//parameter_list 
double X_T)
{
//<function_body
try {
System.IO.Directory.SetLastAccessTime(X_Path,
DateTime.FromOADate(X_T/24/3.6E+06));
} catch(Exception P_Exc)
{}
//</function_body

}//end of function M_do_Set_dir_access_time

/// <summary>
/// sections/File_path:function M_do_Set_file_attr(46)
/// </summary>
public static void M_do_Set_file_attr(//parameter_list 
string X_Path,
//parameter_list 
bool   X_Hidden,
//parameter_list 
bool   X_Readonly,
//parameter_list 
bool   X_System)
{
 FileAttributes FA    = FileAttributes.Normal;

//<function_body
if
(X_Hidden
) 
{
FA =FA | FileAttributes.Hidden;
}
//endif if

if
(X_Readonly
) 
{
FA =FA | FileAttributes.ReadOnly;
}
//endif if

if
(X_System
) 
{
FA =FA | FileAttributes.System;
}
//endif if

File.SetAttributes(X_Path,FA);
//</function_body

}//end of function M_do_Set_file_attr

/// <summary>
/// sections/File_path:function M_File_to_string(46)
/// </summary>
public static string M_File_to_string(//parameter_list 
string X_Path)
{
 string M_File_to_string = "";
 FileStream File;
 StreamReader Sr;

//<function_body
if
(!M_Exists(//pass_actual Call_C_file path.M_Exists Parametric
X_Path))
{return M_File_to_string;}
//endif if

try
{
File = new FileStream(X_Path,FileMode.Open,
                      FileAccess.Read,FileShare.Read|
                      FileShare.Write|FileShare.Delete);

Sr=new StreamReader(File);
try
{
M_File_to_string =Sr.ReadToEnd();
}
finally
{
Sr.Close();
}
}catch(Exception P_Exc)
{}
//</function_body

return M_File_to_string;
}//end of function M_File_to_string

/// <summary>
/// sections/File_path:function M_Oem_file_to_string(46)
/// </summary>
public static string M_Oem_file_to_string(//parameter_list 
string X_Path)
{
 string M_Oem_file_to_string = "";
 StreamReader Sr;

//<function_body
if
(!M_Exists(//pass_actual Call_C_file path.M_Exists Parametric
X_Path))
{return M_Oem_file_to_string;}
//endif if
try
{
Sr=new StreamReader(X_Path,
Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.OEMCodePage));
try
{
M_Oem_file_to_string =Sr.ReadToEnd();
}
finally
{
Sr.Close();
}
}catch(Exception P_Exc)
{}
//</function_body

return M_Oem_file_to_string;
}//end of function M_Oem_file_to_string

/// <summary>
/// sections/File_path:function M_String_to_file(46)
/// </summary>
public static void M_String_to_file(//parameter_list 
string X_S,
//parameter_list 
string X_Path)
{
 StreamWriter St;

//<function_body
if
(//string_comparison
"".Equals(
X_Path))
{return;}
//endif if

C_System_functions.M_Stop_if_test(//pass_actual Call_C_file path.M_Stop_if_test Parametric
X_Path);
try
{
St=new StreamWriter(X_Path);
try
{
St.Write(X_S);
}
finally
{
St.Close();
}
}catch(Exception E)
{}
//</function_body
}//end of function M_String_to_file

/// <summary>
/// object_inst_static_fields.file_path(46)
/// H component file_path.h
/// </summary>
public static FixAStr DATA    = new FixAStr(new string[]{//alloate string probe
""});
/// <summary>
/// struct_decl:St_file_detail/file_path.h/29
/// H component file_path.h
/// </summary>
public class St_file_detail:AL4.Structure_any
{
  public override Ref_obj Clone()
{
 St_file_detail Result=new St_file_detail();
 Result.hard_link= new Ref_obj(Result,IS_WEAK);
 Result.weak_link= new Ref_obj(Result,IS_WEAK);
 Result.Write=Result;
 Result.f_Attrib=f_Attrib;
 Result.f_Size=f_Size;
 Result.f_Creation=f_Creation;
 Result.f_Modified=f_Modified;
 Result.f_Accessed=f_Accessed;

 return Result.hard_link;
 }
public St_file_detail Write
 { get { return (St_file_detail)write; } set { write = value; } }
 
 public static Ref_obj New()
 {
 St_file_detail Result=new St_file_detail();
 Result.hard_link= new Ref_obj(Result,IS_WEAK);
 Result.weak_link= new Ref_obj(Result,IS_WEAK);
 Result.Write=Result;
 
 Do_init_fields_simple(Result);
 Do_init_fields_not_simple(Result);
return Result.hard_link;
}//end New for St_file_detail

public static void Do_init_fields_simple(St_file_detail Result)
 {
Result.f_Attrib=0;//direct type LW
Result.f_Size=0;//catch all Dos__,INT_INT 
Result.f_Creation=0;//catch all Dos__,INT_INT 
Result.f_Modified=0;//catch all Dos__,INT_INT 
Result.f_Accessed=0;//catch all Dos__,INT_INT 

}//end Do_init_fields_simple for File_path.St_file_detail

public static void Do_init_fields_not_simple(St_file_detail Result)
 {
//  items are all default and so ignored
}//end Do_init_fields_not_simple for File_path.St_file_detail

public static Ref_obj New_nofields()
 {
 St_file_detail Result=new St_file_detail();

 Result.hard_link= new Ref_obj(Result,IS_WEAK);
 Result.weak_link= new Ref_obj(Result,IS_WEAK);
 Result.Write=Result;
 
return Result.hard_link;
 }
public static Ref_obj New_owned(Ref_obj owner)
 {
 Ref_obj Result=New();
 Result.Obj.Owned_by(owner);
 return Result;
 }//end New for St_file_detail


//header_class_generator

public static St_file_detail NoneObj_St_file_detail;//generated from event report_none_object_method_response/2

public static St_file_detail DummyObj_St_file_detail;//caller value

public static void init_class_St_file_detail() //header_class_generator
{
NoneObj_St_file_detail=(St_file_detail)New_nofields().Obj;
NoneObj_St_file_detail.hard_link.Count=-1;
NoneObj_St_file_detail.Is_NONE_object=true;

DummyObj_St_file_detail=(St_file_detail)New_nofields().Obj;

NoneObj_St_file_detail.write=DummyObj_St_file_detail;
}//end init_class_St_file_detail
public override AL4_object NONE_base_obj()
{ return null;}
public override Ref_obj NONE_obj_instance()
{ 
 return NoneObj_St_file_detail.hard_link;
}
//end header_class_generator
//properties
//declarations of fields from the struct object St_file_detail

//dec of uncaptured id word64

public long f_Attrib/*word_64*/;

//dec of uncaptured id double

public double f_Size/*catch all*/ ;

//dec of uncaptured id double

public double f_Creation/*catch all*/ ;

//dec of uncaptured id double

public double f_Modified/*catch all*/ ;

//dec of uncaptured id double

public double f_Accessed/*catch all*/ ;

public St_file_detail(){// Generated_initialization_body
}
}/*end St_file_detail */


}//close file_path C

public class Noneclass_C_File_path:Methods_C_File_path
{
public Noneclass_C_File_path
 (C_File_path obj_this):base(obj_this)
{}

override public void  Erase()
{
}
}//end of class Noneclass_C_File_path

}//close namespace
