namespace EvviTor {
using System.Windows.Forms;
using System;
using AL4;

/// <summary>
/// THIS falls back to NoneObj_C_Matrix when This_obj is null, which requires init_class_C_Matrix to
/// have run first.
/// </summary>
public class Methods_C_Matrix : AL4.Methods_AL4_object
{
    //Returns static dereferenced but checked reference (C# this)
    public C_Matrix THIS
    {
      get
      {
        if ( this.This_obj == null ) { return C_Matrix.NoneObj_C_Matrix; }
        return ( C_Matrix ) this.This_obj;
      }
    } // THIS

    public Methods_C_Matrix ( C_Matrix obj_this )
    {
 //     Add any constructor code here
      This_obj = obj_this;

    } // constructor from THIS

    public Methods_C_Matrix ()
    {
 //     Add any constructor code here
    } // constructor NoneObj

      /// <summary>
      /// The layout is row-major: element (i, j) sits at i*F_NColumns + j, so with 3 columns (1, 2)
      /// is item 5. A column outside 0..F_NColumns-1 gives 0 without reading; the row index is
      /// passed through unchanged.
      /// </summary>
      public virtual double M_ ( long X_I, long X_J )
 {
  double Result = 0;
  long L_r = 0;
  if ( ( X_J < 0 || X_J >= ( ( C_Matrix ) THIS.hard_link.Obj ).F_NColumns ) )
  {
   return Result;
  }
  L_r = X_I * ( ( C_Matrix ) THIS.hard_link.Obj ).F_NColumns + X_J;
  Result = ( ( C_Matrix ) THIS.hard_link.Obj ).F_Items.get_real( (int) L_r );




  return Result;
 } // M_

 public virtual void M_set_items ( long X_I, long X_J, double X_Value )
 {
  long L_r = 0;
  if ( ( X_J < 0 || X_J >= ( ( C_Matrix ) THIS.hard_link.Obj ).F_NColumns ) )
  {
   return ;
  }
  // This uses the same layout and column check as M_, and a write to an out-of-range column is
  // dropped. The store goes through write, so on the none object it changes DummyObj_C_Matrix.
  L_r = X_I * ( ( C_Matrix ) THIS.hard_link.Obj ).F_NColumns + X_J;
  ( ( C_Matrix ) THIS.hard_link.Obj.write ).F_Items.set_real( (int) L_r, X_Value );

 } // M_set_items

 /// <summary>
 /// Copies F_NColumns values into row X_R, reading X_V at the same column indexes.
 /// </summary>
 public virtual void M_Set_row ( long X_R, AL4.Ref_obj X_V )
 {
  long L_i = 0;
  // UPGRADE_NOTE: Inc_for définit i sur un autre type.
  long TMPFOR1End = ( ( C_Matrix ) THIS.hard_link.Obj ).F_NColumns - 1;
  TMPFOR1End = TMPFOR1End + 1;
  for(L_i=0; L_i<TMPFOR1End; L_i++)
  {
    if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }; // Time control.
   THIS.Do.M_set_items( X_R, L_i, ( ( C_Vector ) X_V.Obj ).Do.M_( L_i ) ) ;
  }

 } // M_Set_row

 /// <summary>
 /// F_Items is cleared before the base teardown runs.
 /// </summary>
 public override void     DESTRUCT ()
 {
  try
  {
  }
  finally
  {
   THIS.F_Items.Clear();
   base.DESTRUCT();
  }
 } // DESTRUCT

} // Methods of C_Matrix




/// <summary>
/// F_Items holds F_NRows*F_NColumns reals in row-major order. New leaves a 0x0 matrix with empty
/// F_Items; M_New_matrix is what sizes it.
/// </summary>
public class C_Matrix : AL4.AL4_object
{
 public static int First_localize_item_C_Matrix;
  public static C_Matrix NoneObj_C_Matrix;
  public static C_Matrix DummyObj_C_Matrix;
  public AL4.DynAReal F_Items;
  public long F_NRows;
  public long F_NColumns;
 public static AL4.FixAStr DATA;
 public C_Matrix Write
 {
   get { return ( C_Matrix ) write; }
   set { write = value; } // At any write to Write, it becomes is Write.Write object created, so Write is by analogy with This.
 } // Write

 public static AL4.Ref_obj New ()
 {
   C_Matrix Result;
   Result = new C_Matrix() ;
   Result.hard_link = new AL4.Ref_obj( Result, 0 );
   Result.weak_link = new AL4.Ref_obj( Result, 1 );
   Result.Write = Result;
   Result.Do.This_obj = Result.weak_link.Obj;

   Do_init_fields_simple( Result ) ;
   Do_init_fields_not_simple( Result ) ;

   return Result.hard_link;
 } // New
// See NEW operator

 public static void Do_init_fields_simple( C_Matrix Result )
 {
  Result.F_NRows = 0;
  Result.F_NColumns = 0;

 } // Do_init_fields_simple
// Uses Result also as THIS.

 public static void Do_init_fields_not_simple( C_Matrix Result )
 {
  Result.F_Items = new AL4.DynAReal();

 } // Do_init_fields_not_simple
// Uses Result also as THIS.

