/*
 * Does 64-bit integer arithmetic for callers that hold each long as two 32-bit words in an AL4
 * ArrayInt. M_Native_long_op reads two operands from indices 0 to 3, applies the operation chosen
 * by X_Op, and writes the result's low and high words to indices 4 and 5. M_Native_long_to_real
 * joins a low and high word into a long and returns it as a double. The rest is the same AL4
 * creation and NONE-object scaffolding used by the other native types.
 */
using AL4;using System;
namespace EvviTor {
     public class Methods_C_NATIVE_Long_int  : AL4.Methods_AL4_object {
             public C_NATIVE_Long_int  THIS { get { if ( This_obj  ==  null ) return  C_NATIVE_Long_int.NoneObj_C_NATIVE_Long_int   ; else return (C_NATIVE_Long_int ) This_obj;}  }
              public Methods_C_NATIVE_Long_int (C_NATIVE_Long_int obj_this) {This_obj = obj_this ;}
    public Methods_C_NATIVE_Long_int ( ) { }
}
    public class C_NATIVE_Long_int   :  AL4.AL4_object {
     public static  int First_localize_item_C_NATIVE_Long_int;         public static C_NATIVE_Long_int NoneObj_C_NATIVE_Long_int, DummyObj_C_NATIVE_Long_int;         public static FixAStr DATA;
              public C_NATIVE_Long_int      Write  { get {return (C_NATIVE_Long_int ) write;}  set{ write = value;}}
              public static  Ref_obj   New ( )  {
               C_NATIVE_Long_int o = new C_NATIVE_Long_int  ( ) ;
    o.hard_link  = new Ref_obj(o, 0 );
     o.weak_link  = new Ref_obj(o, 1 );
     o.Write  = o;
    // Points the constructor's companion at this object through the weak link.
    o.Do.This_obj = o.weak_link.Obj ; 
          Do_init_fields_simple (o) ;
           Do_init_fields_not_simple (o) ;
    return o.hard_link;
 }
         public static  void   Do_init_fields_simple ( C_NATIVE_Long_int Result )  { }
         public static  void   Do_init_fields_not_simple ( C_NATIVE_Long_int Result )  { }

                  public static  AL4.Ref_obj   New_nofields ( )  {
               C_NATIVE_Long_int o = new C_NATIVE_Long_int  ( ) ;
    // This variant leaves out the init hooks and gives the hard link 2 instead of 0.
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
         public static  void   init_class_C_NATIVE_Long_int ( )  { 
{
NoneObj_C_NATIVE_Long_int = (C_NATIVE_Long_int)(New_nofields ( ).Obj);//create NoneObj
    // The NONE object's hard link count is set to -1 once it exists.
    NoneObj_C_NATIVE_Long_int.hard_link.Count = -1;
NoneObj_C_NATIVE_Long_int.Is_NONE_object = true;
 DummyObj_C_NATIVE_Long_int = (C_NATIVE_Long_int)(New_nofields ( ).Obj);
// NoneObj writes go to the dummy, so the NONE object keeps its state.
NoneObj_C_NATIVE_Long_int.write = DummyObj_C_NATIVE_Long_int ;
 NoneObj_C_NATIVE_Long_int.DO = new Noneclass_C_NATIVE_Long_int (NoneObj_C_NATIVE_Long_int); DummyObj_C_NATIVE_Long_int.DO = new Noneclass_C_NATIVE_Long_int (DummyObj_C_NATIVE_Long_int) ; 
}

 }         ///<remarks> Method call for creating NONE object. If NONE object derived new object overrides this. </remarks> 
                  override public AL4.AL4_object   NONE_base_obj ( )  {
               return  null ;
 }         ///<remarks> Method call for creating NONE object. If NONE object derived new object overrides this. </remarks> 
                  override public AL4.Ref_obj   NONE_obj_instance ( )  {
               return NoneObj_C_NATIVE_Long_int.hard_link;
 }
    static C_NATIVE_Long_int ( ) { 
First_localize_item_C_NATIVE_Long_int  = 0; NoneObj_C_NATIVE_Long_int = DummyObj_C_NATIVE_Long_int = null;
DATA= new FixAStr ( new string[] { ""} );}
   public Methods_C_NATIVE_Long_int Do {   get { return (Methods_C_NATIVE_Long_int) DO;}}
public C_NATIVE_Long_int(){DO = new Methods_C_NATIVE_Long_int   (this);}
              public static  void   M_Native_long_op ( AL4.ArrayInt    X_P,  Byte    X_Op )  {
            try {
              // Appends four zeros to X_P. When the caller has supplied at least the two operand
              // words, this ensures that indices 2 and 3 (the second operand, for a one-operand
              // call) and the result slots 4 and 5 exist.
              X_P.Add (0L) ;
X_P.Add (0L) ;
X_P.Add (0L) ;
X_P.Add (0L) ;
               // Each long is rebuilt from two words: the low word is masked to 32 bits so its
               // sign does not spread, and the high word is shifted up 32. For example, words 5
               // and 1 give 4294967301.
               ulong a = (ulong)(unchecked (X_P.get_int (0) & 0xFFFFFFFFL));
ulong H = (ulong)(X_P.get_int (1) << 32);
ulong d = (ulong)(unchecked (X_P.get_int (2) & 0xFFFFFFFFL));
ulong e = (ulong)(X_P.get_int (3) << 32);
long h = (long)(a | H);
long i = (long)(d | e);
long j = 0;
// Codes 0, 1, 2 and 3 mean add, negate h (i is ignored), multiply and divide; any other code
// leaves j at 0.
switch (X_Op ) {case 0 :
                  j = h + i ;
 break;
case 1 :
                  j = -h ;
 break;
case 2 :
                  j = h * i ;
 break;
case 3 :
                  if (i != 0L ) {
            j = h / i;}
else   if (h < 0L != i < 0L ) {
            j = -1L;}
else { j = long.MaxValue;}
 break;

}
 // The result is split back into words: the cast keeps the low 32 bits, and the shift by 32 gives
 // the high word.
 X_P.set_int (4, (int)(j));
X_P.set_int (5, (int)(j >> 32));
            } catch (System.OutOfMemoryException _EXCP) { AL4.AL4_system.Any_exception(_EXCP); if (AL4.AL4_system.Recursion_counter > 1) throw ;}
}
              public static  double   M_Native_long_to_real ( long    X_Lo,  long    X_Hi )  {
               double Result = 0 ;
// Only the low 32 bits of X_Lo are kept, and X_Hi's bits above 32 are shifted out. For example,
// X_Lo = -1 and X_Hi = 0 give 4294967295. A double holds integers exactly only up to 2^53, so
// larger magnitudes are rounded.
long tmp1 = unchecked (X_Lo & 0xFFFFFFFFL) | (X_Hi << 32 );
Result  = tmp1;
               return Result;
}
}
    public class Noneclass_C_NATIVE_Long_int   : Methods_C_NATIVE_Long_int {
              public Noneclass_C_NATIVE_Long_int (C_NATIVE_Long_int obj_this):base(obj_this) {}
              public override void  Erase ( ){}
    }
}
