/*
 * Decodes GIF-style LZW image data from the input memory stream F_In into a new output stream of
 * pixel rows, each padded to a 4-byte boundary. M_decode_gif_data1 drives the decode: it gets
 * variable-width codes from M_read_code, follows dictionary chains onto a stack, and sends pixels
 * out in reverse through M_output. M_read_code refills the bit buffer F_Buf from length-prefixed
 * sub-blocks, using M_read_byte for each length byte. M_output packs each pixel at 8, 4 or 1 bits
 * and moves on to the next column and row, calling M_interlace_step for interlaced row order. All
 * progress is kept in fields of the C_Lzw object, read through This_r and written through This_w;
 * the decode does not reset F_X, F_Y, F_Pass, F_Inx or F_Size before it starts.
 */
namespace EvviTor
{
	using AL4;

public class Methods_C_Lzw : AL4.Methods_AL4_object
{
	
	
	/// <summary>
	/// Falls back to the shared NoneObj_C_Lzw when no object is bound, so callers never see null.
	/// </summary>
	public C_Lzw THIS
	{
		get
		{
			if(This_obj == null)
				return C_Lzw.NoneObj_C_Lzw;
			else
				return (C_Lzw)This_obj;
		}
	}
	
	/// <summary>
	/// Read view and write view of the same hard-linked object; reads go through This_r and updates
	/// through This_w.
	/// </summary>
	private C_Lzw This_r
	{
		get { return (C_Lzw)THIS.hard_link.Obj; }
	}
	
	private C_Lzw This_w
	{
		get { return (C_Lzw)THIS.hard_link.Obj.write; }
	}
	
	public Methods_C_Lzw(C_Lzw obj_this)
	   : base()
	{
		This_obj = obj_this;
	}
	public Methods_C_Lzw()
	{
	}
	