 public static AL4.Ref_obj New_nofields ()
 {
   C_Matrix Result;
   // it is system creator with no fields
   Result = new C_Matrix() ;
   Result.hard_link = new AL4.Ref_obj( Result, 2 );

   Result.weak_link = new AL4.Ref_obj( Result, 1 );
   Result.Write = Result;
   Result.Do.This_obj = Result.weak_link.Obj;

   return Result.hard_link;
 } // New_nofields
// See NEW_nofields operator

 public static AL4.Ref_obj New_owned ( AL4.Ref_obj owner )
 {
   AL4.Ref_obj Result;
   Result = C_Matrix.New();
   Result.Obj.Owned_by( owner );

   return Result;
 } // New_owned

 public static void init_class_C_Matrix ()
 {
  C_Matrix.NoneObj_C_Matrix = ( C_Matrix  ) ( C_Matrix.New_nofields() ).Obj; // duplicate_ is copy assignment for initialization in constructor
   // This operator is equivalent to RESET operator.
  C_Matrix.NoneObj_C_Matrix.hard_link.Count = -1;
  C_Matrix.NoneObj_C_Matrix.Is_NONE_object = true;
  C_Matrix.DummyObj_C_Matrix = ( C_Matrix  ) ( C_Matrix.New_nofields() ).Obj;
  // Writes through Write on the none matrix land in DummyObj_C_Matrix, so NoneObj_C_Matrix stays
  // unchanged.
  C_Matrix.NoneObj_C_Matrix.write = C_Matrix.DummyObj_C_Matrix;
  C_Matrix.NoneObj_C_Matrix.DO = new Noneclass_C_Matrix(C_Matrix.NoneObj_C_Matrix); // New_noneclass
  C_Matrix.DummyObj_C_Matrix.DO = new Noneclass_C_Matrix(C_Matrix.DummyObj_C_Matrix); // New_noneclass
 } // init_class_C_Matrix

 public override AL4.AL4_object NONE_base_obj ()
 {
   return null ; // Method should be overloaded in derived classes.
 } // NONE_base_obj

 public override AL4.Ref_obj NONE_obj_instance ()
 {
   return C_Matrix.NoneObj_C_Matrix.hard_link;
 } // NONE_obj

// Get DO from This.
// One cannot use static class name because the class may be abstract.
 public Methods_C_Matrix Do
 {
      get { return ( Methods_C_Matrix ) DO; }
 } // Do

 public  C_Matrix() : base() // Constructor call
 {
   DO = new Methods_C_Matrix( this ); // Do
 } // Constructor

