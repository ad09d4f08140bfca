/*
 * Loads GIF images from a file path or an open stream into C_Gif objects, with nested structures
 * for frames, the logical screen, palette entries and extension blocks. M_Load checks that the
 * file exists and opens a stream. It hands the stream to M_From_stream, which uses the Gif_code
 * global to choose between a native decoder writing into a 1x1 direct bitmap and a byte-level
 * parse by M_load_and_decode_gif. That parser checks the six-byte signature and then calls the Do
 * methods for the screen descriptor, global palette and frames in file order. The static helpers
 * read an image descriptor with its LZW sub-blocks, an extension block, or a run of data
 * sub-blocks, and each expects the stream to sit at the start of its block. The class and each
 * nested structure share one pattern: New builds an initialised object, New_nofields builds a bare
 * one, and init_class_* sets up a shared NONE object whose writes go to a dummy.
 */
using AL4;
namespace EvviTor{
	/// <summary>
	/// Holds one GIF: the version string, the screen descriptor, the global colour map, parsed
	/// frames with their streams and bitmaps, comments, loop settings and the bitmap produced by
	/// whichever decoding path ran.
	/// </summary>
	public class C_Gif :AL4_object
	{
		public static int First_localize_item_C_Gif;
		public static C_Gif NoneObj_C_Gif;
		public static C_Gif DummyObj_C_Gif;
		/// <summary>
		/// Display names for the values 0, 1 and 2 that M_Gif_code returns, in that order.
		/// </summary>
		public static string[] Names_E_gif_code;
		/// <summary>
		/// Display names indexed by disposal code 0 to 3.
		/// </summary>
		public static string[] Names_E_disposal;
		/// <summary>
		/// Names indexed by St_extension.f_Type. M_read_extension sets 1 for a graphic control
		/// label, 2 for plain text, 3 for application and 4 for comment, and leaves 0 for any other
		/// label.
		/// </summary>
		public static string[] Names_E_extension_type;
		/// <summary>
		/// Direct bitmap that M_From_stream creates for the native decoder. It is reset to the NONE
		/// direct bitmap before the byte-level decoder runs.
		/// </summary>
		public Ref_obj F_bitmap;
		/// <summary>
		/// Set to 0 by M_From_stream just before the byte-level decode starts.
		/// </summary>
		public long F_last_frame;
		public Ref_obj F_save_bitmap;
		public long F_Frame;
		public bool F_Corrupted;
		public DynAObjHard F_frames;
		public DynAObjHard F_all_frame_streams;
		public DynAObjHard F_all_frame_bitmaps;
		public DynAStr F_comments;
		/// <summary>
		/// Screen descriptor structure. C_Gif.New creates it, so it is not null on an object built
		/// that way.
		/// </summary>
		public Ref_obj F_Scr;
		public long F_Bits_per_pixel;
		public long F_Color_res;
		/// <summary>
		/// Global colour table entries, kept apart from each frame's own f_Color_map.
		/// </summary>
		public DynAObjHard F_Color_map;
		public long F_Back_color;
		public bool F_Looping;
		public long F_Repeat_count;
		/// <summary>
		/// Frame structure created fresh by New.
		/// </summary>
		public Ref_obj F_frame_result;
		public static FixAStr DATA;
		/// <summary>
		/// These string fields are also initialised at their declaration, so objects built by
		/// New_nofields have empty rather than null strings here.
		/// </summary>
		public string F_Path = "";
		public string F_Version = "";
		public string F_Sep = "";

		/// <summary>
		/// Returns the object that field writes should go to. New makes it the object itself.
		/// init_class_C_Gif points it at DummyObj_C_Gif for the NONE object, so assignments through
		/// Write never change NoneObj_C_Gif.
		/// </summary>
		public C_Gif Write {
			get { return (C_Gif)write; }
			set { write = value; }
		}

		/// <summary>
		/// Typed access to the method object created in the constructor. For the NONE and dummy
		/// objects, init_class_C_Gif replaces it with a Noneclass_C_Gif.
		/// </summary>
		public Methods_C_Gif Do {
			get { return (Methods_C_Gif)DO; }
		}

		/// <summary>
		/// Every instance gets its own method object bound to it before any field is set.
		/// </summary>
		public C_Gif(){
			DO = new Methods_C_Gif(this);
		}

		/// <summary>
		/// Builds a fully initialised object. It creates the hard and weak links, makes the object
		/// its own write target and gives the method object a back reference through the weak link.
		/// It then fills the simple fields before the reference fields and returns the hard link to
		/// the caller.
		/// </summary>
		public static Ref_obj New(){
			C_Gif V_Obj = new C_Gif();
			V_Obj.hard_link = new Ref_obj(V_Obj, IS_HARD);
			V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
			V_Obj.Write = V_Obj;
			V_Obj.Do.This_obj = V_Obj.weak_link.Obj;
			Do_init_fields_simple(V_Obj);
			Do_init_fields_not_simple(V_Obj);
			return V_Obj.hard_link;
		}

		/// <summary>
		/// Resets every value field to zero, false or an empty string.
		/// </summary>
		public static void Do_init_fields_simple(C_Gif Result){
			Result.F_Path = "";
			Result.F_last_frame = 0L;
			Result.F_Frame = 0L;
			Result.F_Corrupted = false;
			Result.F_Version = "";
			Result.F_Bits_per_pixel = 0L;
			Result.F_Color_res = 0L;
			Result.F_Back_color = 0L;
			Result.F_Sep = "";
			Result.F_Looping = false;
			Result.F_Repeat_count = 0L;
		}

		/// <summary>
		/// Gives each reference field a non-null value. Bitmap fields point at the NONE direct
		/// bitmap, the arrays are created empty with a NONE element of their type, and the screen
		/// descriptor and frame result are new structures.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Gif Result){
			Result.F_bitmap = C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link;
			Result.F_save_bitmap = C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link;
			Result.F_frames = new DynAObjHard(C_Gif.St_gif_frame.NoneObj_St_gif_frame.hard_link);
			Result.F_all_frame_streams = new DynAObjHard(C_Stream.NoneObj_C_Stream.hard_link);
			Result.F_all_frame_bitmaps = new DynAObjHard(C_Bitmap.NoneObj_C_Bitmap.hard_link);
			Result.F_comments = new DynAStr();
			Result.F_Scr = C_Gif.St_screen_descriptor.New();
			Result.F_Color_map = new DynAObjHard(C_Gif.St_color_item.NoneObj_St_color_item.hard_link);
			Result.F_frame_result = C_Gif.St_gif_frame.New();
		}

		/// <summary>
		/// Same wiring as New, but the hard link is IS_HARD_EXTERNAL and no field initialisation
		/// runs, so the reference fields stay null. init_class_C_Gif uses it for the NONE and dummy
		/// objects.
		/// </summary>
		public static Ref_obj New_nofields(){
			C_Gif V_Obj = new C_Gif();
			V_Obj.hard_link = new Ref_obj(V_Obj, IS_HARD_EXTERNAL);
			V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
			V_Obj.Write = V_Obj;
			V_Obj.Do.This_obj = V_Obj.weak_link.Obj;
			return V_Obj.hard_link;
		}

		/// <summary>
		/// Creates a normal object and then records owner as its owner before handing back the hard
		/// link.
		/// </summary>
		public static Ref_obj New_owned(Ref_obj owner){
			Ref_obj V_Ref = New();
			V_Ref.Obj.Owned_by(owner);
			return V_Ref;
		}

