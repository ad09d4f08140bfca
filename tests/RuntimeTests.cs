// The runtime rules that every job rests on, and the no-window classes through the first commit's code.
using AL4;
using EvviTor;
using Xunit;

namespace Main_plasma_tides.Tests {
	/// <summary>
	/// Checks the runtime rules the generated code relies on, each in its own fact. Writes through
	/// a NONE object land in a separate dummy, and hard reference counts run DESTRUCT on the last
	/// release only. Division and remainder give zero for a zero divisor. Substrings and array
	/// accessors clamp or default out-of-range indexes instead of throwing. Splitting and replacing
	/// text and a memory stream round trip are checked on the same footing.
	/// </summary>
	public class RuntimeTests {
		/// <summary>
		/// xUnit builds a fresh instance for each fact, so Program_start.Classes runs before every
		/// test here.
		/// </summary>
		public RuntimeTests() { Program_start.Classes(); }

		[Fact]
		public void A_write_through_a_NONE_object_goes_to_its_dummy() {
			Ref_obj none = C_Geometry.St_point.NoneObj_St_point.hard_link;
			((C_Geometry.St_point)none.Obj.write).f_X = 5;
			Assert.Equal(0.0, C_Geometry.St_point.NoneObj_St_point.f_X);
			// The line after sets the dummy back to zero, so later facts that write through a NONE
			// object start from the same state.
			Assert.Equal(5.0, C_Geometry.St_point.DummyObj_St_point.f_X);
			((C_Geometry.St_point)none.Obj.write).f_X = 0;
		}

		[Fact]
		public void The_last_hard_reference_released_runs_DESTRUCT_once() {
			Ref_obj v = C_Vector.NoneObj_C_Vector.hard_link;
			AL4_object.Object_assign_hard(ref v, C_Vector.M_Vector_3(1, 2, 3).Obj);
			v.Ref_dec_hard(); // the function result's own count, as generated code drops it
			C_Vector vector = (C_Vector)v.Obj;
			Ref_obj other = C_Vector.NoneObj_C_Vector.hard_link;
			AL4_object.Object_assign_hard(ref other, vector);
			// Count trace: after the assignment and the drop of the result's count, v holds one;
			// other adds a second; this release of v leaves one, so DESTRUCT has not run yet.
			AL4_object.Object_assign_hard(ref v, C_Vector.NoneObj_C_Vector);
			Assert.Equal(3, vector.F_Items.Count); // still held by other
			other.Ref_dec_hard();
			Assert.Equal(0, vector.F_Items.Count); // DESTRUCT cleared it
			vector.F_Items.Add(7); // put back after the first DESTRUCT
			other.Ref_dec_hard(); // a further release runs no second DESTRUCT
			Assert.Equal(1, vector.F_Items.Count);
		}

		[Fact]
		public void Safe_division_by_zero_gives_zero() {
			// A zero divisor gives zero instead of an exception, while 7 / 2 stays a real 3.5.
			Assert.Equal(0.0, AL4_system.Safe_div(7, 0));
			Assert.Equal(3.5, AL4_system.Safe_div(7, 2));
			Assert.Equal(0L, AL4_system.Safe_div_int(7, 0));
			Assert.Equal(0L, AL4_system.Safe_rest(7, 0));
			// With a nonzero divisor the remainder is ordinary: 7 = 2 * 3 + 1.
			Assert.Equal(1L, AL4_system.Safe_rest(7, 3));
		}

		[Fact]
		public void Substring_takes_both_ends_and_clamps() {
			// The two numbers are start and end indexes, both inclusive: 1 to 3 gives "bcd". An
			// end of 100 is cut back to the last index, and a start of -4 is raised to 0. A start
			// after the end gives "".
			Assert.Equal("bcd", AL4_system.Substring("abcdef", 1, 3));
			Assert.Equal("def", AL4_system.Substring("abcdef", 3, 100));
			Assert.Equal("ab", AL4_system.Substring("abcdef", -4, 1));
			Assert.Equal("", AL4_system.Substring("abcdef", 4, 2));
			Assert.Equal("", AL4_system.Single_symbol("abc", 3));
		}

		[Fact]
		public void An_array_read_out_of_range_gives_the_default_and_a_write_there_is_ignored() {
			DynAStr s = new DynAStr();
			s.Add("x");
			// Index 3 lies past the one stored item, so this write is ignored and Count stays 1.
			s.set_str(3, "y");
			Assert.Equal(1, s.Count);
			Assert.Equal("", s.get_str(3));
			// The NONE link given to the constructor is what an out-of-range read such as index -1
			// returns.
			DynAObjHard o = new DynAObjHard(C_Vector.NoneObj_C_Vector.hard_link);
			Assert.Same(C_Vector.NoneObj_C_Vector, o.get_obj(-1).Obj);
		}

		[Fact]
		public void Lines_split_and_replaced() {
			DynAStr parts = new DynAStr();
			// Only the tab separates parts, so the trailing "\r\n" stays on the third part.
			C_String_functions.M_Split(parts, "Period\t100000\t-5\r\n", "\t");
			Assert.Equal(3, parts.Count);
			Assert.Equal("-5\r\n", parts.get_str(2));
			Assert.Equal("a.b.c", C_String_functions.M_Replace_all("a,b,c", ",", "."));
		}

		[Fact]
		public void A_memory_stream_written_is_read_back_by_lines() {
			Ref_obj ms = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
			AL4_object.Object_assign_hard(ref ms, C_Memory_stream_contig.New().Obj);
			C_Memory_stream_contig m = (C_Memory_stream_contig)ms.Obj;
			DynAByte bytes = new DynAByte();
			// Each character is cast to one byte, which suits this ASCII text.
			foreach (char c in "first\r\nsecond\r\n") bytes.Add((byte)c);
			Assert.Equal(bytes.Count, m.Do.M_Save_bytes(bytes));
			// The position is put back to 0 after writing, so the reads start at "first";
			// M_Get_line returns each line without its "\r\n".
			m.Do.M_Set_pos(C_Long_int.M_To_long_from_int(0), 0);
			Assert.Equal("first", m.Do.M_Get_line());
			Assert.Equal("second", m.Do.M_Get_line());
			ms.Ref_dec_hard();
		}
	}
}
