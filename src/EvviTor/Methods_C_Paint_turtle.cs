/*
 * Drives a painted control that draws from a command string through C_Paint_turtle.M_Paint_turtle,
 * and that can also act as one button or as a strip of equal-width sub-buttons. M_Set_multi_button
 * splits a comma list into F_Subbuttons and sizes the control. Mouse down puts the sub-button
 * under the pointer into F_Current and sets F_Border to 3, and mouse up clears both back.
 * M_before_paint shades the current segment, and M_after_paint packs the control's state into a
 * St_turtle_data and paints the command. Reads go through hard_link.Obj and writes through
 * hard_link.Obj.write.
 */
namespace EvviTor
{
	using System;

	using AL4;
	using static AL4.AL4_object;

	public class Methods_C_Paint_turtle : Methods_C_Paintbox
	{
		/// <summary>
		/// Falls back to the None object when no instance is bound, as after the parameterless
		/// constructor, so calls act on the placeholder instead of throwing.
		/// </summary>
		public C_Paint_turtle THIS { get { if(This_obj == null) return C_Paint_turtle.NoneObj_C_Paint_turtle; else return (C_Paint_turtle)This_obj; } }
		public Methods_C_Paint_turtle(C_Paint_turtle obj_this)
		{
			this.This_obj = obj_this;
		}
		public Methods_C_Paint_turtle(){}
		/// <summary>
		/// Border and command setters store the value and then invalidate the whole control so the
		/// next paint uses it.
		/// </summary>
		public virtual void M_Set_border(byte X_Style)
		{
			((C_Paint_turtle)THIS.hard_link.Obj.write).F_Border = X_Style;
			THIS.Do.M_Invalidate_all();
		}
		public virtual void M_Set_command(string X_S)
		{
			((C_Paint_turtle)THIS.hard_link.Obj.write).F_Command = X_S;
			THIS.Do.M_Invalidate_all();
		}
		/// <summary>
		/// For example, " a, b ,c" splits into three entries that the loop trims to "a", "b" and
		/// "c", and the control then becomes 72 by 24 because each sub-button gets 24 units of
		/// width.
		/// </summary>
		public virtual void M_Set_multi_button(string X_Aliases)
		{
			string S = "";
			C_String_functions.M_Split(((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons, X_Aliases, ",");
			int tmp_for_index2 = ((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons.Count;
			for(int I_2 = 0; I_2 < tmp_for_index2; I_2++)
			{
				S = ((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons.get_str(I_2);
				// Each item decrements the shared activity budget, and check_long_operation is
				// called once the budget goes below zero.
				if((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
				{
					AL4_system.check_long_operation();
				}
				((C_Paint_turtle)THIS.hard_link.Obj.write).F_Subbuttons.set_str(I_2, C_String_functions.M_Trim(S));
			}
			((C_Paint_turtle)THIS.hard_link.Obj.write).F_like_button = true;
			// F_Custom_background is reset to false after M_Set_background, so M_after_paint keeps
			// taking canvas colours from the form or from system colours rather than from the
			// control.
			THIS.Do.M_Set_background(C_Canvas.M_System_color(4));
			((C_Control)THIS.hard_link.Obj.write).F_Custom_background = false;
			((C_Paint_turtle)THIS.hard_link.Obj.write).F_Ink = C_Canvas.M_System_color(5);
			THIS.Do.M_Set_content_size(24 * ((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons.Count, 24);
			// Border 2 is the value that mouse up and double-click restore; mouse down sets 3.
			THIS.Do.M_Set_border(2);
			((C_Paintbox)THIS.hard_link.Obj.write).F_Pan_content = false;
		}
		public override void M_mouse_down()
		{
			// The handler throws before counting itself in if the depth limit is already exceeded.
			// A TooDeepRecursionException is reported and rethrown only when this is not the
			// outermost level. The finally block decrements the counter on every exit, including
			// the early return.
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			long I = 0;
			Ref_obj L_mouse = C_Geometry.St_point.New();
			Ref_obj Dest = C_Geometry.St_rect.New();
			try
			{
				// Only a button-1 press in button mode acts.
				if(THIS.Do.M_mouse_button() == 1 && ((C_Paint_turtle)THIS.hard_link.Obj).F_like_button)
				{
					// With one sub-button or none, F_Current is left unchanged and only the border
					// changes below.
					if(((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons.Count > 1)
					{
						Object_assign_hard(ref L_mouse, THIS.Do.M_mouse().Obj);
						// Ref_dec_hard after each Object_assign_hard drops the count carried by
						// the call's result and leaves the local as its holder; Discard_struct in
						// finally releases the locals.
						L_mouse.Ref_dec_hard();
						Object_assign_hard(ref Dest, THIS.Do.M_Bounds().Obj);
						Dest.Ref_dec_hard();
						// Maps x to a segment. With 3 sub-buttons, width 72 and x 50, 50*3/72 is
						// about 2.08, which truncates to 2, so F_Current becomes the third alias.
						// An x of 72 or more gives index 3, which is outside the list.
						I = (long)Math.Truncate(AL4_system.Safe_div(((C_Geometry.St_point)L_mouse.Obj).f_X*((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons.Count,((C_Geometry.St_rect)Dest.Obj).f_Width));
						// An index outside the list clears F_Current and returns before the border
						// is set.
						if(I < 0 || I >= ((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons.Count)
						{
							((C_Paint_turtle)THIS.hard_link.Obj.write).F_Current = "";
							return;
						}
						else
						{
							((C_Paint_turtle)THIS.hard_link.Obj.write).F_Current = ((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons.get_str((int)I);
						}
					}
					((C_Paint_turtle)THIS.hard_link.Obj.write).F_Border = 3;
					THIS.Do.M_Invalidate_all();
				}
			}
			catch(TooDeepRecursionException ex)
			{

				AL4_system.Any_exception(ex);
				if (AL4_system.Recursion_counter > 1) throw;
			}
			finally
			{
				AL4_system.Recursion_counter--;
				L_mouse.Discard_struct();
				Dest.Discard_struct();

			}
		}
		public override void M_mouse_up()
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try
			{
				if(((C_Paint_turtle)THIS.hard_link.Obj).F_like_button)
				{
					((C_Paint_turtle)THIS.hard_link.Obj.write).F_Current = "";
					((C_Paint_turtle)THIS.hard_link.Obj.write).F_Border = 2;
					THIS.Do.M_Invalidate_all();
				}
			}
			catch(TooDeepRecursionException ex)
			{

				AL4_system.Any_exception(ex);
				if (AL4_system.Recursion_counter > 1) throw;
			}
			finally
			{
				AL4_system.Recursion_counter--;

			}
		}
		public override void M_mouse_double_click()
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try
			{
				if(((C_Paint_turtle)THIS.hard_link.Obj).F_like_button)
				{
					if(((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons.Count > 1)
					{
						// A double click on a multi-button strip changes nothing; for a single
						// button it only restores border 2 and leaves F_Current as it is.
						return;
					}
					((C_Paint_turtle)THIS.hard_link.Obj.write).F_Border = 2;
					THIS.Do.M_Invalidate_all();
				}
			}
			catch(TooDeepRecursionException ex)
			{

				AL4_system.Any_exception(ex);
				if (AL4_system.Recursion_counter > 1) throw;
			}
			finally
			{
				AL4_system.Recursion_counter--;

			}
		}
		public override void M_before_paint()
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			Ref_obj B = C_Canvas.NoneObj_C_Canvas.hard_link;
			long I = 0;
			Ref_obj R_ = C_Geometry.St_rect.New();
			Ref_obj R0 = C_Geometry.St_rect.New();
			Ref_obj Dest = C_Geometry.St_rect.New();
			Ref_obj Src = C_Geometry.St_rect.New();
			Ref_obj Y = C_Geometry.St_rect.New();
			try
			{
				// Base painting runs first, then the canvas is erased with the control's
				// background and brush 0 before any highlight is drawn.
				base.M_before_paint();
				Object_assign_hard(ref B, ((C_Paint_turtle)THIS.hard_link.Obj).F_Canvas.Obj);
				((C_Canvas)B.Obj.write).F_Brush = 0;
				((C_Canvas)B.Obj.write).F_Background = ((C_Paint_turtle)THIS.hard_link.Obj).F_Background;
				((C_Canvas)B.Obj).Do.M_Erase();
				// A segment is highlighted only when one is current. Its rectangle starts at index
				// times width/count, is width/count wide and takes the full height, so width 72, 3
				// buttons and index 1 give x 24 and width 24.
				if("".Equals(((C_Paint_turtle)THIS.hard_link.Obj).F_Current) == false && ((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons.Count > 0)
				{
					I = ((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons.IndexOf(((C_Paint_turtle)THIS.hard_link.Obj).F_Current);
					Object_assign_hard(ref Dest, C_Geometry.St_rect.New().Obj);
					Object_assign_hard(ref Y, THIS.Do.M_Bounds().Obj);
					Y.Ref_dec_hard();
					Object_assign_hard(ref ((C_Geometry.St_rect)Dest.Obj.write).f_Loc, C_Geometry.M_Pt(AL4_system.Safe_div(((C_Geometry.St_rect)Y.Obj).f_Width,((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons.Count)*I,0).Obj);
					((C_Geometry.St_rect)Dest.Obj).f_Loc.Ref_dec_hard();
					Object_assign_hard(ref R0, THIS.Do.M_Bounds().Obj);
					R0.Ref_dec_hard();
					((C_Geometry.St_rect)Dest.Obj.write).f_Width = AL4_system.Safe_div(((C_Geometry.St_rect)R0.Obj).f_Width,((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons.Count);
					Object_assign_hard(ref R_, THIS.Do.M_Bounds().Obj);
					R_.Ref_dec_hard();
					((C_Geometry.St_rect)Dest.Obj.write).f_Height = ((C_Geometry.St_rect)R_.Obj).f_Height;
					// Src is Dest inflated by -1 on both axes, and it is drawn with the foreground
					// set to the mixed background, so outline and fill share one colour.
					Object_assign_hard(ref Src, C_Geometry.M_Inflate(Dest,-1,-1).Obj);
					Src.Ref_dec_hard();
					// The canvas background and foreground are saved and restored in nested
					// finally blocks, so the canvas gets its colours back even if M_Rect throws.
					long tmp_save_property_3 = ((C_Canvas)B.Obj).F_Background;
					try
					{
						((C_Canvas)B.Obj.write).F_Background = C_Canvas.M_Mix(((C_Canvas)B.Obj).F_Background,((C_Paint_turtle)THIS.hard_link.Obj).F_Fill);
						long tmp_save_property_4 = ((C_Canvas)B.Obj).F_Foreground;
						try
						{
							((C_Canvas)B.Obj.write).F_Foreground = ((C_Canvas)B.Obj).F_Background;
							((C_Canvas)B.Obj).Do.M_Rect(Src);
						}
						finally
						{
							((C_Canvas)B.Obj.write).F_Foreground = tmp_save_property_4;
						}
					}
					finally
					{
						((C_Canvas)B.Obj.write).F_Background = tmp_save_property_3;
					}
				}
			}
			catch(TooDeepRecursionException ex)
			{

				AL4_system.Any_exception(ex);
				if (AL4_system.Recursion_counter > 1) throw;
			}
			finally
			{
				AL4_system.Recursion_counter--;
				B.Ref_dec_hard();
				R_.Discard_struct();
				R0.Discard_struct();
				Dest.Discard_struct();
				Src.Discard_struct();
				Y.Discard_struct();

			}
		}
		public override void M_after_paint()
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			Ref_obj D = C_Paint_turtle.St_turtle_data.New();
			Ref_obj B = C_Canvas.NoneObj_C_Canvas.hard_link;
			try
			{
				Object_assign_hard(ref D, C_Paint_turtle.St_turtle_data.New().Obj);
				((C_Paint_turtle.St_turtle_data)D.Obj.write).f_Angle = 45;
				Object_assign_hard(ref ((C_Paint_turtle.St_turtle_data)D.Obj.write).f_Dest, C_Geometry.St_rect.New().Obj);
				((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)D.Obj).f_Dest.Obj.write).f_Width = THIS.Do.M_Width();
				((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)D.Obj).f_Dest.Obj.write).f_Height = THIS.Do.M_Height();
				((C_Paint_turtle.St_turtle_data)D.Obj.write).f_Disabled = C_AL4_form.M_Get_control_disabled(THIS.hard_link);
				((C_Paint_turtle.St_turtle_data)D.Obj.write).f_Like_button = ((C_Paint_turtle)THIS.hard_link.Obj).F_like_button;
				((C_Paint_turtle.St_turtle_data)D.Obj.write).f_Border = ((C_Paint_turtle)THIS.hard_link.Obj).F_Border;
				((C_Paint_turtle.St_turtle_data)D.Obj.write).f_Ink = ((C_Paint_turtle)THIS.hard_link.Obj).F_Ink;
				((C_Paint_turtle.St_turtle_data)D.Obj.write).f_Ink_disabled = ((C_Paint_turtle)THIS.hard_link.Obj).F_Ink_disabled;
				((C_Paint_turtle.St_turtle_data)D.Obj.write).f_Fill = ((C_Paint_turtle)THIS.hard_link.Obj).F_Fill;
				((C_Paint_turtle.St_turtle_data)D.Obj.write).f_Fill_disabled = ((C_Paint_turtle)THIS.hard_link.Obj).F_Fill_disabled;
				((C_Paint_turtle.St_turtle_data)D.Obj.write).f_Pen_width = ((C_Paint_turtle)THIS.hard_link.Obj).F_Pen_width;
				((C_Paint_turtle.St_turtle_data)D.Obj.write).f_Buttons = ((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons.Count;
				((C_Paint_turtle.St_turtle_data)D.Obj.write).f_Current = ((C_Paint_turtle)THIS.hard_link.Obj).F_Subbuttons.IndexOf(((C_Paint_turtle)THIS.hard_link.Obj).F_Current);
				Object_assign_hard(ref B, ((C_Paint_turtle)THIS.hard_link.Obj).F_Canvas.Obj);
				long tmp_save_property_0 = ((C_Canvas)B.Obj).F_Foreground;
				try
				{
					long tmp_save_property_1 = ((C_Canvas)B.Obj).F_Background;
					try
					{
						// Without a custom background, the canvas takes the form's custom colours
						// when the form has them, and otherwise system colours 5 and 4, the same
						// pair M_Set_multi_button applies.
						if(((C_Paint_turtle)THIS.hard_link.Obj).F_Custom_background == false)
						{
							if(((C_Form)((C_Paint_turtle)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors)
							{
								((C_Canvas)B.Obj.write).F_Foreground = ((C_Form)((C_Paint_turtle)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_foreground;
								((C_Canvas)B.Obj.write).F_Background = ((C_Form)((C_Paint_turtle)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background;
							}
							else
							{
								((C_Canvas)B.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
								((C_Canvas)B.Obj.write).F_Background = C_Canvas.M_System_color(4);
							}
						}
						C_Paint_turtle.M_Paint_turtle(((C_Paint_turtle)THIS.hard_link.Obj).F_Canvas, D, ((C_Paint_turtle)THIS.hard_link.Obj).F_Command);
					}
					finally
					{
						((C_Canvas)B.Obj.write).F_Background = tmp_save_property_1;
					}
				}
				finally
				{
					((C_Canvas)B.Obj.write).F_Foreground = tmp_save_property_0;
				}
				// base.M_after_paint runs only after both canvas colours have been restored.
				base.M_after_paint();
			}
			catch(TooDeepRecursionException ex)
			{

				AL4_system.Any_exception(ex);
				if (AL4_system.Recursion_counter > 1) throw;
			}
			finally
			{
				AL4_system.Recursion_counter--;
				D.Discard_struct();
				B.Ref_dec_hard();

			}
		}
		/// <summary>
		/// Stores into F_Ink, which M_after_paint passes on as f_Ink, and does not invalidate, so
		/// the change shows on the next paint.
		/// </summary>
		public override void M_Set_foreground(long X_C)
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try
			{
				((C_Paint_turtle)THIS.hard_link.Obj.write).F_Ink = X_C;
			}
			catch(TooDeepRecursionException ex)
			{

				AL4_system.Any_exception(ex);
				if (AL4_system.Recursion_counter > 1) throw;
			}
			finally
			{
				AL4_system.Recursion_counter--;

			}
		}
		/// <summary>
		/// The empty try makes the cleanup a finally block that clears the sub-button list before
		/// the base destructor runs.
		/// </summary>
		public override void DESTRUCT()
		{
			try
			{}
			finally
			{
				THIS.F_Subbuttons.Clear();
				base.DESTRUCT();
			}
		}
	}
}
