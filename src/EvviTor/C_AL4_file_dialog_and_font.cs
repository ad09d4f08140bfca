/*
 * Wraps a file dialog and a font as AL4 objects, and holds the static fields of the form's methods
 * class. Each wrapper's New builds the object and gives it a hard link and a weak link. It makes
 * Write point back to the object and binds the Do methods object to it. init_class builds shared
 * NONE and Dummy sentinels whose methods objects make Erase a no-op. THIS returns the NONE
 * sentinel when This_obj is null, so init_class must run first or THIS yields null. The static M_
 * methods pass handles to AL4Form to create and show file dialogs and to create and destroy fonts.
 */
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
////AL4(name=C_AL4_file_dialog,namesp=AL4,kind=class,level=1,pack=yes)

public class C_AL4_file_dialog : AL4_object
{
////AL4(name=localize_item,parent=C_AL4_file_dialog)
public static int First_localize_item_C_AL4_file_dialog;
////AL4(name=NoneObj,shortcut=yes,parent=C_AL4_file_dialog)
public static C_AL4_file_dialog NoneObj_C_AL4_file_dialog;
////AL4(name=DummyObj,shortcut=yes,parent=C_AL4_file_dialog)
public static C_AL4_file_dialog DummyObj_C_AL4_file_dialog;
////AL4(name=DATA,value=val_undef,nq=1,nostream=yes,shortcut=yes,parent=C_AL4_file_dialog)
public static FixAStr DATA;
////AL4(name=write,kind=value,procname=AL4_error,value=@this@,parent=C_AL4_file_dialog)
public C_AL4_file_dialog Write { get { return ((C_AL4_file_dialog)write); } set { write = value; }}
////AL4(name=New,namesp=C_AL4_file_dialog,hard=yes,custom=yes)
public static Ref_obj New(){
// The constructor has already set DO to a Methods_C_AL4_file_dialog, so Do works at once. The
// caller receives the hard link, while Do.This_obj is filled from the weak link's Obj rather than
// from Result itself.
C_AL4_file_dialog Result = new C_AL4_file_dialog();

//// mem alloc object Result in AL4_heap_instance
Result.hard_link = new Ref_obj(Result, IS_HARD);
Result.weak_link = new Ref_obj(Result, IS_WEAK);
// Write normally refers to the object itself; init_class later points the NONE sentinel's write
// field at DummyObj instead.
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
//// star inits alias create
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link;
}
public static void Do_init_fields_simple(C_AL4_file_dialog Result) {
}
public static void Do_init_fields_not_simple(C_AL4_file_dialog Result){
}
////AL4(name=New_nofields,namesp=C_AL4_file_dialog,hard=yes,nofields=yes,custom=yes)
public static Ref_obj New_nofields(){
C_AL4_file_dialog Result = new C_AL4_file_dialog();

//// mem alloc object Result in AL4_heap_instance
Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
Result.weak_link = new Ref_obj(Result, IS_WEAK);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
//// star inits alias create
return Result.hard_link;
}
////AL4(name=New_owned,namesp=C_AL4_file_dialog)
public static Ref_obj New_owned(Ref_obj owner){
// Builds the object with New, then hands the result to Owned_by with the given owner.
Ref_obj Result = New();

//// owner set of object Result
Result.Obj.Owned_by(owner);
return Result;
}
////AL4(name=init_class_C_AL4_file_dialog,namesp=C_AL4_file_dialog)
public static void init_class_C_AL4_file_dialog(){
// Both sentinels are built with New_nofields. NONE gets a hard-link count of -1 and Is_NONE_object
// set, and Dummy gets neither.
NoneObj_C_AL4_file_dialog = ((C_AL4_file_dialog)New_nofields().Obj);
NoneObj_C_AL4_file_dialog.hard_link.Count = -1;
NoneObj_C_AL4_file_dialog.Is_NONE_object = true;
DummyObj_C_AL4_file_dialog = ((C_AL4_file_dialog)New_nofields().Obj);
// Write on the NONE object therefore returns DummyObj and not NONE itself.
NoneObj_C_AL4_file_dialog.write=DummyObj_C_AL4_file_dialog;
// These replace the methods objects set by the constructor with Noneclass ones, so Erase on either
// sentinel does nothing.
NoneObj_C_AL4_file_dialog.DO=new Noneclass_C_AL4_file_dialog(NoneObj_C_AL4_file_dialog);
DummyObj_C_AL4_file_dialog.DO=new Noneclass_C_AL4_file_dialog(DummyObj_C_AL4_file_dialog);
}
public override AL4_object NONE_base_obj(){
return null;
}
/// <summary>
/// Valid only after init_class has run; before that NoneObj is null and this throws a
/// NullReferenceException.
/// </summary>
public override Ref_obj NONE_obj_instance(){
return NoneObj_C_AL4_file_dialog.hard_link;
}
public Methods_C_AL4_file_dialog Do { get { return ((Methods_C_AL4_file_dialog)DO); }}
////AL4(name=new,kind=constructor)
public C_AL4_file_dialog(){
//// star default constructor
DO = new Methods_C_AL4_file_dialog(this);
}
/// <summary>
/// DATA holds a single empty string, and localized items start at index 0.
/// </summary>
static C_AL4_file_dialog(){
First_localize_item_C_AL4_file_dialog = 0;
string[] Items = new string[1];
Items[0] = "";
DATA = new FixAStr(Items);
}
////AL4(name=M_Create_file_dialog,namesp=C_AL4_file_dialog)
//// Q:access=public
//// Q:nat=long
//// Q:rout=0

public static long M_Create_file_dialog(Ref_obj X_D,bool X_Save)
{
//// Locals
long Result=0;

Result=0L;
//// Q:item_kind=call_proc
Result=M_do_create_file_dialog(((C_Form)((C_Control)X_D.Obj).F_Form_.Obj).F_Handle,X_D,X_Save);

return Result;
}
////AL4(name=M_do_create_file_dialog,namesp=C_AL4_file_dialog,cinline=yes,customgen=yes,noas=yes)
//// Q:access=public
//// Q:nat=long
//// Q:rout=8

public static long M_do_create_file_dialog(long X_H,Ref_obj X_D,bool X_Save){
// The long handle is narrowed to int for AL4Form, which receives the dialog wrapper along with the
// Save flag.
return AL4Form.Do_Create_dialog_file((int)X_H,X_D,X_Save);
}
////AL4(name=M_Show_file_dialog,namesp=C_AL4_file_dialog)
//// Q:access=public
//// Q:nat=bool
//// Q:rout=0

public static bool M_Show_file_dialog(Ref_obj X_D)
{
//// Locals
bool Result=false;
long Hdl=0;

//// Q:comment=inline call 1
//// Q:item_kind=attribute_ref
Hdl=((C_Control)X_D.Obj).F_Handle;
//// Q:comment=end of inline call 1
//// Q:comment=inline call 1
Result=AL4Form.Do_Show_file_dialog((int)Hdl);
//// Q:comment=end of inline call 1
return Result;
}
////AL4(name=file_dialog,parent=C_AL4_file_dialog,comment=yes)

////AL4(name=TOP_C_AL4_file_dialog,parent=C_AL4_file_dialog,comment=yes)

////AL4(name=end_class_file_dialog,comment=yes)

////AL4(name=pack_C_AL4_file_dialog,hard=yes,no_methods=yes)
}    // End of C_AL4_file_dialog
////AL4(name=Noneclass_C_AL4_file_dialog,abstract=yes,kind=class,level=2)

