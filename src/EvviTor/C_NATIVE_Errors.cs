/*
 * Gives C_NATIVE_Errors the AL4 object plumbing and no behaviour of its own. New builds an
 * instance, binds it to hard and weak Ref_obj links and to a Methods_C_NATIVE_Errors companion
 * held in DO, then returns the hard link. init_class_C_NATIVE_Errors must run once before
 * NONE_obj_instance or a THIS fallback is used, because the static constructor leaves NoneObj and
 * DummyObj null.
 */
using AL4;
namespace EvviTor {
     public class Methods_C_NATIVE_Errors  : AL4.Methods_AL4_object {
             /// <summary>
             /// When no instance is bound, this returns the shared NONE object instead of null, but
             /// only after init_class has filled it in.
             /// </summary>
             public C_NATIVE_Errors  THIS { get { if ( This_obj  ==  null ) return  C_NATIVE_Errors.NoneObj_C_NATIVE_Errors   ; else return (C_NATIVE_Errors ) This_obj;}  }
              public Methods_C_NATIVE_Errors (C_NATIVE_Errors obj_this) {This_obj = obj_this ;}
    public Methods_C_NATIVE_Errors ( ) { }
                ///<remarks> Method </remarks>
                public override void   CONSTRUCT ( )  {
base.CONSTRUCT ( ) ;}

    }
    public class C_NATIVE_Errors   :  AL4.AL4_object {
     public static  int First_localize_item_C_NATIVE_Errors;         public static C_NATIVE_Errors NoneObj_C_NATIVE_Errors, DummyObj_C_NATIVE_Errors;         public static FixAStr DATA;
              public C_NATIVE_Errors      Write  { get {return (C_NATIVE_Errors ) write;}  set{ write = value;}}
              public static  Ref_obj   New ( )  {
               C_NATIVE_Errors o = new C_NATIVE_Errors  ( ) ;
    o.hard_link  = new Ref_obj(o, 0 );
     o.weak_link  = new Ref_obj(o, 1 );
     // Ordinary objects write to themselves; only the NONE object has its write target redirected.
     o.Write  = o;
    // Ties the companion, which the constructor created, to this instance so that THIS returns it
    // rather than NoneObj.
    o.Do.This_obj = o.weak_link.Obj ; 
          // Both hooks are empty for this type, so the only difference between New and
          // New_nofields is the second Ref_obj argument.
          Do_init_fields_simple (o) ;
           Do_init_fields_not_simple (o) ;
    return o.hard_link;
 }
         public static  void   Do_init_fields_simple ( C_NATIVE_Errors Result )  { }
         public static  void   Do_init_fields_not_simple ( C_NATIVE_Errors Result )  { }

                  public static  AL4.Ref_obj   New_nofields ( )  {
               C_NATIVE_Errors o = new C_NATIVE_Errors  ( ) ;
    o.hard_link  = new Ref_obj(o, 2 );
     o.weak_link  = new Ref_obj(o, 1 );
     o.Write  = o;
    o.Do.This_obj = o.weak_link.Obj ; 
    return o.hard_link;
 }        public static  AL4.Ref_obj   New_owned ( AL4.Ref_obj owner )  {
               var p = New  ( ) ;
                // The object is built by New first and then handed to owner; the caller still
                // receives the hard link.
                p.Obj.Owned_by (owner) ;
               return p;
 }
         public static  void   init_class_C_NATIVE_Errors ( )  { 
{
NoneObj_C_NATIVE_Errors = (C_NATIVE_Errors)(New_nofields ( ).Obj);//create NoneObj
    // The NONE object's hard link count is set to -1 right after creation, before anything else
    // uses it.
    NoneObj_C_NATIVE_Errors.hard_link.Count = -1;
NoneObj_C_NATIVE_Errors.Is_NONE_object = true;
 DummyObj_C_NATIVE_Errors = (C_NATIVE_Errors)(New_nofields ( ).Obj);
// Anything written through NoneObj.Write lands on the dummy, so the shared NONE object itself
// stays unchanged.
NoneObj_C_NATIVE_Errors.write = DummyObj_C_NATIVE_Errors ;
 // Both shared objects get Noneclass companions, whose Erase is empty, so erasing either one does
 // nothing.
 NoneObj_C_NATIVE_Errors.DO = new Noneclass_C_NATIVE_Errors (NoneObj_C_NATIVE_Errors); DummyObj_C_NATIVE_Errors.DO = new Noneclass_C_NATIVE_Errors (DummyObj_C_NATIVE_Errors) ; 
}

 }         ///<remarks> Method call for creating NONE object. If NONE object derived new object overrides this. </remarks> 
                  override public AL4.AL4_object   NONE_base_obj ( )  {
               return  null ;
 }         ///<remarks> Method call for creating NONE object. If NONE object derived new object overrides this. </remarks> 
                  override public AL4.Ref_obj   NONE_obj_instance ( )  {
               return NoneObj_C_NATIVE_Errors.hard_link;
 }
    static C_NATIVE_Errors ( ) { 
First_localize_item_C_NATIVE_Errors  = 0; NoneObj_C_NATIVE_Errors = DummyObj_C_NATIVE_Errors = null;
DATA= new FixAStr ( new string[] { ""} );}
   public Methods_C_NATIVE_Errors Do {   get { return (Methods_C_NATIVE_Errors) DO;}}
public C_NATIVE_Errors(){DO = new Methods_C_NATIVE_Errors   (this);}
        }
    public class Noneclass_C_NATIVE_Errors   : Methods_C_NATIVE_Errors {
              public Noneclass_C_NATIVE_Errors (C_NATIVE_Errors obj_this):base(obj_this) {}
              public override void  Erase ( ){}
    }
}
