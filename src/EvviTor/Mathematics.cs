/*
 * Provides static numeric helpers: power, square root, sine and cosine, absolute value, sign,
 * rounding, a relative-tolerance equality test, a hand-written string-to-double parser and a
 * fixed-decimal formatter. The formatter rounds its digit string by carrying through M_increment.
 * Alongside them sits the AL4 object plumbing: a companion methods class reached through Do,
 * factories that return Ref_obj links, and a class initializer that builds the shared NONE and
 * dummy instances. init_class_C_Mathematics must run before THIS or NONE_obj_instance is used,
 * because until then NoneObj_C_Mathematics is null. The parsing and formatting loops all decrement
 * the shared AL4_system.global_activity_counter, so long inputs go through check_long_operation.
 */
namespace EvviTor {
using System.Windows.Forms;
using System;
using AL4;

/// <summary>
/// Companion methods object for C_Mathematics; each instance's DO points to one of these, and its
/// This_obj points back to the instance.
/// </summary>
public class Methods_C_Mathematics : AL4.Methods_AL4_object
{
    //Returns static dereferenced but checked reference (C# this)
    public C_Mathematics THIS
    {
      get
      {
        // Falls back to the shared NONE instance when no object is attached; if
        // init_class_C_Mathematics has not run yet, this fallback is itself null.
        if ( this.This_obj == null ) { return C_Mathematics.NoneObj_C_Mathematics; }
        return ( C_Mathematics ) this.This_obj;
      }
    } // THIS

    /// <summary>
    /// Used by the C_Mathematics instance constructor, which passes itself; New later replaces
    /// This_obj with weak_link.Obj.
    /// </summary>
    public Methods_C_Mathematics ( C_Mathematics obj_this )
    {
 //     Add any constructor code here
      This_obj = obj_this;

    } // constructor from THIS

    public Methods_C_Mathematics ()
    {
 //     Add any constructor code here
    } // constructor NoneObj

} // Methods of C_Mathematics



public class C_Mathematics : AL4.AL4_object
{
 /// <summary>
 /// Set to 0 by the static constructor and not otherwise touched here.
 /// </summary>
 public static int First_localize_item_C_Mathematics;
  public static C_Mathematics NoneObj_C_Mathematics;
  public static C_Mathematics DummyObj_C_Mathematics;
 /// <summary>
 /// Built by the static constructor from a one-element string array.
 /// </summary>
 public static AL4.FixAStr DATA;
 public C_Mathematics Write
 {
   get { return ( C_Mathematics ) write; }
   set { write = value; } // At any write to Write, it becomes is Write.Write object created, so Write is by analogy with This.
 } // Write

 /// <summary>
 /// Builds an instance with its two links, makes Write refer to the object itself, and points
 /// Do.This_obj at the weak link's object before running both field initializers. Callers keep the
 /// returned hard link rather than the object.
 /// </summary>
 public static AL4.Ref_obj New ()
 {
   C_Mathematics Result;
   Result = new C_Mathematics() ;
   Result.hard_link = new AL4.Ref_obj( Result, 0 );
   Result.weak_link = new AL4.Ref_obj( Result, 1 );
   // Write must be set before use because the getter casts the base write field; for the NONE
   // object, init_class_C_Mathematics later redirects it to the dummy.
   Result.Write = Result;
   Result.Do.This_obj = Result.weak_link.Obj;

   // Both initializers have empty bodies in this class, so New currently differs from New_nofields
   // only in the hard link's second argument and in these two calls.
   Do_init_fields_simple( Result ) ;
   Do_init_fields_not_simple( Result ) ;

   return Result.hard_link;
 } // New
// See NEW operator

 public static void Do_init_fields_simple( C_Mathematics Result )
 {

 } // Do_init_fields_simple
// Uses Result also as THIS.

 public static void Do_init_fields_not_simple( C_Mathematics Result )
 {

 } // Do_init_fields_not_simple
// Uses Result also as THIS.

 public static AL4.Ref_obj New_nofields ()
 {
   C_Mathematics Result;
   // it is system creator with no fields
   Result = new C_Mathematics() ;
   // Differs from New by passing 2 instead of 0 for the hard link and by skipping the field
   // initializers.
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
   Result = C_Mathematics.New();
   // Owned_by is called on the object behind the hard link, after all fields are initialized, so
   // ownership is attached to a fully built instance.
   Result.Obj.Owned_by( owner );

   return Result;
 } // New_owned

