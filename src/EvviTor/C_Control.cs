/*
 * Holds the per-instance state of a form control: its owning form, native handle, parent column,
 * cached local look, last requested size, anchoring, colors and a suspend counter. Objects come
 * from static factories. Each factory creates a hard and a weak link, points the write alias at
 * the object, binds the method object, and then sets defaults. Defaults point F_Form_ at
 * C_Form.NoneObj_C_Form, so the form class must be initialized before New is called.
 * init_class_C_Control builds the shared NONE and dummy objects that the method classes fall back
 * on. The nested St_from_to is a four-number range structure with its own factories and Clone.
 */
namespace EvviTor
{
	using System.Windows.Forms;

using AL4;

	
	//DECLARATION_START
	public class C_Control: AL4.AL4_object
	{

	// STATIC FIELDS

	static public int First_localize_item_C_Control = 0;
	/// <summary>
	/// Shared placeholder returned when a method object has no bound instance; it stays null until
	/// init_class_C_Control runs.
	/// </summary>
	static public C_Control NoneObj_C_Control;
	static public C_Control DummyObj_C_Control;
	/// <summary>
	/// Display names for the three text-alignment values, in the order left, center, right.
	/// </summary>
	static public string[] Names_E_text_align = new string[]{"'LEFT_ALIGN'", "'CENTER_ALIGN'", "'RIGHT_ALIGN'"};


	// INSTANCE FIELDS

	public AL4.Ref_obj F_Form_;
	public string F_Alias = "";
	/// <summary>
	/// Native control handle that most C_AL4_form calls take; 0 until a derived M_create_control
	/// stores the value it gets back.
	/// </summary>
	public long F_Handle;
	/// <summary>
	/// Filled in CONSTRUCT from the form's F_Current_column, so the column that is current when the
	/// control is constructed is the one it belongs to.
	/// </summary>
	public string F_Parent_column = "";
	public string F_local_caption = "";
	public bool F_local_hidden;
	public bool F_local_disabled;
	public AL4.Ref_obj F_local_bounds;
	public long F_local_foreground;
	public long F_local_background;
	public string F_local_font_face = "";
	public double F_local_font_size;
	public string F_local_font_styles = "";
	/// <summary>
	/// Last explicitly requested width and height. M_Set_width passes the stored height to
	/// M_Set_size (and M_Set_height the stored width), so changing one dimension keeps the other
	/// request.
	/// </summary>
	public double F_last_set_w;
	public double F_last_set_h;
	/// <summary>
	/// Gate for M_Set_anchor_bottom: while false, that method forces F_Anchor_bottom to false
	/// whatever is asked.
	/// </summary>
	public bool F_Can_anchor_bottom;
	public bool F_Anchor_bottom;
	public bool F_Wrap;
	public long F_Foreground;
	public long F_Background;
	/// <summary>
	/// Set to true by M_Set_background and not cleared there, so it records that a background was
	/// ever set explicitly.
	/// </summary>
	public bool F_Custom_background;
	public bool F_stop_handling;
	/// <summary>
	/// Incremented by M_Suspend and decremented by M_resume, so nested suspends show as values
	/// above 1.
	/// </summary>
	public long F_debug_suspend;

	public C_Control()
	{
	// Binds the method object; the Do property casts DO back to Methods_C_Control.
	DO = new Methods_C_Control(this);
	}

	/// <summary>
	/// Writes go through this alias. New points it at the object itself, while init_class_C_Control
	/// points the NONE object's alias at the dummy, so writes aimed at NONE land on the dummy.
	/// </summary>
	public C_Control Write
	{
		get { return (C_Control)write; }
		set { write = value; }
	}

	// INITIALIZATION METHODS

	static public AL4.Ref_obj New()
	{
	C_Control Result = new C_Control();
	// The caller receives the hard link; the method object is bound through the weak link's
	// object, which is this same instance.
	Result.hard_link = new AL4.Ref_obj(Result, IS_HARD);
	Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
	Result.Write = Result; 
	Result.Do.This_obj = Result.weak_link.Obj; 
	// Simple defaults are set first, then reference fields that need other classes to be
	// initialized.
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
	}
	//Do_fields: set field default values
	public static void Do_init_fields_simple(C_Control Result)
	{
	Result.F_Alias = "";
	Result.F_Handle = 0;
	Result.F_Parent_column = "";
	Result.F_local_caption = "";
	Result.F_local_hidden = false;
	Result.F_local_disabled = false;
	Result.F_local_foreground = 0;
	Result.F_local_background = 0;
	Result.F_local_font_face = "";
	Result.F_local_font_size = 0;
	Result.F_local_font_styles = "";
	Result.F_last_set_w = 0;
	Result.F_last_set_h = 0;
	Result.F_Can_anchor_bottom = false;
	Result.F_Anchor_bottom = false;
	Result.F_Wrap = false;
	Result.F_Foreground = -1;
	Result.F_Background = -2;
	Result.F_Custom_background = false;
	Result.F_stop_handling = false;
	Result.F_debug_suspend = 0;
	}
	public static void Do_init_fields_not_simple(C_Control Result)
	{
	// Starts at the NONE form placeholder, so C_Form.NoneObj_C_Form must already exist or this
	// line throws a NullReferenceException.
	Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link ;
	// Each control gets its own rect; DESTRUCT discards it.
	Result.F_local_bounds = C_Geometry.St_rect.New();
	}

