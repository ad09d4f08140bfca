/*
 * Implements a growable in-memory byte stream as an ordered list of contiguous fragments (F_frag)
 * plus the index of the current fragment (F_curr). A logical offset is the sum of the sizes of the
 * fragments before F_curr plus the position inside fragment F_curr, and the size, position, seek
 * and load methods recompute these sums by walking the fragments on every call. Reads move F_curr
 * forward as each fragment is used up. Saves and copies append new fragments, whose capacity grows
 * by half each time when F_Auto_capacity is set, starting at 4096 when zero and capped at 1048576.
 * Most methods share one guard: they refuse entry once AL4_system.Recursion_counter is past
 * Max_recursion_deep, count themselves in and out in a finally block, and on a too-deep-recursion
 * exception rethrow when nested or return a default at the outermost level.
 */
using System;
namespace EvviTor {
	/// <summary>
	/// Works on a C_Memory_stream held in This_obj. Its fields F_frag, F_curr, F_capacity and
	/// F_Auto_capacity live on that object and are changed through its write accessor, so every
	/// method here shares the same fragment list and current index.
	/// </summary>
	public class Methods_C_Memory_stream : Methods_C_Stream {
		//THIS & 
		public C_Memory_stream THIS { get { 
			if(This_obj == null) { return C_Memory_stream.NoneObj_C_Memory_stream; }
			return((C_Memory_stream)This_obj); } }
		public Methods_C_Memory_stream(C_Memory_stream obj_this) { This_obj = obj_this; }
		/// <summary>
		/// Leaves This_obj unset, so THIS returns the placeholder until This_obj is assigned.
		/// </summary>
		public Methods_C_Memory_stream() { }
		//METHODS

	public override AL4.Ref_obj M_Size() {
	// Returns the whole stream length as a long object by summing M_Size of every fragment,
	// whatever F_curr is; e.g. fragments of 10, 20 and 5 bytes give 35. The recursion check throws
	// before the try, so that exception goes to the caller, not to this method's catch.
	if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw(new AL4.TooDeepRecursionException()); }
	
	// Locals are created before the try so the finally block can release each of them on any exit
	// path.
	AL4.AL4_system.Recursion_counter++;AL4.Ref_obj X_r = C_Long_int.St_long.New(); AL4.Ref_obj X_CStream = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; long X_Size = (long)0; AL4.Ref_obj Y_2 = C_Long_int.St_long.New();try{ 
	AL4.AL4_object.Object_assign_hard(ref X_r,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
	// The fragment count is read once before the loop; the loop body adds and removes no
	// fragments.
	int i596=((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count;int X_i;for (X_i=0;X_i<i596;X_i++){ 
				AL4.AL4_object.Object_assign_hard(ref X_CStream,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(X_i).Obj );
				// Each pass spends one unit of the global activity budget shared by every loop in
				// this file; once it drops below zero, check_long_operation is called.
				if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
				AL4.AL4_object.Object_assign_hard(ref Y_2,((C_Memory_stream_contig)X_CStream.Obj).Do.M_Size().Obj );Y_2.Ref_dec_hard();
				X_Size += C_Long_int.M_To_int(Y_2);
			}
		// The running total is a plain long and is wrapped back into a long object only for the
		// result.
		AL4.AL4_object.Object_assign_hard(ref X_r,C_Long_int.M_To_long_from_int(X_Size).Obj );X_r.Ref_dec_hard();
		return(X_r);
	}catch(AL4.TooDeepRecursionException ex) {AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1) {throw;} else  return(C_Long_int.St_long.NoneObj_St_long.hard_link); }finally{AL4.AL4_system.Recursion_counter--;X_CStream.Ref_dec_hard();Y_2.Discard_struct();}
	}
	
	
	/// <summary>
	/// Returns the absolute offset: the sizes of fragments 0 to F_curr-1 plus the position inside
	/// fragment F_curr. With fragment sizes 10, 20 and 5, F_curr 1 and an inner position of 7, the
	/// result is 10 + 7 = 17.
	/// </summary>
	public override AL4.Ref_obj M_Position() {
	if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw(new AL4.TooDeepRecursionException()); }
	
	AL4.AL4_system.Recursion_counter++;AL4.Ref_obj X_r = C_Long_int.St_long.New(); AL4.Ref_obj X_CStream = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; long X_Pos = (long)0; AL4.Ref_obj Y_2 = C_Long_int.St_long.New(); AL4.Ref_obj Y_3 = C_Long_int.St_long.New();try{ 
	AL4.AL4_object.Object_assign_hard(ref X_r,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
	// The bound is F_curr-1 and is then incremented, so the loop covers exactly the indices below
	// F_curr; with F_curr 0 it makes no passes.
	int X_i = (int)0;int i598=(int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr-(long)(1));i598++;for (;X_i<i598;X_i++){ 
						AL4.AL4_object.Object_assign_hard(ref X_CStream,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(X_i).Obj );
						if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
						AL4.AL4_object.Object_assign_hard(ref Y_2,((C_Memory_stream_contig)X_CStream.Obj).Do.M_Size().Obj );Y_2.Ref_dec_hard();
						X_Pos += C_Long_int.M_To_int(Y_2);
					}
				// Expects F_curr to name an existing fragment, since that fragment's own position
				// is read directly.
				AL4.AL4_object.Object_assign_hard(ref Y_3,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Position().Obj );Y_3.Ref_dec_hard();
				X_Pos += C_Long_int.M_To_int(Y_3);
				AL4.AL4_object.Object_assign_hard(ref X_r,C_Long_int.M_To_long_from_int(X_Pos).Obj );X_r.Ref_dec_hard();
		return(X_r);
	}catch(AL4.TooDeepRecursionException ex) {AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1) {throw;} else  return(C_Long_int.St_long.NoneObj_St_long.hard_link); }finally{AL4.AL4_system.Recursion_counter--;X_CStream.Ref_dec_hard();Y_2.Discard_struct();Y_3.Discard_struct();}
	}
	
	
	/// <summary>
	/// Moves to a new offset. X_Disp 0 takes X_New as absolute, 1 adds it to the current offset and
	/// 2 adds it to the total size; any other value leaves the target at 0. The target is then
	/// clamped and mapped to a fragment index and a position inside that fragment.
	/// </summary>
	public override void M_Set_pos( AL4.Ref_obj X_New , byte X_Disp ) {
	if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw(new AL4.TooDeepRecursionException()); }
	
