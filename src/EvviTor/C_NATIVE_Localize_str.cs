/*
 * Holds the localization settings that the rest of the program reads and writes through static
 * methods. These are the language directory path and a flag recording whether untranslated strings
 * were saved; both live as static fields on Methods_C_NATIVE_Localize_str and are shared by every
 * instance. M_Set_translated_strings copies name/text pairs into AL4_system's Localize_name and
 * Localize_str tables, and M_Get_untranslated_strings collects strings through
 * NATIVE_Localize_str. The object plumbing (New, NONE and dummy objects, init_class) follows the
 * same pattern as the other native wrapper types.
 */
using AL4;using System;
namespace EvviTor {
     public class Methods_C_NATIVE_Localize_str  : AL4.Methods_AL4_object {
/// <summary>
/// A process-wide flag read by M_Are_untranslated_saved and set by M_Set_untranslated_saved; it
/// starts false.
/// </summary>
public static bool untranslated_saved;
             public C_NATIVE_Localize_str  THIS { get { if ( This_obj  ==  null ) return  C_NATIVE_Localize_str.NoneObj_C_NATIVE_Localize_str   ; else return (C_NATIVE_Localize_str ) This_obj;}  }
              public Methods_C_NATIVE_Localize_str (C_NATIVE_Localize_str obj_this) {This_obj = obj_this ;}
    public Methods_C_NATIVE_Localize_str ( ) { }
/// <summary>
/// A process-wide language directory that starts as an empty string until M_Set_path_directory_lang
/// assigns it.
/// </summary>
public static  string   directory_lang = "";
    }
    public class C_NATIVE_Localize_str   :  AL4.AL4_object {
     public static  int First_localize_item_C_NATIVE_Localize_str;         public static C_NATIVE_Localize_str NoneObj_C_NATIVE_Localize_str, DummyObj_C_NATIVE_Localize_str;         public static FixAStr DATA;
              public C_NATIVE_Localize_str      Write  { get {return (C_NATIVE_Localize_str ) write;}  set{ write = value;}}
              public static  Ref_obj   New ( )  {
               C_NATIVE_Localize_str o = new C_NATIVE_Localize_str  ( ) ;
    o.hard_link  = new Ref_obj(o, 0 );
     o.weak_link  = new Ref_obj(o, 1 );
     o.Write  = o;
    // The companion made by the constructor is bound to this object through its weak link's Obj.
    o.Do.This_obj = o.weak_link.Obj ; 
          Do_init_fields_simple (o) ;
           Do_init_fields_not_simple (o) ;
    return o.hard_link;
 }
         public static  void   Do_init_fields_simple ( C_NATIVE_Localize_str Result )  { }
         public static  void   Do_init_fields_not_simple ( C_NATIVE_Localize_str Result )  { }

