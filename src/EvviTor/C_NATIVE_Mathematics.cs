/*
 * Gives C_NATIVE_Mathematics the standard AL4 object scaffolding, with no arithmetic members here.
 * New makes the object, attaches hard and weak Ref_obj links, makes it its own write target, binds
 * its Methods_C_NATIVE_Mathematics companion through the weak link and returns the hard link.
 * init_class_C_NATIVE_Mathematics creates the shared NONE object and a dummy. NONE_obj_instance
 * and the THIS fallback depend on it, since NoneObj starts null.
 */
using AL4;using System;
namespace EvviTor {
     public class Methods_C_NATIVE_Mathematics  : AL4.Methods_AL4_object {
             /// <summary>
             /// Once init_class has run, an unbound companion yields NoneObj_C_NATIVE_Mathematics;
             /// before that, it yields null.
             /// </summary>
             public C_NATIVE_Mathematics  THIS { get { if ( This_obj  ==  null ) return  C_NATIVE_Mathematics.NoneObj_C_NATIVE_Mathematics   ; else return (C_NATIVE_Mathematics ) This_obj;}  }
              public Methods_C_NATIVE_Mathematics (C_NATIVE_Mathematics obj_this) {This_obj = obj_this ;}
    public Methods_C_NATIVE_Mathematics ( ) { }
                ///<remarks> Method </remarks>
                public override void   CONSTRUCT ( )  {
base.CONSTRUCT ( ) ;}

    }
    public class C_NATIVE_Mathematics   :  AL4.AL4_object {
     public static  int First_localize_item_C_NATIVE_Mathematics;         public static C_NATIVE_Mathematics NoneObj_C_NATIVE_Mathematics, DummyObj_C_NATIVE_Mathematics;         public static FixAStr DATA;
              public C_NATIVE_Mathematics      Write  { get {return (C_NATIVE_Mathematics ) write;}  set{ write = value;}}
              public static  Ref_obj   New ( )  {
               C_NATIVE_Mathematics o = new C_NATIVE_Mathematics  ( ) ;
    o.hard_link  = new Ref_obj(o, 0 );
     o.weak_link  = new Ref_obj(o, 1 );
     // Every new object writes to itself; only the NONE object is redirected.
     o.Write  = o;
    // The companion already exists from the constructor, and this step attaches it to the new
    // object.
    o.Do.This_obj = o.weak_link.Obj ; 
          // Neither hook does anything for this type.
          Do_init_fields_simple (o) ;
           Do_init_fields_not_simple (o) ;
    return o.hard_link;
 }
         public static  void   Do_init_fields_simple ( C_NATIVE_Mathematics Result )  { }
         public static  void   Do_init_fields_not_simple ( C_NATIVE_Mathematics Result )  { }

                  public static  AL4.Ref_obj   New_nofields ( )  {
               C_NATIVE_Mathematics o = new C_NATIVE_Mathematics  ( ) ;
    // This is the same as New minus the init hooks, with 2 as the hard link's second argument.
    o.hard_link  = new Ref_obj(o, 2 );
     o.weak_link  = new Ref_obj(o, 1 );
     o.Write  = o;
    o.Do.This_obj = o.weak_link.Obj ; 
    return o.hard_link;
 }        public static  AL4.Ref_obj   New_owned ( AL4.Ref_obj owner )  {
               var p = New  ( ) ;
                // Owned_by runs only after New has completed.
                p.Obj.Owned_by (owner) ;
               return p;
 }
         public static  void   init_class_C_NATIVE_Mathematics ( )  { 
{
NoneObj_C_NATIVE_Mathematics = (C_NATIVE_Mathematics)(New_nofields ( ).Obj);//create NoneObj
    // The NONE object's hard link count is replaced with -1 immediately after creation.
    NoneObj_C_NATIVE_Mathematics.hard_link.Count = -1;
NoneObj_C_NATIVE_Mathematics.Is_NONE_object = true;
 DummyObj_C_NATIVE_Mathematics = (C_NATIVE_Mathematics)(New_nofields ( ).Obj);
// Any write through NoneObj.Write goes to the dummy and leaves the NONE object unchanged.
NoneObj_C_NATIVE_Mathematics.write = DummyObj_C_NATIVE_Mathematics ;
 // Noneclass companions with an empty Erase make erasing either shared object do nothing.
 NoneObj_C_NATIVE_Mathematics.DO = new Noneclass_C_NATIVE_Mathematics (NoneObj_C_NATIVE_Mathematics); DummyObj_C_NATIVE_Mathematics.DO = new Noneclass_C_NATIVE_Mathematics (DummyObj_C_NATIVE_Mathematics) ; 
}

 }         ///<remarks> Method call for creating NONE object. If NONE object derived new object overrides this. </remarks> 
                  override public AL4.AL4_object   NONE_base_obj ( )  {
               return  null ;
 }         ///<remarks> Method call for creating NONE object. If NONE object derived new object overrides this. </remarks> 
                  override public AL4.Ref_obj   NONE_obj_instance ( )  {
               return NoneObj_C_NATIVE_Mathematics.hard_link;
 }
    static C_NATIVE_Mathematics ( ) { 
First_localize_item_C_NATIVE_Mathematics  = 0; NoneObj_C_NATIVE_Mathematics = DummyObj_C_NATIVE_Mathematics = null;
DATA= new FixAStr ( new string[] { ""} );}
   public Methods_C_NATIVE_Mathematics Do {   get { return (Methods_C_NATIVE_Mathematics) DO;}}
public C_NATIVE_Mathematics(){DO = new Methods_C_NATIVE_Mathematics   (this);}
        }
    public class Noneclass_C_NATIVE_Mathematics   : Methods_C_NATIVE_Mathematics {
              public Noneclass_C_NATIVE_Mathematics (C_NATIVE_Mathematics obj_this):base(obj_this) {}
              public override void  Erase ( ){}
    }
}