		/// <summary>
		/// M_Load and M_From_stream start from NoneObj_C_Gif.hard_link, so this must have run
		/// before they are called. The NONE object gets a hard-link count of -1 and the NONE flag.
		/// Its write target is the dummy, and both objects get Noneclass_C_Gif as their method
		/// object.
		/// </summary>
		public static void init_class_C_Gif(){
			NoneObj_C_Gif = (C_Gif)New_nofields().Obj;
			NoneObj_C_Gif.hard_link.Count = -1;
			NoneObj_C_Gif.Is_NONE_object = true;
			DummyObj_C_Gif = (C_Gif)New_nofields().Obj;
			NoneObj_C_Gif.write = DummyObj_C_Gif;
			NoneObj_C_Gif.DO = new Noneclass_C_Gif(NoneObj_C_Gif);
			DummyObj_C_Gif.DO = new Noneclass_C_Gif(DummyObj_C_Gif);
		}

		public override AL4_object NONE_base_obj(){
			return null;
		}

		/// <summary>
		/// Lets generic code reach this class's NONE instance, as St_gif_frame.Clone does for its
		/// bitmap and data fields.
		/// </summary>
		public override Ref_obj NONE_obj_instance(){
			return NoneObj_C_Gif.hard_link;
		}

		/// <summary>
		/// Reads the Gif_code global and returns 0, 1 or 2 unchanged. Any other value, such as -1
		/// or 3, skips the switch and yields the default 0. M_From_stream treats 0 as "native
		/// first, then byte-level", 1 as native only and 2 as byte-level only.
		/// </summary>
		public static byte M_Gif_code(){byte __Result = default(byte);
			long __V_code = 0L;
			__V_code = C_Global_var.M_Get("Gif_code");
			// The range check comes before the int cast so that large long values cannot wrap into
			// 0..2.
			if (__V_code >= 0L && __V_code <= 2L){switch ((int)(__V_code)){
												case 0: 
													__Result = 0;break;
												case 1:	
													__Result = 1;break;
												case 2:	
													__Result = 2;break;
												}
				}
			return __Result;}

		/// <summary>
		/// Returns the NONE C_Gif when the path does not exist. Otherwise it opens a file stream
		/// and parses it with M_From_stream. The finally block releases the stream reference on
		/// every exit, including the early return and exceptions.
		/// </summary>
		public static Ref_obj M_Load(string X_Path){Ref_obj __Result = NoneObj_C_Gif.hard_link;
		Ref_obj V_S = C_File_stream.NoneObj_C_File_stream.hard_link;
		
			try
			{
			if (!C_File_path.M_Exists(X_Path))
				return __Result ;
			AL4_object.Object_assign_hard(ref V_S, C_File_stream.M_Read_file_stream(X_Path).Obj);
			V_S.Ref_dec_hard();
			AL4_object.Object_assign_hard(ref __Result, M_From_stream(V_S).Obj);
			__Result.Ref_dec_hard();
			return __Result;
			}
			finally
			{
			V_S.Ref_dec_hard();
			}}
		
		/// <summary>
		/// Always returns a newly built C_Gif, never the NONE object, even when neither decoder
		/// accepts the data. CONSTRUCT runs on the new object before any bytes are read.
		/// </summary>
		public static Ref_obj M_From_stream(Ref_obj X_S){Ref_obj __Result = NoneObj_C_Gif.hard_link;
		Ref_obj V_Beg_position = C_Long_int.St_long.New();
		
			try
			{
			AL4_object.Object_assign_hard(ref __Result, New().Obj);
			((C_Gif)__Result.Obj).Write.F_Path = "";
			((C_Gif)__Result.Obj).Do.CONSTRUCT();
			// Saves the start position so the byte-level path can rewind after the native decoder
			// has consumed part of the stream.
			AL4_object.Object_assign_hard(ref V_Beg_position, ((C_Stream)X_S.Obj).Do.M_Position().Obj);
			V_Beg_position.Ref_dec_hard();
			// Codes 0 and 1 decode natively into the handle of a new 1x1, 32-bit direct bitmap,
			// and a true result ends the method. With code 1, a false result skips the byte-level
			// branch, so the object is returned holding that 1x1 bitmap.
			if (AL4_system.ArrayContains(new byte[] { (byte)0, (byte)1}, C_Gif.M_Gif_code()) ) {
				AL4_object.Object_assign_hard(ref ((C_Gif)__Result.Obj).Write.F_bitmap, C_Bitmap_direct.M_New_bitmap_direct(1L, 1L, 32L).Obj);
				((C_Gif)__Result.Obj).F_bitmap.Ref_dec_hard();
				if (C_AL4_drawing.M_Get_animated_gif_from_stream(X_S, ((C_Bitmap_direct)((C_Gif)__Result.Obj).F_bitmap.Obj).F_Handle)) {
					return __Result;}
				}
			// Code 0 after a failed native attempt, or code 2: rewind to the saved start, replace
			// the native bitmap with the NONE bitmap, reset F_last_frame, and parse the same
			// stream into the same object.
			if (AL4_system.ArrayContains(new byte[] { (byte)0, (byte)2}, C_Gif.M_Gif_code()) ) {
				((C_Stream)X_S.Obj).Do.M_Set_pos(V_Beg_position, C_Stream.E_disp.Beginning);
				AL4_object.Object_assign_hard(ref ((C_Gif)__Result.Obj).Write.F_bitmap, C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link.Obj);
				((C_Gif)__Result.Obj).Write.F_last_frame = 0L;
				M_load_and_decode_gif(X_S, __Result);
				}
			return __Result;}
			finally
			{
			// V_Beg_position is a structure value, so it is discarded on every exit path.
			V_Beg_position.Discard_struct();
			}}

		/// <summary>
		/// Reads the six-byte signature as one char per byte. Anything other than GIF87a or GIF89a
		/// returns without changing the target, and that includes a stream shorter than six bytes,
		/// which gives a shorter string. Otherwise the version is stored and the screen descriptor,
		/// global colour map and frames are read in that order, because each step starts where the
		/// previous one left the stream. M_Bitmap runs only when at least one frame was read.
		/// </summary>
		static public void M_load_and_decode_gif(Ref_obj X_In, Ref_obj X_Target){DynAByte V_Tmp_s = new DynAByte();
		byte V_B_c = 0;
		string V_Hdr = "";
		
			try
			{
			// Deleting across the whole int range empties the buffer, so M_Load_bytes fills it
			// from length zero.
			V_Tmp_s.Delete_range(0, 2147483647L);
			((C_Stream)X_In.Obj).Do.M_Load_bytes(V_Tmp_s, 6L);
			int V_I_1_count = V_Tmp_s.Count;
			for (int V_I_1 = 0;V_I_1 < V_I_1_count;V_I_1++){
				V_B_c = V_Tmp_s.get_byte(V_I_1);
				// global_activity_counter is decremented on each pass, and check_long_operation is
				// called once it drops below zero. The same check recurs in the loops below.
				if (--AL4_system.global_activity_counter < 0){
					AL4_system.check_long_operation();}
				V_Hdr += C_Basic_types.M_As_char(V_B_c);}
			if (!AL4_system.ArrayContains(new string[] { "GIF87a", "GIF89a" }, V_Hdr) ) {
					return;}
			((C_Gif)X_Target.Obj).Write.F_Version = V_Hdr;
			((C_Gif)X_Target.Obj).Do.M_read_screen_descr(X_In);
			((C_Gif)X_Target.Obj).Do.M_read_global_color_map(X_In);
			((C_Gif)X_Target.Obj).Do.M_read_frames(X_In);
			if (((C_Gif)X_Target.Obj).F_frames.Count == 0) {
					return;}
			((C_Gif)X_Target.Obj).Do.M_Bitmap();
			
			}
			finally
			{
			// The byte buffer is cleared on every exit, including the early returns.
			V_Tmp_s.Clear();
			}}
		
