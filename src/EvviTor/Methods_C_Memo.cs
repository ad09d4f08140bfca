/*
 * Holds the memo's behaviour, which a C_Memo reaches through its Do property. Every method uses
 * the shared AL4_system.Recursion_counter as a guard: it throws once the counter passes
 * Max_recursion_deep, then increments the counter and decrements it in finally. Most methods catch
 * TooDeepRecursionException from nested calls, report it and rethrow only when an outer guarded
 * call exists. Otherwise they return a default value. M_create_control asks C_AL4_form for the
 * native memo and stores its handle, which the selection methods then use.
 */
using System;
using AL4;

namespace EvviTor
{
public class Methods_C_Memo: Methods_C_Control
{
new public C_Memo THIS
{
  get
  {
    // With no bound object, THIS falls back to the NONE memo instead of returning null.
    if ( this.This_obj==null )
      return C_Memo.NoneObj_C_Memo;
    return (C_Memo)this.This_obj;
  }
}
public Methods_C_Memo( C_Memo obj_this )
{
This_obj = obj_this;
}
public Methods_C_Memo()
{
}
public override void M_create_control()
{
// This throw comes before the try, so this method's own catch does not handle it; the caller
// receives it.
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
 AL4_system.Recursion_counter++;
 ;
String Options = "";
try {
((C_Control)THIS.hard_link.Obj.write).F_Can_anchor_bottom=true;
// The read-only flag and both scroll flags become letters, and option bits 8, 16 and 32 add s, c
// and E. The create call turns R, H and V back into booleans: read-only when R is present, and
// no-scroll when H or V is absent. For example, F_options=2 gives Options "V" and the arguments
// false, true, false.
Options="";
if ( ((C_Memo)THIS.hard_link.Obj).F_read_only ) Options+="R";
if ( !((C_Memo)THIS.hard_link.Obj).F_no_horizontal_scroll ) Options+="H";
if ( !((C_Memo)THIS.hard_link.Obj).F_no_vertical_scroll ) Options+="V";
if ( (((C_Memo)THIS.hard_link.Obj).F_options&8)!=0 ) Options+="s";
if ( (((C_Memo)THIS.hard_link.Obj).F_options&16)!=0 ) Options+="c";
if ( (((C_Memo)THIS.hard_link.Obj).F_options&32)!=0 ) Options+="E";
((C_Control)THIS.hard_link.Obj.write).F_Handle=C_AL4_form.M_do_create_memo(((C_Form)((C_Memo)THIS.hard_link.Obj).F_Form_.Obj).F_Handle,THIS.hard_link,"R".Length>0 && !(Options.IndexOf("R")<0),"H".Length<=0 || Options.IndexOf("H")<0,"V".Length<=0 || Options.IndexOf("V")<0);
}
catch( TooDeepRecursionException XXE ) {AL4_system.Any_exception(XXE); if ( AL4_system.Recursion_counter>1 ) throw;; return;}
finally {AL4_system.Recursion_counter--;}
}
public override Int64 M_Count()
{
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
 AL4_system.Recursion_counter++;
 ;
          Int64 Result = 0;
try {
return Result;
}
catch( TooDeepRecursionException XXE ) {AL4_system.Any_exception(XXE); if ( AL4_system.Recursion_counter>1 ) throw;; return 0;}
finally {AL4_system.Recursion_counter--;}
}
public override String M_Get_item( Int64 X_Row, Int64 X_Col )
{
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
 AL4_system.Recursion_counter++;
 ;
          String Result = "";
// Range is created up front and released in finally, so it is discarded on every exit path.
Ref_obj Range = C_Control.St_from_to.New();
try {
return Result;
}
catch( TooDeepRecursionException XXE ) {AL4_system.Any_exception(XXE); if ( AL4_system.Recursion_counter>1 ) throw;; return "";}
finally {AL4_system.Recursion_counter--; Range.Discard_struct();}
}
public override void M_Set_item( Int64 X_Row, Int64 X_Col, String X_Value )
{
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
 AL4_system.Recursion_counter++;
 ;
Ref_obj Range = C_Control.St_from_to.New();
// There is no catch here, so a recursion exception from this method always reaches the caller.
try {
}
finally {AL4_system.Recursion_counter--; Range.Discard_struct();}
}
public override void M_Clear()
{
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
 AL4_system.Recursion_counter++;
 ;
try {
// The text is emptied before the base clear runs.
THIS.Do.M_Set_text("");
base.M_Clear();
}
catch( TooDeepRecursionException XXE ) {AL4_system.Any_exception(XXE); if ( AL4_system.Recursion_counter>1 ) throw;; return;}
finally {AL4_system.Recursion_counter--;}
}
public override String M_Get_selection()
{
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
 AL4_system.Recursion_counter++;
 ;
          String Result = "";
try {
Result=C_AL4_form.M_Get_memo_selection(((C_Memo)THIS.hard_link.Obj).F_Handle);
return Result;
}
catch( TooDeepRecursionException XXE ) {AL4_system.Any_exception(XXE); if ( AL4_system.Recursion_counter>1 ) throw;; return "";}
finally {AL4_system.Recursion_counter--;}
}
public override void M_Set_selection( String X_T )
{
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
 AL4_system.Recursion_counter++;
 ;
try {
C_AL4_form.M_Set_memo_selection(((C_Memo)THIS.hard_link.Obj).F_Handle,X_T);
}
catch( TooDeepRecursionException XXE ) {AL4_system.Any_exception(XXE); if ( AL4_system.Recursion_counter>1 ) throw;; return;}
finally {AL4_system.Recursion_counter--;}
}
public override void CONSTRUCT()
{
base.CONSTRUCT();
}
}
}
