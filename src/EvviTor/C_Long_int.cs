/*
 * Defines a value type that holds a long integer as Lo and Hi fields, static arithmetic on it, and
 * the methods of a progress form for long operations. Add, negate and divide push the operands'
 * fields into a native integer list, call C_NATIVE_Long_int.M_Native_long_op with an operation
 * code, and read the result from positions 4 and 5. Subtraction, comparison and the long-argument
 * variants are built on those three. Each type's class initializer creates a None object whose
 * writes land on a Dummy object. The form methods share one process-wide recursion counter, and
 * CONSTRUCT must run before the setters that use its controls.
 */
namespace EvviTor {
using System;
using System.Windows.Forms;
public class C_Long_int : AL4.AL4_object {
  public static int First_localize_item_C_Long_int;
  public static C_Long_int NoneObj_C_Long_int;
  public static C_Long_int DummyObj_C_Long_int;
  /// <summary>
  /// Value struct of two long fields, Lo and Hi; a new one starts at zero in both fields.
  /// </summary>
  public class St_long : AL4.Structure_any {
    public long f_Lo;
    public long f_Hi;
    public static C_Long_int.St_long NoneObj_St_long;
    public static C_Long_int.St_long DummyObj_St_long;
    public St_long() {}
    /// <summary>
    /// Makes an independent copy with fresh links, so later writes to the copy leave this instance
    /// unchanged.
    /// </summary>
    public override AL4.Ref_obj Clone() {
      C_Long_int.St_long Result = new C_Long_int.St_long();
      // Both links of a struct are created weak, unlike C_Long_int.New, which makes its hard link
      // IS_HARD.
      Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
      Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
      // Write points back at the object itself, so writes through write change this instance; only
      // the None object is redirected.
      Result.Write = Result;
      Result.f_Lo = f_Lo;
      Result.f_Hi = f_Hi;
      return Result.hard_link;
    }
    public C_Long_int.St_long Write {
      get { return ((C_Long_int.St_long)write); }
      set { write = value; }
    }
    public static AL4.Ref_obj New() {
      C_Long_int.St_long Result = new C_Long_int.St_long();
      Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
      Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
      Result.Write = Result;
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }
    public static void Do_init_fields_simple(C_Long_int.St_long Result) {
      Result.f_Lo = 0L;
      Result.f_Hi = 0L;
    }
    public static void Do_init_fields_not_simple(C_Long_int.St_long Result) {}
    /// <summary>
    /// Skips field initialization and is used to build the None and Dummy instances.
    /// </summary>
    public static AL4.Ref_obj New_nofields() {
      C_Long_int.St_long Result = new C_Long_int.St_long();
      Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
      Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
      Result.Write = Result;
      return Result.hard_link;
    }
    /// <summary>
    /// Creates a zeroed struct through New and then attaches it to the given owner.
    /// </summary>
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
      AL4.Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }
    /// <summary>
    /// Must run before any arithmetic below, which returns NoneObj_St_long on failure.
    /// </summary>
    public static void init_class_St_long() {
      NoneObj_St_long = (C_Long_int.St_long)New_nofields().Obj;
      // A count of -1 marks the None object's hard link.
      NoneObj_St_long.hard_link.Count = -1;
      NoneObj_St_long.Is_NONE_object = true;
      DummyObj_St_long = (C_Long_int.St_long)New_nofields().Obj;
      // Writes made through the None object's write link go to the Dummy object, so the shared
      // None value itself is not changed.
      NoneObj_St_long.write = DummyObj_St_long;
    }
    public override AL4.AL4_object NONE_base_obj() { return null; }
    public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_long.hard_link; }
  }
  public static string[] Names_E_long_operation;
  public static AL4.FixAStr DATA;
  public C_Long_int Write {
    get { return ((C_Long_int)write); }
    set { write = value; }
  }
  public static AL4.Ref_obj New() {
    C_Long_int Result = new C_Long_int();
    Result.hard_link = new AL4.Ref_obj(Result, IS_HARD);
    Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
    Result.Write = Result;
    // Method calls made through Do reach this object through its weak link.
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link;
  }
  public static void Do_init_fields_simple(C_Long_int Result) {}
  public static void Do_init_fields_not_simple(C_Long_int Result) {}
  public static AL4.Ref_obj New_nofields() {
    C_Long_int Result = new C_Long_int();
    // Unlike New, the hard link is IS_HARD_EXTERNAL and no field initializers run.
    Result.hard_link = new AL4.Ref_obj(Result, IS_HARD_EXTERNAL);
    Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link;
  }
  public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
    AL4.Ref_obj Result = New();
    Result.Obj.Owned_by(owner);
    return Result;
  }
  public static void init_class_C_Long_int() {
    NoneObj_C_Long_int = (C_Long_int)New_nofields().Obj;
    NoneObj_C_Long_int.hard_link.Count = -1;
    NoneObj_C_Long_int.Is_NONE_object = true;
    DummyObj_C_Long_int = (C_Long_int)New_nofields().Obj;
    NoneObj_C_Long_int.write = DummyObj_C_Long_int;
    // Both None and Dummy get a methods object whose Erase does nothing.
    NoneObj_C_Long_int.DO = new Noneclass_C_Long_int(NoneObj_C_Long_int);
    DummyObj_C_Long_int.DO = new Noneclass_C_Long_int(DummyObj_C_Long_int);
  }
  public override AL4.AL4_object NONE_base_obj() { return null; }
  public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Long_int.hard_link; }
  public Methods_C_Long_int Do { get { return ((Methods_C_Long_int)DO); } }
  public C_Long_int() { DO = new Methods_C_Long_int(this); }
  /// <summary>
  /// Pushes A.Lo, A.Hi, B.Lo and B.Hi in that order and runs operation 0, which is 'LONG_ADD' in
  /// Names_E_long_operation.
  /// </summary>
  public static AL4.Ref_obj M__Plus(AL4.Ref_obj X_A, AL4.Ref_obj X_B) {
    AL4.Ref_obj Result = C_Long_int.St_long.New();
    AL4.DynAInt AL4_native_variables = new AL4.DynAInt();
    try {
      AL4_native_variables.Add(((C_Long_int.St_long)X_A.Obj).f_Lo);
      AL4_native_variables.Add(((C_Long_int.St_long)X_A.Obj).f_Hi);
      AL4_native_variables.Add(((C_Long_int.St_long)X_B.Obj).f_Lo);
      AL4_native_variables.Add(((C_Long_int.St_long)X_B.Obj).f_Hi);
      C_NATIVE_Long_int.M_Native_long_op(AL4_native_variables, 0);
      // Replaces the placeholder with a fresh zeroed struct before the native results are stored
      // in it.
      AL4.AL4_object.Object_assign_hard(ref Result, C_Long_int.St_long.New().Obj);
      ((C_Long_int.St_long)Result.Obj.write).f_Lo = AL4_native_variables.get_int(4);
      ((C_Long_int.St_long)Result.Obj.write).f_Hi = AL4_native_variables.get_int(5);
      return Result;
    }
    catch (OutOfMemoryException eExc) {
      AL4.AL4_system.Any_exception(eExc);
      if (AL4.AL4_system.Recursion_counter > 1) throw;
      else return C_Long_int.St_long.NoneObj_St_long.hard_link;
    }
    finally {
      // Clears the native list on every path, including the exception paths.
      AL4_native_variables.Clear();
    }
  }
  /// <summary>
  /// Widens X_B with M_To_long_from_int and adds it through M__Plus; for example, Lo 10 and Hi 0
  /// plus -3 passes (Lo -3, Hi -1) to the native add.
  /// </summary>
  public static AL4.Ref_obj M__Plus1(AL4.Ref_obj X_A, long X_B) {
    AL4.Ref_obj Result = C_Long_int.St_long.New();
    AL4.Ref_obj VV_temp = C_Long_int.St_long.New();
    try {
      AL4.AL4_object.Object_assign_hard(ref Result, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
      AL4.AL4_object.Object_assign_hard(ref VV_temp, M_To_long_from_int(X_B).Obj);
      // The counted reference from the assignment is released right away, and the finally block
      // discards the temporary.
      VV_temp.Ref_dec_hard();
      AL4.AL4_object.Object_assign_hard(ref Result, M__Plus(X_A, VV_temp).Obj);
      Result.Ref_dec_hard();
      return Result;
    }
    finally {
      VV_temp.Discard_struct();
    }
  }
  /// <summary>
  /// Pushes only A.Lo and A.Hi and runs operation 1, which is 'LONG_NEG' in the name table.
  /// </summary>
  public static AL4.Ref_obj M__Minus(AL4.Ref_obj X_A) {
    AL4.Ref_obj Result = C_Long_int.St_long.New();
    AL4.DynAInt AL4_native_variables = new AL4.DynAInt();
    try {
      AL4_native_variables.Add(((C_Long_int.St_long)X_A.Obj).f_Lo);
      AL4_native_variables.Add(((C_Long_int.St_long)X_A.Obj).f_Hi);
      C_NATIVE_Long_int.M_Native_long_op(AL4_native_variables, 1);
      AL4.AL4_object.Object_assign_hard(ref Result, C_Long_int.St_long.New().Obj);
      ((C_Long_int.St_long)Result.Obj.write).f_Lo = AL4_native_variables.get_int(4);
      ((C_Long_int.St_long)Result.Obj.write).f_Hi = AL4_native_variables.get_int(5);
      return Result;
    }
    catch (OutOfMemoryException eExc) {
      AL4.AL4_system.Any_exception(eExc);
      if (AL4.AL4_system.Recursion_counter > 1) throw;
      else return C_Long_int.St_long.NoneObj_St_long.hard_link;
    }
    finally {
      AL4_native_variables.Clear();
    }
  }
  /// <summary>
  /// Subtraction computes A plus the negation of B, so it costs two native calls.
  /// </summary>
  public static AL4.Ref_obj M__Minus1(AL4.Ref_obj X_A, AL4.Ref_obj X_B) {
    AL4.Ref_obj Result = C_Long_int.St_long.New();
    AL4.Ref_obj VV_temp = C_Long_int.St_long.New();
    try {
      AL4.AL4_object.Object_assign_hard(ref Result, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
      AL4.AL4_object.Object_assign_hard(ref VV_temp, M__Minus(X_B).Obj);
      VV_temp.Ref_dec_hard();
      AL4.AL4_object.Object_assign_hard(ref Result, M__Plus(X_A, VV_temp).Obj);
      Result.Ref_dec_hard();
      return Result;
    }
    finally {
      VV_temp.Discard_struct();
    }
  }
  /// <summary>
  /// Widens X_B first and then subtracts through M__Minus1, which negates and adds.
  /// </summary>
  public static AL4.Ref_obj M__Minus2(AL4.Ref_obj X_A, long X_B) {
    AL4.Ref_obj Result = C_Long_int.St_long.New();
    AL4.Ref_obj VV_temp = C_Long_int.St_long.New();
    try {
      AL4.AL4_object.Object_assign_hard(ref Result, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
      AL4.AL4_object.Object_assign_hard(ref VV_temp, M_To_long_from_int(X_B).Obj);
      VV_temp.Ref_dec_hard();
      AL4.AL4_object.Object_assign_hard(ref Result, M__Minus1(X_A, VV_temp).Obj);
      Result.Ref_dec_hard();
      return Result;
    }
    finally {
      VV_temp.Discard_struct();
    }
  }
  /// <summary>
  /// Computes Value minus Pattern and reads the sign of the difference: a negative Hi gives -1,
  /// zero in both fields gives 0, and anything else gives 1. For example, 5 - 7 = -2 has Hi -1, so
  /// the result is -1.
  /// </summary>
  public static long M_Compare_to(AL4.Ref_obj X_Value, AL4.Ref_obj X_Pattern) {
    long Result = 0L;
    AL4.Ref_obj VV_temp = C_Long_int.St_long.New();
    try {
      AL4.AL4_object.Object_assign_hard(ref VV_temp, M__Minus1(X_Value, X_Pattern).Obj);
      VV_temp.Ref_dec_hard();
      if (((C_Long_int.St_long)VV_temp.Obj).f_Hi < 0) {
        Result = -1L;
      }
      else if ((((C_Long_int.St_long)VV_temp.Obj).f_Hi == 0) && (((C_Long_int.St_long)VV_temp.Obj).f_Lo == 0)) {
        Result = 0L;
      }
      else {
        Result = 1L;
      }
      return Result;
    }
    finally {
      VV_temp.Discard_struct();
    }
  }
  /// <summary>
  /// Equality means a zero difference from M_Compare_to.
  /// </summary>
  public static bool M_Equal_to(AL4.Ref_obj X_Value, AL4.Ref_obj X_Pattern) {
    bool Result = false;
    Result = (M_Compare_to(X_Value, X_Pattern) == 0);
    return Result;
  }
  /// <summary>
  /// Same layout as M__Plus, with operation 3, which is 'LONG_DIV' in the name table.
  /// </summary>
  public static AL4.Ref_obj M__Divide(AL4.Ref_obj X_A, AL4.Ref_obj X_B) {
    AL4.Ref_obj Result = C_Long_int.St_long.New();
    AL4.DynAInt AL4_native_variables = new AL4.DynAInt();
    try {
      AL4_native_variables.Add(((C_Long_int.St_long)X_A.Obj).f_Lo);
      AL4_native_variables.Add(((C_Long_int.St_long)X_A.Obj).f_Hi);
      AL4_native_variables.Add(((C_Long_int.St_long)X_B.Obj).f_Lo);
      AL4_native_variables.Add(((C_Long_int.St_long)X_B.Obj).f_Hi);
      C_NATIVE_Long_int.M_Native_long_op(AL4_native_variables, 3);
      AL4.AL4_object.Object_assign_hard(ref Result, C_Long_int.St_long.New().Obj);
      ((C_Long_int.St_long)Result.Obj.write).f_Lo = AL4_native_variables.get_int(4);
      ((C_Long_int.St_long)Result.Obj.write).f_Hi = AL4_native_variables.get_int(5);
      return Result;
    }
    catch (OutOfMemoryException eExc) {
      AL4.AL4_system.Any_exception(eExc);
      if (AL4.AL4_system.Recursion_counter > 1) throw;
      else return C_Long_int.St_long.NoneObj_St_long.hard_link;
    }
    finally {
      AL4_native_variables.Clear();
    }
  }
  /// <summary>
  /// Widens the long divisor and divides through M__Divide.
  /// </summary>
  public static AL4.Ref_obj M__Divide1(AL4.Ref_obj X_A, long X_B) {
    AL4.Ref_obj Result = C_Long_int.St_long.New();
    AL4.Ref_obj VV_temp = C_Long_int.St_long.New();
    try {
      AL4.AL4_object.Object_assign_hard(ref Result, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
      AL4.AL4_object.Object_assign_hard(ref VV_temp, M_To_long_from_int(X_B).Obj);
      VV_temp.Ref_dec_hard();
      AL4.AL4_object.Object_assign_hard(ref Result, M__Divide(X_A, VV_temp).Obj);
      Result.Ref_dec_hard();
      return Result;
    }
    finally {
      VV_temp.Discard_struct();
    }
  }
  /// <summary>
  /// Stores the value in Lo and sign-extends into Hi. For example, -3 gives Lo -3 and Hi -1, while
  /// 7 gives Lo 7 and leaves Hi at 0 from New's initializer.
  /// </summary>
  public static AL4.Ref_obj M_To_long_from_int(long X_Value) {
    AL4.Ref_obj Result = C_Long_int.St_long.New();
    AL4.AL4_object.Object_assign_hard(ref Result, C_Long_int.St_long.New().Obj);
    ((C_Long_int.St_long)Result.Obj.write).f_Lo = X_Value;
    if (X_Value < 0) {
      ((C_Long_int.St_long)Result.Obj.write).f_Hi = -1L;
    }
    return Result;
  }
  public static long M_To_int(AL4.Ref_obj X_Value) {
    long Result = 0L;
    Result = ((C_Long_int.St_long)X_Value.Obj).f_Lo;
    // The Hi field is shifted left 32 bits and OR-ed with Lo; the mask with -1 keeps every bit of
    // Lo. For example, Lo 5 and Hi 1 give 5 | 4294967296 = 4294967301.
    Result = ((Result & -1L) | (((C_Long_int.St_long)X_Value.Obj).f_Hi << 32));
    return Result;
  }
  public static double M_To_real(AL4.Ref_obj X_Value) {
    double Result = 0;
    // Conversion to double is done natively from the two fields.
    Result = C_NATIVE_Long_int.M_Native_long_to_real(((C_Long_int.St_long)X_Value.Obj).f_Lo, ((C_Long_int.St_long)X_Value.Obj).f_Hi);
    return Result;
  }
  /// <summary>
  /// Builds a decimal digit string by formatting the value as a real number and then expanding any
  /// exponent into trailing zeros.
  /// </summary>
  public static string M_S(AL4.Ref_obj X_Value) {
    string Result = "";
    long VVar_idx = 0;
    long VVar_reg_size = 0;
    long VVar_i = 0;
    Result = C_String_functions.M_Upper(AL4.AL4_system.Str(M_To_real(X_Value)));
    // The length test on a literal is always true, so only IndexOf decides whether there is an
    // exponent.
    if (("E").Length > 0) {
      if (Result.IndexOf("E") >= 0) {
        VVar_idx = Result.IndexOf("E");
        // Everything after the E is parsed as an integer and becomes the starting count of zeros
        // to append.
        VVar_reg_size = AL4.AL4_system.Int(AL4.AL4_system.Substring(Result, (int)(VVar_idx + 1), Result.Length - 1));
        // Keeps only the characters before the E.
        Result = AL4.AL4_system.Substring(Result, 0, (int)(VVar_idx - 1));
      }
    }
    if ((".").Length > 0) {
      if (Result.IndexOf(".") >= 0) {
        VVar_i = Result.IndexOf(".");
        // Adds the number of characters after the point to the zero count and then removes the
        // point.
        VVar_reg_size += ((Result.Length - VVar_i) - 1);
        Result = C_String_functions.M_Replace(Result, ".", "");
      }
    }
    // With no E and no point, the count stays 0 and the formatted text is returned unchanged.
    Result += C_String_functions.M_Repeat("0", VVar_reg_size);
    return Result;
  }
  static C_Long_int() {
    First_localize_item_C_Long_int = 0;
    // Index order matches the operation codes passed to M_Native_long_op: 0 add, 1 negate, 3
    // divide; 2 is not used here.
    Names_E_long_operation = new string[] {"'LONG_ADD'", "'LONG_NEG'", "'LONG_MUL'", "'LONG_DIV'"};
    DATA = new AL4.FixAStr(new string[] {""});
  }
} // End class C_Long_int

/// <summary>
/// Methods object given to the None and Dummy instances; its empty Erase makes erasing them do
/// nothing.
/// </summary>
public class Noneclass_C_Long_int : Methods_C_Long_int {
  public Noneclass_C_Long_int(C_Long_int obj_this) : base(obj_this) {}
  public override void Erase() {
  }
} //End class Noneclass_C_Long_int

public class Methods_C_Long_operation : Methods_C_Form {
  /// <summary>
  /// Falls back to the None object when no instance is attached, so calls never see a null THIS.
  /// </summary>
  public C_Long_operation THIS { get { if (This_obj == null) return C_Long_operation.NoneObj_C_Long_operation; else return ((C_Long_operation)This_obj); } }
  public Methods_C_Long_operation(C_Long_operation obj_this) {
    This_obj = obj_this;
   }
  public Methods_C_Long_operation() {}
  public virtual void M_before_CONSTRUCT() {}
  /// <summary>
  /// Builds the form layout in order: a text column holding the description label, the stage label
  /// and the progress bar, then a button column holding Pause and Cancel, then size and caption.
  /// Localized strings are taken from First_localize_item_C_Long_operation plus 0, 1, 2 and 3
  /// respectively.
  /// </summary>
  public override void CONSTRUCT() {
    base.CONSTRUCT();
    // The depth check sits before the try block, so this exception goes to the caller without the
    // counter being raised or lowered here.
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    AL4.Ref_obj VG_work = C_Form.St_sizes_col.New();
    AL4.Ref_obj VG_sizes = C_Form.St_sizes_col.New();
    try {
      AL4.AL4_object.Object_assign_hard(ref VG_work, C_Form.St_sizes_col.New().Obj);
      ((C_Form.St_sizes_col)VG_work.Obj.write).f_Label = 1;
      THIS.Do.M_new_column("COL_TEXT", 0, VG_work);
      AL4.AL4_object.Object_assign_hard(ref ((C_Long_operation)THIS.hard_link.Obj.write).F_description, C_Label.M_New_label(THIS.hard_link, AL4.AL4_system.Localize_str[((1 + C_Long_operation.First_localize_item_C_Long_operation) - 1)]).Obj);
      ((C_Long_operation)THIS.hard_link.Obj).F_description.Ref_dec_hard();
      AL4.AL4_object.Object_assign_hard(ref ((C_Long_operation)THIS.hard_link.Obj.write).F_stage_details, C_Label.M_New_label(THIS.hard_link, " ").Obj);
      ((C_Long_operation)THIS.hard_link.Obj).F_stage_details.Ref_dec_hard();
      AL4.AL4_object.Object_assign_hard(ref ((C_Long_operation)THIS.hard_link.Obj.write).F_progress, C_Progress.M_New_progress(THIS.hard_link, "PROGRESS").Obj);
      ((C_Long_operation)THIS.hard_link.Obj).F_progress.Ref_dec_hard();
      AL4.AL4_object.Object_assign_hard(ref VG_sizes, C_Form.St_sizes_col.NoneObj_St_sizes_col.hard_link.Obj);
      THIS.Do.M_new_column("COL_BUTTONS", 4, VG_sizes);
      AL4.AL4_object.Object_assign_hard(ref ((C_Long_operation)THIS.hard_link.Obj.write).F_pause, C_Button.M_New_button(THIS.hard_link, "PAUSE", AL4.AL4_system.Localize_str[(1 + C_Long_operation.First_localize_item_C_Long_operation)]).Obj);
      ((C_Long_operation)THIS.hard_link.Obj).F_pause.Ref_dec_hard();
      AL4.AL4_object.Object_assign_hard(ref ((C_Long_operation)THIS.hard_link.Obj.write).F_cancel_operation, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4.AL4_system.Localize_str[((C_Long_operation.First_localize_item_C_Long_operation + 1) + 1)]).Obj);
      ((C_Long_operation)THIS.hard_link.Obj).F_cancel_operation.Ref_dec_hard();
      THIS.Do.M_Set_size(250.0, 114.0, 0);
      THIS.Do.M_Set_caption(AL4.AL4_system.Localize_str[((1 + C_Long_operation.First_localize_item_C_Long_operation) + 2)]);
      // Runs last, after all controls exist, so overrides can use them.
      THIS.Do.M_after_CONSTRUCT();
    }
    catch (AL4.TooDeepRecursionException eExc) {
      AL4.AL4_system.Any_exception(eExc);
      if (AL4.AL4_system.Recursion_counter > 1) throw;
      else return;
    }
    finally {
      AL4.AL4_system.Recursion_counter--;
      VG_work.Discard_struct();
      VG_sizes.Discard_struct();
    }
  }
  public virtual void M_after_CONSTRUCT() {
    ((C_Form)THIS.hard_link.Obj.write).F_Can_stop_long_operation = false;
  }
  /// <summary>
  /// Teardown is done entirely in finally: the counter is lowered, every control field is set back
  /// to its None object, the last indication time is discarded, and only then does the base form
  /// tear down.
  /// </summary>
  public override void DESTRUCT() {
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    try {
    }
    finally {
      AL4.AL4_system.Recursion_counter--;
      AL4.AL4_object.Object_assign_hard(ref THIS.F_description, C_Label.NoneObj_C_Label);
      AL4.AL4_object.Object_assign_hard(ref THIS.F_stage_details, C_Label.NoneObj_C_Label);
      AL4.AL4_object.Object_assign_hard(ref THIS.F_progress, C_Progress.NoneObj_C_Progress);
      AL4.AL4_object.Object_assign_hard(ref THIS.F_pause, C_Button.NoneObj_C_Button);
      AL4.AL4_object.Object_assign_hard(ref THIS.F_cancel_operation, C_Button.NoneObj_C_Button);
      THIS.F_last_indic.Discard_struct();
      base.DESTRUCT();
    }
  }
  public virtual void M_Set_description(string X_D) {
    ((C_Label)((C_Long_operation)THIS.hard_link.Obj).F_description.Obj).Do.M_Set_text(X_D);
  }
  public virtual void M_Set_stage(string X_D) {
    ((C_Label)((C_Long_operation)THIS.hard_link.Obj).F_stage_details.Obj).Do.M_Set_text(X_D);
  }
  public virtual void M_Set_progress(double X_P) {
    ((C_Progress)((C_Long_operation)THIS.hard_link.Obj).F_progress.Obj).Do.M_Set_progress((long)System.Math.Truncate(X_P));
  }
  public override void M_click() {
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    try {
      int AL4_swi_var = -1;
      string TVar_s1 = THIS.Do.M_sender_alias();
      // Appending '\0' makes an empty alias switch on '\0', which matches no case, so nothing
      // happens; the first letter only narrows the choice before the full comparison.
      switch (((TVar_s1 + '\0')[0])) {
        case ('C') : 
        if (TVar_s1 == "CANCEL") {
          AL4_swi_var = 1;
        }
        break;
        case ('P') : 
        if (TVar_s1 == "PAUSE") {
          AL4_swi_var = 0;
        }
        break;
      }
      switch (AL4_swi_var) {
        case (0) :
        ((C_Long_operation)THIS.hard_link.Obj.write).F_Paused = true;
        THIS.Do.M_message(AL4.AL4_system.Localize_str[(C_Long_operation.First_localize_item_C_Long_operation + 33)]);
        ((C_Long_operation)THIS.hard_link.Obj.write).F_Paused = false;
        break;
        case (1) :
        ((C_Long_operation)THIS.hard_link.Obj.write).F_Cancelled = true;
        THIS.Do.M_Hide();
        break;
      }
    }
    catch (AL4.TooDeepRecursionException eExc) {
      AL4.AL4_system.Any_exception(eExc);
      if (AL4.AL4_system.Recursion_counter > 1) throw;
      else return;
    }
    finally {
      AL4.AL4_system.Recursion_counter--;
    }
  }
  /// <summary>
  /// Records a sign of life: the activity counter is bumped and wraps to 0 once it passes 999999,
  /// the form is hidden, and the current time is stored as the last indication.
  /// </summary>
  public virtual void M_Indicate(bool X_Proc) {
    long VG_hand = 0;
    double VG_w = 0;
    ((C_Long_operation)THIS.hard_link.Obj.write).F_activity_count = (((C_Long_operation)THIS.hard_link.Obj).F_activity_count + 1);
    if (((C_Long_operation)THIS.hard_link.Obj).F_activity_count > 999999) ((C_Long_operation)THIS.hard_link.Obj.write).F_activity_count = 0;
    if (THIS.Do.M_Visible()) THIS.Do.M_Hide();
    VG_w = C_Date_time.M_get_Now();
    AL4.AL4_object.Object_assign_hard(ref ((C_Long_operation)THIS.hard_link.Obj.write).F_last_indic, C_Date_time.St_date_time.New().Obj);
    ((C_Date_time.St_date_time)((C_Long_operation)THIS.hard_link.Obj).F_last_indic.Obj.write).f_dt = VG_w;
    if (X_Proc) {
      // The message loop runs for the screen's operation form, not for this form.
      VG_hand = ((C_Form)((C_Screen)((C_Long_operation)THIS.hard_link.Obj).F_Screen_.Obj).F_Form_operation_.Obj).F_Handle;
      C_AL4_form.M_Process_all_form_messages(VG_hand);
    }
  }
  /// <summary>
  /// True once at least 1000 milliseconds have passed since the last M_Indicate; if M_Indicate has
  /// never run, the comparison uses the initial F_last_indic.
  /// </summary>
  public virtual bool M_can_show() {
    bool Result = false;
    AL4.Ref_obj VG_w = C_Date_time.St_date_time.New();
    try {
      AL4.AL4_object.Object_assign_hard(ref VG_w, C_Date_time.M_Date_time(C_Date_time.M_get_Now()).Obj);
      VG_w.Ref_dec_hard();
      Result = (C_Date_time.M_Milliseconds_diff(VG_w, ((C_Long_operation)THIS.hard_link.Obj).F_last_indic) >= 1000);
      return Result;
    }
    finally {
      VG_w.Discard_struct();
    }
  }
  /// <summary>
  /// Shows the form if hidden and updates the stage text and the truncated percent. Pending form
  /// messages are handled only when the last form activity is older than the threshold computed
  /// below.
  /// </summary>
  public virtual void M_in_progress(string X_Stage, double X_Percent) {
    bool VG_do_not_process = false;
    AL4.Ref_obj VG_t = C_Date_time.St_date_time.New();
    AL4.Ref_obj VG_l = C_Date_time.St_date_time.New();
    double VG_u = 0;
    double VG_w = 0;
    try {
      VG_w = C_Date_time.M_get_Now();
      AL4.AL4_object.Object_assign_hard(ref VG_t, C_Date_time.St_date_time.New().Obj);
      ((C_Date_time.St_date_time)VG_t.Obj.write).f_dt = VG_w;
      VG_u = 0;
      AL4.AL4_object.Object_assign_hard(ref VG_l, C_Date_time.St_date_time.NoneObj_St_date_time.hard_link.Obj);
      VG_u = C_AL4_form.M_get_Last_time_activity();
      AL4.AL4_object.Object_assign_hard(ref VG_l, C_Date_time.St_date_time.New().Obj);
      ((C_Date_time.St_date_time)VG_l.Obj.write).f_dt = VG_u;
      // The limit works out to 10/(24*3600*1000); as a fraction of a day, that span is ten
      // milliseconds.
      VG_do_not_process = (C_Date_time.M_Difference(VG_t, VG_l) < AL4.AL4_system.Safe_div(AL4.AL4_system.Safe_div(10.0, 24.0), 3600.0 * 1000.0));
      C_Screen.M_Last_time_set();
      if (!THIS.Do.M_Visible()) THIS.Do.M_Show();
      ((C_Label)((C_Long_operation)THIS.hard_link.Obj).F_stage_details.Obj).Do.M_Set_text(X_Stage);
      ((C_Progress)((C_Long_operation)THIS.hard_link.Obj).F_progress.Obj).Do.M_Set_progress((long)System.Math.Truncate(X_Percent));
      // Skipping the message loop when activity is this recent keeps frequent progress calls from
      // pumping messages every time.
      if (!VG_do_not_process) C_AL4_form.M_Process_all_form_messages(((C_Form)((C_Screen)((C_Long_operation)THIS.hard_link.Obj).F_Screen_.Obj).F_Form_operation_.Obj).F_Handle);
    }
    finally {
      VG_t.Discard_struct();
      VG_l.Discard_struct();
    }
  }
  /// <summary>
  /// Returns 0 when the operation has finished; otherwise it hides the form and returns 1.
  /// </summary>
  public override byte M_closing() {
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    byte Result = 0;
    try {
      if (((C_Long_operation)THIS.hard_link.Obj).F_Finished) return Result;
      Result = 1;
      THIS.Do.M_Hide();
      return Result;
    }
    catch (AL4.TooDeepRecursionException eExc) {
      AL4.AL4_system.Any_exception(eExc);
      if (AL4.AL4_system.Recursion_counter > 1) throw;
      else return 0;
    }
    finally {
      AL4.AL4_system.Recursion_counter--;
    }
  }
  /// <summary>
  /// Adds only the recursion guard around the base form's shown handling.
  /// </summary>
  public override void M_shown() {
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    try {
      base.M_shown();
    }
    catch (AL4.TooDeepRecursionException eExc) {
      AL4.AL4_system.Any_exception(eExc);
      if (AL4.AL4_system.Recursion_counter > 1) throw;
      else return;
    }
    finally {
      AL4.AL4_system.Recursion_counter--;
    }
  }
} // End class Methods_C_Long_operation

} // End namespace EvviTor