                  public static  AL4.Ref_obj   New_nofields ( )  {
               C_NATIVE_Localize_str o = new C_NATIVE_Localize_str  ( ) ;
    // Skips the init hooks and uses 2 as the hard link's second argument; init_class builds the
    // shared objects this way.
    o.hard_link  = new Ref_obj(o, 2 );
     o.weak_link  = new Ref_obj(o, 1 );
     o.Write  = o;
    o.Do.This_obj = o.weak_link.Obj ; 
    return o.hard_link;
 }        public static  AL4.Ref_obj   New_owned ( AL4.Ref_obj owner )  {
               var p = New  ( ) ;
                p.Obj.Owned_by (owner) ;
               return p;
 }
         public static  void   init_class_C_NATIVE_Localize_str ( )  { 
{
NoneObj_C_NATIVE_Localize_str = (C_NATIVE_Localize_str)(New_nofields ( ).Obj);//create NoneObj
    // The NONE object's hard link count becomes -1 right after it is created.
    NoneObj_C_NATIVE_Localize_str.hard_link.Count = -1;
NoneObj_C_NATIVE_Localize_str.Is_NONE_object = true;
 DummyObj_C_NATIVE_Localize_str = (C_NATIVE_Localize_str)(New_nofields ( ).Obj);
// Writes through the NONE object's Write reach the dummy, not NoneObj.
NoneObj_C_NATIVE_Localize_str.write = DummyObj_C_NATIVE_Localize_str ;
 NoneObj_C_NATIVE_Localize_str.DO = new Noneclass_C_NATIVE_Localize_str (NoneObj_C_NATIVE_Localize_str); DummyObj_C_NATIVE_Localize_str.DO = new Noneclass_C_NATIVE_Localize_str (DummyObj_C_NATIVE_Localize_str) ; 
}

 }         ///<remarks> Method call for creating NONE object. If NONE object derived new object overrides this. </remarks> 
                  override public AL4.AL4_object   NONE_base_obj ( )  {
               return  null ;
 }         ///<remarks> Method call for creating NONE object. If NONE object derived new object overrides this. </remarks> 
                  override public AL4.Ref_obj   NONE_obj_instance ( )  {
               return NoneObj_C_NATIVE_Localize_str.hard_link;
 }
    static C_NATIVE_Localize_str ( ) { 
First_localize_item_C_NATIVE_Localize_str  = 0; NoneObj_C_NATIVE_Localize_str = DummyObj_C_NATIVE_Localize_str = null;
DATA= new FixAStr ( new string[] { ""} );}
   public Methods_C_NATIVE_Localize_str Do {   get { return (Methods_C_NATIVE_Localize_str) DO;}}
public C_NATIVE_Localize_str(){DO = new Methods_C_NATIVE_Localize_str   (this);}
              /// <summary>
              /// Overwrites the shared directory for every user of this class; no check is made on
              /// the path.
              /// </summary>
              public static  void   M_Set_path_directory_lang ( string    X_Dir )  {
            Methods_C_NATIVE_Localize_str.directory_lang  = X_Dir;
}
              public static  string   M_Get_path_directory_lang ( )  {
               string Result = "";
Result  = Methods_C_NATIVE_Localize_str.directory_lang;
               return Result;
}
              public static  void   M_Get_untranslated_strings ( AL4.ArrayStr    X_S )  {
            // The list is emptied first, so it ends up holding only what the native call adds, not
            // what the caller passed in.
            X_S.Clear ( ) ;
NATIVE_Localize_str.do_Get_untranslated_strings (X_S) ;
}
              public static  void   M_Set_translated_strings ( AL4.ArrayStr    X_N,  AL4.ArrayStr    X_S )  {
              // Copies X_N[i] and X_S[i] into the parallel Localize_name and Localize_str tables
              // at the same index. X_N must have at least as many entries as are copied. For
              // example, five strings into tables of length 3 copy indices 0 to 2 and drop the
              // rest.
              for (int _FORV_i_ = 0; _FORV_i_ < (X_S.Count); ++ _FORV_i_)
  { int i = _FORV_i_;
    // Stops once the system tables are full, so a longer input is cut off rather than indexed past
    // their end.
    if ( i  >=  (AL4.AL4_system.Localize_name.Length))  break;    AL4.AL4_system.Localize_name [ i ] = X_N [ i ] ;
AL4.AL4_system.Localize_str [ i ] = X_S [ i ] ;
    }//endfor
}
              public static  bool   M_Are_untranslated_saved ( )  {
               bool Result = false;
Result  = Methods_C_NATIVE_Localize_str.untranslated_saved;
               return Result;
}
              public static  void   M_Set_untranslated_saved ( bool    X_Sav )  {
            Methods_C_NATIVE_Localize_str.untranslated_saved  = X_Sav;
}
              public static  string   M_Path_translated_strings ( )  {
               string Result = "";
// Translated strings go in the application data directory, not in directory_lang.
Result  = C_System_functions.M_Get_application_data_dir ( ) ;
               return Result;
}
        }
    public class Noneclass_C_NATIVE_Localize_str   : Methods_C_NATIVE_Localize_str {
              public Noneclass_C_NATIVE_Localize_str (C_NATIVE_Localize_str obj_this):base(obj_this) {}
              public override void  Erase ( ){}
    }
}
