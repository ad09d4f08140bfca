/*
 * Gives C_Paint_turtle objects a method set in which every override has an empty body, covering
 * border, command and button setup, mouse and paint events, and foreground colour. Calls
 * dispatched through it have no effect.
 */
namespace EvviTor
{
	public class Noneclass_C_Paint_turtle 
	:
	Methods_C_Paint_turtle
	{
		public Noneclass_C_Paint_turtle(
			EvviTor.C_Paint_turtle obj_this
			) : base (obj_this)
		{
		}
		public override void
		Erase()
		{
		}
		public override void
		M_Set_border(
			byte X_Style
			)
		{
		}
		public override void
		M_Set_command(
			string X_S
			)
		{
		}
		public override void
		M_Set_multi_button(
			string X_Aliases
			)
		{
		}
		public override void
		M_mouse_down()
		{
		}
		public override void
		M_mouse_up()
		{
		}
		public override void
		M_mouse_double_click()
		{
		}
		public override void
		M_before_paint()
		{
		}
		public override void
		M_after_paint()
		{
		}
		public override void
		M_Set_foreground(
			long X_C
			)
		{
		}
	}
}