 public static void init_class_C_Mathematics ()
 {
  // The NONE instance comes from New_nofields; its link count is then set to -1 and it is flagged
  // with Is_NONE_object.
  C_Mathematics.NoneObj_C_Mathematics = ( C_Mathematics  ) ( C_Mathematics.New_nofields() ).Obj; // duplicate_ is copy assignment for initialization in constructor
   // This operator is equivalent to RESET operator.
  C_Mathematics.NoneObj_C_Mathematics.hard_link.Count = -1;
  C_Mathematics.NoneObj_C_Mathematics.Is_NONE_object = true;
  C_Mathematics.DummyObj_C_Mathematics = ( C_Mathematics  ) ( C_Mathematics.New_nofields() ).Obj;
  // Writes through the NONE object land on the separate dummy instance, not on NONE itself.
  C_Mathematics.NoneObj_C_Mathematics.write = C_Mathematics.DummyObj_C_Mathematics;
  // Both shared instances get a Noneclass_C_Mathematics as DO in place of the
  // Methods_C_Mathematics set by the constructor, so Do on them casts that object.
  C_Mathematics.NoneObj_C_Mathematics.DO = new Noneclass_C_Mathematics(C_Mathematics.NoneObj_C_Mathematics); // New_noneclass
  C_Mathematics.DummyObj_C_Mathematics.DO = new Noneclass_C_Mathematics(C_Mathematics.DummyObj_C_Mathematics); // New_noneclass
 } // init_class_C_Mathematics

 public override AL4.AL4_object NONE_base_obj ()
 {
   return null ; // Method should be overloaded in derived classes.
 } // NONE_base_obj

 public override AL4.Ref_obj NONE_obj_instance ()
 {
   // Returns the NONE hard link; a NullReferenceException occurs if init_class_C_Mathematics has
   // not run.
   return C_Mathematics.NoneObj_C_Mathematics.hard_link;
 } // NONE_obj

// Get DO from This.
// One cannot use static class name because the class may be abstract.
 public Methods_C_Mathematics Do
 {
      get { return ( Methods_C_Mathematics ) DO; }
 } // Do

 public  C_Mathematics() : base() // Constructor call
 {
   // Every instance gets its own methods object here; New and New_nofields then rebind its
   // This_obj.
   DO = new Methods_C_Mathematics( this ); // Do
 } // Constructor

      public static double M_Pow (double X_B, double X_Exp)
 {
  double Result = 0;
  Result = Math.Pow( X_B , X_Exp );



  return Result;
 } // M_Pow

 /// <summary>
 /// Math.Sqrt gives NaN for negative input without throwing; the catch block reports any exception
 /// through Any_exception and also yields NaN.
 /// </summary>
 public static double M_sqrt (double X_X)
 {
  double Result = 0;
  {//Protect
  try
  {
   Result = Math.Sqrt( X_X );

  }
  catch( Exception e_ )
  {
    AL4.AL4_system.Any_exception(  e_ );
    //ES//
    {
      Result = Double.NaN;
      return Result;
    }
  } //try AL4.AL4_system.Exc_num
  }//Protect
  return Result;
 } // M_sqrt

 public static bool M_Is_NAN (double X_V)
 {
  bool Result = false;
  // NaN is the only double that fails equality with itself, and Double.IsNaN tests for exactly
  // that.
  Result = Double.IsNaN( X_V );



  return Result;
 } // M_Is_NAN

 public static double M_abs (double X_X)
 {
  double Result = 0;
  // NaN is returned unchanged; the comparisons below are false for NaN and would otherwise send it
  // to the negation branch.
  if ( M_Is_NAN ( X_X ) )
  {
   Result = X_X;
   return Result;
  }
  // -0.0 satisfies >= 0 and so is returned as -0.0.
  if ( X_X >= 0 )
  {
   Result = X_X;
  }
  else
  {
   Result = - X_X;
  }



  return Result;
 } // M_abs

 public static long M_Absolute_number (long X_X)
 {
  long Result = 0;
  if ( X_X >= 0 )
  {
   Result = X_X;
  }
  else
  {
   Result = - X_X;
  }



  return Result;
 } // M_Absolute_number

