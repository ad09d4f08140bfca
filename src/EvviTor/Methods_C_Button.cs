/*
 * Adds button behavior to the generic control methods. It creates the native button inside the
 * owning form's window and stores the returned handle. It can also register the button with its
 * form as the default or the cancel button.
 */
namespace EvviTor
{
	using System.Windows.Forms;

using AL4;

	public class Methods_C_Button: Methods_C_Control
	{
	/// <summary>
	/// Falls back to the NONE button placeholder when no instance is bound.
	/// </summary>
	public C_Button THIS{get {if(This_obj==null){ return C_Button.NoneObj_C_Button;};
			return (C_Button)This_obj;}}

	//DECLARATION_START
	public Methods_C_Button(C_Button obj_this)
	{
		This_obj = obj_this;
	}
	public Methods_C_Button()
	{
	}

	//message
	public override void M_create_control()
	{
		// The recursion counter is checked and then raised before the native call, and it is
		// lowered in finally, so every exit restores it. A too-deep recursion is reported through
		// Any_exception. It is rethrown while nested (counter above 1) and swallowed at the
		// outermost level, which leaves F_Handle unchanged.
		if (AL4.AL4_system.Recursion_counter> AL4.AL4_system.Max_recursion_deep)
			throw new AL4.TooDeepRecursionException();
	AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter + 1;
	try
	{
		((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_do_create_button(((C_Form)((C_Button)THIS.hard_link.Obj).F_Form_.Obj).F_Handle, THIS.hard_link);
	}
	catch(AL4.TooDeepRecursionException e_AL4)
	{
		AL4.AL4_system.Any_exception(e_AL4);
		if(AL4.AL4_system.Recursion_counter> 1)
			throw;
		else
		{
			return;
		}
	}
	finally
	{
		AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter - 1;
	}
	}

	//AL4: message
	public virtual void M_Make_default()
	{
	((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Set_default(THIS.hard_link);
	}

	//AL4: message
	public virtual void M_Make_cancel()
	{
	((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Set_cancel(THIS.hard_link);
	}

	//DECLARATION_END
	}
}
