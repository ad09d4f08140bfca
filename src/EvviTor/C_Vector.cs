// C_Vector: a vector of reals, the companion of C_Matrix (Matrix.cs), which multiplies vectors by matrices.
using AL4;

namespace EvviTor {
	/// <summary>
	/// Methods of C_Vector. THIS falls back to NoneObj_C_Vector when This_obj is null.
	/// </summary>
	public class Methods_C_Vector : Methods_AL4_object {
		public new C_Vector THIS {
			get { return This_obj == null ? C_Vector.NoneObj_C_Vector : (C_Vector)This_obj; }
		}
		public Methods_C_Vector(C_Vector obj_this) { This_obj = obj_this; }
		public Methods_C_Vector() { }
		/// <summary>
		/// Reads item X_I of F_Items; the long index is narrowed to int.
		/// </summary>
		public virtual double M_(long X_I) {
			return THIS.F_Items.get_real((int)X_I);
		}
		/// <summary>
		/// Writes through Write, so on the NONE vector the write would go to the dummy object.
		/// </summary>
		public virtual void M_set_item(long X_I, double X_Value) {
			THIS.Write.F_Items.set_real((int)X_I, X_Value);
		}
		public virtual long M_Count() {
			return THIS.F_Items.Count;
		}
		/// <summary>
		/// The try block is empty, so the finally always clears the items first and then runs the
		/// base destructor.
		/// </summary>
		public override void DESTRUCT() {
			try {
			}
			finally {
				THIS.F_Items.Clear();
				base.DESTRUCT();
			}
		}
	}
	public class C_Vector : AL4_object {
		public static int First_localize_item_C_Vector;
		public new C_Vector Write {
			get { return (C_Vector)write; }
			set { write = value; }
		}
		public static Ref_obj New() {
			C_Vector Result = new C_Vector();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_Vector Result) {
		}
		/// <summary>
		/// F_Items exists only on vectors made by New. New_nofields leaves it null.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Vector Result) {
			Result.F_Items = new DynAReal();
		}
		public static Ref_obj New_nofields() {
			C_Vector Result = new C_Vector();
			Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		public static Ref_obj New_owned(Ref_obj owner) {
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		public static C_Vector NoneObj_C_Vector;
		public static C_Vector DummyObj_C_Vector;
		/// <summary>
		/// The NONE vector's hard count is -1 and its writes go to the dummy. Noneclass methods
		/// then keep item access away from their null F_Items.
		/// </summary>
		public static void init_class_C_Vector() {
			NoneObj_C_Vector = (C_Vector)New_nofields().Obj;
			NoneObj_C_Vector.hard_link.Count = -1;
			NoneObj_C_Vector.Is_NONE_object = true;
			DummyObj_C_Vector = (C_Vector)New_nofields().Obj;
			NoneObj_C_Vector.write = DummyObj_C_Vector;
			NoneObj_C_Vector.DO = new Noneclass_C_Vector(NoneObj_C_Vector);
			DummyObj_C_Vector.DO = new Noneclass_C_Vector(DummyObj_C_Vector);
		}
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Vector.hard_link;
		}
		public new Methods_C_Vector Do {
			get { return (Methods_C_Vector)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public DynAReal F_Items;
		public C_Vector() { DO = new Methods_C_Vector(this); }
		/// <summary>
		/// Allocate receives X_N narrowed to int. For example, M_Vector_3 passes 3 and then sets
		/// items 0, 1 and 2.
		/// </summary>
		public static Ref_obj M_New_vector(long X_N) {
			Ref_obj Result = NoneObj_C_Vector.hard_link;
			AL4_object.Object_assign_hard(ref Result, New().Obj);
			((C_Vector)Result.Obj.write).F_Items.Allocate((int)X_N);
			return Result;
		}
		/// <summary>
		/// Ref_dec_hard releases the extra hard reference taken by the assignment over
		/// M_New_vector's result. Each item is then set through Do.M_set_item.
		/// </summary>
		public static Ref_obj M_Vector_3(double X_X, double X_Y, double X_Z) {
			Ref_obj Result = NoneObj_C_Vector.hard_link;
			AL4_object.Object_assign_hard(ref Result, M_New_vector(3).Obj);
			Result.Ref_dec_hard();
			((C_Vector)Result.Obj).Do.M_set_item(0, X_X);
			((C_Vector)Result.Obj).Do.M_set_item(1, X_Y);
			((C_Vector)Result.Obj).Do.M_set_item(2, X_Z);
			return Result;
		}
	}
	/// <summary>
	/// The NONE vector reads as empty: every item is 0, the count is 0, and writes are ignored.
	/// </summary>
	public class Noneclass_C_Vector : Methods_C_Vector {
		public Noneclass_C_Vector(C_Vector obj_this) : base(obj_this) { }
		public override void Erase() { }
		public override double M_(long X_I) { return 0; }
		public override void M_set_item(long X_I, double X_Value) { }
		public override long M_Count() { return 0; }
	}
}
