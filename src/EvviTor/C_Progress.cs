/*
 * Wraps a native progress bar as a form control. M_New_progress creates the object, links it
 * weakly to its parent form, stores the alias and calls CONSTRUCT. M_create_control asks the form
 * layer for a native handle, decides from the parent column's layout whether bottom anchoring is
 * allowed, and sets the native maximum to 100. M_Set_progress converts a percentage into the
 * configured F_Range_min to F_Range_max span before passing it to the native bar. The None and
 * Dummy objects use Noneclass_C_Progress, whose overrides do nothing.
 */
namespace EvviTor
{
	public class Methods_C_Progress 
	:
	Methods_C_Control
	{
		public EvviTor.C_Progress THIS
		{
			get
			{
				if (this.This_obj == null) return C_Progress.NoneObj_C_Progress;
				return (EvviTor.C_Progress) this.This_obj;
			}
		}
		public
		Methods_C_Progress(
			EvviTor.C_Progress obj_this
			)
		{
			this.This_obj = obj_this;
		}
		public 
		Methods_C_Progress():base(){}
		public override void
		M_create_control()
		{
		// The depth check comes before the increment. A call rejected here therefore leaves the
		// global counter untouched, and the finally below never runs for it.
		if (AL4.AL4_system.Recursion_counter >
		AL4.AL4_system.Max_recursion_deep){
			throw new AL4.TooDeepRecursionException();
		}
		AL4.AL4_system.Recursion_counter ++;
		// Results are written through write, which for the None object points at the Dummy object.
		// F_Form_ is cast to C_Form, so a parent of another type makes the cast throw.
		// F_Can_anchor_bottom becomes true only when the form's M_Column_layout for
		// F_Parent_column returns 3 or 4.
		try{
			((EvviTor.C_Control)this.THIS.hard_link.Obj.write).F_Handle
			= EvviTor.C_AL4_form.M_do_create_progress(
			((EvviTor.C_Form)((EvviTor.C_Progress)this.THIS.hard_link.Obj).F_Form_.Obj).F_Handle,
			this.THIS.hard_link
			);
			((EvviTor.C_Control)this.THIS.hard_link.Obj.write).F_Can_anchor_bottom
			= AL4.AL4_system.ArrayContains
			(new byte[2]
			{
				3,
				4
			},
			((EvviTor.C_Form)((EvviTor.C_Progress)this.THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_layout(
			((EvviTor.C_Progress)this.THIS.hard_link.Obj).F_Parent_column));
			
			// The native maximum is set to 100 here; M_Set_maximum can change it afterwards.
			EvviTor.C_AL4_form.M_Set_progress_bar_maximum(((EvviTor.C_Progress)this.THIS.hard_link.Obj).F_Handle, 100);
		}catch(AL4.TooDeepRecursionException e){
			// The exception is reported first. It is then rethrown while outer levels remain,
			// meaning the counter is above 1 with this call's own increment included. At the
			// outermost level, where the counter is 1, it is swallowed and the method returns. The
			// finally decrement runs in both cases.
			AL4.AL4_system.Any_exception(e);
			if (AL4.AL4_system.Recursion_counter > 1){
				throw;
			}
			return;
		}finally{
			AL4.AL4_system.Recursion_counter --;
		}
		}
		public virtual void
		M_Set_progress(
			double X_Value
			)
		{
			double M_val = 0.0;
			// When min is below max, X_Value is treated as a percentage: min + X_Value / 100 *
			// (max - min). Example: min 10, max 30, X_Value 50 gives 10 + 0.5 * 20 = 20. With the
			// default range of 0 to 0, or min not below max, X_Value is passed through unchanged.
			if (((EvviTor.C_Progress)this.THIS.hard_link.Obj).
				F_Range_min <
				((EvviTor.C_Progress)this.THIS.hard_link.Obj).
				F_Range_max){
				 M_val = AL4.AL4_system.
				Safe_div(
				X_Value,
				100.0)*
				(((EvviTor.C_Progress)this.THIS.hard_link.Obj).
				F_Range_max -
				((EvviTor.C_Progress)this.THIS.hard_link.Obj).
				F_Range_min) + 
				((EvviTor.C_Progress)this.THIS.hard_link.Obj).
				F_Range_min;
			}else{
				M_val = X_Value;
			}
			
			EvviTor.C_AL4_form.M_Set_progress_bar_value(
				((EvviTor.C_Progress)this.THIS.hard_link.Obj).F_Handle,
			M_val
			);
		}
		public virtual void
		M_Set_maximum(
			double X_Value
			)
		{
			// The value goes straight to the native bar, without the range mapping used by
			// M_Set_progress.
			EvviTor.C_AL4_form.M_Set_progress_bar_maximum(
				((EvviTor.C_Progress)this.THIS.hard_link.Obj).F_Handle,
			X_Value
			);
		}
	}
	public class C_Progress 
	:
	EvviTor.C_Control{
	public static int First_localize_item_C_Progress;
	public static EvviTor.C_Progress
	NoneObj_C_Progress;
	public static EvviTor.C_Progress
	DummyObj_C_Progress;
	/// <summary>
	/// Bounds used by M_Set_progress; both start at 0, which turns the mapping off.
	/// </summary>
	public double F_Range_min;
	public double F_Range_max;
	public static AL4.FixAStr DATA = new AL4.FixAStr(
		"");
	public new EvviTor.C_Progress Write
	{
		get
		{
			return (EvviTor.C_Progress) this.write;
		}
		set
		{
			this.write = value;
		}
	}
	public static new AL4.Ref_obj 
	New()
	{
		EvviTor.C_Progress Result
		= new EvviTor.C_Progress();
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
		EvviTor.C_Progress Result
		)
	{
		// Resets every inherited control field. F_Handle stays 0 until M_create_control stores the
		// native handle.
		Result.F_Alias = "";
		Result.F_Handle = 0;
		Result.F_Parent_column = "";
		Result.F_local_caption = "";
		Result.F_local_hidden = false;
		Result.F_local_disabled = false;
		Result.F_local_foreground = 0;
		Result.F_local_background = 0;
		Result.F_local_font_face = "";
		Result.F_local_font_size = 0.0;
		Result.F_local_font_styles = "";
		Result.F_last_set_w = 0.0;
		Result.F_last_set_h = 0.0;
		Result.F_Can_anchor_bottom = false;
		Result.F_Anchor_bottom = false;
		Result.F_Wrap = false;
		Result.F_Foreground = -1;
		Result.F_Background = -2;
		Result.F_Custom_background = false;
		Result.F_stop_handling = false;
		Result.F_debug_suspend = 0;
		Result.F_Range_min = 0.0;
		Result.F_Range_max = 0.0;
	}
	public static
	void
	Do_init_fields_not_simple(
		EvviTor.C_Progress Result
		)
	{
		// F_Form_ starts as the None form's hard link; M_New_progress replaces it with the parent.
		Result.F_Form_ =
		EvviTor.C_Form.NoneObj_C_Form.hard_link;
		Result.F_local_bounds = EvviTor.C_Geometry.St_rect
		.New();
	}
	public static new AL4.Ref_obj 
	New_nofields()
	{
		EvviTor.C_Progress Result
		= new EvviTor.C_Progress();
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
			AL4.Ref_obj Result = EvviTor.C_Progress.New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
	public static
	void
	init_class_C_Progress()
	{
		EvviTor.C_Progress
		.NoneObj_C_Progress
		= (EvviTor.C_Progress)
		EvviTor.C_Progress
		.New_nofields().Obj;
		EvviTor.C_Progress
		.NoneObj_C_Progress
		.hard_link.Count = -1;
		EvviTor.C_Progress
		.NoneObj_C_Progress
		.Is_NONE_object
		= true;
		EvviTor.C_Progress
		.DummyObj_C_Progress
		= (EvviTor.C_Progress)
		EvviTor.C_Progress
		.New_nofields().Obj;
		EvviTor.C_Progress
		.NoneObj_C_Progress
		.write
		= EvviTor.C_Progress
		.DummyObj_C_Progress;
		EvviTor.C_Progress
		.NoneObj_C_Progress
		.DO = new EvviTor.Noneclass_C_Progress(
			EvviTor.C_Progress.NoneObj_C_Progress);
		EvviTor.C_Progress
		.DummyObj_C_Progress
		.DO = new EvviTor.Noneclass_C_Progress(
			EvviTor.C_Progress.DummyObj_C_Progress);
	}
	public override AL4.AL4_object NONE_base_obj()
	{
		// Since C_Progress derives from C_Control, the base-class None object is C_Control's.
		return EvviTor.C_Control.NoneObj_C_Control;
	}
	public override AL4.Ref_obj NONE_obj_instance()
	{
		return EvviTor.C_Progress.NoneObj_C_Progress.hard_link;
	}
	public new EvviTor.Methods_C_Progress Do
	{
		get
		{
			return (EvviTor.Methods_C_Progress)
			this.DO;
		}
	}
	public
	C_Progress():base()
	{
		this.DO = new EvviTor.
		Methods_C_Progress(this);
	}
	public static AL4.Ref_obj
	M_New_progress(
		AL4.Ref_obj X_Parent,
		string X_Alias)
	{
		AL4.Ref_obj Result = EvviTor
		.C_Progress.NoneObj_C_Progress.hard_link;
		// F_Form_ and F_Alias are set before CONSTRUCT is called; M_create_control reads F_Form_
		// to get the parent form's handle.
		AL4.AL4_object.Object_assign_hard(ref Result, 
			EvviTor.C_Progress.New().Obj);
		// The parent is stored with Object_assign_weak, not the hard assignment used for Result.
		AL4.AL4_object.Object_assign_weak(
			ref ((EvviTor.C_Progress)
			Result.Obj.write).F_Form_,
			X_Parent.Obj
			);
		((EvviTor.C_Progress)
			Result.Obj.write).F_Alias
			= X_Alias;
		((EvviTor.C_Control)
		Result.Obj).Do.CONSTRUCT();
		return Result;
	}
	}
	/// <summary>
	/// Every override here has an empty body, so creating a control, setting progress or setting
	/// the maximum on the None or Dummy object does nothing.
	/// </summary>
	public class Noneclass_C_Progress 
	:
	Methods_C_Progress
	{
		public Noneclass_C_Progress(
			EvviTor.C_Progress obj_this
			): base(obj_this) 
		{
		}
		public override void Erase()
		{}
		public override void
		M_create_control()
		{

		}
		public override void
		M_Set_progress(
			double X_Value
			)
		{
		}
		public override void
		M_Set_maximum(
			double X_Value
			)
		{
		}
	}
}
