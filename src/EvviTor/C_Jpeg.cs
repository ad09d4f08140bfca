// EvviTor: C_Jpeg, reading JPEG images into a C_Bitmap.
using AL4;

namespace EvviTor {
	/// <summary>
	/// Loads a JPEG file or stream into a C_Bitmap. M_From_file opens a C_File_stream and passes it
	/// to M_From_stream, which makes a 1 x 1 bitmap and lets C_AL4_drawing decode into its handle.
	/// Both return the NONE bitmap when decoding does not succeed. The rest is the object plumbing:
	/// hard and weak links, the NONE and dummy instances, and a methods class.
	/// </summary>
	public class Methods_C_Jpeg : Methods_AL4_object {
		public new C_Jpeg THIS {
			// A cleared This_obj yields the NONE C_Jpeg rather than null.
			get { return This_obj == null ? C_Jpeg.NoneObj_C_Jpeg : (C_Jpeg)This_obj; }
		}
		public Methods_C_Jpeg(C_Jpeg obj_this) { This_obj = obj_this; }
		public Methods_C_Jpeg() { }
	}
	public class C_Jpeg : AL4_object {
		public static int First_localize_item_C_Jpeg;
		public new C_Jpeg Write {
			get { return (C_Jpeg)write; }
			set { write = value; }
		}
		/// <summary>
		/// The weak link must exist before Do.This_obj is set from it, and field init runs after
		/// that; the caller gets the hard link.
		/// </summary>
		public static Ref_obj New() {
			C_Jpeg Result = new C_Jpeg();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_Jpeg Result) {
		}
		public static void Do_init_fields_not_simple(C_Jpeg Result) {
		}
		/// <summary>
		/// Links only, with an IS_HARD_EXTERNAL hard link and no field init; init_class_C_Jpeg
		/// builds its NONE and dummy instances this way.
		/// </summary>
		public static Ref_obj New_nofields() {
			C_Jpeg Result = new C_Jpeg();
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
		public static C_Jpeg NoneObj_C_Jpeg;
		public static C_Jpeg DummyObj_C_Jpeg;
		public static void init_class_C_Jpeg() {
			NoneObj_C_Jpeg = (C_Jpeg)New_nofields().Obj;
			// A count of -1 marks the NONE instance; its writes go to the dummy, and both get
			// Noneclass_C_Jpeg, whose Erase does nothing.
			NoneObj_C_Jpeg.hard_link.Count = -1;
			NoneObj_C_Jpeg.Is_NONE_object = true;
			DummyObj_C_Jpeg = (C_Jpeg)New_nofields().Obj;
			NoneObj_C_Jpeg.write = DummyObj_C_Jpeg;
			NoneObj_C_Jpeg.DO = new Noneclass_C_Jpeg(NoneObj_C_Jpeg);
			DummyObj_C_Jpeg.DO = new Noneclass_C_Jpeg(DummyObj_C_Jpeg);
		}
		/// <summary>
		/// Null, since C_Jpeg derives straight from AL4_object and has no base NONE object.
		/// </summary>
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Jpeg.hard_link;
		}
		public new Methods_C_Jpeg Do {
			get { return (Methods_C_Jpeg)DO; }
		}
		public static FixAStr DATA = new FixAStr(new string[]{""});
		public C_Jpeg() { DO = new Methods_C_Jpeg(this); }
		// X_Option: E_reduce_size of C_Bitmap (FULL, HALF, QUAR, EIGH), as C_Png.M_From_file
		public static Ref_obj M_From_file(string X_Path, byte X_Option) {
			// Starts as the NONE bitmap, which is what the caller gets when decoding does not
			// succeed.
			Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			Ref_obj Stream = C_File_stream.NoneObj_C_File_stream.hard_link;
			try {
				// Each call result is assigned into a hard slot and then decremented; the finally
				// releases the stream on every path, even when decoding throws.
				AL4_object.Object_assign_hard(ref Stream, C_File_stream.M_Read_file_stream(X_Path).Obj);
				Stream.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref Result, M_From_stream(Stream, X_Option).Obj);
				Result.Ref_dec_hard();
			} finally {
				Stream.Ref_dec_hard();
			}
			return Result;
		}
		public static Ref_obj M_From_stream(Ref_obj X_S, byte X_Option) {
			Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			Ref_obj Bmp = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			try {
				AL4_object.Object_assign_hard(ref Bmp, C_Bitmap.M_New_bitmap(1, 1, 0).Obj);
				Bmp.Ref_dec_hard();
				// The option becomes a power of two, so option 3 passes 8; only on success does
				// Result take the bitmap.
				if (C_AL4_drawing.M_Get_jpeg_from_stream_ex(X_S, ((C_Bitmap)Bmp.Obj).F_Handle, 1L << X_Option)) {
					AL4_object.Object_assign_hard(ref Result, Bmp.Obj);
				}
				return Result;
			} finally {
				// Runs on every path, after the return value has been taken.
				Bmp.Ref_dec_hard();
			}
		}
	}
	public class Noneclass_C_Jpeg : Methods_C_Jpeg {
		public Noneclass_C_Jpeg(C_Jpeg obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
}
