// AL4 runtime: the array families of the generated code (dynamic arrays, fixed arrays and views onto
// a part of another array), written for this project from its callers. Reads out of range give the
// element's default (the NONE element for object arrays); writes out of range are ignored.
using System;
using System.Collections.Generic;

namespace AL4 {
	public abstract class ArrayAny {
		public abstract int Count { get; }
		public virtual void Clear() { }
		public virtual void Delete_range(long X_From, long X_To) { }
		public virtual void Dispose() { Clear(); }
		public virtual ArrayAny Clone_array() { return this; }
		public static List<ArrayAny> allocate_list_temps() { return new List<ArrayAny>(); }
		/// <summary>
		/// Disposing each temp array clears it, releasing its elements. clear_list_temps also
		/// empties the list, so it can be used again.
		/// </summary>
		public static void release_temp_lists(List<ArrayAny> X_Temps) {
			foreach (ArrayAny a in X_Temps) a.Dispose();
		}
		public static void clear_list_temps(List<ArrayAny> X_Temps) {
			release_temp_lists(X_Temps);
			X_Temps.Clear();
		}
	}

	// Own elements in a list, or a view onto elements From..From+Length-1 of another array.
	public abstract class ArrayOf<T> : ArrayAny {
		/// <summary>
		/// items holds the array's own elements; a view reads through view_of instead, and none is
		/// what an out-of-range read returns.
		/// </summary>
		protected List<T> items = new List<T>();
		protected ArrayOf<T> view_of;
		protected int view_from, view_length;
		protected T none;

		/// <summary>
		/// Clamps the range to the source. Example: a source of 10, From -2 and To 20 give from 0
		/// and length 10; From 5 and To 3 give length 0. The length is fixed at this point, so if
		/// the source later shrinks, reads fall back to the source's default.
		/// </summary>
		protected void Set_view(ArrayOf<T> X_Src, int X_From, int X_To) {
			view_of = X_Src;
			view_from = Math.Max(0, X_From);
			view_length = Math.Max(0, Math.Min(X_To, X_Src.Count - 1) - view_from + 1);
		}
		/// <summary>
		/// Hooks for reference counting; the hard object arrays override them.
		/// </summary>
		protected virtual void Retain(T X_V) { }
		protected virtual void Release(T X_V) { }

		public override int Count { get { return view_of != null ? view_length : items.Count; } }
		/// <summary>
		/// A requested capacity below the current count is ignored.
		/// </summary>
		public int Capacity { get { return items.Capacity; } set { if (value > items.Count) items.Capacity = value; } }
		public T this[int i] { get { return get(i); } set { set(i, value); } }
		protected T get(int i) {
			if (i < 0 || i >= Count) return none;
			return view_of != null ? view_of.get(view_from + i) : items[i];
		}
		protected void set(int i, T X_V) {
			if (i < 0 || i >= Count) return;
			if (view_of != null) { view_of.set(view_from + i, X_V); return; }
			// Retaining before releasing keeps a count from briefly reaching zero, and erasing its
			// object, when an element is assigned the same reference it already holds.
			Retain(X_V);
			Release(items[i]);
			items[i] = X_V;
		}
		public void Add(T X_V) { Retain(X_V); items.Add(X_V); }
		public void Insert(int i, T X_V) {
			Retain(X_V);
			// The index is clamped: -3 inserts at the front, and anything past the end appends.
			items.Insert(Math.Max(0, Math.Min(i, items.Count)), X_V);
		}
		public void Delete(int i) {
			if (i < 0 || i >= items.Count) return;
			T item = items[i]; // out of the list before its release: a DESTRUCT run by it may change the list
			items.RemoveAt(i);
			Release(item);
		}
		public override void Delete_range(long X_From, long X_To) {
			int from = (int)Math.Max(0, X_From), to = (int)Math.Min(X_To, items.Count - 1L);
			// Deletes from the last index to the first, so the indices still to delete stay valid.
			// Example: (2, 100) on 5 items deletes 4, 3, then 2.
			for (int i = to; i >= from; i--) Delete(i);
		}
		public override void Clear() {
			// A view is only detached; the source keeps its elements.
			if (view_of != null) { view_of = null; view_length = 0; return; }
			Delete_range(0, int.MaxValue);
		}
		public int IndexOf(T X_V) {
			// Equals gives value equality for strings and numbers.
			for (int i = 0; i < Count; i++) if (Equals(get(i), X_V)) return i;
			return -1;
		}
		// Count becomes n: new elements get the default value, elements past n are removed
		public void Allocate(int n) { Reallocate(n); }
		public void Reallocate(int n) {
			// Shrinking releases the removed elements. Growing appends none without Retain.
			// Example: Count 3 to 5 adds two defaults.
			if (n < items.Count) Delete_range(n, int.MaxValue);
			while (items.Count < n) items.Add(none);
		}
		// an array of the same kind with its own copy of the elements (a view's copy owns them)
		public override ArrayAny Clone_array() {
			// MemberwiseClone carries none and the other fields across. The new list and Add make
			// the copy retain every element itself.
			ArrayOf<T> Result = (ArrayOf<T>)MemberwiseClone();
			Result.items = new List<T>();
			Result.view_of = null;
			for (int i = 0; i < Count; i++) Result.Add(get(i));
			return Result;
		}
	}