public class Noneclass_C_AL4_file_dialog : Methods_C_AL4_file_dialog
{
/// <summary>
/// Methods object for the sentinels, passing the dialog on to the base constructor; only Erase is
/// overridden.
/// </summary>
public Noneclass_C_AL4_file_dialog(C_AL4_file_dialog obj_this): base(obj_this){}
public override void Erase(){}
}
////AL4(name=Methods_C_AL4_font,kind=class,level=2)

////AL4(name=C_AL4_font,namesp=AL4,kind=class,level=1)

public class Methods_C_AL4_font : Methods_AL4_object
{
/// <summary>
/// Falls back on the font NONE sentinel when no object is bound, and that sentinel is non-null only
/// after init_class_C_AL4_font.
/// </summary>
public C_AL4_font THIS { get { return (((This_obj == null) ? C_AL4_font.NoneObj_C_AL4_font: (C_AL4_font)This_obj)); }} 
public Methods_C_AL4_font(C_AL4_font obj_this) { This_obj=obj_this; }
public Methods_C_AL4_font(){}
}
////AL4(name=C_AL4_font,namesp=AL4,kind=class,level=1,pack=yes)

public class C_AL4_font : AL4_object
{
////AL4(name=localize_item,parent=C_AL4_font)
public static int First_localize_item_C_AL4_font;
////AL4(name=NoneObj,shortcut=yes,parent=C_AL4_font)
public static C_AL4_font NoneObj_C_AL4_font;
////AL4(name=DummyObj,shortcut=yes,parent=C_AL4_font)
public static C_AL4_font DummyObj_C_AL4_font;
////AL4(name=DATA,value=val_undef,nq=1,nostream=yes,shortcut=yes,parent=C_AL4_font)
public static FixAStr DATA;
////AL4(name=write,kind=value,procname=AL4_error,value=@this@,parent=C_AL4_font)
public C_AL4_font Write { get { return ((C_AL4_font)write); } set { write = value; }}
////AL4(name=New,namesp=C_AL4_font,hard=yes,custom=yes)
public static Ref_obj New(){
// Same build order as the file dialog: hard link, weak link, Write pointing to itself, Do bound
// through the weak link, then the empty init hooks.
C_AL4_font Result = new C_AL4_font();

//// mem alloc object Result in AL4_heap_instance
Result.hard_link = new Ref_obj(Result, IS_HARD);
Result.weak_link = new Ref_obj(Result, IS_WEAK);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
//// star inits alias create
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link;
}
public static void Do_init_fields_simple(C_AL4_font Result) {
}
public static void Do_init_fields_not_simple(C_AL4_font Result){
}
////AL4(name=New_nofields,namesp=C_AL4_font,hard=yes,nofields=yes,custom=yes)
public static Ref_obj New_nofields(){
C_AL4_font Result = new C_AL4_font();

//// mem alloc object Result in AL4_heap_instance
Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
Result.weak_link = new Ref_obj(Result, IS_WEAK);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
//// star inits alias create
return Result.hard_link;
}
////AL4(name=New_owned,namesp=C_AL4_font)
public static Ref_obj New_owned(Ref_obj owner){
Ref_obj Result = New();

//// owner set of object Result
Result.Obj.Owned_by(owner);
return Result;
}
////AL4(name=init_class_C_AL4_font,namesp=C_AL4_font)
public static void init_class_C_AL4_font(){
// Mirrors the file-dialog setup: NONE gets count -1 and its NONE flag and writes through to Dummy,
// and both get no-op Erase.
NoneObj_C_AL4_font = ((C_AL4_font)New_nofields().Obj);
NoneObj_C_AL4_font.hard_link.Count = -1;
NoneObj_C_AL4_font.Is_NONE_object = true;
DummyObj_C_AL4_font = ((C_AL4_font)New_nofields().Obj);
NoneObj_C_AL4_font.write=DummyObj_C_AL4_font;
NoneObj_C_AL4_font.DO=new Noneclass_C_AL4_font(NoneObj_C_AL4_font);
DummyObj_C_AL4_font.DO=new Noneclass_C_AL4_font(DummyObj_C_AL4_font);
}
public override AL4_object NONE_base_obj(){
return null;
}
public override Ref_obj NONE_obj_instance(){
return NoneObj_C_AL4_font.hard_link;
}
public Methods_C_AL4_font Do { get { return ((Methods_C_AL4_font)DO); }}
////AL4(name=new,kind=constructor)
public C_AL4_font(){
//// star default constructor
DO = new Methods_C_AL4_font(this);
}
/// <summary>
/// Gives the font class one empty DATA string. M_Create_font returns AL4Form's long result, and
/// M_Destroy_font narrows its long handle to int before passing it on.
/// </summary>
static C_AL4_font(){
First_localize_item_C_AL4_font = 0;
string[] Items = new string[1];
Items[0] = "";
DATA = new FixAStr(Items);
}
////AL4(name=M_Create_font,namesp=C_AL4_font)
//// Q:access=public
//// Q:nat=long
//// Q:rout=0

public static long M_Create_font(Ref_obj X_F,string X_Face,double X_Size)
{
//// Locals
long Result=0;

//// Q:comment=inline call 1
Result=AL4Form.Do_Create_font(X_F,X_Face,X_Size);
//// Q:comment=end of inline call 1
return Result;
}
////AL4(name=M_Destroy_font,namesp=C_AL4_font)
//// Q:access=public
//// Q:nat=void
//// Q:rout=0

public static void M_Destroy_font(long X_F)
{
//// Q:comment=inline call 1
AL4Form.Do_Destroy_font((int)X_F);
//// Q:comment=end of inline call 1
}
////AL4(name=font,parent=C_AL4_font,comment=yes)

////AL4(name=TOP_C_AL4_font,parent=C_AL4_font,comment=yes)

////AL4(name=end_class_font,comment=yes)

////AL4(name=pack_C_AL4_font,hard=yes,no_methods=yes)
}    // End of C_AL4_font
////AL4(name=Noneclass_C_AL4_font,abstract=yes,kind=class,level=2)

public class Noneclass_C_AL4_font : Methods_C_AL4_font
{
/// <summary>
/// Sentinel methods object for fonts; Erase does nothing.
/// </summary>
public Noneclass_C_AL4_font(C_AL4_font obj_this): base(obj_this){}
public override void Erase(){}
}
////AL4(name=Methods_C_AL4_form,kind=class,level=2)

////AL4(name=C_AL4_form,namesp=AL4,kind=class,level=1)

public class Methods_C_AL4_form : Methods_AL4_object
{
////AL4(name=Screen_object_ref_,parent=Methods_C_AL4_form,shortcut=yes)
public static Ref_obj Screen_object_ref_;
////AL4(name=App_running,parent=Methods_C_AL4_form,shortcut=yes)
public static bool App_running;
/// <summary>
/// For forms, THIS falls back on the form NONE sentinel. Screen_object_ref_ and App_running are
/// static, so every form's methods object shares them.
/// </summary>
public C_AL4_form THIS { get { return (((This_obj == null) ? C_AL4_form.NoneObj_C_AL4_form: (C_AL4_form)This_obj)); }} 
public Methods_C_AL4_form(C_AL4_form obj_this) { This_obj=obj_this; }
public Methods_C_AL4_form(){}
}
}
