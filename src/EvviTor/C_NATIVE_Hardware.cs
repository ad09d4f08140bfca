/*
 * Sets up C_NATIVE_Hardware as an AL4 object with no members of its own beyond creation and NONE
 * handling. New constructs the object, attaches hard and weak links, sets its write target to
 * itself, binds the Methods_C_NATIVE_Hardware companion, runs two empty init hooks and returns the
 * hard link. init_class_C_NATIVE_Hardware must be called before anything relies on NoneObj, since
 * the static constructor sets it to null.
 */
using AL4;using System;
namespace EvviTor {
     public class Methods_C_NATIVE_Hardware  : AL4.Methods_AL4_object {
             /// <summary>
             /// This is null-safe only after init_class: an unbound companion returns
             /// NoneObj_C_NATIVE_Hardware.
             /// </summary>
             public C_NATIVE_Hardware  THIS { get { if ( This_obj  ==  null ) return  C_NATIVE_Hardware.NoneObj_C_NATIVE_Hardware   ; else return (C_NATIVE_Hardware ) This_obj;}  }
              public Methods_C_NATIVE_Hardware (C_NATIVE_Hardware obj_this) {This_obj = obj_this ;}
    public Methods_C_NATIVE_Hardware ( ) { }
                ///<remarks> Method </remarks>
                public override void   CONSTRUCT ( )  {
base.CONSTRUCT ( ) ;}

    }
    public class C_NATIVE_Hardware   :  AL4.AL4_object {
     public static  int First_localize_item_C_NATIVE_Hardware;         public static C_NATIVE_Hardware NoneObj_C_NATIVE_Hardware, DummyObj_C_NATIVE_Hardware;         public static FixAStr DATA;
              public C_NATIVE_Hardware      Write  { get {return (C_NATIVE_Hardware ) write;}  set{ write = value;}}
              public static  Ref_obj   New ( )  {
               C_NATIVE_Hardware o = new C_NATIVE_Hardware  ( ) ;
    o.hard_link  = new Ref_obj(o, 0 );
     o.weak_link  = new Ref_obj(o, 1 );
     // The object writes to itself by default; the NONE object is the only one redirected.
     o.Write  = o;
    // The constructor already created DO, so this line only points that companion at the new
    // object.
    o.Do.This_obj = o.weak_link.Obj ; 
          // Both hooks have empty bodies for this type.
          Do_init_fields_simple (o) ;
           Do_init_fields_not_simple (o) ;
    return o.hard_link;
 }
         public static  void   Do_init_fields_simple ( C_NATIVE_Hardware Result )  { }
         public static  void   Do_init_fields_not_simple ( C_NATIVE_Hardware Result )  { }

                  public static  AL4.Ref_obj   New_nofields ( )  {
               C_NATIVE_Hardware o = new C_NATIVE_Hardware  ( ) ;
    // This is New without the init hooks, with 2 as the hard link's second argument; the shared
    // objects are built this way.
    o.hard_link  = new Ref_obj(o, 2 );
     o.weak_link  = new Ref_obj(o, 1 );
     o.Write  = o;
    o.Do.This_obj = o.weak_link.Obj ; 
    return o.hard_link;
 }        public static  AL4.Ref_obj   New_owned ( AL4.Ref_obj owner )  {
               var p = New  ( ) ;
                // New runs in full before Owned_by attaches the object to owner.
                p.Obj.Owned_by (owner) ;
               return p;
 }
         public static  void   init_class_C_NATIVE_Hardware ( )  { 
{
NoneObj_C_NATIVE_Hardware = (C_NATIVE_Hardware)(New_nofields ( ).Obj);//create NoneObj
    // Right after creation, the NONE object's hard link count is overwritten with -1.
    NoneObj_C_NATIVE_Hardware.hard_link.Count = -1;
NoneObj_C_NATIVE_Hardware.Is_NONE_object = true;
 DummyObj_C_NATIVE_Hardware = (C_NATIVE_Hardware)(New_nofields ( ).Obj);
// Writes made through the NONE object's Write reach the dummy instead, leaving NoneObj itself as
// it was.
NoneObj_C_NATIVE_Hardware.write = DummyObj_C_NATIVE_Hardware ;
 // Both shared objects swap in Noneclass companions whose Erase is empty.
 NoneObj_C_NATIVE_Hardware.DO = new Noneclass_C_NATIVE_Hardware (NoneObj_C_NATIVE_Hardware); DummyObj_C_NATIVE_Hardware.DO = new Noneclass_C_NATIVE_Hardware (DummyObj_C_NATIVE_Hardware) ; 
}

 }         ///<remarks> Method call for creating NONE object. If NONE object derived new object overrides this. </remarks> 
                  override public AL4.AL4_object   NONE_base_obj ( )  {
               return  null ;
 }         ///<remarks> Method call for creating NONE object. If NONE object derived new object overrides this. </remarks> 
                  override public AL4.Ref_obj   NONE_obj_instance ( )  {
               return NoneObj_C_NATIVE_Hardware.hard_link;
 }
    static C_NATIVE_Hardware ( ) { 
First_localize_item_C_NATIVE_Hardware  = 0; NoneObj_C_NATIVE_Hardware = DummyObj_C_NATIVE_Hardware = null;
DATA= new FixAStr ( new string[] { ""} );}
   public Methods_C_NATIVE_Hardware Do {   get { return (Methods_C_NATIVE_Hardware) DO;}}
public C_NATIVE_Hardware(){DO = new Methods_C_NATIVE_Hardware   (this);}
        }
    public class Noneclass_C_NATIVE_Hardware   : Methods_C_NATIVE_Hardware {
              public Noneclass_C_NATIVE_Hardware (C_NATIVE_Hardware obj_this):base(obj_this) {}
              public override void  Erase ( ){}
    }
}