		/// <summary>
		/// Returns the smallest bit count b from 1 to 8 for which X_C &lt;= 2^b, which is the
		/// number of bits needed to index X_C colours. For example, 256 gives 8; 5 gives 3 because
		/// 4 &lt; 5 &lt;= 8; and 0, 1 or 2 give 1. More than 256 colours ends the loop without a
		/// match and returns 0.
		/// </summary>
		static public long M_colors_to_bits(long X_C){long __Result = 0L;
		long V_I = 0L;
		
			for (V_I = 1L;V_I <= 8L;V_I++){
				if (--AL4_system.global_activity_counter < 0){
					AL4_system.check_long_operation();}
				if (X_C <= (1<<(int)(V_I)))
					{__Result = V_I;return __Result;}
				}
			return __Result;}
		
		/// <summary>
		/// Reads one image descriptor, its optional local colour table and its LZW data from X_In,
		/// starting at the descriptor's left-position word. The frame begins as a clone of
		/// X_Source_frame, so fields not read here keep the source's values, and local colour
		/// entries are appended to the cloned map. The compressed data goes into X_Out, which is
		/// cast to C_Memory_stream_contig: first the code-size byte, then each sub-block with its
		/// length byte, ending with the zero terminator.
		/// </summary>
		public static Ref_obj M_read_image_stream(Ref_obj X_In, Ref_obj X_Out, Ref_obj X_Source_frame){Ref_obj V_Image = C_Gif.St_gif_frame.New();
		long V_Local_colors_bits = 0L;
		long V_I = 0L;
		Ref_obj V_Item = C_Gif.St_color_item.New();
		byte V_Code_size = 0;
		Ref_obj V_In_sz_begin = C_Long_int.St_long.New();
		Ref_obj V_In_sz_end = C_Long_int.St_long.New();
		long V_Len = 0L;
		Ref_obj V_Pos_s = C_Long_int.St_long.New();
		Ref_obj V_Frame_end = C_Long_int.St_long.New();
		Ref_obj V_Size = C_Long_int.St_long.New();
		Ref_obj V_Out_sz_m = C_Long_int.St_long.New();
		Ref_obj V_Out_sz = C_Long_int.St_long.New();
		Ref_obj V_Out_sz_len = C_Long_int.St_long.New();
		Ref_obj V_Wanted_out_sz_m = C_Long_int.St_long.New();
		Ref_obj V_Wanted_out_size_m1 = C_Long_int.St_long.New();
		Ref_obj V_Wanted_out_sz = C_Long_int.St_long.New();
		Ref_obj V_Pos = C_Long_int.St_long.New();
		Ref_obj V_Pos2 = C_Long_int.St_long.New();
		Ref_obj V_Size2 = C_Long_int.St_long.New();
		Ref_obj V_Newpos = C_Long_int.St_long.New();
		Ref_obj V_Ii = C_Long_int.St_long.New();
		Ref_obj V_Rest = C_Long_int.St_long.New();
		Ref_obj V_Copy_len = C_Long_int.St_long.New();
		Ref_obj V_Out_size = C_Long_int.St_long.New();
		Ref_obj V_Iii = C_Long_int.St_long.New();
		Ref_obj V_Len_l3 = C_Long_int.St_long.New();
		Ref_obj V_Capacity2 = C_Long_int.St_long.New();
		Ref_obj V_One2 = C_Long_int.St_long.New();
		Ref_obj V_Capacity = C_Long_int.St_long.New();
		Ref_obj V_Len_l2 = C_Long_int.St_long.New();
		Ref_obj V_One = C_Long_int.St_long.New();
		Ref_obj V_Len_l = C_Long_int.St_long.New();
		
			try
			{
			AL4_object.Object_assign_hard(ref V_Image, ((Structure_any)X_Source_frame.Obj).Clone().Obj);
			V_Image.Ref_dec_hard();
			((C_Geometry.St_point)((C_Gif.St_gif_frame)V_Image.Obj).f_Top_left.Obj.write).f_X = ((C_Stream)X_In.Obj).Do.M_Read_word();
			((C_Geometry.St_point)((C_Gif.St_gif_frame)V_Image.Obj).f_Top_left.Obj.write).f_Y = ((C_Stream)X_In.Obj).Do.M_Read_word();
			((C_Gif.St_gif_frame)V_Image.Obj).Write.f_Size_w = ((C_Stream)X_In.Obj).Do.M_Read_word();
			((C_Gif.St_gif_frame)V_Image.Obj).Write.f_Size_h = ((C_Stream)X_In.Obj).Do.M_Read_word();
			((C_Gif.St_gif_frame)V_Image.Obj).Write.f_Packed_f = ((C_Stream)X_In.Obj).Do.M_Read_byte();
			((C_Gif.St_gif_frame)V_Image.Obj).Write.f_Interlaced = (((C_Gif.St_gif_frame)V_Image.Obj).f_Packed_f & 0x40) != 0;
			// In the packed byte, bit 0x40 marks interlacing and bit 0x80 marks a local colour
			// table whose size field is the low three bits. The table holds 2^(1+n) RGB triples.
			// For example, packed 0x82 gives n=2, so 3 bits, 8 entries and 24 bytes read.
			if ((((C_Gif.St_gif_frame)V_Image.Obj).f_Packed_f & 0x80) != 0) {
				V_Local_colors_bits = 1L + (((C_Gif.St_gif_frame)V_Image.Obj).f_Packed_f & 7);
				((C_Gif.St_gif_frame)V_Image.Obj).Write.f_Local_colors = true;
				long V_I_to = 1L << (int)(V_Local_colors_bits);
				for (V_I = 1L;V_I <= V_I_to;V_I++){
					if (--AL4_system.global_activity_counter < 0){
						AL4_system.check_long_operation();}
					// Each entry gets a fresh item, and the map receives a clone of a clone, so no
					// map entry is the same object as V_Item.
					AL4_object.Object_assign_hard(ref V_Item, C_Gif.St_color_item.New().Obj);
					((C_Gif.St_color_item)V_Item.Obj).Write.f_R = ((C_Stream)X_In.Obj).Do.M_Read_byte();
					((C_Gif.St_color_item)V_Item.Obj).Write.f_G = ((C_Stream)X_In.Obj).Do.M_Read_byte();
					((C_Gif.St_color_item)V_Item.Obj).Write.f_B = ((C_Stream)X_In.Obj).Do.M_Read_byte();
					((C_Gif.St_gif_frame)V_Image.Obj).Write.f_Color_map.Add(((Structure_any)((Structure_any)V_Item.Obj).Clone().Obj).Clone());}
				}
			// The LZW minimum code size byte leads the output, and the output starts with 1024
			// bytes of capacity.
			V_Code_size = ((C_Stream)X_In.Obj).Do.M_Read_byte();
			((C_Memory_stream_contig)X_Out.Obj).Do.M_Set_capacity(1024L);
			((C_Memory_stream_contig)X_Out.Obj).Do.M_Write_byte(V_Code_size);
			// The loop runs at most once per remaining input byte plus one. Each pass consumes at
			// least its length byte, so this bounds the loop even when no zero terminator appears.
			AL4_object.Object_assign_hard(ref V_In_sz_begin, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
			V_In_sz_begin.Ref_dec_hard();
			AL4_object.Object_assign_hard(ref V_In_sz_end, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
			V_In_sz_end.Ref_dec_hard();
			long V_I_to_limit2 = C_Long_int.M_To_int(V_In_sz_end);
			for (V_I = C_Long_int.M_To_int(V_In_sz_begin);V_I <= V_I_to_limit2;V_I++){
				if (--AL4_system.global_activity_counter < 0){
					AL4_system.check_long_operation();}
				// Each sub-block is a length byte followed by that many data bytes, and a length
				// of 0 is the block terminator.
				V_Len = ((C_Stream)X_In.Obj).Do.M_Read_byte();
				AL4_object.Object_assign_hard(ref V_Pos_s, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
				V_Pos_s.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_Len_l, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
				AL4_object.Object_assign_hard(ref V_Frame_end, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
				AL4_object.Object_assign_hard(ref V_Len_l, C_Long_int.M_To_long_from_int(V_Len).Obj);
				V_Len_l.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_Frame_end, C_Long_int.M__Plus(V_Pos_s, V_Len_l).Obj);
				V_Frame_end.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_Size, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
				V_Size.Ref_dec_hard();
				// If the declared length runs past the end of the input, the frame is flagged
				// corrupt and returned at once. X_Out then holds only the bytes copied so far and
				// misses the final capacity trim.
				if (C_Long_int.M_Compare_to(V_Frame_end, V_Size) > 0L) {
					((C_Gif.St_gif_frame)V_Image.Obj).Write.f_Corrupt = true;
					return V_Image;}
				// Capacity grows to the size needed after this sub-block (current size + 1 length
				// byte + data), rounded up to a multiple of 1024 by ceiling division: (need +
				// 1023) / 1024 * 1024. For example, size 1000 with length 255 needs 1256, and
				// (1256 + 1023) / 1024 = 2 gives 2048. Size 1 with length 255 needs 257 and gets
				// 1024.
				AL4_object.Object_assign_hard(ref V_Out_sz_m, ((C_Memory_stream_contig)X_Out.Obj).Do.M_Size().Obj);
				V_Out_sz_m.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_One, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
				AL4_object.Object_assign_hard(ref V_Out_sz, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
				AL4_object.Object_assign_hard(ref V_One, C_Long_int.M_To_long_from_int(1L).Obj);
				V_One.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_Out_sz, C_Long_int.M__Plus(V_Out_sz_m, V_One).Obj);
				V_Out_sz.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_Len_l2, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
				AL4_object.Object_assign_hard(ref V_Out_sz_len, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
				AL4_object.Object_assign_hard(ref V_Len_l2, C_Long_int.M_To_long_from_int(V_Len).Obj);
				V_Len_l2.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_Out_sz_len, C_Long_int.M__Plus(V_Out_sz, V_Len_l2).Obj);
				V_Out_sz_len.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_Capacity, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
				AL4_object.Object_assign_hard(ref V_Wanted_out_sz_m, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
				AL4_object.Object_assign_hard(ref V_Capacity, C_Long_int.M_To_long_from_int(1024L).Obj);
				V_Capacity.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_Wanted_out_sz_m, C_Long_int.M__Plus(V_Out_sz_len, V_Capacity).Obj);
				V_Wanted_out_sz_m.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_One2, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
				AL4_object.Object_assign_hard(ref V_Wanted_out_size_m1, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
				AL4_object.Object_assign_hard(ref V_One2, C_Long_int.M_To_long_from_int(1L).Obj);
				V_One2.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_Wanted_out_size_m1, C_Long_int.M__Minus1(V_Wanted_out_sz_m, V_One2).Obj);
				V_Wanted_out_size_m1.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_Capacity2, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
				AL4_object.Object_assign_hard(ref V_Wanted_out_sz, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
				AL4_object.Object_assign_hard(ref V_Capacity2, C_Long_int.M_To_long_from_int(1024L).Obj);
				V_Capacity2.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_Wanted_out_sz, C_Long_int.M__Divide(V_Wanted_out_size_m1, V_Capacity2).Obj);
				V_Wanted_out_sz.Ref_dec_hard();
				((C_Memory_stream_contig)X_Out.Obj).Do.M_Set_capacity(C_Long_int.M_To_int(V_Wanted_out_sz) * 1024L);
				((C_Memory_stream_contig)X_Out.Obj).Do.M_Write_byte((byte)V_Len);
				AL4_object.Object_assign_hard(ref V_Pos, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
				V_Pos.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_Len_l3, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
				AL4_object.Object_assign_hard(ref V_Pos2, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
				AL4_object.Object_assign_hard(ref V_Len_l3, C_Long_int.M_To_long_from_int(V_Len).Obj);
				V_Len_l3.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_Pos2, C_Long_int.M__Plus(V_Pos, V_Len_l3).Obj);
				V_Pos2.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref V_Size2, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
				V_Size2.Ref_dec_hard();
				if (C_Long_int.M_Compare_to(V_Pos2, V_Size2) > 0L) {
					AL4_object.Object_assign_hard(ref V_Newpos, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
					V_Newpos.Ref_dec_hard();
					AL4_object.Object_assign_hard(ref V_Ii, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
					V_Ii.Ref_dec_hard();
					AL4_object.Object_assign_hard(ref V_Iii, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
					AL4_object.Object_assign_hard(ref V_Rest, C_Long_int.St_long.NoneObj_St_long.hard_link.Obj);
					AL4_object.Object_assign_hard(ref V_Iii, C_Long_int.M__Minus(V_Ii).Obj);
					V_Iii.Ref_dec_hard();
					AL4_object.Object_assign_hard(ref V_Rest, C_Long_int.M__Plus(V_Newpos, V_Iii).Obj);
					V_Rest.Ref_dec_hard();
					V_Len = C_Long_int.M_To_int(V_Rest);
					((C_Gif.St_gif_frame)V_Image.Obj).Write.f_Corrupt = true;}
				// Copies the data bytes directly from X_In into X_Out. A zero length copies
				// nothing.
				if (V_Len > 0L) {
					AL4_object.Object_assign_hard(ref V_Copy_len, C_Long_int.M_To_long_from_int(V_Len).Obj);
					V_Copy_len.Ref_dec_hard();
					((C_Memory_stream_contig)X_Out.Obj).Do.M_Copy_part_of_stream(X_In, V_Copy_len);}
				// The length byte was written before this test, so a terminating 0 also lands in
				// X_Out. Reaching the end of the input stops the loop as well, possibly without a
				// terminator.
				if (V_Len == 0L || ((C_Stream)X_In.Obj).Do.M_Ended())
					break;}
			// Shrinks the capacity to the bytes actually written, dropping the slack left by the
			// 1024-byte rounding.
			AL4_object.Object_assign_hard(ref V_Out_size, ((C_Memory_stream_contig)X_Out.Obj).Do.M_Size().Obj);
			V_Out_size.Ref_dec_hard();
			((C_Memory_stream_contig)X_Out.Obj).Do.M_Set_capacity(C_Long_int.M_To_int(V_Out_size));
			return V_Image;
			}
			catch(System.OutOfMemoryException V_A)
			{
			// Out-of-memory is reported through Any_exception. It is rethrown when
			// Recursion_counter is above 1; otherwise the NONE frame is returned to signal
			// failure.
			AL4_system.Any_exception(V_A);if (AL4_system.Recursion_counter > 1) {
				throw ;}
			return C_Gif.St_gif_frame.NoneObj_St_gif_frame.hard_link;
			}
			finally
			{
			// The structure temporaries are discarded on every exit, including the corrupt early
			// return and the exception path. V_Image is not in this list because it is the result.
			V_Item.Discard_struct();
			V_In_sz_begin.Discard_struct();
			V_In_sz_end.Discard_struct();
			V_Pos_s.Discard_struct();
			V_Frame_end.Discard_struct();
			V_Size.Discard_struct();
			V_Out_sz_m.Discard_struct();
			V_Out_sz.Discard_struct();
			V_Out_sz_len.Discard_struct();
			V_Wanted_out_sz_m.Discard_struct();
			V_Wanted_out_size_m1.Discard_struct();
			V_Wanted_out_sz.Discard_struct();
			V_Pos.Discard_struct();
			V_Pos2.Discard_struct();
			V_Size2.Discard_struct();
			V_Newpos.Discard_struct();
			V_Ii.Discard_struct();
			V_Rest.Discard_struct();
			V_Copy_len.Discard_struct();
			V_Out_size.Discard_struct();
			V_Iii.Discard_struct();
			V_Len_l3.Discard_struct();
			V_Capacity2.Discard_struct();
			V_One2.Discard_struct();
			V_Capacity.Discard_struct();
			V_Len_l2.Discard_struct();
			V_One.Discard_struct();
			V_Len_l.Discard_struct();
			}}
		
		/// <summary>
		/// Packs red into bits 0-7, green into bits 8-15 and blue into bits 16-23. Because &amp;
		/// binds tighter than |, each channel is masked before they are combined. For example,
		/// R=0x12, G=0x34, B=0x56 gives 0x563412.
		/// </summary>
		public static long M_item_to_rgb(Ref_obj X_Item){long __Result = 0L;
		
			__Result = 0xFF & ((C_Gif.St_color_item)X_Item.Obj).f_R | ((0xFF & ((C_Gif.St_color_item)X_Item.Obj).f_G) << (int)(8)) | ((0xFF & ((C_Gif.St_color_item)X_Item.Obj).f_B) << (int)(16));
			return __Result;}

		/// <summary>
		/// Recognises the looping application extension. It needs type 3, an identifier plus
		/// authentication code that together read NETSCAPE2.0, and a first data sub-block of at
		/// least three bytes whose first byte is 1. For example, a sub-block 01 05 00 passes, and
		/// M_read_data_block records 5 for it in f_Loop_count.
		/// </summary>
		public static bool M_is_loop_extension(Ref_obj X_e){bool __Result = false;
		byte V_B_c = 0;
		string V_Id = "";
		
			// The type and length checks come first, so the string below is built only for
			// application blocks with a usable first sub-block.
			if (((C_Gif.St_extension)X_e.Obj).f_Type != 3 || ((C_Gif.St_extension)X_e.Obj).f_Lines.get_str(0).Length < 3) {
					return __Result;}
			// The eight identifier bytes and three authentication bytes stored by M_read_extension
			// are joined into one 11-character string.
			int V_B1_count = ((C_Gif.St_extension)X_e.Obj).f_App_id.Count;
			for (int V_B1 = 0;V_B1 < V_B1_count;V_B1++){
				V_B_c = ((C_Gif.St_extension)X_e.Obj).f_App_id.get_byte(V_B1);
				if (--AL4_system.global_activity_counter < 0){
					AL4_system.check_long_operation();}
				V_Id += C_Basic_types.M_As_char(V_B_c);}
			int V_B2_count = ((C_Gif.St_extension)X_e.Obj).f_Authent.Count;
			for (int V_B2 = 0;V_B2 < V_B2_count;V_B2++){
				V_Id += C_Basic_types.M_As_char(((C_Gif.St_extension)X_e.Obj).f_Authent.get_byte(V_B2));}
			if (!"NETSCAPE2.0".Equals(V_Id)) {
					return __Result;}
			// The result is true only if the first character of the first sub-block has code 1.
			__Result = "\u0001".Equals(AL4_system.Single_symbol(((C_Gif.St_extension)X_e.Obj).f_Lines.get_str(0), 0));
			return __Result;}
		
		/// <summary>
		/// Reads one extension starting at its label byte and chooses the fields by label. Each
		/// known case reads the fixed fields of its block in file order and, except for the graphic
		/// control case, the trailing data sub-blocks as well. An unknown label leaves f_Type at 0
		/// and reads nothing more, so the stream is left just after the label.
		/// </summary>
		public static Ref_obj M_read_extension(Ref_obj X_In){Ref_obj V_E = C_Gif.St_extension.New();
		byte V_Label = 0;
		long V_I = 0L;
		
			try
			{
			V_Label = ((C_Stream)X_In.Obj).Do.M_Read_byte();
			switch (V_Label){
			// Graphic control blocks have a fixed size, so the block size, packed flags, delay
			// word, transparent index and zero terminator are read directly instead of through
			// M_read_data_block.
			case 0xF9: 
				((C_Gif.St_extension)V_E.Obj).Write.f_Type = 1;
				((C_Gif.St_extension)V_E.Obj).Write.f_Block_size = ((C_Stream)X_In.Obj).Do.M_Read_byte();
				((C_Gif.St_extension)V_E.Obj).Write.f_Packed_f = ((C_Stream)X_In.Obj).Do.M_Read_byte();
				((C_Gif.St_extension)V_E.Obj).Write.f_Delay_time = ((C_Stream)X_In.Obj).Do.M_Read_word();
				((C_Gif.St_extension)V_E.Obj).Write.f_Transp_index = ((C_Stream)X_In.Obj).Do.M_Read_byte();
				((C_Gif.St_extension)V_E.Obj).Write.f_Terminator = ((C_Stream)X_In.Obj).Do.M_Read_byte();
				break;
		// Plain text: four words of grid position and size and four bytes of cell size and colour
		// indices follow the block size, then the text sub-blocks.
		case 1: 
				((C_Gif.St_extension)V_E.Obj).Write.f_Type = 2;
				((C_Gif.St_extension)V_E.Obj).Write.f_Block_size = ((C_Stream)X_In.Obj).Do.M_Read_byte();
				((C_Gif.St_extension)V_E.Obj).Write.f_Left = ((C_Stream)X_In.Obj).Do.M_Read_word();
				((C_Gif.St_extension)V_E.Obj).Write.f_Top = ((C_Stream)X_In.Obj).Do.M_Read_word();
				((C_Gif.St_extension)V_E.Obj).Write.f_Width = ((C_Stream)X_In.Obj).Do.M_Read_word();
				((C_Gif.St_extension)V_E.Obj).Write.f_Height = ((C_Stream)X_In.Obj).Do.M_Read_word();
				((C_Gif.St_extension)V_E.Obj).Write.f_Cell_w = ((C_Stream)X_In.Obj).Do.M_Read_byte();
				((C_Gif.St_extension)V_E.Obj).Write.f_Cell_h = ((C_Stream)X_In.Obj).Do.M_Read_byte();
				((C_Gif.St_extension)V_E.Obj).Write.f_Fore_i = ((C_Stream)X_In.Obj).Do.M_Read_byte();
				((C_Gif.St_extension)V_E.Obj).Write.f_Back_i = ((C_Stream)X_In.Obj).Do.M_Read_byte();
				M_read_data_block(((C_Gif.St_extension)V_E.Obj).f_Lines, ((C_Gif.St_extension)V_E.Obj).f_Loop_count, X_In);
				break;
		// Application: eight identifier bytes and three authentication bytes follow the block
		// size, then the data sub-blocks that M_is_loop_extension inspects.
		case 0xFF: 
				((C_Gif.St_extension)V_E.Obj).Write.f_Type = 3;
				((C_Gif.St_extension)V_E.Obj).Write.f_Block_size = ((C_Stream)X_In.Obj).Do.M_Read_byte();
				for (V_I = 0L;V_I <= 7L;V_I++){
					if (--AL4_system.global_activity_counter < 0){
						AL4_system.check_long_operation();}
					((C_Gif.St_extension)V_E.Obj).Write.f_App_id.Add(((C_Stream)X_In.Obj).Do.M_Read_byte());}
				for (V_I = 0L;V_I <= 2L;V_I++){
					if (--AL4_system.global_activity_counter < 0){
						AL4_system.check_long_operation();}
					((C_Gif.St_extension)V_E.Obj).Write.f_Authent.Add(((C_Stream)X_In.Obj).Do.M_Read_byte());}
				M_read_data_block(((C_Gif.St_extension)V_E.Obj).f_Lines, ((C_Gif.St_extension)V_E.Obj).f_Loop_count, X_In);
				break;
		// A comment has no fixed fields; only its text sub-blocks are read.
		case 0xFE: 
				((C_Gif.St_extension)V_E.Obj).Write.f_Type = 4;
				M_read_data_block(((C_Gif.St_extension)V_E.Obj).f_Lines, ((C_Gif.St_extension)V_E.Obj).f_Loop_count, X_In);
				break;
		}
			return V_E;
			}
			catch(System.OutOfMemoryException V_A)
			{
			AL4_system.Any_exception(V_A);if (AL4_system.Recursion_counter > 1) {
				throw ;}
			// On out-of-memory, a nested call rethrows and an outer one returns the NONE
			// extension.
			return C_Gif.St_extension.NoneObj_St_extension.hard_link;
			}}
		
		/// <summary>
		/// Reads data sub-blocks until the zero terminator or the end of the input. For each block
		/// it appends the bytes to X_Lines as a string of one char per byte, and appends to
		/// X_Loop_count a 16-bit value built from bytes 1 and 2. Both arrays therefore gain one
		/// entry per sub-block, and the loop is bounded by the bytes left in the stream. On
		/// out-of-memory the entries read so far are kept and the method returns, unless
		/// Recursion_counter is above 1.
		/// </summary>
		public static void M_read_data_block(ArrayStr X_Lines, ArrayInt X_Loop_count, Ref_obj X_In){Ref_obj V_In_sz_begin = C_Long_int.St_long.New();
		Ref_obj V_In_sz_end = C_Long_int.St_long.New();
		long V_Len = 0L;
		DynAByte V_Tmp_s = new DynAByte();
		string V_S = "";
		byte V_B_c = 0;
		
			try
			{
			try
			{
			AL4_object.Object_assign_hard(ref V_In_sz_begin, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
			V_In_sz_begin.Ref_dec_hard();
			AL4_object.Object_assign_hard(ref V_In_sz_end, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
			V_In_sz_end.Ref_dec_hard();
			long V_I_to_limit = C_Long_int.M_To_int(V_In_sz_end);
			for (long V_I = C_Long_int.M_To_int(V_In_sz_begin);V_I <= V_I_to_limit;V_I++){
				if (--AL4_system.global_activity_counter < 0){
					AL4_system.check_long_operation();}
				V_Len = ((C_Stream)X_In.Obj).Do.M_Read_byte();
				if (V_Len == 0L || ((C_Stream)X_In.Obj).Do.M_Ended())
					break;
				// The buffer is emptied before each sub-block so that V_Tmp_s holds only that
				// block's bytes.
				V_Tmp_s.Delete_range(0, 2147483647L);
				((C_Stream)X_In.Obj).Do.M_Load_bytes(V_Tmp_s, V_Len);
				V_S = "";
				int V_I1_count = V_Tmp_s.Count;
				for (int V_I1 = 0;V_I1 < V_I1_count;V_I1++){
					V_B_c = V_Tmp_s.get_byte(V_I1);
					if (--AL4_system.global_activity_counter < 0){
						AL4_system.check_long_operation();}
					V_S += C_Basic_types.M_As_char(V_B_c);}
				X_Lines.Add(V_S);
				// Bytes 1 and 2 are read low byte first: a sub-block 01 0A 00 yields 10, and 01 00
				// 01 yields 256.
				X_Loop_count.Add(V_Tmp_s.get_byte(1) | (V_Tmp_s.get_byte(2) << 8));}
			}
			catch(System.OutOfMemoryException V_A)
			{
			AL4_system.Any_exception(V_A);if (AL4_system.Recursion_counter > 1) {
				throw ;}
			return ;
			}
			}
			finally
			{
			V_In_sz_begin.Discard_struct();
			V_In_sz_end.Discard_struct();
			V_Tmp_s.Clear();
			}}

		/// <summary>
		/// Fills the name tables indexed by their codes and sets DATA to a single empty string. As
		/// a static constructor, it runs before any static member of C_Gif is first used.
		/// </summary>
		static C_Gif(){
			First_localize_item_C_Gif = 0;
			Names_E_gif_code = new string[]{"'GIF_BOTH'", "'GIF_NATIVE'", "'GIF_AL4'"};
			Names_E_disposal = new string[]{"'UNDEFINED'", "'LEAVE'", "'RESTORE_BACK'", "'RESTORE_PREV'"};
			Names_E_extension_type = new string[]{"'UNKNOWN'", "'GRAPHIC'", "'PLAIN_TEXT'", "'APPLICATION'", "'COMMENT'"};
			DATA = new FixAStr(new string[]{""});
		}

		/// <summary>
		/// Holds one frame. M_read_image_stream fills the descriptor values (position, size, packed
		/// flags, interlace and local colour map). The other fields hold delay, disposal,
		/// transparency, the extension list, and references to the frame's bitmap and compressed
		/// data.
		/// </summary>
		public class St_gif_frame :Structure_any
		{
			public long f_Index;
			public bool f_Corrupt;
			public Ref_obj f_Bitmap_;
			public Ref_obj f_Top_left;
			public Ref_obj f_Extensions;
			public long f_Delay;
			public byte f_Disposal_method;
			public long f_Transp_color;
			public long f_Transp_i;
			public bool f_Transparent;
			public bool f_Really_transp;
			public bool f_Interlaced;
			public bool f_Local_colors;
			public Ref_obj f_Data_;
			public long f_Size_w;
			public long f_Size_h;
			public byte f_Packed_f;
			public DynAObjHard f_Color_map;
			public static C_Gif.St_gif_frame NoneObj_St_gif_frame;
			public static C_Gif.St_gif_frame DummyObj_St_gif_frame;

			public St_gif_frame(){
				f_Color_map = DynAObjHard.new_DynAStruct(C_Gif.St_color_item.NoneObj_St_color_item.hard_link);
			}

			/// <summary>
			/// Copies the value fields and clones the top-left point, the extension list and the
			/// colour map. The bitmap and data fields instead become weak references to the
			/// source's own objects, not copies. Both links of the clone are IS_WEAK.
			/// </summary>
			public override Ref_obj Clone(){
				C_Gif.St_gif_frame V_Obj = new C_Gif.St_gif_frame();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				V_Obj.f_Index = f_Index;
				V_Obj.f_Corrupt = f_Corrupt;
				// The field starts at its class's NONE instance, and the weak assignment then
				// points it at the source's object.
				V_Obj.f_Bitmap_ = ((C_Bitmap)f_Bitmap_.Obj).NONE_obj_instance();
				AL4_object.Object_assign_weak(ref V_Obj.f_Bitmap_, f_Bitmap_.Obj);
				V_Obj.f_Top_left = ((Structure_any)f_Top_left.Obj).Clone();
				V_Obj.f_Extensions = ((Structure_any)f_Extensions.Obj).Clone();
				V_Obj.f_Delay = f_Delay;
				V_Obj.f_Disposal_method = f_Disposal_method;
				V_Obj.f_Transp_color = f_Transp_color;
				V_Obj.f_Transp_i = f_Transp_i;
				V_Obj.f_Transparent = f_Transparent;
				V_Obj.f_Really_transp = f_Really_transp;
				V_Obj.f_Interlaced = f_Interlaced;
				V_Obj.f_Local_colors = f_Local_colors;
				V_Obj.f_Data_ = ((C_Memory_stream_contig)f_Data_.Obj).NONE_obj_instance();
				AL4_object.Object_assign_weak(ref V_Obj.f_Data_, f_Data_.Obj);
				V_Obj.f_Size_w = f_Size_w;
				V_Obj.f_Size_h = f_Size_h;
				V_Obj.f_Packed_f = f_Packed_f;
				V_Obj.f_Color_map = (DynAObjHard)f_Color_map.Clone_struct_array();
				return V_Obj.hard_link;
			}

			public C_Gif.St_gif_frame Write {
				get { return (C_Gif.St_gif_frame)write; }
				set { write = value; }
			}

			/// <summary>
			/// Unlike C_Gif.New, this uses weak links for both the hard and weak link, and no
			/// method object is attached.
			/// </summary>
			public static Ref_obj New(){
				C_Gif.St_gif_frame V_Obj = new C_Gif.St_gif_frame();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				Do_init_fields_simple(V_Obj);
				Do_init_fields_not_simple(V_Obj);
				return V_Obj.hard_link;
			}

			public static void Do_init_fields_simple(C_Gif.St_gif_frame Result){
				Result.f_Index = 0L;
				Result.f_Corrupt = false;
				Result.f_Delay = 0L;
				Result.f_Disposal_method = 0;
				Result.f_Transp_color = 0L;
				Result.f_Transp_i = 0L;
				Result.f_Transparent = false;
				Result.f_Really_transp = false;
				Result.f_Interlaced = false;
				Result.f_Local_colors = false;
				Result.f_Size_w = 0L;
				Result.f_Size_h = 0L;
				Result.f_Packed_f = 0;
			}

			/// <summary>
			/// Bitmap and data start as NONE objects, and M_read_image_stream leaves them
			/// unchanged. The top-left point and extension list are new structures.
			/// </summary>
			public static void Do_init_fields_not_simple(C_Gif.St_gif_frame Result){
				Result.f_Bitmap_ = C_Bitmap.NoneObj_C_Bitmap.hard_link;
				Result.f_Top_left = C_Geometry.St_point.New();
				Result.f_Extensions = C_Gif.St_extensions.New();
				Result.f_Data_ = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
				Result.f_Color_map = new DynAObjHard(C_Gif.St_color_item.NoneObj_St_color_item.hard_link);
			}

			public static Ref_obj New_nofields(){
				C_Gif.St_gif_frame V_Obj = new C_Gif.St_gif_frame();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				return V_Obj.hard_link;
			}

			public static Ref_obj New_owned(Ref_obj owner){
				Ref_obj V_Ref = New();
				V_Ref.Obj.Owned_by(owner);
				return V_Ref;
			}

			/// <summary>
			/// Sets up the NONE frame with count -1 and the NONE flag; writes through its Write
			/// property go to the dummy frame.
			/// </summary>
			public static void init_class_St_gif_frame(){
				NoneObj_St_gif_frame = (C_Gif.St_gif_frame)New_nofields().Obj;
				NoneObj_St_gif_frame.hard_link.Count = -1;
				NoneObj_St_gif_frame.Is_NONE_object = true;
				DummyObj_St_gif_frame = (C_Gif.St_gif_frame)New_nofields().Obj;
				NoneObj_St_gif_frame.write = DummyObj_St_gif_frame;
			}

			public override AL4_object NONE_base_obj(){
				return null;
			}

			public override Ref_obj NONE_obj_instance(){
				return NoneObj_St_gif_frame.hard_link;
			}
		}

		/// <summary>
		/// Logical screen values; C_Gif.F_Scr holds one, created by C_Gif.New with every field 0.
		/// </summary>
		public class St_screen_descriptor :Structure_any
		{
			public long f_W;
			public long f_H;
			public long f_IPacked_f;
			public long f_Back_index;
			public long f_Aspect_r;
			public static C_Gif.St_screen_descriptor NoneObj_St_screen_descriptor;
			public static C_Gif.St_screen_descriptor DummyObj_St_screen_descriptor;

			public St_screen_descriptor(){
			}

			/// <summary>
			/// Every field is a long, so the clone shares nothing with the source.
			/// </summary>
			public override Ref_obj Clone(){
				C_Gif.St_screen_descriptor V_Obj = new C_Gif.St_screen_descriptor();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				V_Obj.f_W = f_W;
				V_Obj.f_H = f_H;
				V_Obj.f_IPacked_f = f_IPacked_f;
				V_Obj.f_Back_index = f_Back_index;
				V_Obj.f_Aspect_r = f_Aspect_r;
				return V_Obj.hard_link;
			}

			public C_Gif.St_screen_descriptor Write {
				get { return (C_Gif.St_screen_descriptor)write; }
				set { write = value; }
			}

			public static Ref_obj New(){
				C_Gif.St_screen_descriptor V_Obj = new C_Gif.St_screen_descriptor();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				Do_init_fields_simple(V_Obj);
				Do_init_fields_not_simple(V_Obj);
				return V_Obj.hard_link;
			}

			public static void Do_init_fields_simple(C_Gif.St_screen_descriptor Result){
				Result.f_W = 0L;
				Result.f_H = 0L;
				Result.f_IPacked_f = 0L;
				Result.f_Back_index = 0L;
				Result.f_Aspect_r = 0L;
			}

			public static void Do_init_fields_not_simple(C_Gif.St_screen_descriptor Result){
			}

			public static Ref_obj New_nofields(){
				C_Gif.St_screen_descriptor V_Obj = new C_Gif.St_screen_descriptor();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				return V_Obj.hard_link;
			}

			public static Ref_obj New_owned(Ref_obj owner){
				Ref_obj V_Ref = New();
				V_Ref.Obj.Owned_by(owner);
				return V_Ref;
			}

			/// <summary>
			/// Same NONE and dummy setup as the other structures, so writes through the NONE
			/// descriptor land on the dummy.
			/// </summary>
			public static void init_class_St_screen_descriptor(){
				NoneObj_St_screen_descriptor = (C_Gif.St_screen_descriptor)New_nofields().Obj;
				NoneObj_St_screen_descriptor.hard_link.Count = -1;
				NoneObj_St_screen_descriptor.Is_NONE_object = true;
				DummyObj_St_screen_descriptor = (C_Gif.St_screen_descriptor)New_nofields().Obj;
				NoneObj_St_screen_descriptor.write = DummyObj_St_screen_descriptor;
			}

			public override AL4_object NONE_base_obj(){
				return null;
			}

			public override Ref_obj NONE_obj_instance(){
				return NoneObj_St_screen_descriptor.hard_link;
			}
		}

		/// <summary>
		/// One palette entry of three bytes in R, G, B order, as read from a colour table;
		/// M_item_to_rgb packs it into an integer.
		/// </summary>
		public class St_color_item :Structure_any
		{
			public byte f_R;
			public byte f_G;
			public byte f_B;
			public static C_Gif.St_color_item NoneObj_St_color_item;
			public static C_Gif.St_color_item DummyObj_St_color_item;

			public St_color_item(){
			}

			/// <summary>
			/// Copies the three channel bytes into a new item, so changing the clone leaves the
			/// source unchanged.
			/// </summary>
			public override Ref_obj Clone(){
				C_Gif.St_color_item V_Obj = new C_Gif.St_color_item();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				V_Obj.f_R = f_R;
				V_Obj.f_G = f_G;
				V_Obj.f_B = f_B;
				return V_Obj.hard_link;
			}

			public C_Gif.St_color_item Write {
				get { return (C_Gif.St_color_item)write; }
				set { write = value; }
			}

			public static Ref_obj New(){
				C_Gif.St_color_item V_Obj = new C_Gif.St_color_item();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				Do_init_fields_simple(V_Obj);
				Do_init_fields_not_simple(V_Obj);
				return V_Obj.hard_link;
			}

			public static void Do_init_fields_simple(C_Gif.St_color_item Result){
				Result.f_R = 0;
				Result.f_G = 0;
				Result.f_B = 0;
			}

			public static void Do_init_fields_not_simple(C_Gif.St_color_item Result){
			}

			public static Ref_obj New_nofields(){
				C_Gif.St_color_item V_Obj = new C_Gif.St_color_item();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				return V_Obj.hard_link;
			}

			public static Ref_obj New_owned(Ref_obj owner){
				Ref_obj V_Ref = New();
				V_Ref.Obj.Owned_by(owner);
				return V_Ref;
			}

			/// <summary>
			/// The NONE colour item is the default element of every colour map array created in
			/// this file.
			/// </summary>
			public static void init_class_St_color_item(){
				NoneObj_St_color_item = (C_Gif.St_color_item)New_nofields().Obj;
				NoneObj_St_color_item.hard_link.Count = -1;
				NoneObj_St_color_item.Is_NONE_object = true;
				DummyObj_St_color_item = (C_Gif.St_color_item)New_nofields().Obj;
				NoneObj_St_color_item.write = DummyObj_St_color_item;
			}

			public override AL4_object NONE_base_obj(){
				return null;
			}

			public override Ref_obj NONE_obj_instance(){
				return NoneObj_St_color_item.hard_link;
			}
		}

		/// <summary>
		/// List of St_extension values kept per frame; Clone copies the list through
		/// Clone_struct_array.
		/// </summary>
		public class St_extensions :Structure_any
		{
			public DynAObjHard f_E;
			public static C_Gif.St_extensions NoneObj_St_extensions;
			public static C_Gif.St_extensions DummyObj_St_extensions;

			public St_extensions(){
				f_E = DynAObjHard.new_DynAStruct(C_Gif.St_extension.NoneObj_St_extension.hard_link);
			}

			public override Ref_obj Clone(){
				C_Gif.St_extensions V_Obj = new C_Gif.St_extensions();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				V_Obj.f_E = (DynAObjHard)f_E.Clone_struct_array();
				return V_Obj.hard_link;
			}

			public C_Gif.St_extensions Write {
				get { return (C_Gif.St_extensions)write; }
				set { write = value; }
			}

			public static Ref_obj New(){
				C_Gif.St_extensions V_Obj = new C_Gif.St_extensions();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				Do_init_fields_simple(V_Obj);
				Do_init_fields_not_simple(V_Obj);
				return V_Obj.hard_link;
			}

			public static void Do_init_fields_simple(C_Gif.St_extensions Result){
			}

			public static void Do_init_fields_not_simple(C_Gif.St_extensions Result){
				// Replaces the list made by the constructor with a new empty one whose default
				// element is the NONE extension.
				Result.f_E = new DynAObjHard(C_Gif.St_extension.NoneObj_St_extension.hard_link);
			}

			public static Ref_obj New_nofields(){
				C_Gif.St_extensions V_Obj = new C_Gif.St_extensions();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				return V_Obj.hard_link;
			}

			public static Ref_obj New_owned(Ref_obj owner){
				Ref_obj V_Ref = New();
				V_Ref.Obj.Owned_by(owner);
				return V_Ref;
			}

			/// <summary>
			/// Sets up the NONE extension list, which redirects writes to its dummy.
			/// </summary>
			public static void init_class_St_extensions(){
				NoneObj_St_extensions = (C_Gif.St_extensions)New_nofields().Obj;
				NoneObj_St_extensions.hard_link.Count = -1;
				NoneObj_St_extensions.Is_NONE_object = true;
				DummyObj_St_extensions = (C_Gif.St_extensions)New_nofields().Obj;
				NoneObj_St_extensions.write = DummyObj_St_extensions;
			}

			public override AL4_object NONE_base_obj(){
				return null;
			}

			public override Ref_obj NONE_obj_instance(){
				return NoneObj_St_extensions.hard_link;
			}
		}

		/// <summary>
		/// One parsed extension block. Which fields matter depends on f_Type: delay and transparent
		/// index for 1, grid and cell fields for 2, identifier and authentication bytes for 3.
		/// f_Lines and f_Loop_count get one entry per data sub-block.
		/// </summary>
		public class St_extension :Structure_any
		{
			public byte f_Type;
			public DynAStr f_Lines;
			public DynAInt f_Loop_count;
			public byte f_Block_size;
			public byte f_Packed_f;
			public long f_Delay_time;
			public long f_Transp_index;
			public byte f_Terminator;
			public long f_Left;
			public long f_Top;
			public long f_Width;
			public long f_Height;
			public long f_Cell_w;
			public long f_Cell_h;
			public long f_Fore_i;
			public long f_Back_i;
			public DynAByte f_App_id;
			public DynAByte f_Authent;
			public static C_Gif.St_extension NoneObj_St_extension;
			public static C_Gif.St_extension DummyObj_St_extension;

			public St_extension(){
				f_Lines = new DynAStr();
				f_Loop_count = new DynAInt();
				f_App_id = new DynAByte();
				f_Authent = new DynAByte();
			}

			/// <summary>
			/// Value fields are copied and each array goes through Clone_array, so the clone's
			/// sub-block lists, identifier and authentication bytes are separate arrays.
			/// </summary>
			public override Ref_obj Clone(){
				C_Gif.St_extension V_Obj = new C_Gif.St_extension();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				V_Obj.f_Type = f_Type;
				V_Obj.f_Lines = (DynAStr)f_Lines.Clone_array();
				V_Obj.f_Loop_count = (DynAInt)f_Loop_count.Clone_array();
				V_Obj.f_Block_size = f_Block_size;
				V_Obj.f_Packed_f = f_Packed_f;
				V_Obj.f_Delay_time = f_Delay_time;
				V_Obj.f_Transp_index = f_Transp_index;
				V_Obj.f_Terminator = f_Terminator;
				V_Obj.f_Left = f_Left;
				V_Obj.f_Top = f_Top;
				V_Obj.f_Width = f_Width;
				V_Obj.f_Height = f_Height;
				V_Obj.f_Cell_w = f_Cell_w;
				V_Obj.f_Cell_h = f_Cell_h;
				V_Obj.f_Fore_i = f_Fore_i;
				V_Obj.f_Back_i = f_Back_i;
				V_Obj.f_App_id = (DynAByte)f_App_id.Clone_array();
				V_Obj.f_Authent = (DynAByte)f_Authent.Clone_array();
				return V_Obj.hard_link;
			}

			public C_Gif.St_extension Write {
				get { return (C_Gif.St_extension)write; }
				set { write = value; }
			}

			public static Ref_obj New(){
				C_Gif.St_extension V_Obj = new C_Gif.St_extension();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				Do_init_fields_simple(V_Obj);
				Do_init_fields_not_simple(V_Obj);
				return V_Obj.hard_link;
			}

			public static void Do_init_fields_simple(C_Gif.St_extension Result){
				Result.f_Type = 0;
				Result.f_Block_size = 0;
				Result.f_Packed_f = 0;
				Result.f_Delay_time = 0L;
				Result.f_Transp_index = 0L;
				Result.f_Terminator = 0;
				Result.f_Left = 0L;
				Result.f_Top = 0L;
				Result.f_Width = 0L;
				Result.f_Height = 0L;
				Result.f_Cell_w = 0L;
				Result.f_Cell_h = 0L;
				Result.f_Fore_i = 0L;
				Result.f_Back_i = 0L;
			}

			/// <summary>
			/// Gives the four arrays fresh empty instances, replacing those made by the
			/// constructor.
			/// </summary>
			public static void Do_init_fields_not_simple(C_Gif.St_extension Result){
				Result.f_Lines = new DynAStr();
				Result.f_Loop_count = new DynAInt();
				Result.f_App_id = new DynAByte();
				Result.f_Authent = new DynAByte();
			}

			public static Ref_obj New_nofields(){
				C_Gif.St_extension V_Obj = new C_Gif.St_extension();
				V_Obj.hard_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.weak_link = new Ref_obj(V_Obj, IS_WEAK);
				V_Obj.Write = V_Obj;
				return V_Obj.hard_link;
			}

			public static Ref_obj New_owned(Ref_obj owner){
				Ref_obj V_Ref = New();
				V_Ref.Obj.Owned_by(owner);
				return V_Ref;
			}

			/// <summary>
			/// Sets up the NONE extension that serves as the default element of St_extensions.f_E;
			/// its writes go to the dummy.
			/// </summary>
			public static void init_class_St_extension(){
				NoneObj_St_extension = (C_Gif.St_extension)New_nofields().Obj;
				NoneObj_St_extension.hard_link.Count = -1;
				NoneObj_St_extension.Is_NONE_object = true;
				DummyObj_St_extension = (C_Gif.St_extension)New_nofields().Obj;
				NoneObj_St_extension.write = DummyObj_St_extension;
			}

			public override AL4_object NONE_base_obj(){
				return null;
			}

			public override Ref_obj NONE_obj_instance(){
				return NoneObj_St_extension.hard_link;
			}
		}
	}
}