	public virtual AL4.Ref_obj M_decode_gif_data1()
	{
		// Starts as the None placeholder; a new stream replaces it before the decode begins.
		AL4.Ref_obj Result = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
		AL4.Ref_obj SS_in_pos = C_Long_int.St_long.New();
		AL4.Ref_obj SS_in_size = C_Long_int.St_long.New();
		long SL_dict_last = 0;
		long SL_oldcode = 0;
		long SL_c = 0;
		bool SL_dict_full = false;
		DynAInt AA_dict_prev = new AL4.DynAInt();
		DynAInt AA_dict_v = new AL4.DynAInt();
		DynAInt AA_stack = new AL4.DynAInt();
		long SL_mask = 0;
		long SL_clearcode = 0;
		long SL_freecode = 0;
		long SL_dict_first = 0;
		long SL_code_size_phys = 0;
		long SL_code_size = 0;
		long SL_dict_avail = 0;
		long SL_avail = 0;
		long SL_loop = 0;
		long SL_code = 0;
		long SL_cc = 0;
		long SL_iter = 0;
		long SL_i = 0;
		bool SL_stop = false;
		try
		{
			// Caches the input position and size as plain integers, because M_read_code and
			// M_read_byte index F_Memory directly.
			AL4.AL4_object.Object_assign_hard(ref   SS_in_pos, ((C_Memory_stream_contig)This_r.F_In.Obj).Do.M_Position().Obj);
			SS_in_pos.Ref_dec_hard();
			This_w.F_in_pos = C_Long_int.M_To_int(SS_in_pos);
			
			AL4.AL4_object.Object_assign_hard(ref   SS_in_size, ((C_Memory_stream_contig)This_r.F_In.Obj).Do.M_Size().Obj);
			SS_in_size.Ref_dec_hard();
			This_w.F_in_size = C_Long_int.M_To_int(SS_in_size);
			
			AL4.AL4_object.Object_assign_hard(ref   Result, C_Memory_stream_contig.New().Obj);
			
			// Each row is padded to whole 32-bit words, e.g. W=10 and Bpp=4 give (40+31)/32=2
			// words, so 8 bytes per row, times F_H rows.
			AL4.AL4_object.Object_assign_hard(ref This_w.F_Out, Result.Obj);
			((C_Memory_stream_contig)This_r.F_Out.Obj).Do.M_Allocate(AL4.AL4_system.Safe_div_int(This_r.F_W * This_r.F_Bpp + 31L, 32L) * 4L * This_r.F_H);
			
			SL_dict_last = 0;
			SL_oldcode = 0;
			SL_c = 0;
			SL_dict_full = false;
			AA_dict_prev.Delete_range(0, 2147483647L);
			// 4096 entries cover every 12-bit code; the stack has 4098 slots for the longest chain
			// plus the extra character.
			AA_dict_prev.Allocate(4096);
			AA_dict_v.Delete_range(0, 2147483647L);
			AA_dict_v.Allocate(4096);
			AA_stack.Delete_range(0, 2147483647L);
			AA_stack.Allocate(4098);
			// With F_Min_code_size=8: mask=255, clear code=256, end code=257, and new dictionary
			// entries start at 258.
			SL_mask = (1 << (int)This_r.F_Min_code_size) - 1;
			SL_clearcode = 1 << (int)This_r.F_Min_code_size;
			SL_freecode = SL_clearcode + 1L;
			SL_dict_first = SL_freecode + 1L;
			SL_code_size_phys = SL_dict_first;
			SL_code_size = This_r.F_Code_size;
			SL_dict_avail = 1 << (int)SL_code_size;
			SL_avail = THIS.Do.M_read_code();
			
			for (SL_loop = 1; SL_loop <= 2147483646L; SL_loop++)
			{
				if(--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
				// Stops on the end code, on the 0xFFFF out-of-data sentinel from M_read_code, or
				// once every row has been written.
				if((((SL_avail == SL_freecode) || (0xffff == SL_avail)) || This_r.F_Y >= This_r.F_H))
				{
					break;
				}
				// A clear code restores the starting code width and read mask and rewinds
				// dictionary growth to the first free slot.
				if(SL_avail == SL_clearcode)
				{
					This_w.F_Code_size = SL_code_size;
					SL_dict_avail = 1 << (int)SL_code_size;
					This_w.F_Read_mask = SL_dict_avail - 1;
					SL_dict_first = SL_code_size_phys;
					SL_avail = THIS.Do.M_read_code();
					
					// The first code after a clear is a literal; it is emitted directly and
					// becomes the previous code for the next entry.
					SL_code = SL_avail;
					SL_oldcode = SL_avail;
					if((0xFFFF == SL_avail))
					{
						break;
					}
					SL_c = SL_code & SL_mask;
					THIS.Do.M_output(SL_c);
					SL_dict_full = false;
					SL_avail = THIS.Do.M_read_code();
				}
				else
				{
					SL_code = SL_avail;
					SL_cc = SL_avail;
					
					// The code is not in the dictionary yet, so the previous code's chain is
					// decoded instead. Its first character is placed at the bottom of the stack so
					// that it comes out last.
					if(SL_code >= SL_dict_first)
					{
						SL_code = SL_oldcode;
						AA_stack.set_int((int)SL_dict_last, SL_c);
						SL_dict_last++;
					}
					
					// Follows prev links from the code down to a root literal, pushing each
					// suffix. The pass count is capped so a cyclic chain cannot loop forever.
					for (SL_iter = 0; SL_iter < 4097; SL_iter++)
					{
						if((SL_iter & 31) == 0 && --AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
						if(SL_code <= SL_mask)
						{
							break;
						}
						// More than 4096 stacked values means the chain is malformed; the stream
						// is flagged corrupted and decoding stops.
						if(SL_dict_last > 0x1000)
						{
							SL_code = SL_mask;
							SL_dict_last = 1;
							This_w.F_Corrupted = true;
							SL_stop = true;
							break;
						}
						AA_stack.set_int((int)SL_dict_last, AA_dict_v.get_int((int)SL_code));
						SL_dict_last++;
						SL_code = AA_dict_prev.get_int((int)SL_code);
					}
					if(SL_stop)
					{
						break;
					}
					
					// The root literal is both the first pixel of this string and the character of
					// the new dictionary entry.
					SL_c = SL_code & SL_mask;
					AA_stack.set_int((int)SL_dict_last, SL_c);
					SL_dict_last++;
					
					// Values were pushed last-first, so walking the stack downward emits them in
					// image order.
					for (SL_i = SL_dict_last - 1; SL_i >= 0; SL_i--)
					{
						if(--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
						THIS.Do.M_output(AA_stack.get_int((int)SL_i));
					}
					
					
					SL_dict_last = 0;
					// The new entry is the previous code plus this string's first character. The
					// code width grows until it reaches 12 bits; after that the dictionary is
					// marked full and takes no more entries until a clear code arrives.
					if((false == SL_dict_full))
					{
						AA_dict_prev.set_int((int)SL_dict_first, SL_oldcode);
						AA_dict_v.set_int((int)SL_dict_first, SL_c);
						SL_dict_first++;
						if((SL_dict_first >= SL_dict_avail && This_r.F_Code_size < 12))
						{
							This_w.F_Code_size = This_r.F_Code_size + 1;
							SL_dict_avail <<= 1;
							This_w.F_Read_mask = (1 << (int)This_r.F_Code_size) - 1;
						}
						else if(SL_dict_first >= SL_dict_avail)
						{
							SL_dict_full = true;
						}
						SL_oldcode = SL_cc;
					}
					SL_avail = THIS.Do.M_read_code();
				}
			}
			
			// Running out of data before an end code or the last row counts as corruption.
			if((0xFFFF == SL_avail))
			{
				This_w.F_Corrupted = true;
			}
			((C_Memory_stream_contig)Result.Obj).Do.M_Rewind();
			return Result;
		}
		finally
		{
			// Releases the locals on every exit path, including exceptions.
			SS_in_pos.Discard_struct();
			SS_in_size.Discard_struct();
			AA_dict_prev.Clear();
			AA_dict_v.Clear();
			AA_stack.Clear();
		}
	}
	
	
	public virtual byte M_read_byte()
	{
		byte _Result = 0;
		// Reads directly at F_in_pos and advances it by one.
		_Result = ((C_Memory_stream_contig)This_r.F_In.Obj).F_Memory.get_byte((int)This_r.F_in_pos);
		This_w.F_in_pos = This_r.F_in_pos + 1;
		return _Result;
	}
	
	
	public virtual long M_read_code()
	{
		long _Result = 0;
		long SL_IP = 0;
		long SL_i = 0;
		long SL_InMax = 0;
		long SL_ij = 0;
		long SL_j = 0;
		long SL_len = 0;
		long SL_bigLen = 0;
		long SL_outInx = 0;
		long SL_rawCode = 0;
		// Refills until the buffer holds at least F_Code_size unread bits or the input is used up.
		SL_IP = This_r.F_in_pos;
		
		SL_InMax = This_r.F_in_size - 1;
		
		for (SL_i = SL_IP; SL_i <= SL_InMax; SL_i++)
		{
			if(--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
			if((This_r.F_Inx + This_r.F_Code_size) <= This_r.F_Size || !(This_r.F_in_pos < This_r.F_in_size))
			{
				break;
			}
			// Moves the three bytes that hold the unread bits to the front and rebases both
			// indexes. For example, F_Inx=37 and F_Size=40 give byte 4, so F_Inx becomes 5 and
			// F_Size becomes 8.
			SL_ij = AL4.AL4_system.ShiftRight(This_r.F_Inx, 3);
			SL_j = 0;
			This_w.F_Buf.set_byte((int)SL_j, This_r.F_Buf.get_byte((int)(SL_ij + SL_j)));
			
			SL_j = 1;
			This_w.F_Buf.set_byte((int)SL_j, This_r.F_Buf.get_byte((int)(SL_ij + SL_j)));
			
			SL_j = 2;
			This_w.F_Buf.set_byte((int)SL_j, This_r.F_Buf.get_byte((int)(SL_ij + SL_j)));
			
			This_w.F_Inx = This_r.F_Inx & 7;
			This_w.F_Size = This_r.F_Size - (SL_ij << 3);
			// Each sub-block starts with a length byte; the length is clamped to the bytes left in
			// the input.
			SL_len = THIS.Do.M_read_byte();
			if((SL_len + This_r.F_in_pos > This_r.F_in_size))
			{
				SL_len = This_r.F_in_size - This_r.F_in_pos;
			}
			if(SL_len > 0)
			{
				// Appends the sub-block starting at the first byte after the valid bits.
				SL_bigLen = AL4.AL4_system.ShiftRight(This_r.F_Size, 3);
				long i = SL_bigLen;
				long iN = SL_bigLen + SL_len - 1;
				
				for (SL_j = i; SL_j <= iN; SL_j++)
				{
					if(--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
					This_w.F_Buf.set_byte((int)SL_j, ((C_Memory_stream_contig)This_r.F_In.Obj).F_Memory.get_byte((int)This_r.F_in_pos));
					
					This_w.F_in_pos = This_r.F_in_pos + 1;
				}
				This_w.F_Size = This_r.F_Size + (SL_len << 3);
			}
		}
		
		// Still too few bits after refilling means the input is exhausted; 0xFFFF signals this to
		// the decoder.
		if((This_r.F_Inx + This_r.F_Code_size) > This_r.F_Size)
		{
			return 0xFFFF;
		}
		SL_outInx = AL4.AL4_system.ShiftRight(This_r.F_Inx, 3);
		// Assembles the bytes little-endian. A third byte is added for widths above 8, since 12
		// bits plus a 7-bit offset need up to 19 bits.
		SL_rawCode = ((long)This_r.F_Buf.get_byte((int)SL_outInx) + ((long)This_r.F_Buf.get_byte((int)(SL_outInx + 1)) << 8));
		if(This_r.F_Code_size > 8)
		{
			SL_rawCode += ((long)This_r.F_Buf.get_byte((int)(SL_outInx + 2)) << 16);
		}
		SL_rawCode = AL4.AL4_system.ShiftRight(SL_rawCode, (int)(This_r.F_Inx & 7));
		// Advances by the code width; the result is then masked with F_Read_mask, which the
		// decoder keeps matched to that width.
		This_w.F_Inx = This_r.F_Inx + (This_r.F_Code_size & 0xff);
		_Result = SL_rawCode & This_r.F_Read_mask;
		return _Result;
	}
	
	
	public virtual void M_output(long X_Value)
	{
		long SL_Destptr = 0;
		// Pixels arriving after the last row are dropped.
		if(This_r.F_Y >= This_r.F_H)
		{
			return;
		}
		switch(This_r.F_Bpp)
		{
			case 8:
			{
				SL_Destptr = This_r.F_Curr_line_data + This_r.F_X;
				((C_Memory_stream_contig)This_r.F_Out.Obj.write).F_Memory.set_byte((int)SL_Destptr, (byte)X_Value);
				break;
			}
			case 4:
			{
				// At 4 bpp an even column overwrites the whole byte, which clears the high nibble;
				// an odd column ORs its value into the high nibble.
				SL_Destptr = This_r.F_Curr_line_data + AL4.AL4_system.ShiftRight(This_r.F_X, 1);
				if((This_r.F_X & 1) != 0)
				{
					((C_Memory_stream_contig)This_r.F_Out.Obj.write).F_Memory.set_byte((int)SL_Destptr, (byte)(((C_Memory_stream_contig)This_r.F_Out.Obj).F_Memory.get_byte((int)SL_Destptr) | X_Value << 4));
				}
				else
				{
					((C_Memory_stream_contig)This_r.F_Out.Obj.write).F_Memory.set_byte((int)SL_Destptr, (byte)X_Value);
				}
				break;
			}
			case 1:
			{
				// At 1 bpp the first column of each byte overwrites it, and later columns OR in at
				// bit (X & 7), so the leftmost pixel is in bit 0.
				SL_Destptr = This_r.F_Curr_line_data + AL4.AL4_system.ShiftRight(This_r.F_X, 3);
				if((This_r.F_X & 7) != 0)
				{
					((C_Memory_stream_contig)This_r.F_Out.Obj.write).F_Memory.set_byte((int)SL_Destptr, (byte)(((C_Memory_stream_contig)This_r.F_Out.Obj).F_Memory.get_byte((int)SL_Destptr) | X_Value << (int)(This_r.F_X & 7)));
				}
				else
				{
					((C_Memory_stream_contig)This_r.F_Out.Obj.write).F_Memory.set_byte((int)SL_Destptr, (byte)X_Value);
				}
				break;
			}
		}
		This_w.F_X = This_r.F_X + 1;
		if(This_r.F_X < This_r.F_W)
		{
			return;
		}
		// At the end of a row the column resets and F_Curr_line_data moves to the byte offset of
		// the new row, which is F_Y times F_Line_ident.
		This_w.F_X = 0;
		if(This_r.F_Interlace)
		{
			This_w.F_Y = THIS.Do.M_interlace_step(This_r.F_Y);
		}
		else
		{
			This_w.F_Y = This_r.F_Y + 1;
		}
		This_w.F_Curr_line_data = This_r.F_Y * This_r.F_Line_ident;
	}
	
	
	/// <summary>
	/// Passes 0 and 1 step by 8 rows, pass 2 by 4 and pass 3 by 2. For example, H=10 gives rows 0,
	/// 8, 4, 2, 6, 1, 3, 5, 7, 9.
	/// </summary>
	public virtual long M_interlace_step(long X_Y_prev)
	{
		long _Result = 0;
		_Result = X_Y_prev;
		switch(This_r.F_Pass)
		{
			case 0:
			case 1:
			{
				_Result += 8;
				break;
			}
			case 2:
			{
				_Result += 4;
				break;
			}
			case 3:
			{
				_Result += 2;
				break;
			}
		}
		if(_Result < This_r.F_H)
		{
			return _Result;
		}
		// When a pass runs past the last row, the next pass starts at row 4, 2 or 1. A start row
		// that is also past the end falls through to the following pass.
		if(This_r.F_Pass == 0)
		{
			This_w.F_Pass = 1;
			_Result = 4;
			if(_Result < This_r.F_H)
			{
				return _Result;
			}
		}
		if(This_r.F_Pass == 1)
		{
			This_w.F_Pass = 2;
			_Result = 2;
			if(_Result < This_r.F_H)
			{
				return _Result;
			}
		}
		if(This_r.F_Pass == 2)
		{
			This_w.F_Pass = 3;
			_Result = 1;
		}
		return _Result;
	}
	
	public override void CONSTRUCT()
	{
		base.CONSTRUCT();
	}
	
	public override void DESTRUCT()
	{
		try
		{
		}
		finally
		{
			// Points F_In and F_Out back at the None placeholder before the base class tears down.
			AL4.AL4_object.Object_assign_hard(ref   THIS.F_In, C_Memory_stream_contig.NoneObj_C_Memory_stream_contig);
			AL4.AL4_object.Object_assign_hard(ref   THIS.F_Out, C_Memory_stream_contig.NoneObj_C_Memory_stream_contig);
			base.DESTRUCT();
		}
	}
}
}