 /// <summary>
 /// Returns -1, 0 or 1; zero and NaN both give 0 because NaN fails both comparisons.
 /// </summary>
 public static long M_sign (double X_X)
 {
  long Result = 0;
  if ( X_X < 0 )
  {
   Result = -1;
   return Result;
  }
  if ( X_X > 0 )
  {
   Result = 1;
  }



  return Result;
 } // M_sign

 public static double M_Round (double X_X)
 {
  double Result = 0;
  // Math.Round with one argument rounds midpoints to the even neighbour, e.g. 2.5 gives 2 and 3.5
  // gives 4.
  Result = Math.Round( X_X );



  return Result;
 } // M_Round

 /// <summary>
 /// Relative comparison with tolerance min(|X|,|C|)·1e-9, floored at 1e-11 when that tolerance is
 /// at most 1e-15. Example: 1000 and 1000.0000005 give tolerance 1e-6 and difference 5e-7, so true;
 /// 0 and 5e-12 fall to the floor 1e-11, so true. Any NaN gives false.
 /// </summary>
 public static bool M_Near (double X_X, double X_C)
 {
  bool Result = false;
  double L_eps = 0;
  double L_min_eps = 0;
  if ( M_Is_NAN ( X_X ) || M_Is_NAN ( X_C ) )
  {
   return Result;
  }
  L_eps = C_Mathematics.M_abs ( X_X )  * 1e-9;
  L_min_eps = C_Mathematics.M_abs ( X_C )  * 1e-9;

  if ( L_eps > L_min_eps )
  {
   L_eps = L_min_eps;
  }
  // Equivalent to L_eps <= 1e-15, which happens when the smaller magnitude is at most 1e-6,
  // including zero.
  if ( L_eps * 1e6 <= 1e-9 )
  {
   L_eps = 1e-11;
  }

  // Strict less-than: a difference exactly equal to the tolerance counts as not near.
  Result = C_Mathematics.M_abs ( X_X - X_C )  < L_eps;
  return Result;
 } // M_Near

 public static double M_pi ()
 {
  double Result = 0;
  Result = 3.141592653589793;



  return Result;
 } // M_pi

 public static double M_sin (double X_X)
 {
  double Result = 0;
  {//Protect
  try
  {
   Result = Math.Sin( X_X );

  }
  catch( Exception e_ )
  {
    AL4.AL4_system.Any_exception(  e_ );
    //ES//
    {
      Result = Double.NaN;
      return Result;
    }
  } //try AL4.AL4_system.Exc_num
  }//Protect
  return Result;
 } // M_sin

 public static double M_cos (double X_X)
 {
  double Result = 0;
  {//Protect
  try
  {
   Result = Math.Cos( X_X );

  }
  catch( Exception e_ )
  {
    AL4.AL4_system.Any_exception(  e_ );
    //ES//
    {
      Result = Double.NaN;
      return Result;
    }
  } //try AL4.AL4_system.Exc_num
  }//Protect
  return Result;
 } // M_cos