	/// <summary>
	/// Skips default initialization, so fields keep their C# initializers: empty strings, zeros and
	/// null for F_Form_ and F_local_bounds. The hard link is marked IS_HARD_EXTERNAL instead of
	/// IS_HARD.
	/// </summary>
	static public AL4.Ref_obj New_nofields()
	{
	C_Control Result = new C_Control();
	Result.hard_link = new AL4.Ref_obj(Result, IS_HARD_EXTERNAL);
	Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
	Result.Write = Result; 
	Result.Do.This_obj = Result.weak_link.Obj; 
	return Result.hard_link;
	}

	//Constructor that also owns the result
	static public AL4.Ref_obj New_owned(AL4.Ref_obj owner)
	{
	AL4.Ref_obj Result = New();
	// Same as New, then hands ownership of the new object to owner.
	Result.Obj.Owned_by(owner);
	return Result;
	}

	//INITIALIZATION METHODS

	static public void init_class_C_Control()
	{
	NoneObj_C_Control = (C_Control)New_nofields().Obj;
	// A hard count of -1 marks the shared placeholder.
	NoneObj_C_Control.hard_link.Count = -1;
	NoneObj_C_Control.Is_NONE_object = true;
	DummyObj_C_Control = (C_Control)New_nofields().Obj;
	NoneObj_C_Control.write = DummyObj_C_Control;
	// NONE and dummy both get Noneclass_C_Control method objects instead of Methods_C_Control.
	NoneObj_C_Control.DO = new Noneclass_C_Control(NoneObj_C_Control);
	DummyObj_C_Control.DO = new Noneclass_C_Control(DummyObj_C_Control);
	}

	public override AL4.AL4_object NONE_base_obj()
	{ 
	// No base class contributes a NONE object, so the chain ends here.
	return null; //there are no more base classes;
	}
	public override AL4.Ref_obj NONE_obj_instance()
	{
	return NoneObj_C_Control.hard_link;
	}
	public Methods_C_Control Do{get{return (Methods_C_Control)DO;}}

	//DECLARATION_END

	public class St_from_to: AL4.Structure_any
	{

	// INSTANCE FIELDS

	public long f_Line_from;
	public long f_From;
	public long f_Line_to;
	public long f_To;
	public static St_from_to NoneObj_St_from_to;
	public static St_from_to DummyObj_St_from_to;

	// INITIALIZATION METHODS

	static public AL4.Ref_obj New()
	{
	St_from_to Result = new St_from_to();
	// Unlike C_Control.New, both the hard and the weak link are created as IS_WEAK.
	Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
	Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
	Result.Write = Result; 
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
	}
	//Do_fields: set field default values
	public static void Do_init_fields_simple(St_from_to Result)
	{
	Result.f_Line_from = 0;
	Result.f_From = 0;
	Result.f_Line_to = 0;
	Result.f_To = 0;
	}
	public static void Do_init_fields_not_simple(St_from_to Result)
	{
	}

	static public AL4.Ref_obj New_nofields()
	{
	St_from_to Result = new St_from_to();
	Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
	Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
	Result.Write = Result; 
	return Result.hard_link;
	}

	//Constructor that also owns the result
	static public AL4.Ref_obj New_owned(AL4.Ref_obj owner)
	{
	AL4.Ref_obj Result = New();
	Result.Obj.Owned_by(owner);
	return Result;
	}

	//INITIALIZATION METHODS

	static public void init_class_St_from_to()
	{
	// Same NONE/dummy setup as the outer class, but no method objects are assigned.
	NoneObj_St_from_to = (St_from_to)New_nofields().Obj;
	NoneObj_St_from_to.hard_link.Count = -1;
	NoneObj_St_from_to.Is_NONE_object = true;
	DummyObj_St_from_to = (St_from_to)New_nofields().Obj;
	NoneObj_St_from_to.write = DummyObj_St_from_to;
	}

	public override AL4.AL4_object NONE_base_obj()
	{ 
	return null; //there are no more base classes;
	}
	public override AL4.Ref_obj NONE_obj_instance()
	{
	return NoneObj_St_from_to.hard_link;
	}

	public St_from_to Write
	{
		get { return (St_from_to)write; }
		set { write = value; }
	}

	//CLONE
	public override AL4.Ref_obj Clone()
	{
	// Copies the four range fields into a fresh structure whose own links are new and weak.
	St_from_to Result = new St_from_to();
	Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
	Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
	Result.Write = Result;
		Result.f_Line_from = f_Line_from;
		Result.f_From = f_From;
		Result.f_Line_to = f_Line_to;
		Result.f_To = f_To;
	return Result.hard_link;
	}

	}
	static public FixAStr DATA=new FixAStr(new string[]{@""});
	}
}
