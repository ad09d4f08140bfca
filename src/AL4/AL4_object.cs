// AL4 runtime core, written for this project from its callers (the generated EvviTor code):
// reference cells with hard-reference counting, the base object, its Methods class, structures.
using System;
using System.Collections.Generic;

namespace AL4 {
	public class Ref_obj {
		public AL4_object Obj;
		public long Count;
		public readonly int Kind;
		public Ref_obj(AL4_object obj, int kind) { Obj = obj; Kind = kind; }
		public void Ref_inc_hard() {
			// Only IS_HARD cells with Count >= 0 are counted. The NONE object's -1 and the erased
			// value -2 are never changed.
			if (Kind == AL4_object.IS_HARD && Count >= 0) Count++;
		}
		public void Ref_dec_hard() {
			if (Kind != AL4_object.IS_HARD || Count <= 0) return;
			// Erase runs once: the -2 stops any later increment or decrement.
			if (--Count == 0) {
				Count = -2; // erased: never counted again
				if (Obj.DO != null) Obj.DO.Erase();
			}
		}
		public void Discard_struct() { }
	}

	public class AL4_object {
		public const int IS_HARD = 0, IS_WEAK = 1, IS_HARD_EXTERNAL = 2;
		public const int const_zero = 0, const_one = 1, const_minus_one = -1, const_zero_int = 0, const_one_int = 1;
		public const double const_zero_real = 0.0, const_two_real = 2.0;
		static long total_objects;
		public Ref_obj hard_link;
		public Ref_obj weak_link;
		public AL4_object write;
		public Methods_AL4_object DO;
		public bool Is_NONE_object;
		public readonly long TOTAL_obj_index = ++total_objects;
		public static AL4_object NoneObj_AL4_object;
		public virtual AL4_object NONE_base_obj() { return null; }
		public virtual Ref_obj NONE_obj_instance() { return NoneObj_AL4_object.hard_link; }
		// an owned object lives as long as its owner: the owner holds one hard reference to it
		public void Owned_by(Ref_obj owner) { hard_link.Ref_inc_hard(); }
		public static void Object_assign_hard(ref Ref_obj target, AL4_object value) {
			// The new value is counted before the old one is released, so assigning an object to
			// itself never drops its count to 0 in between. For example, 1 becomes 2 and then 1
			// again.
			Ref_obj old = target;
			target = value.hard_link;
			target.Ref_inc_hard();
			if (old != null) old.Ref_dec_hard();
		}
		public static void Object_assign_weak(ref Ref_obj target, AL4_object value) {
			// Weak assignment is not counted. An object without a weak link gets its hard link.
			target = value.weak_link ?? value.hard_link;
		}
		public static void init_class_AL4_object() {
			NoneObj_AL4_object = new AL4_object();
			NoneObj_AL4_object.hard_link = new Ref_obj(NoneObj_AL4_object, IS_HARD_EXTERNAL);
			NoneObj_AL4_object.weak_link = new Ref_obj(NoneObj_AL4_object, IS_WEAK);
			// Besides being IS_HARD_EXTERNAL, the NONE object's count is negative, so counting
			// never reaches it.
			NoneObj_AL4_object.hard_link.Count = -1;
			NoneObj_AL4_object.Is_NONE_object = true;
			AL4_object dummy = new AL4_object();
			dummy.hard_link = new Ref_obj(dummy, IS_HARD_EXTERNAL);
			dummy.weak_link = new Ref_obj(dummy, IS_WEAK);
			// Writes through the NONE object go to the dummy, whose write points to itself.
			NoneObj_AL4_object.write = dummy;
			dummy.write = dummy;
			NoneObj_AL4_object.DO = new Noneclass_AL4_object();
			dummy.DO = new Noneclass_AL4_object();
		}
	}

	public class Methods_AL4_object {
		public AL4_object This_obj;
		public virtual void CONSTRUCT() { }
		public virtual void DESTRUCT() { }
		// Destructor: called when the last hard reference goes; NONE objects override it with an empty body.
		public virtual void Erase() { DESTRUCT(); }
	}

	class Noneclass_AL4_object : Methods_AL4_object {
		public override void Erase() { }
	}

	public class Structure_any : AL4_object {
		public virtual Ref_obj Clone() { return hard_link; }
		// moves the structure out of s: s gets a fresh structure of the same kind
		public static Ref_obj Dismiss_structure(ref Ref_obj s) {
			Ref_obj Result = s;
			// The object's class NONE must be a Structure_any, or the cast throws
			// InvalidCastException. Clone, unless overridden, returns that NONE's own hard link.
			s = ((Structure_any)s.Obj.NONE_obj_instance().Obj).Clone();
			return Result;
		}
	}

	public class TooDeepRecursionException : Exception {
		public TooDeepRecursionException() : base("Too deep recursion") { }
	}

	public class Stop : Exception {
		public string Stop_message;
		public Stop(string message) : base(message) { Stop_message = message; }
	}

}