 /// <summary>
 /// Parses a decimal number in three stages: integer digits with an optional leading sign, then
 /// optional fraction digits after '.', then an optional e/E exponent. Underscores are skipped as
 /// separators. A character that is not allowed ends parsing and returns the value built so far.
 /// </summary>
 public static double M_Real (string X_S)
 {
  double Result = 0;
  double L_m = 0;
  long L_i = 0;
  long L_begin = 0;
  long L_end = 0;
  long L_g = 0;
  double L_k = 0;
  double L_p = 0;
  // Sign multiplier, set to -1 by a leading '-' and applied on exit.
  L_m = 1;

  L_i = 0;
  // UPGRADE_NOTE: Inc_for définit i sur un autre type.
  long TMPFOR41End = X_S.Length - 1;
  TMPFOR41End = TMPFOR41End + 1;
  for(L_begin=L_i; L_begin<TMPFOR41End; L_begin++)
  {
    // Decrements the shared activity counter on each character; when it goes negative,
    // check_long_operation is called.
    if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }; // Time control.
   L_end = -1;
        // Appending "\0" guarantees index 0 exists, so an empty symbol goes to default. Each case
        // then rechecks the whole symbol, so a multi-character symbol is not classed by its first
        // character alone.
        switch( ( AL4.AL4_system.Single_symbol( X_S, (int) L_begin) + "\0" )[0] ){
          case '-':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "-")
            {
              L_end = 0;
            }
            break;
          case '+':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "+")
            {
              L_end = 1;
            }
            break;
          case '_':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "_")
            {
              L_end = 2;
            }
            break;
          case '0':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "0")
            {
              L_end = 3;
            }
            break;
          case '1':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "1")
            {
              L_end = 3;
            }
            break;
          case '2':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "2")
            {
              L_end = 3;
            }
            break;
          case '3':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "3")
            {
              L_end = 3;
            }
            break;
          case '4':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "4")
            {
              L_end = 3;
            }
            break;
          case '5':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "5")
            {
              L_end = 3;
            }
            break;
          case '6':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "6")
            {
              L_end = 3;
            }
            break;
          case '7':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "7")
            {
              L_end = 3;
            }
            break;
          case '8':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "8")
            {
              L_end = 3;
            }
            break;
          case '9':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "9")
            {
              L_end = 3;
            }
            break;
          case '.':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == ".")
            {
              L_end = 4;
            }
            break;
          case 'e':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "e")
            {
              L_end = 4;
            }
            break;
          case 'E':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "E")
            {
              L_end = 4;
            }
            break;
          default:
            break;
        } // switch
      // Codes from the switch above: 0 '-', 1 '+', 2 '_', 3 digit, 4 '.', 'e' or 'E', -1 anything
      // else.
      switch (L_end) {
        case 2: 
          // void// Empty block of operators
          
          break;
          
        case 0: 
          // A sign is accepted only at index 0; later it ends parsing and returns Result before
          // L_m is applied.
          if (L_begin > 0)
          {
            return Result;
          }

          L_m = -1;
          break;
          
        case 1: 
          if (L_begin > 0)
          {
            return Result;
          }
          
          break;
          
        case 3: 
          // Horner step on the digit's ordinal offset from "0". Example "12": 0·10+1 = 1, then
          // 1·10+2 = 12.
          Result = Result * 10 + C_String_functions.M_Ord ( AL4.AL4_system.Single_symbol( X_S, (int) L_begin) )  - C_String_functions.M_Ord ( "0" ) ;
          break;
          
        case 4: 
          // L_g records where the integer part stopped. If the loop runs to the end instead, L_g
          // stays 0, and the checks below then look at the first character.
          L_g = L_begin;
          goto EndFor41;
          
        default: 
          Result = Result * L_m;
          return Result;
      } // switch
  }
  EndFor41: ;
  L_k = 1;
  // The fraction stage runs only when the integer stage stopped at '.'; a stop at 'e' or 'E' goes
  // straight to the exponent.
  if (".".Equals(AL4.AL4_system.Single_symbol( X_S, (int) L_g)))
  {
   // UPGRADE_NOTE: Inc_for définit i sur un autre type.
   long TMPFOR42End = X_S.Length - 1;
   TMPFOR42End = TMPFOR42End + 1;
   for(L_begin=L_g + 1; L_begin<TMPFOR42End; L_begin++)
   {
     if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }; // Time control.
    L_end = -1;
        switch( ( AL4.AL4_system.Single_symbol( X_S, (int) L_begin) + "\0" )[0] ){
          case '_':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "_")
            {
              L_end = 0;
            }
            break;
          case '0':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "0")
            {
              L_end = 1;
            }
            break;
          case '1':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "1")
            {
              L_end = 1;
            }
            break;
          case '2':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "2")
            {
              L_end = 1;
            }
            break;
          case '3':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "3")
            {
              L_end = 1;
            }
            break;
          case '4':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "4")
            {
              L_end = 1;
            }
            break;
          case '5':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "5")
            {
              L_end = 1;
            }
            break;
          case '6':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "6")
            {
              L_end = 1;
            }
            break;
          case '7':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "7")
            {
              L_end = 1;
            }
            break;
          case '8':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "8")
            {
              L_end = 1;
            }
            break;
          case '9':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "9")
            {
              L_end = 1;
            }
            break;
          case 'e':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "e")
            {
              L_end = 2;
            }
            break;
          case 'E':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_begin) == "E")
            {
              L_end = 2;
            }
            break;
          default:
            break;
        } // switch
      switch (L_end) {
        case 0: 
          // void// Empty block of operators
          
          break;
          
        case 1: 
          // Each fraction digit has a weight one tenth of the last. Example "12.5": L_k = 0.1,
          // Result = 12 + 0.1·5 = 12.5.
          L_k = L_k * 0.1;
          Result += L_k * ( C_String_functions.M_Ord ( AL4.AL4_system.Single_symbol( X_S, (int) L_begin) )  - C_String_functions.M_Ord ( "0" ) ) ;
          break;
          
        case 2: 
          // L_g moves to the exponent letter. If the fraction runs to the end of the string, L_g
          // stays on '.', and the exponent test below fails.
          L_g = L_begin;
          goto EndFor42;
          
        default: 
          // An unexpected character inside the fraction ends parsing, and any exponent after it is
          // ignored.
          Result = Result * L_m;
          return Result;
      } // switch
   }
   EndFor42: ;
  }
  // The exponent is read only when L_g is on 'e' or 'E'.
  if ( AL4.AL4_system.Single_symbol( X_S, (int) L_g).Length > 0 && "eE".IndexOf(AL4.AL4_system.Single_symbol( X_S, (int) L_g)) >= 0 )
  {
      L_end = -1;
        switch( ( AL4.AL4_system.Single_symbol( X_S, (int) L_g + 1) + "\0" )[0] ){
          case '-':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_g + 1) == "-")
            {
              L_end = 0;
            }
            break;
          case '+':
            if (AL4.AL4_system.Single_symbol( X_S, (int) L_g + 1) == "+")
            {
              L_end = 1;
            }
            break;
          default:
            break;
        } // switch
      switch (L_end) {
        case 0: 
          // The sign character is skipped by starting two positions after the letter; with no
          // sign, the integer starts one position after the letter.
          L_p = - AL4.AL4_system.Int( AL4.AL4_system.Substring( X_S, (int) L_g + 2, X_S.Length - 1) );
          break;
          
        case 1: 
          L_p = AL4.AL4_system.Int( AL4.AL4_system.Substring( X_S, (int) L_g + 2, X_S.Length - 1) );
          break;
          
        default: 
          L_p = AL4.AL4_system.Int( AL4.AL4_system.Substring( X_S, (int) L_g + 1, X_S.Length - 1) );
          break;
      } // switch
   // Example "1.5e3": mantissa 1.5 and L_p = 3, giving 1.5·10³ = 1500.
   Result = Result * M_Pow ( 10, L_p ) ;
  }
  Result = Result * L_m;

  return Result;
 } // M_Real

 /// <summary>
 /// Formats X_R with |X_Decimal_digits| fraction digits. It starts from AL4_system.Str, takes any
 /// exponent form back to plain digits, pads with zeros or rounds on the digit string, and restores
 /// the sign at the end.
 /// </summary>
 public static string M_S_float (double X_R, long X_Decimal_digits)
 {
  string Result = "";
  long L_d = 0;
  string L_s = "";
  long L_e = 0;
  long L_p = 0;
  long L_f = 0;
  long L_i = 0;
  // Uppercasing makes the exponent letter always 'E', and the replace turns a comma decimal
  // separator into '.'.
  Result = C_String_functions.M_Replace( C_String_functions.M_Upper( AL4.AL4_system.Str( X_R ) ) , ",", ".") ;
  L_d = X_Decimal_digits;
  if ( L_d < 0 )
  {
   L_d = - L_d;
  }
  L_i = -1;
    switch( ( AL4.AL4_system.Single_symbol( Result, 0) + "\0" )[0] ){
      case '+':
        if (AL4.AL4_system.Single_symbol( Result, 0) == "+")
        {
          L_i = 0;
        }
        break;
      case '-':
        if (AL4.AL4_system.Single_symbol( Result, 0) == "-")
        {
          L_i = 1;
        }
        break;
      default:
        break;
    } // switch
  // The sign is removed from the digits and kept in L_s, so padding and carry work only on
  // unsigned digits.
  switch (L_i) {
    case 0: 
      Result = AL4.AL4_system.Substring( Result, 1, Result.Length - 1) ;
      break;
      
    case 1: 
      Result = AL4.AL4_system.Substring( Result, 1, Result.Length - 1) ;
      L_s = "-";
      break;
      
    default: 
      // void// Empty block of operators
      
      break;
  } // switch
  // Takes exponent form back to plain digits: the exponent goes into L_p, the mantissa is kept,
  // and its '.' is removed while L_p drops by the number of fraction digits, leaving a pure digit
  // string scaled by 10^L_p.
  if ( "E".Length > 0 && Result.IndexOf("E") >= 0 )
  {
   L_e = Result.IndexOf("E");
   L_p = AL4.AL4_system.Int( AL4.AL4_system.Substring( Result, (int) ( L_e + 1 ), Result.Length - 1) );
   Result = AL4.AL4_system.Substring( Result, 0, (int) ( L_e - 1 ) ) ;
   if ( L_p != 0 && "." .Length > 0 && Result.IndexOf(".") >= 0 )
   {
    L_e = Result.IndexOf(".");
    L_f = Result.Length - L_e - 1;
    Result = C_String_functions.M_Replace( Result , ".", "") ;
    L_p = L_p - L_f;
   }
   // A positive exponent is written as p zeros plus L_d more zeros. L_p becomes -L_d, so the '.'
   // inserted below leaves exactly L_d zero decimals.
   if ( L_p > 0 )
   {
    // UPGRADE_NOTE: Inc_for définit i sur un autre type.
    long TMPFOR43End = L_p + L_d;
    TMPFOR43End = TMPFOR43End + 1;
    for(L_i=1; L_i<TMPFOR43End; L_i++)
    {
      if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }; // Time control.
     Result += "0" ;
    }
    L_p = -L_d;
   }
   // Example 1.5E-05: digits "15", L_p = -6; the loop pads five zeros to "0000015", and the '.'
   // inserted six places from the end gives "0.000015".
   if ( L_p < 0 && -L_p > Result.Length )
   {
    // UPGRADE_NOTE: Inc_for définit i sur un autre type.
    long TMPFOR44End = -L_p;
    TMPFOR44End = TMPFOR44End + 1;
    for(L_i=Result.Length; L_i<TMPFOR44End; L_i++)
    {
      if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }; // Time control.
     Result = "0" + Result;
    }
   }
   L_f = -L_p;
   L_e = Result.Length - L_f;

   Result = AL4.AL4_system.Substring( Result, 0, (int) ( L_e - 1 ) ) + "." + AL4.AL4_system.Substring( Result, (int) L_e, Result.Length - 1)  ;
  }
  // A leading '.' gets a "0" in front, and a string without '.' gets one appended, so L_e and L_f
  // below always measure around a real point.
  if ( ".".Equals(AL4.AL4_system.Single_symbol( Result, 0)) )
  {
   Result = "0" + Result;
  }
  L_e = Result.IndexOf(".");
  if ( L_e < 0 )
  {
   L_e = Result.Length;
   Result += "." ;
  }
  L_f = Result.Length - L_e - 1;
  // Enough digits, so no rounding: zeros are appended up to L_d. Example 2.5 with 3 digits gives
  // "2.500". With L_d of 0 and no fraction, the trailing '.' is removed.
  if ( L_d >= L_f )
  {
   // UPGRADE_NOTE: Inc_for définit i sur un autre type.
   long TMPFOR45End = L_d;
   TMPFOR45End = TMPFOR45End + 1;
   for(L_i=L_f + 1; L_i<TMPFOR45End; L_i++)
   {
     if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }; // Time control.
    Result += "0" ;
   }

   Result = L_s + Result ;
   if ( ".".Equals(AL4.AL4_system.Single_symbol( Result, Result.Length - 1)) )
   {
    Result = AL4.AL4_system.Substring( Result, 0, Result.Length - 1 - 1) ;
   }
   return Result;
  }
  if ( L_d == 0 )
  {
   // With no decimals kept, the point is removed so the cut and carry below work on integer digits
   // only.
   Result = C_String_functions.M_Replace( Result , ".", "") ;
  }
  // L_e is the index of the last kept character, and L_e+1 is the first dropped digit. Example
  // "2.56" with 1 digit: L_e = 4-2+1-1 = 2, keeping "2.5" and looking at '6'.
  L_e = Result.Length - L_f + L_d - 1;
  // A first dropped digit of 0–4 truncates; 6–9 rounds up by carrying through M_increment, e.g.
  // "2.5" becomes "2.6".
  if ( AL4.AL4_system.Single_symbol( Result, (int) ( L_e + 1 ) ).Length > 0 && "01234".IndexOf(AL4.AL4_system.Single_symbol( Result, (int) ( L_e + 1 ) )) >= 0 )
  {
   Result = L_s + AL4.AL4_system.Substring( Result, 0, (int) L_e)  ;
   return Result;
  }
  if ( AL4.AL4_system.Single_symbol( Result, (int) ( L_e + 1 ) ).Length > 0 && "6789".IndexOf(AL4.AL4_system.Single_symbol( Result, (int) ( L_e + 1 ) )) >= 0 )
  {
   Result = L_s + M_increment ( AL4.AL4_system.Substring( Result, 0, (int) L_e) )  ;
   return Result;
  }
  // A dropped digit of exactly 5 rounds up only if a non-zero digit follows it; otherwise it
  // truncates. Example: "2.56" with 0 digits becomes "256", and the '6' after the '5' gives "3";
  // "2.50" gives "2". Both branches use this rule.
  if ( X_Decimal_digits >= 0 )
  {
   if ( AL4.AL4_system.Substring( Result, (int) ( L_e + 2 ), Result.Length - 1 ).Trim( '0' ).Length > 0 )
   {
    Result = L_s + M_increment ( AL4.AL4_system.Substring( Result, 0, (int) L_e) )  ;
   }
   else
   {
    Result = L_s + AL4.AL4_system.Substring( Result, 0, (int) L_e)  ;
   }
  }
  else
  {
   if ( AL4.AL4_system.Substring( Result, (int) ( L_e + 2 ), Result.Length - 1 ).Trim( '0' ).Length > 0 )
   {
    Result = L_s + M_increment ( AL4.AL4_system.Substring( Result, 0, (int) L_e) )  ;
   }
   else
   {
    Result = L_s + AL4.AL4_system.Substring( Result, 0, (int) L_e)  ;
   }
  }



  return Result;
 } // M_S_float

 /// <summary>
 /// Adds one to the last digit of a decimal digit string, carrying leftwards and skipping '.'.
 /// Example "9.99": each '9' becomes '0' and the '.' is left alone, giving "0.00"; the carry then
 /// adds a leading "1", giving "10.00".
 /// </summary>
 public static string M_increment (string X_S)
 {
  string Result = "";
  long L_i = 0;
  Result = X_S;
  // UPGRADE_NOTE: Dec_for définit i sur un autre type.
  long TMPFOR46Step = -1;
  long TMPFOR46FirstValue = Result.Length - 1;
  long TMPFOR46FinalValue = 0;
  for(L_i=TMPFOR46FirstValue; (TMPFOR46Step > 0) ? (L_i<=TMPFOR46FinalValue) : (L_i>=TMPFOR46FinalValue); L_i+=TMPFOR46Step)
  {
    if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }; // Time control.
   if ( ! ".".Equals(AL4.AL4_system.Single_symbol( Result, (int) L_i)) )
   {
    // A digit 0–8 is bumped to the next character and the carry stops here. Any other character,
    // such as '9', becomes '0', and the carry moves left.
    if ( AL4.AL4_system.Single_symbol( Result, (int) L_i).Length > 0 && "012345678".IndexOf(AL4.AL4_system.Single_symbol( Result, (int) L_i)) >= 0 )
    {
     Result = AL4.AL4_system.Substring( Result, 0, (int) ( L_i - 1 ) ) + C_String_functions.M_Char ( C_String_functions.M_Ord ( AL4.AL4_system.Single_symbol( Result, (int) L_i) )  + 1 )  + AL4.AL4_system.Substring( Result, (int) ( L_i + 1 ), Result.Length - 1)  ;
     return Result;
    }
    Result = AL4.AL4_system.Substring( Result, 0, (int) ( L_i - 1 ) ) + "0" + AL4.AL4_system.Substring( Result, (int) ( L_i + 1 ), Result.Length - 1)  ;
   }
  }
  // Reached only when every position carried, so the string gains one more leading digit.
  Result = "1" + Result;



  return Result;
 } // M_increment

 /// <summary>
 /// Runs once before first use of the class. It sets the localization index and builds DATA; the
 /// NONE and dummy instances are left to init_class_C_Mathematics.
 /// </summary>
 static C_Mathematics()
 {
  C_Mathematics.First_localize_item_C_Mathematics = 0;
  string[] TMP_C_Mathematics;

  TMP_C_Mathematics = new string[]{
""
  };
  DATA = new AL4.FixAStr(TMP_C_Mathematics);

 } // Static constructor

} // C_Mathematics
}//===== End of namespace EvviTor =======