	// Every temporary holder is created up front, so the finally block can release each one on any
	// path, including the early returns below.
	AL4.AL4_system.Recursion_counter++;long X_Pos = (long)0; AL4.Ref_obj Y_2 = C_Long_int.St_long.New(); AL4.Ref_obj Y_3 = C_Long_int.St_long.New(); AL4.Ref_obj Y_6 = C_Long_int.St_long.New(); AL4.Ref_obj Y_7 = C_Long_int.St_long.New(); AL4.Ref_obj X_Fr = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; long X_S = (long)0; AL4.Ref_obj Y_12 = C_Long_int.St_long.New(); AL4.Ref_obj Y_13 = C_Long_int.St_long.New(); long X_Se = (long)0; AL4.Ref_obj Y_14 = C_Long_int.St_long.New(); long X_Sib = (long)0; AL4.Ref_obj Y_16 = C_Long_int.St_long.New(); AL4.Ref_obj Y_17 = C_Long_int.St_long.New(); AL4.Ref_obj Y_20 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; AL4.Ref_obj Y_21 = C_Long_int.St_long.New(); AL4.Ref_obj Y_23 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; AL4.Ref_obj Y_24 = C_Long_int.St_long.New(); AL4.Ref_obj Y_25 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; AL4.Ref_obj Y_26 = C_Long_int.St_long.New();try{ 
		switch(X_Disp)
		{
		case 0:X_Pos=C_Long_int.M_To_int( X_New);break;
		case 1:
		{
						// Relative to the current offset: that offset is recomputed exactly as in
						// M_Position, then X_New is added, which may be negative.
						X_Se = (long)0;
						AL4.AL4_object.Object_assign_hard(ref Y_12,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
						AL4.AL4_object.Object_assign_hard(ref Y_14,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
						AL4.AL4_object.Object_assign_hard(ref Y_2,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );int Y_9=(int)AL4.AL4_system.imax((long)(0),(long)(0));int Y_1=(int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr-(long)(1));Y_1++;int X_i;for (X_i=Y_9;X_i<Y_1;X_i++){ 
							AL4.AL4_object.Object_assign_hard(ref X_Fr,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(X_i)).Obj );
							if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
							AL4.AL4_object.Object_assign_hard(ref Y_12,((C_Memory_stream_contig)X_Fr.Obj).Do.M_Size().Obj );Y_12.Ref_dec_hard();
							X_Se += C_Long_int.M_To_int(Y_12);
						}
						AL4.AL4_object.Object_assign_hard(ref Y_14,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Position().Obj );Y_14.Ref_dec_hard();
						X_Se += C_Long_int.M_To_int(Y_14);
						AL4.AL4_object.Object_assign_hard(ref Y_2,C_Long_int.M_To_long_from_int(X_Se).Obj );Y_2.Ref_dec_hard();
						X_Pos=C_Long_int.M_To_int(Y_2)+C_Long_int.M_To_int( X_New);
		break;}
		case 2:
		{
						// Relative to the end: every fragment size is summed and X_New is added,
						// so X_New 0 lands at the end and a negative value counts back from it.
						X_Sib = (long)0;
						AL4.AL4_object.Object_assign_hard(ref Y_16,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
						AL4.AL4_object.Object_assign_hard(ref Y_17,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );int Y_27=((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count;int Y_8;for (Y_8=0;Y_8<Y_27;Y_8++){ 
							AL4.AL4_object.Object_assign_hard(ref Y_20,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(Y_8)).Obj );
							if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
							AL4.AL4_object.Object_assign_hard(ref Y_16,((C_Memory_stream_contig)Y_20.Obj).Do.M_Size().Obj );Y_16.Ref_dec_hard();
							X_Sib += C_Long_int.M_To_int(Y_16);
						}
						AL4.AL4_object.Object_assign_hard(ref Y_17,C_Long_int.M_To_long_from_int(X_Sib).Obj );Y_17.Ref_dec_hard();
						X_Pos=C_Long_int.M_To_int(Y_17)+C_Long_int.M_To_int( X_New);
		break;}
		}
		
		// A target at or before 0 clamps to the very start: fragment 0 becomes current and is
		// rewound. For example, X_Disp 1 with X_New -100 from offset 30 ends here.
		if(X_Pos<=(long)(0)) {
				((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = (long)(0);
				((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((long)(0))).Obj).Do.M_Rewind();
				
				return ;
			}
		// The total size is summed again for the upper clamp.
		X_S = (long)0;
		AL4.AL4_object.Object_assign_hard(ref Y_21,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
		AL4.AL4_object.Object_assign_hard(ref Y_3,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );int Y_10=((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count;int Y_11;for (Y_11=0;Y_11<Y_10;Y_11++){ 
			AL4.AL4_object.Object_assign_hard(ref Y_23,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(Y_11)).Obj );
			if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
			AL4.AL4_object.Object_assign_hard(ref Y_21,((C_Memory_stream_contig)Y_23.Obj).Do.M_Size().Obj );Y_21.Ref_dec_hard();
			X_S += C_Long_int.M_To_int(Y_21);
		}
		AL4.AL4_object.Object_assign_hard(ref Y_3,C_Long_int.M_To_long_from_int(X_S).Obj );Y_3.Ref_dec_hard();
		
		// A target at or past the end clamps to the end: the last fragment becomes current and is
		// positioned at its own size, just after its last byte.
		if(X_Pos>=C_Long_int.M_To_int(Y_3)) {
				((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = (long)(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count-(int)(1));
				AL4.AL4_object.Object_assign_hard(ref Y_24,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Size().Obj );Y_24.Ref_dec_hard();
				((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Set_pos(Y_24, C_Stream.E_disp.Beginning);
				
				return ;
			}
		// Here the target lies strictly inside the data. Fragments 0 to Count-2 are walked, each
		// size is subtracted until a fragment is larger than what remains; e.g. sizes 10, 20, 5
		// and target 25: 10 is not larger, leaving 15; 20 is, so fragment 1 becomes current at
		// position 15.
		int Y_22 = (int)(0);
		int Y_4=(int)(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count-(int)(1))-(int)(1);Y_4++;for (Y_22=(int)(0);Y_22<Y_4;Y_22++){ 
			AL4.AL4_object.Object_assign_hard(ref Y_25,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(Y_22)).Obj );
			if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
			AL4.AL4_object.Object_assign_hard(ref Y_6,((C_Memory_stream_contig)Y_25.Obj).Do.M_Size().Obj );Y_6.Ref_dec_hard();
			// The comparison is strict, so an offset equal to a fragment's size belongs to the
			// start of the next fragment, not the end of this one.
			if(C_Long_int.M_To_int(Y_6)>X_Pos) {
					((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = (long)(Y_22);
					AL4.AL4_object.Object_assign_hard(ref Y_7,C_Long_int.M_To_long_from_int(X_Pos).Obj );Y_7.Ref_dec_hard();
					((C_Memory_stream_contig)Y_25.Obj).Do.M_Set_pos(Y_7, C_Stream.E_disp.Beginning);
					
					return ;
				}
			AL4.AL4_object.Object_assign_hard(ref Y_13,((C_Memory_stream_contig)Y_25.Obj).Do.M_Size().Obj );Y_13.Ref_dec_hard();
			X_Pos -= C_Long_int.M_To_int(Y_13);
		}
		((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = (long)(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count-(int)(1));
		// Leaving the loop means the remaining offset falls in the last fragment, which the loop
		// never tested, so that fragment becomes current at that offset.
		AL4.AL4_object.Object_assign_hard(ref Y_26,C_Long_int.M_To_long_from_int(X_Pos).Obj );Y_26.Ref_dec_hard();
		((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count-(int)(1))).Obj).Do.M_Set_pos(Y_26, C_Stream.E_disp.Beginning);
		
		return ;
	}catch(AL4.TooDeepRecursionException ex) {AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1) {throw;} else  return ; }finally{AL4.AL4_system.Recursion_counter--;Y_2.Discard_struct();Y_3.Discard_struct();Y_6.Discard_struct();Y_7.Discard_struct();X_Fr.Ref_dec_hard();Y_12.Discard_struct();Y_13.Discard_struct();Y_14.Discard_struct();Y_16.Discard_struct();Y_17.Discard_struct();Y_20.Ref_dec_hard();Y_21.Discard_struct();Y_23.Ref_dec_hard();Y_24.Discard_struct();Y_25.Ref_dec_hard();Y_26.Discard_struct();}
	}
	
	
	/// <summary>
	/// Nothing is released: the body is empty and only the recursion counter changes. There is no
	/// catch clause, unlike the other methods.
	/// </summary>
	public override void M_Close() {
	if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw(new AL4.TooDeepRecursionException()); }
	
	AL4.AL4_system.Recursion_counter++;try{ 
	
	
		
	}finally{AL4.AL4_system.Recursion_counter--;}
	}
	
	
	/// <summary>
	/// Always reports false; M_Close changes no state that this could check.
	/// </summary>
	public override bool M_Closed() {
	if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw(new AL4.TooDeepRecursionException()); }
	
	AL4.AL4_system.Recursion_counter++;bool X_r = (bool)(false);try{ 
	X_r=false;
		return(X_r);
	}catch(AL4.TooDeepRecursionException ex) {AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1) {throw;} else  return(false); }finally{AL4.AL4_system.Recursion_counter--;}
	}
	
	
	/// <summary>
	/// Fills X_Dest with up to X_Count bytes from the current offset and returns true only when the
	/// read returns exactly X_Count bytes. When fewer remain, the buffer is sized to what is left
	/// and the result is false; e.g. size 100, offset 90 and X_Count 20 give a 10-byte buffer and
	/// false.
	/// </summary>
	public override bool M_Load_bytes( AL4.ArrayByte X_Dest , long X_Count ) {
	// Temporary list used for the FixAByte view built below; the finally block releases it.
	System.Collections.Generic.List<AL4.ArrayAny> allocated4_EvviTor_Methods_C_Memory_stream_M_Load_bytes = AL4.ArrayAny.allocate_list_temps();
	if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw(new AL4.TooDeepRecursionException()); }
	
	AL4.AL4_system.Recursion_counter++;bool X_r = (bool)(false);long X_Len = (long)0; AL4.Ref_obj Y_1 = C_Long_int.St_long.New(); AL4.Ref_obj Y_2 = C_Long_int.St_long.New(); AL4.Ref_obj Y_4 = C_Long_int.St_long.New(); AL4.Ref_obj Y_5 = C_Long_int.St_long.New(); AL4.Ref_obj Y_6 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; long X_TotalPos = (long)0; AL4.Ref_obj Y_7 = C_Long_int.St_long.New(); AL4.Ref_obj Y_8 = C_Long_int.St_long.New(); AL4.Ref_obj Y_3 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; long X_TotalSize1 = (long)0; AL4.Ref_obj Y_14 = C_Long_int.St_long.New(); AL4.Ref_obj Y_9 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; long X_TotalSize = (long)0; AL4.Ref_obj Y_10 = C_Long_int.St_long.New(); AL4.Ref_obj Y_11 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; long X_TotalSeSe = (long)0; AL4.Ref_obj Y_12 = C_Long_int.St_long.New(); AL4.Ref_obj Y_13 = C_Long_int.St_long.New();try{ 
	// X_Len starts as the requested count and is lowered only when the request runs past the end.
	X_Len=X_Count;
	X_TotalSeSe = (long)0;
	AL4.AL4_object.Object_assign_hard(ref Y_12,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
	AL4.AL4_object.Object_assign_hard(ref Y_13,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
	// Current offset, summed the same way as in M_Position.
	AL4.AL4_object.Object_assign_hard(ref Y_1,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );int Y_15=(int)AL4.AL4_system.imax((long)(0),(long)(0));int Y_16=(int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr-(long)(1));Y_16++;for (int X_i=Y_15;X_i<Y_16;X_i++){ 
					AL4.AL4_object.Object_assign_hard(ref Y_11,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(X_i)).Obj );
					if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
					AL4.AL4_object.Object_assign_hard(ref Y_12,((C_Memory_stream_contig)Y_11.Obj).Do.M_Size().Obj );Y_12.Ref_dec_hard();
					X_TotalSeSe += C_Long_int.M_To_int(Y_12);
				}
			AL4.AL4_object.Object_assign_hard(ref Y_13,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Position().Obj );Y_13.Ref_dec_hard();
			X_TotalSeSe += C_Long_int.M_To_int(Y_13);
			AL4.AL4_object.Object_assign_hard(ref Y_1,C_Long_int.M_To_long_from_int(X_TotalSeSe).Obj );Y_1.Ref_dec_hard();
			X_TotalSize = (long)0;
			AL4.AL4_object.Object_assign_hard(ref Y_10,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
			// Total size of all fragments.
			AL4.AL4_object.Object_assign_hard(ref Y_2,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );int Y_17=((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count;int Y_18;for (Y_18=0;Y_18<Y_17;Y_18++){ 
				AL4.AL4_object.Object_assign_hard(ref Y_9,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(Y_18)).Obj );
				if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
				AL4.AL4_object.Object_assign_hard(ref Y_10,((C_Memory_stream_contig)Y_9.Obj).Do.M_Size().Obj );Y_10.Ref_dec_hard();
				X_TotalSize += C_Long_int.M_To_int(Y_10);
			}
			AL4.AL4_object.Object_assign_hard(ref Y_2,C_Long_int.M_To_long_from_int(X_TotalSize).Obj );Y_2.Ref_dec_hard();
			
			// Uses >=, so a request ending exactly at the end also takes this branch, where X_Len
			// comes out equal to X_Count; e.g. offset 80, size 100, count 20 gives 20.
			if(C_Long_int.M_To_int(Y_1)+X_Count>=C_Long_int.M_To_int(Y_2)) {
					// Size and offset are summed again; nothing has changed since the sums above,
					// so X_Len becomes Y_2 minus Y_1.
					X_TotalSize1 = (long)0;
					AL4.AL4_object.Object_assign_hard(ref Y_14,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
					AL4.AL4_object.Object_assign_hard(ref Y_4,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );int Y_19=((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count;int Y_20;for (Y_20=0;Y_20<Y_19;Y_20++){ 
						AL4.AL4_object.Object_assign_hard(ref Y_3,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(Y_20)).Obj );
						if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
						AL4.AL4_object.Object_assign_hard(ref Y_14,((C_Memory_stream_contig)Y_3.Obj).Do.M_Size().Obj );Y_14.Ref_dec_hard();
						X_TotalSize1 += C_Long_int.M_To_int(Y_14);
					}
					AL4.AL4_object.Object_assign_hard(ref Y_4,C_Long_int.M_To_long_from_int(X_TotalSize1).Obj );Y_4.Ref_dec_hard();
					X_TotalPos = (long)0;
					AL4.AL4_object.Object_assign_hard(ref Y_7,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
					AL4.AL4_object.Object_assign_hard(ref Y_8,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
					AL4.AL4_object.Object_assign_hard(ref Y_5,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );int Y_21=(int)AL4.AL4_system.imax((long)(0),(long)(0));int Y_22=(int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr-(long)(1));Y_22++;for (int X_i=Y_21;X_i<Y_22;X_i++){ 
						AL4.AL4_object.Object_assign_hard(ref Y_6,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(X_i)).Obj );
						if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
						AL4.AL4_object.Object_assign_hard(ref Y_7,((C_Memory_stream_contig)Y_6.Obj).Do.M_Size().Obj );Y_7.Ref_dec_hard();
						X_TotalPos += C_Long_int.M_To_int(Y_7);
					}
					AL4.AL4_object.Object_assign_hard(ref Y_8,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Position().Obj );Y_8.Ref_dec_hard();
					X_TotalPos += C_Long_int.M_To_int(Y_8);
					AL4.AL4_object.Object_assign_hard(ref Y_5,C_Long_int.M_To_long_from_int(X_TotalPos).Obj );Y_5.Ref_dec_hard();
					X_Len=C_Long_int.M_To_int(Y_4)-C_Long_int.M_To_int(Y_5);
				}
			
			// The buffer is emptied when nothing is left to read, or when it already holds more
			// than X_Len bytes, before being allocated to X_Len.
			if(X_Len<=(long)(0)||X_Dest.Count>X_Len) {
					X_Dest.Clear();
				}
			X_Dest.Allocate( (int)(X_Len));
			// The view covers X_Dest indices 0 to Count-1, so the read asks for X_Dest.Count
			// bytes. The result is compared with the original X_Count, not with X_Len.
			X_r=(THIS.Do.M_Read_bytes(AL4.FixAByte.new_FixAByte(allocated4_EvviTor_Methods_C_Memory_stream_M_Load_bytes, (AL4.DynAByte)(X_Dest), (int)(0), X_Dest.Count-(int)(1)))== X_Count);
		return(X_r);
	}catch(AL4.TooDeepRecursionException ex) {AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1) {throw;} else  return(false); }finally{AL4.AL4_system.Recursion_counter--;Y_1.Discard_struct();Y_2.Discard_struct();Y_4.Discard_struct();Y_5.Discard_struct();Y_6.Ref_dec_hard();Y_7.Discard_struct();Y_8.Discard_struct();Y_3.Ref_dec_hard();Y_14.Discard_struct();Y_9.Ref_dec_hard();Y_10.Discard_struct();Y_11.Ref_dec_hard();Y_12.Discard_struct();Y_13.Discard_struct();AL4.ArrayAny.release_temp_lists(allocated4_EvviTor_Methods_C_Memory_stream_M_Load_bytes);}
	}
	
	
	/// <summary>
	/// Copies bytes from the current offset into X_Dest, starting at its index 0, and returns how
	/// many were copied. The request is X_Dest.Count, lowered to what remains before the end. The
	/// copy walks the fragments from F_curr on and moves F_curr forward as each one is used up.
	/// </summary>
	public override long M_Read_bytes( AL4.ArrayByte X_Dest ) {
	if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw(new AL4.TooDeepRecursionException()); }
	
	AL4.AL4_system.Recursion_counter++;long X_r = (long)0; long X_b = (long)0; AL4.Ref_obj Y_1 = C_Long_int.St_long.New(); AL4.Ref_obj Y_2 = C_Long_int.St_long.New(); AL4.Ref_obj Y_4 = C_Long_int.St_long.New(); AL4.Ref_obj Y_5 = C_Long_int.St_long.New(); AL4.Ref_obj Y_6 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; long X_Capacity = (long)0; AL4.Ref_obj Y_7 = C_Long_int.St_long.New(); AL4.Ref_obj Y_8 = C_Long_int.St_long.New(); AL4.FixAByte X_fa = new AL4.FixAByte(0); AL4.Ref_obj Y_9 = C_Long_int.St_long.New(); AL4.Ref_obj Y_11 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; long X_TotalPos = (long)0; AL4.Ref_obj Y_12 = C_Long_int.St_long.New(); AL4.Ref_obj Y_13 = C_Long_int.St_long.New(); AL4.Ref_obj Y_14 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; long X_TotalSize1 = (long)0; AL4.Ref_obj Y_20 = C_Long_int.St_long.New(); AL4.Ref_obj Y_3 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; long X_TotalSize = (long)0; AL4.Ref_obj Y_15 = C_Long_int.St_long.New(); AL4.Ref_obj Y_16 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; long X_TotalSeSe = (long)0; AL4.Ref_obj Y_17 = C_Long_int.St_long.New(); AL4.Ref_obj Y_18 = C_Long_int.St_long.New();try{ 
	// X_b counts the bytes still wanted. X_r counts the bytes copied so far and is also the next
	// index to fill in X_Dest.
	X_b=X_Dest.Count;
	X_TotalSeSe = (long)0;
	AL4.AL4_object.Object_assign_hard(ref Y_17,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
	// Y_1 receives the total size of all fragments.
	AL4.AL4_object.Object_assign_hard(ref Y_1,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );int Y_19=((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count;int Y_10;for (Y_10=0;Y_10<Y_19;Y_10++){ 
				AL4.AL4_object.Object_assign_hard(ref Y_16,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(Y_10)).Obj );
				if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
				AL4.AL4_object.Object_assign_hard(ref Y_17,((C_Memory_stream_contig)Y_16.Obj).Do.M_Size().Obj );Y_17.Ref_dec_hard();
				X_TotalSeSe += C_Long_int.M_To_int(Y_17);
			}
			AL4.AL4_object.Object_assign_hard(ref Y_1,C_Long_int.M_To_long_from_int(X_TotalSeSe).Obj );Y_1.Ref_dec_hard();
			X_TotalSize = (long)0;
			AL4.AL4_object.Object_assign_hard(ref Y_15,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
			AL4.AL4_object.Object_assign_hard(ref Y_5,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
			// Y_2 receives the current offset, summed as in M_Position.
			AL4.AL4_object.Object_assign_hard(ref Y_2,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );int Y_21=(int)AL4.AL4_system.imax((long)(0),(long)(0));int Y_22=(int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr-(long)(1));Y_22++;for (int X_i=Y_21;X_i<Y_22;X_i++){ 
				AL4.AL4_object.Object_assign_hard(ref Y_3,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(X_i)).Obj );
				if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
				AL4.AL4_object.Object_assign_hard(ref Y_15,((C_Memory_stream_contig)Y_3.Obj).Do.M_Size().Obj );Y_15.Ref_dec_hard();
				X_TotalSize += C_Long_int.M_To_int(Y_15);
			}
			AL4.AL4_object.Object_assign_hard(ref Y_5,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Position().Obj );Y_5.Ref_dec_hard();
			X_TotalSize += C_Long_int.M_To_int(Y_5);
			AL4.AL4_object.Object_assign_hard(ref Y_2,C_Long_int.M_To_long_from_int(X_TotalSize).Obj );Y_2.Ref_dec_hard();
			
			// The request is clamped to the bytes after the current offset; e.g. with size 8 and
			// offset 2, an X_Dest.Count of 5 stays 5, but a count of 10 becomes 6.
			if(X_b>C_Long_int.M_To_int(Y_1)-C_Long_int.M_To_int(Y_2)) {
					X_TotalSize1 = (long)0;
					AL4.AL4_object.Object_assign_hard(ref Y_20,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
					AL4.AL4_object.Object_assign_hard(ref Y_9,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );int Y_23=((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count;int Y_24;for (Y_24=0;Y_24<Y_23;Y_24++){ 
						AL4.AL4_object.Object_assign_hard(ref Y_14,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(Y_24)).Obj );
						if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
						AL4.AL4_object.Object_assign_hard(ref Y_20,((C_Memory_stream_contig)Y_14.Obj).Do.M_Size().Obj );Y_20.Ref_dec_hard();
						X_TotalSize1 += C_Long_int.M_To_int(Y_20);
					}
					AL4.AL4_object.Object_assign_hard(ref Y_9,C_Long_int.M_To_long_from_int(X_TotalSize1).Obj );Y_9.Ref_dec_hard();
					X_TotalPos = (long)0;
					AL4.AL4_object.Object_assign_hard(ref Y_12,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
					AL4.AL4_object.Object_assign_hard(ref Y_13,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );
					AL4.AL4_object.Object_assign_hard(ref Y_4,C_Long_int.St_long.NoneObj_St_long.hard_link.Obj );int Y_25=(int)AL4.AL4_system.imax((long)(0),(long)(0));int Y_26=(int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr-(long)(1));Y_26++;for (int X_i=Y_25;X_i<Y_26;X_i++){ 
						AL4.AL4_object.Object_assign_hard(ref Y_11,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(X_i)).Obj );
						if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
						AL4.AL4_object.Object_assign_hard(ref Y_12,((C_Memory_stream_contig)Y_11.Obj).Do.M_Size().Obj );Y_12.Ref_dec_hard();
						X_TotalPos += C_Long_int.M_To_int(Y_12);
					}
					AL4.AL4_object.Object_assign_hard(ref Y_13,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Position().Obj );Y_13.Ref_dec_hard();
					X_TotalPos += C_Long_int.M_To_int(Y_13);
					AL4.AL4_object.Object_assign_hard(ref Y_4,C_Long_int.M_To_long_from_int(X_TotalPos).Obj );Y_4.Ref_dec_hard();
					X_b=C_Long_int.M_To_int(Y_9)-C_Long_int.M_To_int(Y_4);
				}
			// Starts at F_curr, with a negative index treated as 0.
			int Y_27=(int)AL4.AL4_system.imax(((C_Memory_stream)THIS.hard_link.Obj).F_curr,(long)(0));
			int Y_28=(int)(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count-(int)(1));Y_28++;for (int X_i=Y_27;X_i<Y_28;X_i++){ 
				AL4.AL4_object.Object_assign_hard(ref Y_6,((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(X_i)).Obj );
				if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
				AL4.AL4_object.Object_assign_hard(ref Y_7,((C_Memory_stream_contig)Y_6.Obj).Do.M_Size().Obj );Y_7.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard(ref Y_8,((C_Memory_stream_contig)Y_6.Obj).Do.M_Position().Obj );Y_8.Ref_dec_hard();
				// Bytes left in this fragment are its size minus its position, then limited to
				// what is still wanted.
				X_Capacity = C_Long_int.M_To_int(Y_7)-C_Long_int.M_To_int(Y_8);
				
				if(X_Capacity>X_b) {
						X_Capacity = X_b;
					}
				long Y_29 = (long)(0);
				long Y_30 = (long)(0);
				Y_29 = X_r;
				X_fa.Dispose();
				// The previous pass's view is disposed, and the new one spans X_Dest from X_r to
				// X_r+X_Capacity-1, so each fragment fills the slice after the previous one.
				X_fa = new AL4.FixAByte(X_Dest, (int)(Y_29), (int)(Y_29+X_Capacity-(long)(1)));
				Y_30=((C_Memory_stream_contig)Y_6.Obj).Do.M_Read_bytes(X_fa);
				X_r += Y_30;
				X_b -= Y_30;
				AL4.AL4_object.Object_assign_hard(ref Y_18,((C_Memory_stream_contig)Y_6.Obj).Do.M_Position().Obj );Y_18.Ref_dec_hard();
				
				// Moves on only when the fragment reports it has ended and its position has
				// reached its capacity. For example, two 4-byte fragments of capacity 4, offset 2
				// and Count 5: fragment 0 gives 2 bytes, is full and ended, so F_curr becomes 1
				// and fragment 1 is rewound; it gives the other 3, and 5 is returned.
				if(((C_Memory_stream_contig)Y_6.Obj).Do.M_Ended()&&C_Long_int.M_To_int(Y_18)>=((C_Memory_stream_contig)Y_6.Obj).Do.M_Capacity()) {
						((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = (long)(((C_Memory_stream)THIS.hard_link.Obj).F_curr+(long)(1));
						((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(X_i+(int)(1))).Obj).Do.M_Rewind();
						
						// More bytes are wanted, so the loop continues with the next fragment,
						// which was just rewound.
						if(X_b!=(long)(0)) {
								continue;
							}
						return(X_r);
					}
				// Reached when the fragment still has unread bytes, so the request was met from
				// it, or when it ended below its capacity; either way the read stops here.
				return(X_r);
			}
		// Reached when the loop runs out of fragments, or when F_curr starts past the last index
		// and the loop makes no passes.
		return(X_r);
	}catch(AL4.TooDeepRecursionException ex) {AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1) {throw;} else  return((long)0); }finally{AL4.AL4_system.Recursion_counter--;Y_1.Discard_struct();Y_2.Discard_struct();Y_4.Discard_struct();Y_5.Discard_struct();Y_6.Ref_dec_hard();Y_7.Discard_struct();Y_8.Discard_struct();X_fa.Clear();Y_9.Discard_struct();Y_11.Ref_dec_hard();Y_12.Discard_struct();Y_13.Discard_struct();Y_14.Ref_dec_hard();Y_20.Discard_struct();Y_3.Ref_dec_hard();Y_15.Discard_struct();Y_16.Ref_dec_hard();Y_17.Discard_struct();Y_18.Discard_struct();}
	}
	
	
	/// <summary>
	/// Returns the next byte, or 0 when the stream reports it has ended, so a 0 result alone does
	/// not show the end of the stream.
	/// </summary>
	public override byte M_Read_byte() {
	if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw(new AL4.TooDeepRecursionException()); }
	
	AL4.AL4_system.Recursion_counter++;byte X_r = (byte)0;try{ 
	
			if(THIS.Do.M_Ended()) {
					
					return(X_r);
				}
			X_r=((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Read_byte();
			
			// After the read, if the current fragment is used up, F_curr moves to the next one,
			// which is rewound only if it exists. After the last byte of the last fragment, F_curr
			// equals the fragment count.
			if(((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Ended()) {
					((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = (long)(((C_Memory_stream)THIS.hard_link.Obj).F_curr+(long)(1));
					if(((C_Memory_stream)THIS.hard_link.Obj).F_curr<((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count) {
							((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Rewind();
						}
					
				}
		return(X_r);
	}catch(AL4.TooDeepRecursionException ex) {AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1) {throw;} else  return((byte)0); }finally{AL4.AL4_system.Recursion_counter--;}
	}
	
	
	/// <summary>
	/// Writes all of X_Source at the current offset and returns the number of bytes written. Each
	/// pass fills as much of the current fragment as fits and then moves F_curr on; a new fragment
	/// is appended when none has room. An OutOfMemoryException is reported and, at the outermost
	/// level, turned into a result of 0.
	/// </summary>
	public override long M_Save_bytes( AL4.ArrayByte X_Source ) {
	if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw(new AL4.TooDeepRecursionException()); }
	
	AL4.AL4_system.Recursion_counter++;long X_r = (long)0; long X_i = (long)0; AL4.Ref_obj Y_1 = C_Long_int.St_long.New(); AL4.Ref_obj Y_3 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; long X_NewCapacity = (long)0; long X_SizeToWrite = (long)0; AL4.Ref_obj Y_7 = C_Long_int.St_long.New(); AL4.Ref_obj Y_8 = C_Long_int.St_long.New(); AL4.FixAByte X_fa = new AL4.FixAByte(0); AL4.Ref_obj Y_9 = C_Long_int.St_long.New(); AL4.Ref_obj Y_10 = C_Long_int.St_long.New();try{ 
	long Y_19 = (long)(0);
	// Passes are limited to X_Source.Count+1, so the loop ends even if a fragment accepts nothing;
	// an empty source still makes one pass.
	long Y_22 = (long)(X_Source.Count);
	Y_22++;
	for (X_i=Y_19;X_i<Y_22;X_i++){ 
		if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
		AL4.AL4_object.Object_assign_hard(ref Y_1,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Position().Obj );Y_1.Ref_dec_hard();
		// A new fragment is needed when there are none, when the last fragment is current and
		// full, or when F_curr has moved past the last fragment.
		if(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count==(int)(0)||(((C_Memory_stream)THIS.hard_link.Obj).F_curr==(long)(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count-(int)(1))&&C_Long_int.M_To_int(Y_1)>=((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Capacity()||((C_Memory_stream)THIS.hard_link.Obj).F_curr>=((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count)) {
				AL4.AL4_object.Object_assign_hard(ref Y_3,C_Memory_stream_contig.New().Obj );
				((C_Memory_stream)THIS.hard_link.Obj.write).F_frag.Add(Y_3);
				
				// Growth applies only from the second fragment on and only with F_Auto_capacity
				// set. The capacity grows by half, 0 becomes 4096 and the result is capped at
				// 1048576; e.g. 4096 gives 6144 and then 9216, and 800000 gives 1048576 rather
				// than 1200000.
				if(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count>(int)(1)&&((C_Memory_stream)THIS.hard_link.Obj).F_Auto_capacity) {
						X_NewCapacity = AL4.AL4_system.Safe_div_int(((C_Memory_stream)THIS.hard_link.Obj).F_capacity*3, (long)(2));
						
						if(X_NewCapacity==(long)(0)) {
								X_NewCapacity = (long)(4096);
							}
						
						if(X_NewCapacity>(long)(1048576)) {
								X_NewCapacity = (long)(1048576);
							}
						
						// Capacity is only ever raised: a capacity already above the cap, such as
						// 2000000, stays as it is.
						if(X_NewCapacity>((C_Memory_stream)THIS.hard_link.Obj).F_capacity) {
								((C_Memory_stream)THIS.hard_link.Obj.write).F_capacity = X_NewCapacity;
							}
					}
				((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count-(int)(1)).Obj).Do.M_Set_capacity(((C_Memory_stream)THIS.hard_link.Obj).F_capacity);
				((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = (long)(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count-(int)(1));
			}
		// The rest of the source is written, limited below to the free room in the current
		// fragment.
		X_SizeToWrite = X_Source.Count-X_r;
		AL4.AL4_object.Object_assign_hard(ref Y_7,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Position().Obj );Y_7.Ref_dec_hard();
		
		// Free room is capacity minus position; e.g. 10 bytes left, capacity 4096 and position
		// 4090 limit this pass to 6 bytes.
		if(X_SizeToWrite>((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Capacity()-C_Long_int.M_To_int(Y_7)) {
				AL4.AL4_object.Object_assign_hard(ref Y_8,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Position().Obj );Y_8.Ref_dec_hard();
				X_SizeToWrite = ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Capacity()-C_Long_int.M_To_int(Y_8);
			}
		long Y_20 = (long)(0);
		long Y_21 = (long)(0);
		Y_20 = X_r;
		X_fa.Dispose();
		// The previous view is disposed, and the new slice of X_Source starts at index X_r, so
		// each pass continues where the previous one stopped.
		X_fa = new AL4.FixAByte(X_Source, (int)(Y_20), (int)(Y_20+X_SizeToWrite-(long)(1)));
		Y_21=((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Save_bytes(X_fa);
		X_r += Y_21;
		AL4.AL4_object.Object_assign_hard(ref Y_10,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Position().Obj );Y_10.Ref_dec_hard();
		
		// A full fragment hands over to the next one. An existing next fragment is set to position
		// 0, so the following bytes overwrite it from its start; past the end of the list, the
		// next pass appends a fragment.
		if(((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Capacity()<=C_Long_int.M_To_int(Y_10)) {
				((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = (long)(((C_Memory_stream)THIS.hard_link.Obj).F_curr+(long)(1));
				
				if(((C_Memory_stream)THIS.hard_link.Obj).F_curr<((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count) {
						AL4.AL4_object.Object_assign_hard(ref Y_9,C_Long_int.M_To_long_from_int((long)(0)).Obj );Y_9.Ref_dec_hard();
						((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Set_pos(Y_9, C_Stream.E_disp.Beginning);
					}
			}
		
		// Every source byte has been written.
		if(X_r>=X_Source.Count) {
				
				return(X_r);
			}
	}
		// Reached only when the pass limit runs out before X_r reaches X_Source.Count.
		return(X_r);
	}catch(System.OutOfMemoryException ex) {AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1) {throw;} else  return((long)0); }catch(AL4.TooDeepRecursionException ex) {AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1) {throw;} else  return((long)0); }finally{AL4.AL4_system.Recursion_counter--;Y_1.Discard_struct();Y_3.Ref_dec_hard();Y_7.Discard_struct();Y_8.Discard_struct();X_fa.Clear();Y_9.Discard_struct();Y_10.Discard_struct();}
	}
	
	
	/// <summary>
	/// Writes one byte at the current offset. When the current fragment has data after its
	/// position, the byte overwrites it in place. Otherwise it goes through M_Save_bytes as a
	/// one-byte array, which appends and advances fragments as needed.
	/// </summary>
	public override void M_Write_byte( byte X_B ) {
	if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw(new AL4.TooDeepRecursionException()); }
	
	AL4.AL4_system.Recursion_counter++;AL4.Ref_obj X_Size = C_Long_int.St_long.New(); AL4.Ref_obj X_Pos = C_Long_int.St_long.New(); AL4.DynAByte X_daw = new AL4.DynAByte(); AL4.FixAByte X_fa = new AL4.FixAByte(0);try{ 
	
			AL4.AL4_object.Object_assign_hard(ref X_Size,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Size().Obj );X_Size.Ref_dec_hard();
			AL4.AL4_object.Object_assign_hard(ref X_Pos,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Position().Obj );X_Pos.Ref_dec_hard();
			
			// A size greater than the position means existing bytes follow it, e.g. size 10 and
			// position 3.
			if(C_Long_int.M_To_int(X_Size)>C_Long_int.M_To_int(X_Pos)) {
					((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Write_byte(X_B);
					return ;
				}
			// The byte is put in a temporary one-element array, and a view of index 0 alone is
			// passed to M_Save_bytes.
			X_daw.Add(X_B);
			X_fa.Dispose();
			X_fa = new AL4.FixAByte((AL4.ArrayByte)(X_daw), (int)(0), (int)(0));
			THIS.Do.M_Save_bytes(X_fa);
	}catch(System.OutOfMemoryException ex) {AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1) {throw;} else  return ; }catch(AL4.TooDeepRecursionException ex) {AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1) {throw;} else  return ; }finally{AL4.AL4_system.Recursion_counter--;X_Size.Discard_struct();X_Pos.Discard_struct();X_daw.Clear();X_fa.Clear();}
	}
	
	
	/// <summary>
	/// Copies X_Len bytes from the stream X_Source into this stream at the current offset, one
	/// fragment at a time, and appends fragments as the last one fills. Progress is measured by how
	/// far the fragment's position moved, so if the source yields fewer bytes, the rest stays
	/// uncopied once the pass limit runs out.
	/// </summary>
	public override void M_Copy_part_of_stream( AL4.Ref_obj X_Source , AL4.Ref_obj X_Len ) {
	if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw(new AL4.TooDeepRecursionException()); }
	
	AL4.AL4_system.Recursion_counter++;long X_i = (long)0; long X_Step = (long)0; long X_OffSettCapacity = (long)0; AL4.Ref_obj Y_1 = C_Long_int.St_long.New(); AL4.Ref_obj Y_3 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link; long X_NewCapacity = (long)0; long X_PrevPos = (long)0; AL4.Ref_obj Y_9 = C_Long_int.St_long.New(); AL4.Ref_obj Y_10 = C_Long_int.St_long.New(); long X_Capacity = (long)0; AL4.Ref_obj Y_15 = C_Long_int.St_long.New();try{ 
	
			// A zero or negative length copies nothing.
			if(C_Long_int.M_To_int(X_Len)<=(long)(0)) {
					
					return ;
				}
			// X_i counts the bytes still to copy.
			X_i = C_Long_int.M_To_int(X_Len);
			long Y_19 = (long)(0);
			// At most X_Len+1 passes, so the loop ends even when the source stops supplying bytes.
			long Y_21 = (long)(X_i);
			Y_21++;
			
			for (X_Step=Y_19;X_Step<Y_21;X_Step++){ 
				if(((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) { AL4.AL4_system.check_long_operation(); }
				
				if(X_i==(long)(0)) {
						
						return ;
					}
				AL4.AL4_object.Object_assign_hard(ref Y_1,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Position().Obj );Y_1.Ref_dec_hard();
				// Free room in the current fragment is its capacity minus its position.
				X_OffSettCapacity = ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Capacity()-C_Long_int.M_To_int(Y_1);
				
				// With no room, F_curr steps to the next fragment. If that runs past the list, a
				// fragment is appended, sized by the same growth rule as in M_Save_bytes, and
				// rewound before the next pass.
				if(X_OffSettCapacity==(long)(0)) {
						
						if(((C_Memory_stream)THIS.hard_link.Obj).F_curr<((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count) {
								((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = (long)(((C_Memory_stream)THIS.hard_link.Obj).F_curr+(long)(1));
							}
						
						if(((C_Memory_stream)THIS.hard_link.Obj).F_curr>=((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count) {
								AL4.AL4_object.Object_assign_hard(ref Y_3,C_Memory_stream_contig.New().Obj );
								((C_Memory_stream)THIS.hard_link.Obj.write).F_frag.Add(Y_3);
								
								if(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count>(int)(1)&&((C_Memory_stream)THIS.hard_link.Obj).F_Auto_capacity) {
										X_NewCapacity = AL4.AL4_system.Safe_div_int(((C_Memory_stream)THIS.hard_link.Obj).F_capacity*3, (long)(2));
										
										if(X_NewCapacity==(long)(0)) {
												X_NewCapacity = (long)(4096);
											}
										
										if(X_NewCapacity>(long)(1048576)) {
												X_NewCapacity = (long)(1048576);
											}
										
										if(X_NewCapacity>((C_Memory_stream)THIS.hard_link.Obj).F_capacity) {
												((C_Memory_stream)THIS.hard_link.Obj.write).F_capacity = X_NewCapacity;
											}
									}
								((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count-(int)(1)).Obj).Do.M_Set_capacity(((C_Memory_stream)THIS.hard_link.Obj).F_capacity);
								((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Rewind();
								// Starts a new pass so the free room is measured in the new
								// fragment.
								continue;
							}
					}
				
				// The copy is limited to the bytes still wanted.
				if(X_OffSettCapacity>X_i) {
						X_OffSettCapacity = X_i;
					}
				AL4.AL4_object.Object_assign_hard(ref Y_9,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Position().Obj );Y_9.Ref_dec_hard();
				// The position before the copy is saved so the number of bytes actually copied can
				// be measured afterwards.
				X_PrevPos = C_Long_int.M_To_int(Y_9);
				AL4.AL4_object.Object_assign_hard(ref Y_10,C_Long_int.M_To_long_from_int(X_OffSettCapacity).Obj );Y_10.Ref_dec_hard();
				((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Copy_part_of_stream(X_Source, Y_10);
				AL4.AL4_object.Object_assign_hard(ref Y_15,((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr)).Obj).Do.M_Position().Obj );Y_15.Ref_dec_hard();
				// Bytes actually copied in this pass; if the source supplied fewer than asked, X_i
				// stays above zero.
				X_Capacity = C_Long_int.M_To_int(Y_15)-X_PrevPos;
				X_i -= X_Capacity;
			}
	}catch(System.OutOfMemoryException ex) {AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1) {throw;} else  return ; }catch(AL4.TooDeepRecursionException ex) {AL4.AL4_system.Any_exception(ex);if(AL4.AL4_system.Recursion_counter>1) {throw;} else  return ; }finally{AL4.AL4_system.Recursion_counter--;Y_1.Discard_struct();Y_3.Ref_dec_hard();Y_9.Discard_struct();Y_10.Discard_struct();Y_15.Discard_struct();}
	}
	
	
/// <summary>
/// Adds nothing to the base construction.
/// </summary>
public override void CONSTRUCT(){
	
		base.CONSTRUCT();
	
}
/// <summary>
/// Clears the fragment list in the finally block, so the list is emptied before base destruction
/// runs.
/// </summary>
public override void DESTRUCT(){
try{
	
		
	}finally{
	THIS.F_frag.Clear();
	base.DESTRUCT();
}
}
	}
}
