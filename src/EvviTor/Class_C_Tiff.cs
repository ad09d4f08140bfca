/*
 * Loads a TIFF image into a C_Bitmap, either from a file path or from an open C_File_stream. The
 * file path route opens a stream through C_File_stream, then follows the same stream route. The
 * stream route makes a 1x1 bitmap and lets C_AL4_drawing fill its handle from the stream. Each
 * local starts as a NONE link, is filled through Object_assign_hard, and is released in finally.
 * When decoding fails, the NONE bitmap's hard link is returned instead of an image.
 */
using AL4;
using System.Drawing;
using System.Drawing.Imaging;
namespace EvviTor
{
	public class Methods_C_Tiff : Methods_AL4_object
	{
		public C_Tiff THIS
		{
			get
			{
				if (this.This_obj == null)
					return C_Tiff.NoneObj_C_Tiff;
				return (C_Tiff) this.This_obj;
			}
		}
		public Methods_C_Tiff(C_Tiff obj_this)
		{
			this.This_obj = obj_this;
		}
		public Methods_C_Tiff()
		{
		}
	}
	public class C_Tiff : AL4_object
	{
		// class C_Tiff
		public static int First_localize_item_C_Tiff = 0; // to static int-constructor 

		public static C_Tiff NoneObj_C_Tiff; // to static obj-constructor 

		public static C_Tiff DummyObj_C_Tiff; // to static obj-constructor 
		public static FixAStr DATA; // to static str-constructor 
		public C_Tiff Write
		{ 
			get { return (C_Tiff) write; }
			set { write = value; }
		}
		public static Ref_obj New()
		{
			C_Tiff Result = new C_Tiff();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			// inline-extended_fields-constructor 
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link; // allocate
		}
		public static void Do_init_fields_simple(C_Tiff Result)
		{
		}
		public static void Do_init_fields_not_simple(C_Tiff Result)
		{
		}

		public static Ref_obj New_nofields()
		{
			C_Tiff Result = new C_Tiff();
			Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link; // allocate
		}
		// in owner's area as subobject
		public static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj New_owned;
			New_owned = New();
			New_owned.Obj.Owned_by(owner);
			return New_owned; // allocate;empty
		} // New_owned



		// to static-constructor
		public static void init_class_C_Tiff()
		{
			NoneObj_C_Tiff = (C_Tiff) New_nofields().Obj;
			NoneObj_C_Tiff.hard_link.Count = -1; // for correct error_diagnostics 
			NoneObj_C_Tiff.Is_NONE_object = true;
			DummyObj_C_Tiff = (C_Tiff) New_nofields().Obj;
			NoneObj_C_Tiff.write = DummyObj_C_Tiff;
			NoneObj_C_Tiff.DO = new Noneclass_C_Tiff(NoneObj_C_Tiff);
			DummyObj_C_Tiff.DO = new Noneclass_C_Tiff(DummyObj_C_Tiff);
		}
		public override AL4_object NONE_base_obj()
		{
			return null;
		}
		public override Ref_obj NONE_obj_instance()
		{
			return NoneObj_C_Tiff.hard_link;
		}
		public Methods_C_Tiff Do
		{
			get { return (Methods_C_Tiff)this.DO; }
		}
		public C_Tiff()
		{
			this.DO = new Methods_C_Tiff(this);
		}
		/// <summary>
		/// Opens the file as a stream, passes it to M_From_stream and returns that result. The
		/// stream link is released in finally.
		/// </summary>
		public static Ref_obj M_From_file(string X_Path)
		{
			Ref_obj L_Bmp = C_Bitmap.NoneObj_C_Bitmap.hard_link; // Loc_obj_var 
			Ref_obj L_St = C_File_stream.NoneObj_C_File_stream.hard_link; // Loc_obj_var 
			try
			{
				AL4_object.Object_assign_hard(ref L_St,
					C_File_stream.M_Read_file_stream(X_Path).Obj);
				L_St.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref L_Bmp,
					M_From_stream(L_St).Obj);
				L_Bmp.Ref_dec_hard();
				return L_Bmp;
			}
			finally
			{
				L_St.Ref_dec_hard();
			}
		} // M_From_file

		/// <summary>
		/// The 1x1 bitmap only supplies a handle for M_Get_tiff_from_stream to fill. L_Bmp takes it
		/// only when that call returns true; otherwise the NONE bitmap comes back.
		/// </summary>
		public static Ref_obj M_From_stream(Ref_obj X_S)
		{
			Ref_obj L_Bmp = C_Bitmap.NoneObj_C_Bitmap.hard_link; // Loc_obj_var 
			Ref_obj Bitmap = C_Bitmap.NoneObj_C_Bitmap.hard_link; // Loc_obj_var 
			try
			{
				AL4_object.Object_assign_hard(ref Bitmap,
					C_Bitmap.M_New_bitmap(1, 1, 0).Obj);
				Bitmap.Ref_dec_hard();
				if (C_AL4_drawing.M_Get_tiff_from_stream(X_S,
					((C_Bitmap) Bitmap.Obj).F_Handle))
					AL4_object.Object_assign_hard(ref L_Bmp, Bitmap.Obj);
				return L_Bmp;
			}
			finally
			{
				Bitmap.Ref_dec_hard();
			}
		} // M_From_stream
		static C_Tiff()
		{
			First_localize_item_C_Tiff = 0; // to static int-constructor 
			DATA = new FixAStr(new string[] {
			""}); // to static str-constructor 
		}
	}
	/// <summary>
	/// Method object for the sentinels; Erase is overridden to do nothing.
	/// </summary>
	public class Noneclass_C_Tiff : Methods_C_Tiff
	{
		public Noneclass_C_Tiff(C_Tiff obj_this) : base(obj_this)
		{
		}
		public override void Erase()
		{
		}
	}
}