      public static AL4.Ref_obj M_New_matrix (long X_Row, long X_Col)
 {
  // Result starts as the none matrix, so the failure path returns that object rather than null.
  AL4.Ref_obj Result = C_Matrix.NoneObj_C_Matrix.hard_link;
  long L_i = 0;
  {//Protect
  try
  {
   AL4.AL4_object.Object_assign_hard(ref Result,  C_Matrix.New().Obj ); 
   ( ( C_Matrix ) Result.Obj.write ).F_NRows = C_Sorting.M_Max1 ( 1, X_Row ) ;
   ( ( C_Matrix ) Result.Obj.write ).F_NColumns = C_Sorting.M_Max1 ( 1, X_Col ) ;
   // UPGRADE_NOTE: Inc_for définit i sur un autre type.
   long TMPFOR2End = ( ( C_Matrix ) Result.Obj ).F_NRows * ( ( C_Matrix ) Result.Obj ).F_NColumns;
   TMPFOR2End = TMPFOR2End + 1;
   // Appends F_NRows*F_NColumns zeros, for example 9 for 3x3, so every layout index has an item.
   for(L_i=1; L_i<TMPFOR2End; L_i++)
   {
    if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }; // Time control.
    ( ( C_Matrix ) Result.Obj.write ).F_Items.Add( 0 );
   }
   return Result;
  }
  catch( System.OutOfMemoryException e_ )
  {
    // Only OutOfMemoryException is caught here, and other exceptions propagate. It is rethrown
    // when Recursion_counter exceeds 1; otherwise the none matrix is returned.
    AL4.AL4_system.Any_exception(  e_ );
    //ES//
    {
      if ( AL4.AL4_system.Recursion_counter > 1 )
      {
        throw;
      }
      return C_Matrix.NoneObj_C_Matrix.hard_link;
    }
  } //try
  }//Protect
 } // M_New_matrix

 public static AL4.Ref_obj M_New_matrix_3x3(AL4.Ref_obj X_A, AL4.Ref_obj X_B, AL4.Ref_obj X_C)
 {
  AL4.Ref_obj Result = C_Matrix.NoneObj_C_Matrix.hard_link;
  AL4.AL4_object.Object_assign_hard(ref Result,  C_Matrix.M_New_matrix ( 3, 3 ).Obj ); 
  // This is the same Object_assign_hard then Ref_dec_hard pairing used in M__Multiply3 and
  // M__Multiply4.
  Result.Ref_dec_hard();
  ( ( C_Matrix ) Result.Obj ).Do.M_Set_row ( 0, X_A ) ;
  ( ( C_Matrix ) Result.Obj ).Do.M_Set_row ( 1, X_B ) ;
  ( ( C_Matrix ) Result.Obj ).Do.M_Set_row ( 2, X_C ) ;



  return Result;
 } // M_New_matrix_3x3

 /// <summary>
 /// Multiplies a row vector by a matrix: result[i] = sum over j of A[j]*B[j,i], with length
 /// B.F_NColumns. A = (1, 2) and B = [[3,4],[5,6]] give (13, 16). The inner sum runs over A's
 /// count, so that count should equal B.F_NRows.
 /// </summary>
 public static AL4.Ref_obj M__Multiply3(AL4.Ref_obj X_A, AL4.Ref_obj X_B)
 {
  AL4.Ref_obj Result = C_Vector.NoneObj_C_Vector.hard_link;
  long L_i = 0;
  double L_s = 0;
  long L_j = 0;
  AL4.AL4_object.Object_assign_hard(ref Result,  C_Vector.M_New_vector ( ( ( C_Matrix ) X_B.Obj ).F_NColumns ).Obj ); 
  Result.Ref_dec_hard();

  // UPGRADE_NOTE: Inc_for définit i sur un autre type.
  long TMPFOR3End = ( ( C_Matrix ) X_B.Obj ).F_NColumns - 1;
  TMPFOR3End = TMPFOR3End + 1;
  for(L_i=0; L_i<TMPFOR3End; L_i++)
  {
    if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }; // Time control.
   L_s = 0;
   // UPGRADE_NOTE: Inc_for définit j sur un autre type.
   long TMPFOR4End = ( ( C_Vector ) X_A.Obj ).Do.M_Count() - 1;
   TMPFOR4End = TMPFOR4End + 1;
   for(L_j=0; L_j<TMPFOR4End; L_j++)
   {
    if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }; // Time control.
    L_s += ( ( C_Vector ) X_A.Obj ).Do.M_( L_j ) * ( ( C_Matrix ) X_B.Obj ).Do.M_( L_j, L_i ) ;
   }
    ( ( C_Vector ) Result.Obj ).Do.M_set_item ( L_i, L_s ) ;
  }

  return Result;
 } // M__Multiply3

 /// <summary>
 /// Computes C = A x B with A.F_NRows rows and B.F_NColumns columns. Index k runs over A.F_NColumns
 /// and is used as B's row, so A.F_NColumns must equal B.F_NRows. A 2x3 times a 3x2 gives a 2x2.
 /// </summary>
 public static AL4.Ref_obj M__Multiply4(AL4.Ref_obj X_A, AL4.Ref_obj X_B)
 {
  AL4.Ref_obj Result = C_Matrix.NoneObj_C_Matrix.hard_link;
  long L_i = 0;
  long L_j = 0;
  double L_s = 0;
  long L_k = 0;
  AL4.AL4_object.Object_assign_hard(ref Result,  C_Matrix.M_New_matrix ( ( ( C_Matrix ) X_A.Obj ).F_NRows, ( ( C_Matrix ) X_B.Obj ).F_NColumns ).Obj ); 
  Result.Ref_dec_hard();

  // UPGRADE_NOTE: Inc_for définit i sur un autre type.
  long TMPFOR5End = ( ( C_Matrix ) X_A.Obj ).F_NRows - 1;
  TMPFOR5End = TMPFOR5End + 1;
  for(L_i=0; L_i<TMPFOR5End; L_i++)
  {
    if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }; // Time control.
   // UPGRADE_NOTE: Inc_for définit j sur un autre type.
   long TMPFOR6End = ( ( C_Matrix ) X_B.Obj ).F_NColumns - 1;
   TMPFOR6End = TMPFOR6End + 1;
   for(L_j=0; L_j<TMPFOR6End; L_j++)
   {
     if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }; // Time control.
    L_s = 0;
    // UPGRADE_NOTE: Inc_for définit k sur un autre type.
    long TMPFOR7End = ( ( C_Matrix ) X_A.Obj ).F_NColumns - 1;
    TMPFOR7End = TMPFOR7End + 1;
    for(L_k=0; L_k<TMPFOR7End; L_k++)
    {
      if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }; // Time control.
     L_s += ( ( C_Matrix ) X_A.Obj ).Do.M_( L_i, L_k ) * ( ( C_Matrix ) X_B.Obj ).Do.M_( L_k, L_j ) ;
    }
    ( ( C_Matrix ) Result.Obj ).Do.M_set_items ( L_i, L_j, L_s ) ;
   }
  }

  return Result;
 } // M__Multiply4

 static C_Matrix()
 {
  C_Matrix.First_localize_item_C_Matrix = 0;
  string[] TMP_C_Matrix;

  TMP_C_Matrix = new string[]{
""
  };
  DATA = new AL4.FixAStr(TMP_C_Matrix);

 } // Static constructor

} // C_Matrix
}//===== End of namespace EvviTor =======
