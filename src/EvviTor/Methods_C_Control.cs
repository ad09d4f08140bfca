/*
 * Implements the operations shared by all controls. Most of them delegate to C_AL4_form static
 * functions, passing the control's hard link or its native F_Handle. Reads go through
 * hard_link.Obj and writes through hard_link.Obj.write, so writes to the NONE object land on its
 * dummy. Many setters then notify the owning form with M_Any_change unless the form reports
 * M_In_any_change. Left and top are relative to the parent column, so location, bounds and mouse
 * results add or subtract the column offset. Many virtual members are empty defaults for derived
 * classes to override.
 */
namespace EvviTor
{
	using System;
	using System.Windows.Forms;

using AL4;

	public class Methods_C_Control: AL4.Methods_AL4_object
	{
	/// <summary>
	/// Falls back to the NONE control placeholder when no instance is bound.
	/// </summary>
	public C_Control THIS{get {if(This_obj==null){ return C_Control.NoneObj_C_Control;};
			return (C_Control)This_obj;}}

	//DECLARATION_START
	public Methods_C_Control(C_Control obj_this)
	{
		This_obj = obj_this;
	}
	public Methods_C_Control()
	{
	}

	//constructor
	public override void CONSTRUCT()
	{
// Base construction runs first. F_Form_ must already point at the real form, because the control
// is registered in that form's F_Child list and takes its current column before M_create_control
// runs. A derived create, such as the button's, reads the form's handle from F_Form_. Only
// OutOfMemoryException is caught here; it is reported and rethrown when nested.
base.CONSTRUCT();
		try
		{
			((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Child.Remove(THIS.hard_link);
			((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj.write).F_Child.Add(THIS.hard_link);
			((C_Control)THIS.hard_link.Obj.write).F_Parent_column = ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Current_column;
			THIS.Do.M_create_control();
		}
		catch(System.OutOfMemoryException e_AL4)
		{
			AL4.AL4_system.Any_exception(e_AL4);
			if(AL4.AL4_system.Recursion_counter> 1)
				throw;
		}
	}

	//destructor
	public override void DESTRUCT()
	{
			// Old keeps the form's current column. While the native control is destroyed, the
			// column is switched to the control's own parent column, and it is set back to Old
			// afterwards.
			string Old;
			Old = "";
			try
			{
			((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Child.Remove(THIS.hard_link);
		// The in-change check keeps M_Any_change from being called while the form already reports
		// a change in progress. Every setter below uses the same guard.
		if (!((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change())
		{
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}
			Old = ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Current_column;
			((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Set_current_column(
				C_AL4_form.M_Parent_column_alias(THIS.hard_link));
			C_AL4_form.M_do_destroy_control(
	((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Handle,
	((C_Control)THIS.hard_link.Obj).F_Handle);
			((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Set_current_column(Old);
			}
			finally
			{
		// Runs even if native destruction throws: the form reference drops to the NONE form, the
		// local bounds rect is discarded, and base DESTRUCT runs last.
		AL4.AL4_object.Object_assign_weak(ref this.THIS.F_Form_,C_Form.NoneObj_C_Form);
		THIS.F_local_bounds.Discard_struct();
base.DESTRUCT();
			}
	}

	//message
	public virtual void M_create_control()
	{
	}

	//message
	public virtual bool M_visual()
	{
	// Default answer is true; derived classes may override it.
	bool Result = false;
	Result = true;
	return Result;
	}

	//message
	public virtual double M_Left()
	{
	double Result = 0;
	Result = C_AL4_form.M_Get_control_left(THIS.hard_link);
	return Result;
	}

	//message
	public virtual void M_Set_left(double X_L)
	{
	// M_Set_control_pos needs both coordinates, so the current top is read back to move only
	// horizontally.
	double T__X_L_Top = 0;
	T__X_L_Top = C_AL4_form.M_Get_control_top(THIS.hard_link);
	C_AL4_form.M_Set_control_pos(((C_Control)THIS.hard_link.Obj).F_Handle,X_L,T__X_L_Top);
		if (!((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change())
		{
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}
	}

	//message
	public virtual double M_Top()
	{
	double Result = 0;
	Result = C_AL4_form.M_Get_control_top(THIS.hard_link);
	return Result;
	}

	//message
	public virtual void M_Set_top(double X_T)
	{
	// Reads the current left so that only the vertical position changes.
	double T__X_T_Left = 0;
	T__X_T_Left = C_AL4_form.M_Get_control_left(THIS.hard_link);
	C_AL4_form.M_Set_control_pos(((C_Control)THIS.hard_link.Obj).F_Handle,T__X_T_Left,X_T);
		if (!((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change())
		{
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}
		if (!((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change())
		{
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}
	}

	//message
	public virtual void M_Set_offset(double X_X, double X_Y)
	{
	// Sets both coordinates in one native call, with no read-back.
	C_AL4_form.M_Set_control_pos(((C_Control)THIS.hard_link.Obj).F_Handle,X_X,X_Y);
		if (!((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change())
		{
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}
	}

	//message
	public virtual AL4.Ref_obj M_Location()
	{
	AL4.Ref_obj New_P = null;
	New_P = C_Geometry.St_point.New();
	double X = 0;
	double Y = 0;
	// Converts column-relative coordinates to form coordinates. For example, left 10 in a column
	// whose left is 100 gives X = 110.
	X = THIS.Do.M_Left() +
		C_AL4_form.M_Get_parent_column_left(((C_Control)THIS.hard_link.Obj).F_Handle);
	Y = THIS.Do.M_Top() +
		C_AL4_form.M_Get_parent_column_top(((C_Control)THIS.hard_link.Obj).F_Handle);
	AL4.AL4_object.Object_assign_hard(ref New_P,C_Geometry.St_point.New().Obj);
	((C_Geometry.St_point)New_P.Obj.write).f_X = X;
	((C_Geometry.St_point)New_P.Obj.write).f_Y = Y;
	return New_P;
	}

	//message
	public virtual double M_Width()
	{
	double Result = 0;
	Result = C_AL4_form.M_Get_control_width(THIS.hard_link);
	return Result;
	}

	//message
	public virtual void M_Set_width(double X_W)
	{
			((C_Control)THIS.hard_link.Obj.write).F_last_set_w = X_W;
		// Stores the requested width, then resizes with the stored height. While that height is
		// still 0, M_Set_size keeps the current native height.
		THIS.Do.M_Set_size(X_W, ((C_Control)THIS.hard_link.Obj).F_last_set_h);
	}

	//message
	public virtual double M_Actual_width()
	{
	double Result = 0;
	Result = C_AL4_form.M_Get_control_width(THIS.hard_link);
	return Result;
	}

	//message
	public virtual double M_Height()
	{
	double Result = 0;
	Result = C_AL4_form.M_Get_control_height(THIS.hard_link);
	return Result;
	}

	//message
	public virtual void M_Set_height(double X_Height_p)
	{
			((C_Control)THIS.hard_link.Obj.write).F_last_set_h = X_Height_p;
		THIS.Do.M_Set_size(((C_Control)THIS.hard_link.Obj).F_last_set_w, X_Height_p);
	}

	//message
	public virtual double M_Actual_height()
	{
	double Result = 0;
	Result = C_AL4_form.M_Get_control_height(THIS.hard_link);
	return Result;
	}

	//message
	public virtual void M_Set_size(double X_New_w, double X_New_h)
	{
	double New_width = 0;
	double New_height = 0;
		// A value in (-2, 0] means "keep the current size": the native width is read, and
		// F_last_set_w is not touched. Any other value, including values of -2 or less, is applied
		// and recorded. For example, M_Set_size(-1, 50) keeps the width, sets the height to 50 and
		// stores F_last_set_h = 50.
		if ( X_New_w <= 0 && X_New_w > -2)
		{
			New_width = THIS.Do.M_Width();
		}
		else
		{
			New_width = X_New_w;
			((C_Control)THIS.hard_link.Obj.write).F_last_set_w = New_width;
		}
		if ( X_New_h <= 0 && X_New_h >-2)
		{
			New_height = THIS.Do.M_Height();
		}
		else
		{
			New_height = X_New_h;
			((C_Control)THIS.hard_link.Obj.write).F_last_set_h = New_height;
		}
	C_AL4_form.M_Set_control_size(((C_Control)THIS.hard_link.Obj).F_Handle,New_width,New_height);
	}

	//message
	public virtual double M_Client_width()
	{
	double Result = 0;
	Result = C_AL4_form.M_Get_control_client_width(THIS.hard_link);
	return Result;
	}

	//message
	public virtual double M_Client_height()
	{
	double Result = 0;
	Result = C_AL4_form.M_Get_control_client_height(THIS.hard_link);
	return Result;
	}

	//message
	public virtual AL4.Ref_obj M_Bounds()
	{
	// The location is built from M_Left/M_Top plus the parent column offset, like M_Location.
	// Width and height are read live from the native control, not from F_last_set_w/h.
	AL4.Ref_obj New_struct = null;
	New_struct = C_Geometry.St_rect.New();
	AL4.AL4_object.Object_assign_hard(ref New_struct,C_Geometry.St_rect.New().Obj);
	AL4.AL4_object T__X_parent = C_Geometry.M_Pt(THIS.Do.M_Left() +
		C_AL4_form.M_Get_parent_column_left(((C_Control)THIS.hard_link.Obj).F_Handle),
		THIS.Do.M_Top() +
		C_AL4_form.M_Get_parent_column_top(((C_Control)THIS.hard_link.Obj).F_Handle)).Obj;
	AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)New_struct.Obj.write).f_Loc,T__X_parent);
	((C_Geometry.St_rect)New_struct.Obj).f_Loc.Ref_dec_hard();
	((C_Geometry.St_rect)New_struct.Obj.write).f_Width = THIS.Do.M_Width();
	((C_Geometry.St_rect)New_struct.Obj.write).f_Height = THIS.Do.M_Height();
	return New_struct;
	}

	//message
	public virtual AL4.Ref_obj M_Actual_bounds()
	{
	// Computed here exactly as in M_Bounds; derived classes can override either one separately.
	AL4.Ref_obj New_struct = null;
	New_struct = C_Geometry.St_rect.New();
	AL4.AL4_object.Object_assign_hard(ref New_struct,C_Geometry.St_rect.New().Obj);
	AL4.AL4_object T__X_parent = C_Geometry.M_Pt(THIS.Do.M_Left() +
		C_AL4_form.M_Get_parent_column_left(((C_Control)THIS.hard_link.Obj).F_Handle),
		THIS.Do.M_Top() +
		C_AL4_form.M_Get_parent_column_top(((C_Control)THIS.hard_link.Obj).F_Handle)).Obj;
	AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)New_struct.Obj.write).f_Loc,T__X_parent);
	((C_Geometry.St_rect)New_struct.Obj).f_Loc.Ref_dec_hard();
	((C_Geometry.St_rect)New_struct.Obj.write).f_Width = THIS.Do.M_Width();
	((C_Geometry.St_rect)New_struct.Obj.write).f_Height = THIS.Do.M_Height();
	return New_struct;
	}

	//message
	public virtual void M_Set_anchor_bottom(bool X_Bott)
	{
			// When the control cannot anchor to the bottom, the request is ignored and the stored
			// flag is forced to false. The native call always receives the stored flag, not the
			// argument.
			if (!((C_Control)THIS.hard_link.Obj).F_Can_anchor_bottom)
			{
				((C_Control)THIS.hard_link.Obj.write).F_Anchor_bottom = false;
			}
			else
			{
				((C_Control)THIS.hard_link.Obj.write).F_Anchor_bottom = X_Bott;
			}
			C_AL4_form.M_Set_control_anchor_bottom(THIS.hard_link,((C_Control)THIS.hard_link.Obj).F_Anchor_bottom);
		if (!((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change())
		{
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}
	}

	//message
	public virtual void M_call_paint_item()
	{
	// Saves the form's current sender with a hard reference and makes this control the sender
	// while the form paints the item. The finally block restores the previous sender even if
	// painting throws.
	AL4.Ref_obj Old = C_Control.NoneObj_C_Control.hard_link;
	AL4.AL4_object.Object_assign_hard(ref Old,((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_sender_.Obj);
		try
		{
		AL4.AL4_object.Object_assign_weak(ref ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_,THIS.hard_link.Obj);
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_paint_item();
		}
		finally
		{
		AL4.AL4_object.Object_assign_weak(ref ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_,Old.Obj);
		}
	}

	//message
	public virtual bool M_Get_hidden()
	{
	bool Result = false;
	Result = C_AL4_form.M_Get_control_hidden(THIS.hard_link);
	return Result;
	}

	//message
	public virtual void M_set_hidden(bool X_Hidden_state)
	{
	C_AL4_form.M_Set_control_hidden(THIS.hard_link,X_Hidden_state);
	}

	//message
	public virtual bool M_Visible()
	{
	bool Result = false;
	// Visible only when the control itself is not hidden and its parent column is visible too.
	Result = (!THIS.Do.M_Get_hidden()) &&
			 C_AL4_form.M_Get_parent_column_visible(((C_Control)THIS.hard_link.Obj).F_Handle);
	return Result;
	}

	//message
	public virtual bool M_Get_disabled()
	{
	bool Result = false;
	Result = C_AL4_form.M_Get_control_disabled(THIS.hard_link);
	return Result;
	}

	//message
	public virtual void M_set_disabled(bool X_D)
	{
	C_AL4_form.M_Set_control_disabled(THIS.hard_link,X_D);
	}

	//message
	public virtual bool M_Enabled()
	{
	bool Result = false;
	// Derived from M_Get_disabled, so overriding that method changes this result as well.
	Result = !THIS.Do.M_Get_disabled();
	return Result;
	}

	//message
	public virtual void M_Set_wrap(bool X_W)
	{
		//set in derived class as needed
	}

	//message
	public virtual string M_Get_selection()
	{
	string Result = "";
	//AL4: set in derived class as needed
	return Result;
	}

	//message
	public virtual void M_Replace_selection(string X_T)
	{
		//set in derived class as needed
	}

	//message
	public virtual void M_Set_selection(string X_T)
	{
		//set in derived class as needed
	}

	//message
	public virtual string M_Text()
	{
	string Result = "";
	// M_Text and M_Caption both read through M_Get_text, so a derived override of M_Get_text
	// changes both.
	Result = THIS.Do.M_Get_text();
	return Result;
	}

	//message
	public virtual string M_Caption()
	{
	string Result = "";
	Result = THIS.Do.M_Get_text();
	return Result;
	}

	//message
	public virtual void M_Set_caption(string X_Value)
	{
		// Writes the same native caption as M_Set_text, but unlike it does not notify the form of
		// a change.
		C_AL4_form.M_Set_control_caption(THIS.hard_link,X_Value);
	}

	//message
	public virtual string M_Get_text()
	{
	string Result = "";
	Result = C_AL4_form.M_Get_control_caption(THIS.hard_link);
	return Result;
	}

	//message
	public virtual void M_Set_text(string X_T)
	{
	C_AL4_form.M_Set_control_caption(THIS.hard_link,X_T);
		if (!((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change())
		{
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}
	}

	//message
	public virtual void M_Set_align(byte X_TA)
	{
	C_AL4_form.M_Set_control_align(THIS.hard_link,X_TA);
	}

	//message
	public virtual string M_Get_item(long X_Row, long X_Col)
	{
	string Result = "";
	//set in derived class as needed
	return Result;
	}

	//message
	public virtual void M_Set_item(long X_Row, long X_Col, string X_Value)
	{
		//set in derived class as needed
	}

	//message
	public virtual long M_Count()
	{
	// Default for controls without items; list-like derived classes override it.
	long Result = 0;
	//AL4: set in derived class as needed
	return Result;
	}

	//message
	public virtual long M_Columns_count()
	{
	long Result = 0;
	//AL4: set in derived class as needed
	return Result;
	}

	//message
	public virtual void M_Clear()
	{
		//set in derived class as needed
		if (!((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change())
		{
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}
	}

	//message
	public virtual void M_Set_foreground(long X_C)
	{
			((C_Control)THIS.hard_link.Obj.write).F_Foreground = X_C;
		// The color is stored in F_Foreground before the native call. Invalidating the control
		// makes it repaint with the new color.
		C_AL4_form.M_Set_control_foreground(THIS.hard_link, X_C);
		C_AL4_form.M_Invalidate_control(((C_Control)THIS.hard_link.Obj).F_Handle);
		if (!((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change())
		{
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}
	}

	//message
	public virtual void M_Set_background(long X_C)
	{
			((C_Control)THIS.hard_link.Obj.write).F_Custom_background = true;
			((C_Control)THIS.hard_link.Obj.write).F_Background = X_C;
		// Marks the background as custom, stores it, applies it natively and forces a repaint.
		C_AL4_form.M_Set_control_background(THIS.hard_link, X_C);
		C_AL4_form.M_Invalidate_control(((C_Control)THIS.hard_link.Obj).F_Handle);
		if (!((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change())
		{
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}
	}

	//message
	public virtual string M_Get_font_face()
	{
	string Result = "";
	Result = C_AL4_form.M_Get_control_font_face(THIS.hard_link);
	return Result;
	}

	//message
	public virtual void M_Set_font_face(string X_F)
	{
	C_AL4_form.M_Set_control_font_face(THIS.hard_link,X_F);
		if (!((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change())
		{
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}
	}

	//message
	public virtual double M_Get_font_size()
	{
	double Result = 0;
	Result = C_AL4_form.M_Get_control_font_size(THIS.hard_link);
	return Result;
	}

	//message
	public virtual void M_Set_font_size(double X_Value)
	{
	// Applies the size natively; unlike the face and style setters, it does not notify the form.
	C_AL4_form.M_Set_control_font_size(THIS.hard_link,X_Value);
	}

	//message
	public virtual string M_Get_font_style()
	{
	string Result = "";
	Result = C_AL4_form.M_Get_control_font_styles(THIS.hard_link);
	return Result;
	}

	//message
	public virtual void M_Set_font_style(string X_S)
	{
	C_AL4_form.M_Set_control_font_styles(THIS.hard_link,X_S);
		if (!((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change())
		{
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}
	}

	//message
	public virtual void M_Setup_font(string X_Face, double X_Size, string X_Style)
	{
	// Applies face, size and style in that order. The change guard is checked after the face and
	// again after size and style, so the second check sees the form's state at that point.
	C_AL4_form.M_Set_control_font_face(THIS.hard_link,X_Face);
		if (!((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change())
		{
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}
	C_AL4_form.M_Set_control_font_size(THIS.hard_link,X_Size);
	C_AL4_form.M_Set_control_font_styles(THIS.hard_link,X_Style);
		if (!((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change())
		{
		((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}
	}

	//message
	public virtual bool M_Is_autosize()
	{
	bool Result = false;
	// Asks the native layer by handle whether the control sizes itself automatically.
	Result = C_AL4_form.M_Is_autosized_control(((C_Control)THIS.hard_link.Obj).F_Handle);
	return Result;
	}

	//message
	public virtual void M_mouse_move()
	{
	}

	//message
	public virtual void M_mouse_down()
	{
	}

	//message
	public virtual void M_mouse_up()
	{
	}

	//message
	public virtual void M_mouse_double_click()
	{
	}

	//message
	public virtual void M_mouse_wheel()
	{
	}

	//message
	public virtual byte M_mouse_button()
	{
	byte Result = 0;
	// Mouse state is read from the owning form's handle, not from the control's.
	Result = C_AL4_form.M_Form_mouse_button(((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Handle);
	return Result;
	}

	//message
	public virtual AL4.Ref_obj M_mouse()
	{
	// Takes the form's mouse point (x with true, y with false) and makes it control-local by
	// subtracting the control's left/top and the parent column offset. For example, mouse x 150,
	// control left 10 and column left 100 give x = 40.
	AL4.Ref_obj P = C_Geometry.St_point.New();
	AL4.AL4_object.Object_assign_hard(ref P,C_Geometry.M_Pt(C_AL4_form.M_get_mouse_point(((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Handle, true),C_AL4_form.M_get_mouse_point(((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Handle, false)).Obj);
	P.Ref_dec_hard();
		((C_Geometry.St_point)P.Obj.write).f_X =((C_Geometry.St_point)P.Obj).f_X - THIS.Do.M_Left();
		((C_Geometry.St_point)P.Obj.write).f_X =((C_Geometry.St_point)P.Obj).f_X - C_AL4_form.M_Get_parent_column_left(((C_Control)THIS.hard_link.Obj).F_Handle);
		((C_Geometry.St_point)P.Obj.write).f_Y =((C_Geometry.St_point)P.Obj).f_Y - THIS.Do.M_Top();
		((C_Geometry.St_point)P.Obj.write).f_Y =((C_Geometry.St_point)P.Obj).f_Y - C_AL4_form.M_Get_parent_column_top(((C_Control)THIS.hard_link.Obj).F_Handle);
	return P;
	}

	//message
	public virtual double M_vertical_wheel()
	{
	// Wheel amounts are read from the owning form, like the mouse button.
	double Result = 0;
	Result = C_AL4_form.M_Form_vertical_wheel(((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Handle);
	return Result;
	}

	//message
	public virtual double M_horizontal_wheel()
	{
	double Result = 0;
	Result = C_AL4_form.M_Form_horizontal_wheel(((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Handle);
	return Result;
	}

	//message
	public virtual void M_Click()
	{
	// A disabled control ignores clicks. Otherwise it swaps the form's sender the same way
	// M_call_paint_item does, and the finally block restores the previous sender after the native
	// click.
	if ( ! THIS.Do.M_Enabled())
	{
		return;
	}
	AL4.Ref_obj Old = C_Control.NoneObj_C_Control.hard_link;
	AL4.AL4_object.Object_assign_hard(ref Old,((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_sender_.Obj);
		try
		{
		AL4.AL4_object.Object_assign_weak(ref ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_,THIS.hard_link.Obj);
		C_AL4_form.M_Control_click(THIS.hard_link);
		}
		finally
		{
		AL4.AL4_object.Object_assign_weak(ref ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_,Old.Obj);
		}
	}

	//message
	public virtual void M_animate(long X_Count, long X_Interval)
	{
	// A non-positive count or interval starts no animation.
	if (X_Count <= 0 || X_Interval <= 0)
	{
		return;
	}
	C_AL4_form.M_Begin_animation(((C_Control)THIS.hard_link.Obj).F_Handle, X_Count, X_Interval);
	}

	//message
	public virtual void M_animation()
	{
		//set in derived class as needed
	}

	//message
	public virtual void M_scrolled()
	{
	}

	//AL4: message
	public virtual void M_set_form_sender(AL4.Ref_obj X_Who)
	{
	// Sets the form's sender directly and weakly; unlike click and paint, nothing restores the
	// previous value.
	AL4.AL4_object.Object_assign_weak(ref ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_,X_Who.Obj);
	}

	//message
	public virtual void M_activated()
	{
	//AL4: should be set in derived class as needed
	}

	//message
	public virtual void M_Suspend()
	{
			((C_Control)THIS.hard_link.Obj.write).F_debug_suspend = ((C_Control)THIS.hard_link.Obj).F_debug_suspend + 1;
		// The counter is updated before the overridable M_do_suspend, so derived classes can
		// change the suspend mechanism while the count stays correct. M_resume mirrors this with a
		// decrement.
		THIS.Do.M_do_suspend();
	}

	//message
	public virtual void M_resume()
	{
			((C_Control)THIS.hard_link.Obj.write).F_debug_suspend = ((C_Control)THIS.hard_link.Obj).F_debug_suspend - 1;
		THIS.Do.M_do_resume();
	}

	//message
	public virtual void M_do_suspend()
	{
		// The default suspend mechanism delegates to the native layer.
		C_AL4_form.M_Control_suspend(THIS.hard_link);
	}

	//message
	public virtual void M_do_resume()
	{
		C_AL4_form.M_Control_resume(THIS.hard_link);
	}

	//message, AL4
	public virtual void M_resized()
	{
	}

	//DECLARATION_END
	}
}
