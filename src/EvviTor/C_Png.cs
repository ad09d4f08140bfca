/*
 * Loads PNG images into bitmap objects and provides the object scaffolding the AL4 runtime uses
 * for this class. M_From_file opens a file stream and hands it to M_From_stream. M_From_stream
 * creates a 1 by 1 bitmap and asks the drawing layer to fill that bitmap's handle from the stream.
 * When the drawing call reports failure, both return the None bitmap's hard link instead of a new
 * bitmap. THIS and NONE_obj_instance read NoneObj_C_Png, which is null until init_class_C_Png has
 * run.
 */
namespace EvviTor
{
	public class Methods_C_Png 
	:
	AL4.Methods_AL4_object
	{
		public EvviTor.C_Png THIS
		{
			get
			{
				// With no bound instance, the getter yields the class's None object instead of
				// null.
				if (this.This_obj == null) return C_Png.NoneObj_C_Png;
				return (EvviTor.C_Png) this.This_obj;
			}
		}
		public
		Methods_C_Png(
			EvviTor.C_Png obj_this
			)
		{
			this.This_obj = obj_this;
		}
		public 
		Methods_C_Png():base(){}
	}
	public class C_Png 
	:
	AL4.AL4_object{
	public static int First_localize_item_C_Png;
	public static EvviTor.C_Png
	NoneObj_C_Png;
	public static EvviTor.C_Png
	DummyObj_C_Png;
	public static AL4.FixAStr DATA = new AL4.FixAStr(
		"");
	public new EvviTor.C_Png Write
	{
		get
		{
			return (EvviTor.C_Png) this.write;
		}
		set
		{
			this.write = value;
		}
	}
	public static new AL4.Ref_obj 
	New()
	{
		EvviTor.C_Png Result
		= new EvviTor.C_Png();
		// The hard link gets flag 0x0 here but 0x2 in New_nofields, while the weak link uses 0x1
		// in both.
		Result.hard_link = new AL4.Ref_obj(Result, 0x0);
		Result.weak_link = new AL4.Ref_obj(Result, 0x1);
		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;
		Do_init_fields_simple(Result);
		Do_init_fields_not_simple(Result);
		return Result.hard_link;
	}
	public static
	void
	Do_init_fields_simple(
		EvviTor.C_Png Result
		)
	{}
	public static
	void
	Do_init_fields_not_simple(
		EvviTor.C_Png Result
		)
	{}
	public static new AL4.Ref_obj 
	New_nofields()
	{
		EvviTor.C_Png Result
		= new EvviTor.C_Png();
		// Unlike New, both field-initialising steps are skipped; init_class_C_Png builds the None
		// and Dummy objects this way.
		Result.hard_link = new AL4.Ref_obj(Result, 0x2);
		Result.weak_link = 
			new AL4.Ref_obj(Result, 0x1);
		Result.Write = Result;
		Result.Do.This_obj = 
			Result.weak_link.Obj;
		return Result.hard_link;
	}
	public static new AL4.Ref_obj 
	New_owned(
		AL4.Ref_obj owner
		)
		{
			AL4.Ref_obj Result = EvviTor.C_Png.New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
	public static
	void
	init_class_C_Png()
	{
		EvviTor.C_Png
		.NoneObj_C_Png
		= (EvviTor.C_Png)
		EvviTor.C_Png
		.New_nofields().Obj;
		// The None object gets a hard count of -1 and the None flag. Its write target is then
		// redirected to the Dummy object, so assignments made through write land on the Dummy.
		EvviTor.C_Png
		.NoneObj_C_Png
		.hard_link.Count = -1;
		EvviTor.C_Png
		.NoneObj_C_Png
		.Is_NONE_object
		= true;
		EvviTor.C_Png
		.DummyObj_C_Png
		= (EvviTor.C_Png)
		EvviTor.C_Png
		.New_nofields().Obj;
		EvviTor.C_Png
		.NoneObj_C_Png
		.write
		= EvviTor.C_Png
		.DummyObj_C_Png;
		// Both special objects get Noneclass_C_Png as their method set, whose Erase does nothing.
		EvviTor.C_Png
		.NoneObj_C_Png
		.DO = new EvviTor.Noneclass_C_Png(
			EvviTor.C_Png.NoneObj_C_Png);
		EvviTor.C_Png
		.DummyObj_C_Png
		.DO = new EvviTor.Noneclass_C_Png(
			EvviTor.C_Png.DummyObj_C_Png);
	}
	public override AL4.AL4_object NONE_base_obj()
	{
		// C_Png derives directly from AL4_object, so no base-class None object is returned.
		return null;
	}
	public override AL4.Ref_obj NONE_obj_instance()
	{
		return EvviTor.C_Png.NoneObj_C_Png.hard_link;
	}
	public new EvviTor.Methods_C_Png Do
	{
		get
		{
			return (EvviTor.Methods_C_Png)
			this.DO;
		}
	}
	public
	C_Png():base()
	{
		this.DO = new EvviTor.
		Methods_C_Png(this);
	}
	public static AL4.Ref_obj
	M_From_file(
		string X_Path,
		byte X_Option)
	{
		// Result starts as the None bitmap's hard link, and that is what is returned when loading
		// fails. An exception from either call still passes through the finally, which releases
		// the stream.
		AL4.Ref_obj Result = EvviTor
			.C_Bitmap.NoneObj_C_Bitmap.hard_link;
		AL4.Ref_obj M_stream = EvviTor.C_File_stream
			.NoneObj_C_File_stream.hard_link;
		try {
			AL4.AL4_object.Object_assign_hard(
			ref M_stream, EvviTor.C_File_stream
			.M_Read_file_stream(
			X_Path).Obj);
			M_stream.Ref_dec_hard();
			
			AL4.AL4_object.Object_assign_hard(
			ref Result, 
			EvviTor.C_Png.M_From_stream(
			M_stream, X_Option
			).Obj);
			Result.Ref_dec_hard();
	
		}finally{
			M_stream.Ref_dec_hard();
		}
		
		return Result;
		
		
	}
	public static AL4.Ref_obj
	M_From_stream(
		AL4.Ref_obj X_S,
		byte X_Option)
	{
		AL4.Ref_obj Result = EvviTor.C_Bitmap.NoneObj_C_Bitmap.hard_link;
		AL4.Ref_obj M_bmp = EvviTor.C_Bitmap.NoneObj_C_Bitmap.hard_link;
		long M_want_size = 0;
		try {
			// The bitmap starts at 1 by 1; only its handle is passed on to the drawing call.
			AL4.AL4_object.Object_assign_hard(
				ref M_bmp,
				EvviTor.C_Bitmap.M_New_bitmap(
				1, 1, 0).Obj);
			M_bmp.Ref_dec_hard();
			// M_want_size is 2 to the power X_Option: 0 gives 1, 1 gives 2, 2 gives 4, 3 gives 8.
			// Any other option leaves it at 0.
			switch (X_Option){
				case 0:
					M_want_size = 1;
					break;
				case 1:
					M_want_size = 2;
					break;
				case 2:
					M_want_size = 4;
					break;
				case 3:
					M_want_size = 8;
					break;
				}
				
				// Result takes the bitmap only when the drawing call returns true. In either case
				// the finally block drops the local reference in M_bmp.
				if (EvviTor.C_AL4_drawing.
				M_Get_png_from_stream_ex(
					X_S, 
					((EvviTor.C_Bitmap)M_bmp.Obj).F_Handle, 
					M_want_size)){
					
						AL4.AL4_object.Object_assign_hard(
						ref Result, M_bmp.Obj);
					}
		
			return Result;
		}finally{
			M_bmp.Ref_dec_hard();
		}
		
		
		
	}
	}
	/// <summary>
	/// Method set for the None and Dummy objects, whose empty Erase makes erasing them have no
	/// effect.
	/// </summary>
	public class Noneclass_C_Png 
	:
	Methods_C_Png
	{
		public Noneclass_C_Png(
			EvviTor.C_Png obj_this
			): base(obj_this) 
		{
		}
		public override void Erase()
		{}
	}
}
