/*
 * Wraps C_NATIVE_File_stream in the same AL4 object scheme, with no fields or operations of its
 * own. Each instance carries a hard link that New returns, a weak link whose Obj is bound into its
 * Methods_C_NATIVE_File_stream companion, and a write target that starts as itself.
 * init_class_C_NATIVE_File_stream builds the shared NONE and dummy objects. It has to run before
 * NONE_obj_instance is called, because that method dereferences NoneObj, which is null until then.
 */
using AL4;using System;
namespace EvviTor {
     public class Methods_C_NATIVE_File_stream  : AL4.Methods_AL4_object {
             /// <summary>
             /// With no bound instance this returns NoneObj_C_NATIVE_File_stream, which is null
             /// until init_class has run.
             /// </summary>
             public C_NATIVE_File_stream  THIS { get { if ( This_obj  ==  null ) return  C_NATIVE_File_stream.NoneObj_C_NATIVE_File_stream   ; else return (C_NATIVE_File_stream ) This_obj;}  }
              public Methods_C_NATIVE_File_stream (C_NATIVE_File_stream obj_this) {This_obj = obj_this ;}
    public Methods_C_NATIVE_File_stream ( ) { }
                ///<remarks> Method </remarks>
                public override void   CONSTRUCT ( )  {
base.CONSTRUCT ( ) ;}

    }
    public class C_NATIVE_File_stream   :  AL4.AL4_object {
     public static  int First_localize_item_C_NATIVE_File_stream;         public static C_NATIVE_File_stream NoneObj_C_NATIVE_File_stream, DummyObj_C_NATIVE_File_stream;         public static FixAStr DATA;
              public C_NATIVE_File_stream      Write  { get {return (C_NATIVE_File_stream ) write;}  set{ write = value;}}
              public static  Ref_obj   New ( )  {
               C_NATIVE_File_stream o = new C_NATIVE_File_stream  ( ) ;
    o.hard_link  = new Ref_obj(o, 0 );
     o.weak_link  = new Ref_obj(o, 1 );
     // A fresh object is its own write target; only the NONE object points elsewhere.
     o.Write  = o;
    // Binding goes through the weak link's Obj, so the companion from the constructor now serves
    // this object.
    o.Do.This_obj = o.weak_link.Obj ; 
          // The two init hooks are empty here, so they add no fields beyond what the constructor
          // sets.
          Do_init_fields_simple (o) ;
           Do_init_fields_not_simple (o) ;
    return o.hard_link;
 }
         public static  void   Do_init_fields_simple ( C_NATIVE_File_stream Result )  { }
         public static  void   Do_init_fields_not_simple ( C_NATIVE_File_stream Result )  { }

                  public static  AL4.Ref_obj   New_nofields ( )  {
               C_NATIVE_File_stream o = new C_NATIVE_File_stream  ( ) ;
    // Unlike New, this path skips the init hooks and passes 2 instead of 0 as the hard link's
    // second argument; init_class uses it for the shared objects.
    o.hard_link  = new Ref_obj(o, 2 );
     o.weak_link  = new Ref_obj(o, 1 );
     o.Write  = o;
    o.Do.This_obj = o.weak_link.Obj ; 
    return o.hard_link;
 }        public static  AL4.Ref_obj   New_owned ( AL4.Ref_obj owner )  {
               var p = New  ( ) ;
                // Ownership is assigned only after the full New has finished.
                p.Obj.Owned_by (owner) ;
               return p;
 }
         public static  void   init_class_C_NATIVE_File_stream ( )  { 
{
NoneObj_C_NATIVE_File_stream = (C_NATIVE_File_stream)(New_nofields ( ).Obj);//create NoneObj
    // The NONE object's hard link gets a count of -1 as soon as it is created.
    NoneObj_C_NATIVE_File_stream.hard_link.Count = -1;
NoneObj_C_NATIVE_File_stream.Is_NONE_object = true;
 DummyObj_C_NATIVE_File_stream = (C_NATIVE_File_stream)(New_nofields ( ).Obj);
// The dummy becomes the NONE object's write target, so writes through NoneObj.Write never modify
// the NONE object.
NoneObj_C_NATIVE_File_stream.write = DummyObj_C_NATIVE_File_stream ;
 // Noneclass companions replace the ones the constructor made, so Erase on either shared object is
 // a no-op.
 NoneObj_C_NATIVE_File_stream.DO = new Noneclass_C_NATIVE_File_stream (NoneObj_C_NATIVE_File_stream); DummyObj_C_NATIVE_File_stream.DO = new Noneclass_C_NATIVE_File_stream (DummyObj_C_NATIVE_File_stream) ; 
}

 }         ///<remarks> Method call for creating NONE object. If NONE object derived new object overrides this. </remarks> 
                  override public AL4.AL4_object   NONE_base_obj ( )  {
               return  null ;
 }         ///<remarks> Method call for creating NONE object. If NONE object derived new object overrides this. </remarks> 
                  override public AL4.Ref_obj   NONE_obj_instance ( )  {
               return NoneObj_C_NATIVE_File_stream.hard_link;
 }
    static C_NATIVE_File_stream ( ) { 
First_localize_item_C_NATIVE_File_stream  = 0; NoneObj_C_NATIVE_File_stream = DummyObj_C_NATIVE_File_stream = null;
DATA= new FixAStr ( new string[] { ""} );}
   public Methods_C_NATIVE_File_stream Do {   get { return (Methods_C_NATIVE_File_stream) DO;}}
public C_NATIVE_File_stream(){DO = new Methods_C_NATIVE_File_stream   (this);}
        }
    public class Noneclass_C_NATIVE_File_stream   : Methods_C_NATIVE_File_stream {
              public Noneclass_C_NATIVE_File_stream (C_NATIVE_File_stream obj_this):base(obj_this) {}
              public override void  Erase ( ){}
    }
}