	public abstract class ArrayStr : ArrayOf<string> {
		/// <summary>
		/// With "" as the default, out-of-range string reads return "".
		/// </summary>
		protected ArrayStr() { none = ""; }
		public string get_str(int i) { return get(i); }
		public void set_str(int i, string X_V) { set(i, X_V); }
	}
	public class DynAStr : ArrayStr { }
	public class FixAStr : ArrayStr {
		public FixAStr(params string[] X_Items) { items.AddRange(X_Items); }
		/// <summary>
		/// Registering the view in X_Temps lets release_temp_lists clear it later.
		/// </summary>
		public static FixAStr new_FixAStr(List<ArrayAny> X_Temps, ArrayStr X_Src, int X_From, int X_To) {
			FixAStr Result = new FixAStr();
			Result.Set_view(X_Src, X_From, X_To);
			X_Temps.Add(Result);
			return Result;
		}
	}

	public abstract class ArrayByte : ArrayOf<byte> {
		public byte get_byte(int i) { return get(i); }
		public void set_byte(int i, byte X_V) { set(i, X_V); }
		public void ToBytes(byte[] X_Dest, int X_Start, int X_Count) {
			// Copying stops at whichever ends first: X_Count, this array or the destination.
			for (int i = 0; i < X_Count && i < Count && X_Start + i < X_Dest.Length; i++) X_Dest[X_Start + i] = get(i);
		}
	}
	public class DynAByte : ArrayByte { }
	public class FixAByte : ArrayByte {
		public FixAByte(int n) { Allocate(n); }
		public FixAByte(ArrayByte X_Src, int X_From, int X_To) { Set_view(X_Src, X_From, X_To); }
		public static FixAByte new_FixAByte(List<ArrayAny> X_Temps, ArrayByte X_Src, int X_From, int X_To) {
			FixAByte Result = new FixAByte(X_Src, X_From, X_To);
			X_Temps.Add(Result);
			return Result;
		}
	}

	public abstract class ArrayInt : ArrayOf<long> {
		public long get_int(int i) { return get(i); }
		public void set_int(int i, long X_V) { set(i, X_V); }
	}
	public class DynAInt : ArrayInt {
		/// <summary>
		/// An absent value gives IndexOf -1, which Delete ignores. Only the first match is removed.
		/// </summary>
		public void Remove(long X_V) { Delete(IndexOf(X_V)); }
	}

	public abstract class ArrayReal : ArrayOf<double> {
		public double get_real(int i) { return get(i); }
		public void set_real(int i, double X_V) { set(i, X_V); }
	}
	public class DynAReal : ArrayReal { }

	public abstract class ArrayBool : ArrayOf<bool> {
		public bool get_bool(int i) { return get(i); }
	}
	public class DynABool : ArrayBool { }
	public class FixABool : ArrayBool {
		public FixABool(int n) { Allocate(n); }
	}

	// Elements are references; a hard array counts the hard references it holds.
	public abstract class ArrayObjHard : ArrayOf<Ref_obj> {
		/// <summary>
		/// X_None becomes the element returned for out-of-range reads.
		/// </summary>
		protected ArrayObjHard(Ref_obj X_None) { none = X_None; }
		protected override void Retain(Ref_obj X_V) { if (X_V != null) X_V.Ref_inc_hard(); }
		protected override void Release(Ref_obj X_V) { if (X_V != null) X_V.Ref_dec_hard(); }
		public Ref_obj get_obj(int i) { return get(i); }
		public void set_obj(int i, Ref_obj X_V) { set(i, X_V); }
		public new int IndexOf(Ref_obj X_V) {
			// Matches by the referenced object, not by the Ref_obj, so a hard and a weak reference
			// to one object are equal here.
			for (int i = 0; i < Count; i++) if ((object)get(i).Obj == (object)X_V.Obj) return i;
			return -1;
		}
		public void Remove(Ref_obj X_V) { Delete(IndexOf(X_V)); }
		public void Del_struc(int i) { Delete(i); }
		public void Delete_range_struc(long X_From, long X_To) { Delete_range(X_From, X_To); }
	}
	public class DynAObjHard : ArrayObjHard {
		public DynAObjHard(Ref_obj X_None) : base(X_None) { }
		public static DynAObjHard new_DynAStruct(Ref_obj X_None) { return new DynAObjHard(X_None); }
		public ArrayAny Clone_struct_array() {
			DynAObjHard Result = new DynAObjHard(none);
			// Each element must be a Structure_any; its own Clone supplies the copy that gets
			// added.
			for (int i = 0; i < Count; i++) Result.Add(((Structure_any)get(i).Obj).Clone());
			return Result;
		}
	}
	public class DynAObjWeak : ArrayObjHard {
		public DynAObjWeak(Ref_obj X_None) : base(X_None) { }
		/// <summary>
		/// A weak array holds its references without counting them.
		/// </summary>
		protected override void Retain(Ref_obj X_V) { }
		protected override void Release(Ref_obj X_V) { }
	}
	public class FixAObj : ArrayObjHard {
		public FixAObj(Ref_obj X_None) : base(X_None) { }
		/// <summary>
		/// get_obj(-1) is out of range, so it returns the source's NONE element, which the view
		/// then uses as its own.
		/// </summary>
		public FixAObj(ArrayObjHard X_Src, int X_From, int X_To) : base(X_Src.get_obj(-1)) { Set_view(X_Src, X_From, X_To); }
	}
}
