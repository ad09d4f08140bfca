/*
 * Draws and drives a separator control that can also drag-resize a neighbouring column of its
 * form. CONSTRUCT sets the separator's thickness from its direction, style and margins.
 * M_before_paint erases the canvas and draws one or two lines, and M_after_paint adds either a
 * centred grip of short lines or a row of dots. M_mouse_down picks the column to resize and stores
 * its starting size, its side and two pointer positions on the C_Separator object; M_mouse_move
 * and M_do_mouse_move_1time turn the pointer offset into a new column size, and M_mouse_up applies
 * it once more and clears F_resize_col to end the drag. CONSTRUCT, both paint methods and the
 * mouse handlers share the AL4_system.Recursion_counter guard.
 */
namespace EvviTor
{
	using System;
	using AL4;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Media;
	/// <summary>
	/// Method set for a C_Separator. The data fields (direction, style, margins, lines, dots and
	/// the drag state) live on the object reached through THIS.hard_link.Obj. These methods read
	/// and write them there, so a drag begun in one mouse event is still known to the next event.
	/// </summary>
	public class Methods_C_Separator:Methods_C_Paintbox
	{
		/// <summary>
		/// Returns C_Separator.NoneObj_C_Separator when no object is bound, so callers get that
		/// object instead of a null. Every other member reaches the separator's fields through this
		/// property.
		/// </summary>
		public C_Separator THIS
		{
			get
			{
				if ( This_obj == null )
					return C_Separator.NoneObj_C_Separator;
				else
					return (C_Separator)This_obj;
			}
		}
		/// <summary>
		/// Binds this method set to the given separator by storing it in This_obj, which THIS casts
		/// back to C_Separator.
		/// </summary>
		public Methods_C_Separator(C_Separator obj_this)
		{
			This_obj = obj_this;
		}
		/// <summary>
		/// Leaves This_obj unset, so THIS yields the NoneObj separator until an object is bound.
		/// </summary>
		public Methods_C_Separator()
		{
		}
		/// <summary>
		/// Direction 0 gets a fixed height and direction 1 a fixed width, each set from style and
		/// margins. Any other direction value changes nothing, and any style value other than 0, 1
		/// or 2 keeps the current thickness.
		/// </summary>
		public override void CONSTRUCT()
		{
			// The base constructor runs before the recursion guard, so its own depth is not
			// checked against Max_recursion_deep here.
			base.CONSTRUCT();
			// The counter is tested before it is raised, so a call is refused only once the depth
			// is already above the maximum. The finally at the end lowers it again on every exit
			// path, including the early returns.
			if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try // finally
			{
				// The loop body runs once: the break after the try block leaves it, and the catch
				// handler either rethrows or returns.
				while ( true ) // exception handling
				{
					try
					{
						switch ( ((C_Separator)THIS.hard_link.Obj).F_Direction )
						{
							case 0:
								THIS.Do.M_Set_content_size  ( -1 , 11 );
								switch ( ((C_Separator)THIS.hard_link.Obj).F_Style )
								{
									// Thickness is one unit for style 0 and two units for styles 1
									// and 2, plus F_Margins on each side. With F_Margins 3 this
									// gives 1+6=7 for style 0 and 2+6=8 for style 1 or 2.
									case 0:
										THIS.Do.M_Set_height  ( 1 + (((C_Separator)THIS.hard_link.Obj).F_Margins*2) );
										break;
									// Style 1 needs the second unit because M_before_paint draws a
									// second line one unit past the first; style 2 is given the
									// same size.
									case 1: // shadowed
									case 2:
										THIS.Do.M_Set_height  ( 2 + (((C_Separator)THIS.hard_link.Obj).F_Margins*2) );
										break;
								}
								// The cursor changes only when F_Split_col is set, the separators
								// that M_mouse_down accepts for dragging: cursor 10 here for
								// direction 0, and 9 below for direction 1.
								if ( ((C_Separator)THIS.hard_link.Obj).F_Split_col )
									THIS.Do.M_Set_cursor  ( 10 );
								break;
							// Direction 1 is the same case turned on its side: it sets the width
							// instead of the height, with the same style and margin sums.
							case 1:
								THIS.Do.M_Set_content_size  ( 11 , 19 );
								switch ( ((C_Separator)THIS.hard_link.Obj).F_Style )
								{
									case 0:
										THIS.Do.M_Set_width  ( 1 + (((C_Separator)THIS.hard_link.Obj).F_Margins*2) );
										break;
									case 1: // shadowed
									case 2:
										THIS.Do.M_Set_width  ( 2 + (((C_Separator)THIS.hard_link.Obj).F_Margins*2) );
										break;
								}
								if ( ((C_Separator)THIS.hard_link.Obj).F_Split_col )
									THIS.Do.M_Set_cursor  ( 9 );
								break;
						}
					} catch ( TooDeepRecursionException TooDeepRecException_1_obj ) {
						// A nested call reports the recursion overflow through Any_exception and
						// rethrows it, so the outer frames unwind as well. The outermost guarded
						// call, where the counter is 1, swallows it and returns. In both cases the
						// finally still lowers the counter.
						AL4_system.Any_exception ( TooDeepRecException_1_obj );
						if ( AL4_system.Recursion_counter > 1 )
							throw;
						else
							return;
					}
					break;
				} // exception handling
			} finally {
				// Runs on normal exit, on return and on rethrow, which keeps Recursion_counter
				// balanced with the increment at the top.
				AL4_system.Recursion_counter--;
			}
		}
		/// <summary>
		/// Base layer of the painting: clears the canvas to a system background colour, then draws
		/// the separator line at the margin offset. For style 1 it also draws a second line beside
		/// it in another colour.
		/// </summary>
		public override void M_before_paint()
		{
			if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			// Starts as the NoneObj canvas link, so the finally has a reference to release even if
			// an exception occurs before the real canvas is assigned.
			Ref_obj _temp_ref_1 = C_Canvas.NoneObj_C_Canvas.hard_link;
			Ref_obj P1_ref = C_Geometry.St_point.New();
			Ref_obj P2_ref = C_Geometry.St_point.New();
			// fill_lines_n only carries the control height into the end point for direction 1.
			double fill_lines_n = 0;
			try // finally
			{
				while ( true ) // exception handling
				{
					try
					{
						// The base paint runs first, so the erase and the lines below are drawn
						// over whatever it produced.
						base.M_before_paint();
						AL4_object.Object_assign_hard ( ref _temp_ref_1 , ((C_Separator)THIS.hard_link.Obj).F_Canvas.Obj );
						// The outer test on a literal's length is always true, so only the inner
						// test decides. It picks system colour 8 when the lower-cased text built
						// from the .NET and Windows versions contains "android", and colour 4
						// otherwise.
						if ( "android".Length > 0 )
						{
							if ( C_String_functions.M_Lower(( "C#;.Net(" + C_System_functions.M_Dot_net_version() ) + ( ");Windows(" + C_System_functions.M_Windows_ver() + ")" )).IndexOf("android") >= 0 )
								((C_Canvas)_temp_ref_1.Obj.write).F_Background  = C_Canvas.M_System_color(8);
							else
								((C_Canvas)_temp_ref_1.Obj.write).F_Background  = C_Canvas.M_System_color(4);
						}
						else
							((C_Canvas)_temp_ref_1.Obj.write).F_Background  = C_Canvas.M_System_color(4);
						((C_Canvas)_temp_ref_1.Obj).Do.M_Erase();
						// Direction 0 draws a horizontal line at y = F_Margins across the full
						// width; direction 1 draws a vertical line at x = F_Margins down the full
						// height. For example, F_Margins 3 and width 200 in direction 0 give a
						// line from (0,3) to (200,3).
						switch ( ((C_Separator)THIS.hard_link.Obj).F_Direction )
						{
							case 0:
								AL4_object.Object_assign_hard ( ref P1_ref , C_Geometry.M_Pt(0,((C_Separator)THIS.hard_link.Obj).F_Margins).Obj );
								// The point returned by M_Pt is assigned and its reference count
								// is then lowered. The same pairing follows the M_Offset,
								// M_Bounds, Clone and cursor-position results throughout this
								// class.
								P1_ref.Ref_dec_hard ();
								AL4_object.Object_assign_hard ( ref P2_ref , C_Geometry.M_Pt(THIS.Do.M_Width(),((C_Separator)THIS.hard_link.Obj).F_Margins).Obj );
								P2_ref.Ref_dec_hard ();
								break;
							case 1:
								// For direction 1 the two points are built field by field on new
								// St_point objects instead of through M_Pt.
								AL4_object.Object_assign_hard ( ref P1_ref , C_Geometry.St_point.New().Obj );
								((C_Geometry.St_point)P1_ref.Obj.write).f_X  = ((C_Separator)THIS.hard_link.Obj).F_Margins;
								((C_Geometry.St_point)P1_ref.Obj.write).f_Y  = 0;
								fill_lines_n  = THIS.Do.M_Height();
								AL4_object.Object_assign_hard ( ref P2_ref , C_Geometry.St_point.New().Obj );
								((C_Geometry.St_point)P2_ref.Obj.write).f_X  = ((C_Separator)THIS.hard_link.Obj).F_Margins;
								((C_Geometry.St_point)P2_ref.Obj.write).f_Y  = fill_lines_n;
								break;
						}
						// Style 1 draws its first line in colour 6, and styles 0 and 2 use colour
						// 7. Any other style keeps the canvas's current foreground.
						switch ( ((C_Separator)THIS.hard_link.Obj).F_Style )
						{
							case 0:
								((C_Canvas)_temp_ref_1.Obj.write).F_Foreground  = C_Canvas.M_System_color(7);
								break;
							case 1: // shadowed
								((C_Canvas)_temp_ref_1.Obj.write).F_Foreground  = C_Canvas.M_System_color(6);
								break;
							case 2:
								((C_Canvas)_temp_ref_1.Obj.write).F_Foreground  = C_Canvas.M_System_color(7);
								break;
						}
						((C_Canvas)_temp_ref_1.Obj).Do.M_Line(P1_ref,P2_ref);
						// Style 1 only: both end points move one unit down for a horizontal
						// separator, or one unit right for a vertical one, and a second line is
						// drawn in colour 7. P1 and P2 are changed in place, so this step must
						// come after the first M_Line.
						if ( (((C_Separator)THIS.hard_link.Obj).F_Style == 1) ) // shadowed
						{
							switch ( ((C_Separator)THIS.hard_link.Obj).F_Direction )
							{
								case 0:
									((C_Geometry.St_point)P1_ref.Obj.write).f_Y  = ((C_Geometry.St_point)P1_ref.Obj.write).f_Y + 1;
									((C_Geometry.St_point)P2_ref.Obj.write).f_Y  = ((C_Geometry.St_point)P2_ref.Obj.write).f_Y + 1;
									break;
								case 1:
									((C_Geometry.St_point)P1_ref.Obj.write).f_X  = ((C_Geometry.St_point)P1_ref.Obj.write).f_X + 1;
									((C_Geometry.St_point)P2_ref.Obj.write).f_X  = ((C_Geometry.St_point)P2_ref.Obj.write).f_X + 1;
									break;
							}
							((C_Canvas)_temp_ref_1.Obj.write).F_Foreground  = C_Canvas.M_System_color(7);
							((C_Canvas)_temp_ref_1.Obj).Do.M_Line(P1_ref,P2_ref);
						}
					} catch ( TooDeepRecursionException TooDeepRecException_1_obj ) {
						AL4_system.Any_exception ( TooDeepRecException_1_obj );
						if ( AL4_system.Recursion_counter > 1 )
							throw;
						else
							return;
					}
					break;
				} // exception handling
			} finally {
				// Lowers the recursion counter, releases the canvas reference and discards both
				// point structures on every exit path.
				AL4_system.Recursion_counter--;
				_temp_ref_1.Ref_dec_hard();
				P1_ref.Discard_struct();
				P2_ref.Discard_struct();
			}
		}
		/// <summary>
		/// Overlay painted after the base layer. When F_Lines is positive it draws a centred grip
		/// of F_Lines stroke pairs; otherwise, when F_Dots is set, it draws a row of dots along the
		/// separator. base.M_after_paint runs at the end of either branch, except on the returns in
		/// the dots branch.
		/// </summary>
		public override void M_after_paint()
		{
			if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			Ref_obj _temp_ref_1 = C_Canvas.NoneObj_C_Canvas.hard_link;
			Ref_obj mouse_ref = C_Geometry.St_point.New();
			double frame_dim_n = 0;
			Ref_obj P1_ref = C_Geometry.St_point.New();
			double Y_n = 0;
			double X_n = 0;
			long _end_99 = 0; long _step_99=1;
			Ref_obj _temp_ref_2 = C_Geometry.St_point.New();
			Ref_obj P2_ref = C_Geometry.St_point.New();
			Ref_obj P3_ref = C_Geometry.St_point.New();
			double xx_pixels_n = 0;
			long _end_100 = 0; long _step_100=1;
			Ref_obj R_ref = C_Geometry.St_rect.New();
			Ref_obj R1_ref = C_Geometry.St_rect.New();
			Ref_obj R2_ref = C_Geometry.St_rect.New();
			try // finally
			{
				while ( true ) // exception handling
				{
					try
					{
						// The canvas reference is taken once and used for every stroke and
						// rectangle below, and the finally releases it.
						AL4_object.Object_assign_hard ( ref _temp_ref_1 , ((C_Separator)THIS.hard_link.Obj).F_Canvas.Obj );
						if ( ((C_Separator)THIS.hard_link.Obj).F_Lines > 0 )
						{
							// Despite its name, mouse_ref here holds the centre of the control
							// (half the width, half the height via Safe_div), not a pointer
							// position.
							AL4_object.Object_assign_hard ( ref mouse_ref , C_Geometry.M_Pt(AL4_system.Safe_div(THIS.Do.M_Width(),2),AL4_system.Safe_div(THIS.Do.M_Height(),2)).Obj );
							mouse_ref.Ref_dec_hard ();
							// frame_dim_n is the length of each grip stroke, 20 units. It also
							// acts as the divisor that turns Y_n and X_n into the unit offsets 1
							// and 0.
							frame_dim_n  = 20;
							// For direction 0 each stroke runs along x (Y_n 20 is the x offset of
							// its end) and the strokes stack along y; direction 1 swaps the axes.
							// The start moves back by half the stroke length and half the stack
							// height, F_Lines*3/2. With F_Lines 4 in direction 0, the start is
							// offset by -10 in x and -6 in y from the centre.
							if ( (((C_Separator)THIS.hard_link.Obj).F_Direction == 0) )
							{
								AL4_object.Object_assign_hard ( ref P1_ref , C_Geometry.M_Offset(mouse_ref,AL4_system.Safe_div(-frame_dim_n,2),AL4_system.Safe_div(-((C_Separator)THIS.hard_link.Obj).F_Lines*3,2)).Obj );
								P1_ref.Ref_dec_hard ();
								Y_n  = frame_dim_n;
								X_n  = 0;
							}
							else
							{
								AL4_object.Object_assign_hard ( ref P1_ref , C_Geometry.M_Offset(mouse_ref,AL4_system.Safe_div(-((C_Separator)THIS.hard_link.Obj).F_Lines*3,2),AL4_system.Safe_div(-frame_dim_n,2)).Obj );
								P1_ref.Ref_dec_hard ();
								Y_n  = 0;
								X_n  = frame_dim_n;
							}
							// Each start coordinate is converted to points, increased by 1 and
							// converted back to pixels. This shifts the grip by one point, in
							// whatever pixel size C_AL4_form gives for it.
							AL4_object.Object_assign_hard ( ref P1_ref , C_Geometry.M_Pt(C_AL4_form.M_Pixels(C_AL4_form.M_Points(((C_Geometry.St_point)P1_ref.Obj).f_X)+1),C_AL4_form.M_Pixels(C_AL4_form.M_Points(((C_Geometry.St_point)P1_ref.Obj).f_Y)+1)).Obj );
							P1_ref.Ref_dec_hard ();
							// The bound is F_Lines + 1 and i starts at 1, so exactly F_Lines
							// stroke pairs are drawn; the branch condition guarantees F_Lines is
							// at least 1.
							_end_99 = ((C_Separator)THIS.hard_link.Obj).F_Lines;
							_end_99 += _step_99;
							for ( long i = 1 ; i != _end_99 ; i += _step_99 )
							{
								// The shared activity counter is decremented on every pass, and
								// check_long_operation runs whenever it drops below zero.
								if ( (--AL4_system.global_activity_counter < 0) ) AL4_system.check_long_operation();
								// The foreground is saved, set to the first colour constant for
								// this stroke and restored in the finally. The canvas therefore
								// keeps its previous colour even if M_Line throws.
								long _temp_9 = ((C_Canvas)_temp_ref_1.Obj).F_Foreground;
								try
								{
									((C_Canvas)_temp_ref_1.Obj.write).F_Foreground  = 4294967295L;
									AL4_object.Object_assign_hard ( ref _temp_ref_2 , C_Geometry.M_Offset(P1_ref,Y_n,X_n).Obj );
									_temp_ref_2.Ref_dec_hard ();
									((C_Canvas)_temp_ref_1.Obj).Do.M_Line(P1_ref,_temp_ref_2);
								}
								finally
								{
									((C_Canvas)_temp_ref_1.Obj.write).F_Foreground  = _temp_9;
								}
								long _temp_10 = ((C_Canvas)_temp_ref_1.Obj).F_Foreground;
								try
								{
									((C_Canvas)_temp_ref_1.Obj.write).F_Foreground  = 4278190080L;
									// The companion stroke uses the second colour constant. It
									// starts M_Pixels(1) further along the stroke's own axis,
									// because Y_n/frame_dim_n is 1 or 0, and runs the same 20
									// units.
									AL4_object.Object_assign_hard ( ref P2_ref , C_Geometry.M_Offset(P1_ref,C_AL4_form.M_Pixels(AL4_system.Safe_div(Y_n,frame_dim_n)),C_AL4_form.M_Pixels(AL4_system.Safe_div(X_n,frame_dim_n))).Obj );
									P2_ref.Ref_dec_hard ();
									AL4_object.Object_assign_hard ( ref P3_ref , C_Geometry.M_Offset(P2_ref,Y_n,X_n).Obj );
									P3_ref.Ref_dec_hard ();
									((C_Canvas)_temp_ref_1.Obj).Do.M_Line(P2_ref,P3_ref);
								}
								finally
								{
									((C_Canvas)_temp_ref_1.Obj.write).F_Foreground  = _temp_10;
								}
								// The next pair starts 3 units further across the stack: an offset
								// of (0,3) for direction 0 and (3,0) for direction 1.
								AL4_object.Object_assign_hard ( ref P1_ref , C_Geometry.M_Offset(P1_ref,AL4_system.Safe_div(X_n,frame_dim_n)*3,AL4_system.Safe_div(Y_n,frame_dim_n)*3).Obj );
								P1_ref.Ref_dec_hard ();
							}
							// The base overlay runs after the grip, so it is drawn on top of it.
							base.M_after_paint();
						}
						else
						{
							// The dots branch. When F_Dots is false nothing is drawn and only
							// base.M_after_paint runs below. Each return inside this branch ends
							// the method without the base after-paint.
							if ( (((C_Separator)THIS.hard_link.Obj).F_Dots) )
							{
								// A separator less than 5 units thick across its axis gets no dots
								// at all.
								switch ( ((C_Separator)THIS.hard_link.Obj).F_Direction )
								{
									case 0:
										if ( THIS.Do.M_Height() < 5 )
											return;
										break;
									case 1:
										if ( THIS.Do.M_Width() < 5 )
											return;
										break;
								}
								// xx_pixels_n is the position of the current dot along the
								// separator. It starts at 20 points converted to pixels and grows
								// by the same step after each dot.
								xx_pixels_n  = C_AL4_form.M_Pixels(C_AL4_form.M_Points(20));
								// The bound is the larger of width and height plus one, and it
								// only caps the loop. Drawing normally ends through the return
								// below once xx_pixels_n passes the far end.
								_end_100 = (long)Math.Truncate(C_Sorting.M_Maximum_of_two_values(THIS.Do.M_Width(),THIS.Do.M_Height()));
								_end_100 += _step_100;
								for ( long i = 0 ; i != _end_100 ; i += _step_100 )
								{
									if ( (--AL4_system.global_activity_counter < 0) ) AL4_system.check_long_operation();
									if ( (((C_Separator)THIS.hard_link.Obj).F_Direction == 0) )
									{
										// Each dot is a 2 by 2 rectangle placed at xx_pixels_n
										// along the separator and at half the thickness minus 1.5
										// across it. Together with the copy drawn one unit further
										// below, the dot spans from half the thickness minus 1.5
										// to plus 1.5.
										AL4_object.Object_assign_hard ( ref R_ref , C_Geometry.St_rect.New().Obj );
										AL4_object.Object_assign_hard ( ref ((C_Geometry.St_rect)R_ref.Obj.write).f_Loc , C_Geometry.M_Pt(xx_pixels_n,(AL4_system.Safe_div(THIS.Do.M_Height(),2)-1.5)).Obj );
										((C_Geometry.St_rect)R_ref.Obj).f_Loc.Ref_dec_hard ();
										((C_Geometry.St_rect)R_ref.Obj.write).f_Width  = 2;
										((C_Geometry.St_rect)R_ref.Obj.write).f_Height  = 2;
									}
									else
									{
										// The same dot for direction 1, with the along and across
										// coordinates swapped.
										AL4_object.Object_assign_hard ( ref R_ref , C_Geometry.St_rect.New().Obj );
										AL4_object.Object_assign_hard ( ref ((C_Geometry.St_rect)R_ref.Obj.write).f_Loc , C_Geometry.M_Pt((AL4_system.Safe_div(THIS.Do.M_Width(),2)-1.5),xx_pixels_n).Obj );
										((C_Geometry.St_rect)R_ref.Obj).f_Loc.Ref_dec_hard ();
										((C_Geometry.St_rect)R_ref.Obj.write).f_Width  = 2;
										((C_Geometry.St_rect)R_ref.Obj.write).f_Height  = 2;
									}
									((C_Geometry.St_point)((C_Geometry.St_rect)R_ref.Obj).f_Loc.Obj.write).f_X  = C_AL4_form.M_Pixels(C_AL4_form.M_Points(((C_Geometry.St_point)((C_Geometry.St_rect)R_ref.Obj).f_Loc.Obj).f_X));
									((C_Geometry.St_point)((C_Geometry.St_rect)R_ref.Obj).f_Loc.Obj.write).f_Y  = C_AL4_form.M_Pixels(C_AL4_form.M_Points(((C_Geometry.St_point)((C_Geometry.St_rect)R_ref.Obj).f_Loc.Obj).f_Y));
									// The pen style and the background are saved and restored
									// through nested try/finally blocks, so the canvas settings
									// after each dot match those before it.
									byte _temp_11 = ((C_Canvas)_temp_ref_1.Obj).F_Pen_style;
									try
									{
										((C_Canvas)_temp_ref_1.Obj.write).F_Pen_style  = 1;
										long _temp_12 = ((C_Canvas)_temp_ref_1.Obj).F_Background;
										try
										{
											((C_Canvas)_temp_ref_1.Obj.write).F_Background  = 4294967295L;
											((C_Canvas)_temp_ref_1.Obj).Do.M_Rect(R_ref);
										}
										finally
										{
											((C_Canvas)_temp_ref_1.Obj.write).F_Background  = _temp_12;
										}
										long _temp_13 = ((C_Canvas)_temp_ref_1.Obj).F_Background;
										try
										{
											((C_Canvas)_temp_ref_1.Obj.write).F_Background  = 4278190080L;
											AL4_object.Object_assign_hard ( ref R1_ref , C_Geometry.M_Offset_rectangle_or_point(R_ref,1,1).Obj );
											R1_ref.Ref_dec_hard ();
											((C_Canvas)_temp_ref_1.Obj).Do.M_Rect(R1_ref);
										}
										finally
										{
											((C_Canvas)_temp_ref_1.Obj.write).F_Background  = _temp_13;
										}
										AL4_object.Object_assign_hard ( ref R2_ref , C_Geometry.M_Offset_rectangle_or_point(R_ref,0.5,0.5).Obj );
										R2_ref.Ref_dec_hard ();
										((C_Canvas)_temp_ref_1.Obj).Do.M_Rect(R2_ref);
									}
									finally
									{
										((C_Canvas)_temp_ref_1.Obj.write).F_Pen_style  = _temp_11;
									}
									// The step is recomputed through the same points-to-pixels
									// conversion as the start.
									xx_pixels_n  += C_AL4_form.M_Pixels(C_AL4_form.M_Points(20));
									// The method stops once the next position passes the far end
									// minus 20. If the conversion gives 20 pixels per step and the
									// width is 100, dots are drawn at 20, 40, 60 and 80, and the
									// method returns when xx_pixels_n reaches 100.
									switch ( ((C_Separator)THIS.hard_link.Obj).F_Direction )
									{
										case 0:
											if ( xx_pixels_n > THIS.Do.M_Width()-20 )
												return;
											break;
										case 1:
											if ( xx_pixels_n > THIS.Do.M_Height()-20 )
												return;
											break;
									}
								}
							}
							// Also reached when F_Dots is false, so a separator with neither lines
							// nor dots only runs the base after-paint.
							base.M_after_paint();
						}
					} catch ( TooDeepRecursionException TooDeepRecException_1_obj ) {
						AL4_system.Any_exception ( TooDeepRecException_1_obj );
						if ( AL4_system.Recursion_counter > 1 )
							throw;
						else
							return;
					}
					break;
				} // exception handling
			} finally {
				// Lowers the counter, releases the canvas and discards every point and rectangle
				// structure, whichever branch or return was taken.
				AL4_system.Recursion_counter--;
				_temp_ref_1.Ref_dec_hard();
				mouse_ref.Discard_struct();
				P1_ref.Discard_struct();
				_temp_ref_2.Discard_struct();
				P2_ref.Discard_struct();
				P3_ref.Discard_struct();
				R_ref.Discard_struct();
				R1_ref.Discard_struct();
				R2_ref.Discard_struct();
			}
		}
		/// <summary>
		/// Starts a column-resize drag. It picks the column, then stores on the separator its alias
		/// (F_resize_col), its current size, which side of the separator it lies on and two pointer
		/// positions. M_mouse_move, M_mouse_up and M_do_mouse_move_1time all depend on these
		/// fields.
		/// </summary>
		public override void M_mouse_down()
		{
			if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			long i_n = 0;
			string before_name_s = "";
			string after_name_s = "";
			long _temp_lng_1 = 0;
			Ref_obj source_rect_ref = C_Geometry.St_rect.New();
			Ref_obj after_column_rect_ref = C_Geometry.St_rect.New();
			Ref_obj mouse_ref = C_Geometry.St_point.New();
			try // finally
			{
				while ( true ) // exception handling
				{
					try
					{
						// Only separators with F_Split_col react, and only to mouse button 1; in
						// every other case no drag state is set.
						if ( ((!(((C_Separator)THIS.hard_link.Obj).F_Split_col)) || (THIS.Do.M_mouse_button() != 1)) )
						{
							return;
						}
						// A non-empty F_Column_target is used directly as the column to resize,
						// and the neighbour search is skipped.
						if ( (!"".Equals(((C_Separator)THIS.hard_link.Obj).F_Column_target)) )
							((C_Separator)THIS.hard_link.Obj.write).F_resize_col  = ((C_Separator)THIS.hard_link.Obj).F_Column_target;
						else
						{
							// Searches the form's columns for the alias equal to F_Parent_column.
							// If the form has no columns, _end_2 is 0 and the loop does not run.
							// If the alias is never found, both candidate names stay empty and the
							// method returns below.
							long _end_2 = ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Columns_count() - 1;
							_end_2 ++;
							for ( i_n = 0 ; i_n != _end_2 ; i_n ++ )
							{
								if ( (--AL4_system.global_activity_counter < 0) ) AL4_system.check_long_operation();
								if ( (((C_Separator)THIS.hard_link.Obj).F_Parent_column.Equals(((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_alias(i_n))) )
								{
									// By default the preceding column is the before candidate and
									// the following one the after candidate. For a parent layout
									// of 2 or 4 the two roles are swapped.
									before_name_s  = ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_alias(i_n-1);
									after_name_s  = ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_alias(i_n+1);
									if ( !AL4_system.ArrayContains(new[]{(byte)(2),(byte)(4)},((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_layout(((C_Separator)THIS.hard_link.Obj).F_Parent_column)) )
										break;
									after_name_s  = ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_alias(i_n-1);
									before_name_s  = ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_alias(i_n+1);
									break;
								}
							}
							// A candidate whose layout is 0 is dropped. Because the before check
							// sits in the else, at most one candidate is dropped here.
							if ( ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_layout(after_name_s) == 0 )
								after_name_s  = "";
							else
							{
								if ( ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_layout(before_name_s) == 0 )
									before_name_s  = "";
							}
							// When both candidates remain, each must match the parent on whether
							// its layout is 1 or 2. If both still match, the after candidate is
							// dropped, so the before candidate wins.
							if ( ((!"".Equals(after_name_s)) && (!"".Equals(before_name_s))) )
							{
								if ( (AL4_system.ArrayContains(new[]{(byte)(1),(byte)(2)},((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_layout(after_name_s)) != AL4_system.ArrayContains(new[]{(byte)(1),(byte)(2)},((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_layout(((C_Separator)THIS.hard_link.Obj).F_Parent_column))) )
									after_name_s  = "";
								if ( (AL4_system.ArrayContains(new[]{(byte)(1),(byte)(2)},((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_layout(before_name_s)) != AL4_system.ArrayContains(new[]{(byte)(1),(byte)(2)},((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_layout(((C_Separator)THIS.hard_link.Obj).F_Parent_column))) )
									before_name_s  = "";
								if ( (!"".Equals(after_name_s)) && (!"".Equals(before_name_s)) )
									after_name_s  = "";
							}
							// With no usable neighbour no drag begins. Otherwise exactly one name
							// is non-empty, so the concatenation stored in F_resize_col is that
							// column's alias.
							if ( ("".Equals(after_name_s) && "".Equals(before_name_s)) )
							{
								return;
							}
							((C_Separator)THIS.hard_link.Obj.write).F_resize_col  = before_name_s + after_name_s;
						}
						// The column handle is needed because the pixel position of the column is
						// looked up by handle, not by alias.
						_temp_lng_1  = ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_handle(((C_Separator)THIS.hard_link.Obj).F_resize_col);
						// Direction 0 records the column height and whether the column's top lies
						// above the separator's top; direction 1 records the width and compares
						// left edges. F_resize_prev chooses the sign of the drag offset in the
						// move and up handlers.
						switch ( ((C_Separator)THIS.hard_link.Obj).F_Direction )
						{
							case 0:
								((C_Separator)THIS.hard_link.Obj.write).F_initial_size  = ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_height(((C_Separator)THIS.hard_link.Obj).F_resize_col);
								AL4_object.Object_assign_hard ( ref source_rect_ref , THIS.Do.M_Bounds().Obj );
								source_rect_ref.Ref_dec_hard ();
								((C_Separator)THIS.hard_link.Obj.write).F_resize_prev  = C_AL4_form.M_Pixels(C_AL4_form.M_Get_column_pos_pixels(_temp_lng_1,"T")) < C_Geometry.M_Top(source_rect_ref);
								break;
							case 1:
								((C_Separator)THIS.hard_link.Obj.write).F_initial_size  = ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_width(((C_Separator)THIS.hard_link.Obj).F_resize_col);
								AL4_object.Object_assign_hard ( ref after_column_rect_ref , THIS.Do.M_Bounds().Obj );
								after_column_rect_ref.Ref_dec_hard ();
								((C_Separator)THIS.hard_link.Obj.write).F_resize_prev  = C_AL4_form.M_Pixels(C_AL4_form.M_Get_column_pos_pixels(_temp_lng_1,"L")) < C_Geometry.M_Left(after_column_rect_ref);
								break;
						}
						// F_mouse_touch is the pointer position from the same call the move and up
						// handlers use, so their difference is the drag offset.
						AL4_object.Object_assign_hard ( ref ((C_Separator)THIS.hard_link.Obj.write).F_mouse_touch , C_AL4_form.M_Get_mouse_cursor_position().Obj );
						((C_Separator)THIS.hard_link.Obj).F_mouse_touch.Ref_dec_hard ();
						AL4_object.Object_assign_hard ( ref mouse_ref , THIS.Do.M_mouse().Obj );
						mouse_ref.Ref_dec_hard ();
						// F_mouse_on_me is the pointer position inside the control, used as the
						// grab offset for clamping. It is stored as a clone because mouse_ref is
						// discarded in the finally below.
						AL4_object.Object_assign_hard ( ref ((C_Separator)THIS.hard_link.Obj.write).F_mouse_on_me , ((Structure_any)mouse_ref.Obj).Clone().Obj );
						((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Ref_dec_hard ();
						((C_Separator)THIS.hard_link.Obj.write).F_stop_handling  = true;
					} catch ( TooDeepRecursionException TooDeepRecException_1_obj ) {
						AL4_system.Any_exception ( TooDeepRecException_1_obj );
						if ( AL4_system.Recursion_counter > 1 )
							throw;
						else
							return;
					}
					break;
				} // exception handling
			} finally {
				AL4_system.Recursion_counter--;
				source_rect_ref.Discard_struct();
				after_column_rect_ref.Discard_struct();
				mouse_ref.Discard_struct();
			}
		}
		/// <summary>
		/// Ends a drag. It applies the same size calculation as M_mouse_move, then clears
		/// F_resize_col so later moves do nothing, sets F_stop_handling and resizes the form.
		/// </summary>
		public override void M_mouse_up()
		{
			if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			Ref_obj mouse_pos_ref = C_Geometry.St_point.New();
			Ref_obj form_rect_ref = C_Geometry.St_rect.New();
			Ref_obj frame_rect_ref = C_Geometry.St_rect.New();
			Ref_obj form_rect_a_ref = C_Geometry.St_rect.New();
			Ref_obj frame_rect_a_ref = C_Geometry.St_rect.New();
			Ref_obj temp_rect_ref = C_Geometry.St_rect.New();
			Ref_obj temp_rect_a_ref = C_Geometry.St_rect.New();
			Ref_obj temp_rect_b_ref = C_Geometry.St_rect.New();
			Ref_obj temp_rect_c_ref = C_Geometry.St_rect.New();
			double xx_pixels_n = 0;
			try // finally
			{
				while ( true ) // exception handling
				{
					try
					{
						// An empty F_resize_col means no drag is in progress, either because
						// M_mouse_down found no column or because a previous mouse-up ended it.
						if ( "".Equals(((C_Separator)THIS.hard_link.Obj).F_resize_col) )
						{
							return;
						}
						// Every temporary is reset to its NoneObj value before use.
						AL4_object.Object_assign_hard ( ref mouse_pos_ref , C_Geometry.St_point.NoneObj_St_point.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref form_rect_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref frame_rect_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref form_rect_a_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref frame_rect_a_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref temp_rect_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref temp_rect_a_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref temp_rect_b_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref temp_rect_c_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						xx_pixels_n  = 0;
						AL4_object.Object_assign_hard ( ref mouse_pos_ref , C_AL4_form.M_Get_mouse_cursor_position().Obj );
						mouse_pos_ref.Ref_dec_hard ();
						AL4_object.Object_assign_hard ( ref form_rect_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
						form_rect_ref.Ref_dec_hard ();
						AL4_object.Object_assign_hard ( ref form_rect_a_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
						form_rect_a_ref.Ref_dec_hard ();
						// The pointer minus the grab offset gives the separator's would-be left
						// edge. If that edge falls left of the form, the pointer moves to the
						// form's left plus the offset; if the right edge would pass the form's
						// right edge, the pointer is moved back. For example, with form left 100,
						// width 500, separator width 6 and offset 3, pointer 90 becomes 103 and
						// pointer 700 becomes 100+500-6+3 = 597.
						if ( (((C_Geometry.St_point)mouse_pos_ref.Obj).f_X - ((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_X < C_Geometry.M_Left(form_rect_ref)) )
						{
							AL4_object.Object_assign_hard ( ref frame_rect_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
							frame_rect_ref.Ref_dec_hard ();
							((C_Geometry.St_point)mouse_pos_ref.Obj.write).f_X  = C_Geometry.M_Left(frame_rect_ref)+((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_X;
						}
						else
						{
							if ( ((C_Geometry.St_point)mouse_pos_ref.Obj).f_X - ((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_X + THIS.Do.M_Width() > C_Geometry.M_Left(form_rect_a_ref)+((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Width() )
							{
								AL4_object.Object_assign_hard ( ref frame_rect_a_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
								frame_rect_a_ref.Ref_dec_hard ();
								((C_Geometry.St_point)mouse_pos_ref.Obj.write).f_X  = C_Geometry.M_Left(frame_rect_a_ref)+((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Width()-THIS.Do.M_Width()+((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_X;
							}
						}
						AL4_object.Object_assign_hard ( ref temp_rect_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
						temp_rect_ref.Ref_dec_hard ();
						AL4_object.Object_assign_hard ( ref temp_rect_b_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
						temp_rect_b_ref.Ref_dec_hard ();
						// The same clamp on the vertical axis, using the form's top and height and
						// the separator's height.
						if ( (((C_Geometry.St_point)mouse_pos_ref.Obj).f_Y - ((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_Y < C_Geometry.M_Top(temp_rect_ref)) )
						{
							AL4_object.Object_assign_hard ( ref temp_rect_a_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
							temp_rect_a_ref.Ref_dec_hard ();
							((C_Geometry.St_point)mouse_pos_ref.Obj.write).f_Y  = C_Geometry.M_Top(temp_rect_a_ref)+((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_Y;
						}
						else
						{
							if ( ((C_Geometry.St_point)mouse_pos_ref.Obj).f_Y - ((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_Y + THIS.Do.M_Height() > C_Geometry.M_Top(temp_rect_b_ref)+((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Height() )
							{
								AL4_object.Object_assign_hard ( ref temp_rect_c_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
								temp_rect_c_ref.Ref_dec_hard ();
								((C_Geometry.St_point)mouse_pos_ref.Obj.write).f_Y  = C_Geometry.M_Top(temp_rect_c_ref)+((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Height()-THIS.Do.M_Height()+((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_Y;
							}
						}
						// New size = initial size plus the pointer offset when the column lies
						// before the separator, minus it otherwise. With initial size 120, touch y
						// 300 and pointer y 340, direction 0 gives 160 when F_resize_prev is set
						// and 80 when it is not.
						switch ( ((C_Separator)THIS.hard_link.Obj).F_Direction )
						{
							case 0:
								if ( ((C_Separator)THIS.hard_link.Obj).F_resize_prev )
									xx_pixels_n  = ((C_Separator)THIS.hard_link.Obj).F_initial_size+((C_Geometry.St_point)mouse_pos_ref.Obj).f_Y-((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_touch.Obj).f_Y;
								else
									xx_pixels_n  = ((C_Separator)THIS.hard_link.Obj).F_initial_size-(((C_Geometry.St_point)mouse_pos_ref.Obj).f_Y-((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_touch.Obj).f_Y);
								// The size never goes below 1. In the example above, dragging 150
								// units up with F_resize_prev set gives 120-150 = -30, which
								// becomes 1.
								if ( xx_pixels_n < 1 )
									xx_pixels_n  = 1;
								((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Set_column_height_by_alias(((C_Separator)THIS.hard_link.Obj).F_resize_col, xx_pixels_n);
								break;
							case 1:
								if ( ((C_Separator)THIS.hard_link.Obj).F_resize_prev )
									xx_pixels_n  = ((C_Separator)THIS.hard_link.Obj).F_initial_size+((C_Geometry.St_point)mouse_pos_ref.Obj).f_X-((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_touch.Obj).f_X;
								else
									xx_pixels_n  = ((C_Separator)THIS.hard_link.Obj).F_initial_size-(((C_Geometry.St_point)mouse_pos_ref.Obj).f_X-((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_touch.Obj).f_X);
								if ( xx_pixels_n < 1 )
									xx_pixels_n  = 1;
								((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Set_column_width_by_alias(((C_Separator)THIS.hard_link.Obj).F_resize_col, xx_pixels_n);
								break;
						}
						// After the form re-lays out its columns, F_resize_col is cleared. From
						// then on M_mouse_move and M_mouse_up return at once until the next
						// M_mouse_down.
						C_AL4_form.M_Adjust_columns(((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).F_Handle);
						((C_Separator)THIS.hard_link.Obj.write).F_resize_col  = "";
						((C_Separator)THIS.hard_link.Obj.write).F_stop_handling  = true;
						((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_resize();
					} catch ( TooDeepRecursionException TooDeepRecException_1_obj ) {
						AL4_system.Any_exception ( TooDeepRecException_1_obj );
						if ( AL4_system.Recursion_counter > 1 )
							throw;
						else
							return;
					}
					break;
				} // exception handling
			} finally {
				// Lowers the counter and discards the point and all eight rectangle structures.
				AL4_system.Recursion_counter--;
				mouse_pos_ref.Discard_struct();
				form_rect_ref.Discard_struct();
				frame_rect_ref.Discard_struct();
				form_rect_a_ref.Discard_struct();
				frame_rect_a_ref.Discard_struct();
				temp_rect_ref.Discard_struct();
				temp_rect_a_ref.Discard_struct();
				temp_rect_b_ref.Discard_struct();
				temp_rect_c_ref.Discard_struct();
			}
		}
		/// <summary>
		/// Live resizing while the drag is in progress. It runs the same clamp and size steps as
		/// M_mouse_up but leaves F_resize_col set, so every move event updates the column.
		/// </summary>
		public override void M_mouse_move()
		{
			if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			Ref_obj mouse_pos_ref = C_Geometry.St_point.New();
			Ref_obj form_rect_ref = C_Geometry.St_rect.New();
			Ref_obj frame_rect_ref = C_Geometry.St_rect.New();
			Ref_obj form_rect_a_ref = C_Geometry.St_rect.New();
			Ref_obj frame_rect_a_ref = C_Geometry.St_rect.New();
			Ref_obj temp_rect_ref = C_Geometry.St_rect.New();
			Ref_obj temp_rect_a_ref = C_Geometry.St_rect.New();
			Ref_obj temp_rect_b_ref = C_Geometry.St_rect.New();
			Ref_obj temp_rect_c_ref = C_Geometry.St_rect.New();
			double xx_pixels_n = 0;
			try // finally
			{
				while ( true ) // exception handling
				{
					try
					{
						// Without an active drag, plain pointer movement over the separator
						// changes nothing.
						if ( "".Equals(((C_Separator)THIS.hard_link.Obj).F_resize_col) )
						{
							return;
						}
						AL4_object.Object_assign_hard ( ref mouse_pos_ref , C_Geometry.St_point.NoneObj_St_point.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref form_rect_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref frame_rect_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref form_rect_a_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref frame_rect_a_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref temp_rect_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref temp_rect_a_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref temp_rect_b_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						AL4_object.Object_assign_hard ( ref temp_rect_c_ref , C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj );
						xx_pixels_n  = 0;
						AL4_object.Object_assign_hard ( ref mouse_pos_ref , C_AL4_form.M_Get_mouse_cursor_position().Obj );
						mouse_pos_ref.Ref_dec_hard ();
						AL4_object.Object_assign_hard ( ref form_rect_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
						form_rect_ref.Ref_dec_hard ();
						AL4_object.Object_assign_hard ( ref form_rect_a_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
						form_rect_a_ref.Ref_dec_hard ();
						// The pointer is clamped to the form exactly as in M_mouse_up, so the
						// column stops growing once the separator would leave the form.
						if ( (((C_Geometry.St_point)mouse_pos_ref.Obj).f_X - ((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_X < C_Geometry.M_Left(form_rect_ref)) )
						{
							AL4_object.Object_assign_hard ( ref frame_rect_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
							frame_rect_ref.Ref_dec_hard ();
							((C_Geometry.St_point)mouse_pos_ref.Obj.write).f_X  = C_Geometry.M_Left(frame_rect_ref)+((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_X;
						}
						else
						{
							if ( ((C_Geometry.St_point)mouse_pos_ref.Obj).f_X - ((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_X + THIS.Do.M_Width() > C_Geometry.M_Left(form_rect_a_ref)+((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Width() )
							{
								AL4_object.Object_assign_hard ( ref frame_rect_a_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
								frame_rect_a_ref.Ref_dec_hard ();
								((C_Geometry.St_point)mouse_pos_ref.Obj.write).f_X  = C_Geometry.M_Left(frame_rect_a_ref)+((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Width()-THIS.Do.M_Width()+((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_X;
							}
						}
						AL4_object.Object_assign_hard ( ref temp_rect_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
						temp_rect_ref.Ref_dec_hard ();
						AL4_object.Object_assign_hard ( ref temp_rect_b_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
						temp_rect_b_ref.Ref_dec_hard ();
						if ( (((C_Geometry.St_point)mouse_pos_ref.Obj).f_Y - ((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_Y < C_Geometry.M_Top(temp_rect_ref)) )
						{
							AL4_object.Object_assign_hard ( ref temp_rect_a_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
							temp_rect_a_ref.Ref_dec_hard ();
							((C_Geometry.St_point)mouse_pos_ref.Obj.write).f_Y  = C_Geometry.M_Top(temp_rect_a_ref)+((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_Y;
						}
						else
						{
							if ( ((C_Geometry.St_point)mouse_pos_ref.Obj).f_Y - ((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_Y + THIS.Do.M_Height() > C_Geometry.M_Top(temp_rect_b_ref)+((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Height() )
							{
								AL4_object.Object_assign_hard ( ref temp_rect_c_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
								temp_rect_c_ref.Ref_dec_hard ();
								((C_Geometry.St_point)mouse_pos_ref.Obj.write).f_Y  = C_Geometry.M_Top(temp_rect_c_ref)+((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Height()-THIS.Do.M_Height()+((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_Y;
							}
						}
						// Same size formula and floor of 1 as in M_mouse_up, computed from the
						// current pointer against F_mouse_touch.
						switch ( ((C_Separator)THIS.hard_link.Obj).F_Direction )
						{
							case 0:
								if ( ((C_Separator)THIS.hard_link.Obj).F_resize_prev )
									xx_pixels_n  = ((C_Separator)THIS.hard_link.Obj).F_initial_size+((C_Geometry.St_point)mouse_pos_ref.Obj).f_Y-((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_touch.Obj).f_Y;
								else
									xx_pixels_n  = ((C_Separator)THIS.hard_link.Obj).F_initial_size-(((C_Geometry.St_point)mouse_pos_ref.Obj).f_Y-((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_touch.Obj).f_Y);
								if ( xx_pixels_n < 1 )
									xx_pixels_n  = 1;
								((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Set_column_height_by_alias(((C_Separator)THIS.hard_link.Obj).F_resize_col, xx_pixels_n);
								break;
							case 1:
								if ( ((C_Separator)THIS.hard_link.Obj).F_resize_prev )
									xx_pixels_n  = ((C_Separator)THIS.hard_link.Obj).F_initial_size+((C_Geometry.St_point)mouse_pos_ref.Obj).f_X-((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_touch.Obj).f_X;
								else
									xx_pixels_n  = ((C_Separator)THIS.hard_link.Obj).F_initial_size-(((C_Geometry.St_point)mouse_pos_ref.Obj).f_X-((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_touch.Obj).f_X);
								if ( xx_pixels_n < 1 )
									xx_pixels_n  = 1;
								((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Set_column_width_by_alias(((C_Separator)THIS.hard_link.Obj).F_resize_col, xx_pixels_n);
								break;
						}
						// Re-lays out the columns on each move, but does not call the form's
						// M_resize or touch F_stop_handling.
						C_AL4_form.M_Adjust_columns(((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).F_Handle);
					} catch ( TooDeepRecursionException TooDeepRecException_1_obj ) {
						AL4_system.Any_exception ( TooDeepRecException_1_obj );
						if ( AL4_system.Recursion_counter > 1 )
							throw;
						else
							return;
					}
					break;
				} // exception handling
			} finally {
				AL4_system.Recursion_counter--;
				mouse_pos_ref.Discard_struct();
				form_rect_ref.Discard_struct();
				frame_rect_ref.Discard_struct();
				form_rect_a_ref.Discard_struct();
				frame_rect_a_ref.Discard_struct();
				temp_rect_ref.Discard_struct();
				temp_rect_a_ref.Discard_struct();
				temp_rect_b_ref.Discard_struct();
				temp_rect_c_ref.Discard_struct();
			}
		}
		/** 
			You can call this method for fast mouse_move after your mouse down event
		*/
		public virtual void M_do_mouse_move_1time()
		{
			// Runs the move step once, with no recursion guard and no check of F_resize_col. It
			// relies on M_mouse_down having filled F_resize_col, F_initial_size, F_resize_prev,
			// F_mouse_touch and F_mouse_on_me.
			Ref_obj mouse_pos_ref = C_Geometry.St_point.New();
			Ref_obj form_rect_ref = C_Geometry.St_rect.New();
			Ref_obj frame_rect_ref = C_Geometry.St_rect.New();
			Ref_obj form_rect_a_ref = C_Geometry.St_rect.New();
			Ref_obj frame_rect_a_ref = C_Geometry.St_rect.New();
			Ref_obj temp_rect_ref = C_Geometry.St_rect.New();
			Ref_obj temp_rect_a_ref = C_Geometry.St_rect.New();
			Ref_obj temp_rect_b_ref = C_Geometry.St_rect.New();
			Ref_obj temp_rect_c_ref = C_Geometry.St_rect.New();
			double xx_pixels_n = 0;
			try // finally
			{
				AL4_object.Object_assign_hard ( ref mouse_pos_ref , C_AL4_form.M_Get_mouse_cursor_position().Obj );
				mouse_pos_ref.Ref_dec_hard ();
				AL4_object.Object_assign_hard ( ref form_rect_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
				form_rect_ref.Ref_dec_hard ();
				AL4_object.Object_assign_hard ( ref form_rect_a_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
				form_rect_a_ref.Ref_dec_hard ();
				// Same horizontal and vertical clamp of the pointer to the form bounds as in the
				// mouse handlers.
				if ( (((C_Geometry.St_point)mouse_pos_ref.Obj).f_X - ((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_X < C_Geometry.M_Left(form_rect_ref)) )
				{
					AL4_object.Object_assign_hard ( ref frame_rect_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
					frame_rect_ref.Ref_dec_hard ();
					((C_Geometry.St_point)mouse_pos_ref.Obj.write).f_X  = C_Geometry.M_Left(frame_rect_ref)+((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_X;
				}
				else
				{
					if ( ((C_Geometry.St_point)mouse_pos_ref.Obj).f_X - ((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_X + THIS.Do.M_Width() > C_Geometry.M_Left(form_rect_a_ref)+((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Width() )
					{
						AL4_object.Object_assign_hard ( ref frame_rect_a_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
						frame_rect_a_ref.Ref_dec_hard ();
						((C_Geometry.St_point)mouse_pos_ref.Obj.write).f_X  = C_Geometry.M_Left(frame_rect_a_ref)+((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Width()-THIS.Do.M_Width()+((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_X;
					}
				}
				AL4_object.Object_assign_hard ( ref temp_rect_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
				temp_rect_ref.Ref_dec_hard ();
				AL4_object.Object_assign_hard ( ref temp_rect_b_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
				temp_rect_b_ref.Ref_dec_hard ();
				if ( (((C_Geometry.St_point)mouse_pos_ref.Obj).f_Y - ((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_Y < C_Geometry.M_Top(temp_rect_ref)) )
				{
					AL4_object.Object_assign_hard ( ref temp_rect_a_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
					temp_rect_a_ref.Ref_dec_hard ();
					((C_Geometry.St_point)mouse_pos_ref.Obj.write).f_Y  = C_Geometry.M_Top(temp_rect_a_ref)+((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_Y;
				}
				else
				{
					if ( ((C_Geometry.St_point)mouse_pos_ref.Obj).f_Y - ((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_Y + THIS.Do.M_Height() > C_Geometry.M_Top(temp_rect_b_ref)+((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Height() )
					{
						AL4_object.Object_assign_hard ( ref temp_rect_c_ref , ((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Bounds().Obj );
						temp_rect_c_ref.Ref_dec_hard ();
						((C_Geometry.St_point)mouse_pos_ref.Obj.write).f_Y  = C_Geometry.M_Top(temp_rect_c_ref)+((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Height()-THIS.Do.M_Height()+((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_on_me.Obj).f_Y;
					}
				}
				// Same size calculation and floor of 1 as M_mouse_move, applied to the column
				// named by F_resize_col.
				switch ( ((C_Separator)THIS.hard_link.Obj).F_Direction )
				{
					case 0:
						if ( ((C_Separator)THIS.hard_link.Obj).F_resize_prev )
							xx_pixels_n  = ((C_Separator)THIS.hard_link.Obj).F_initial_size+((C_Geometry.St_point)mouse_pos_ref.Obj).f_Y-((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_touch.Obj).f_Y;
						else
							xx_pixels_n  = ((C_Separator)THIS.hard_link.Obj).F_initial_size-(((C_Geometry.St_point)mouse_pos_ref.Obj).f_Y-((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_touch.Obj).f_Y);
						if ( xx_pixels_n < 1 )
							xx_pixels_n  = 1;
						((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Set_column_height_by_alias(((C_Separator)THIS.hard_link.Obj).F_resize_col, xx_pixels_n);
						break;
					case 1:
						if ( ((C_Separator)THIS.hard_link.Obj).F_resize_prev )
							xx_pixels_n  = ((C_Separator)THIS.hard_link.Obj).F_initial_size+((C_Geometry.St_point)mouse_pos_ref.Obj).f_X-((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_touch.Obj).f_X;
						else
							xx_pixels_n  = ((C_Separator)THIS.hard_link.Obj).F_initial_size-(((C_Geometry.St_point)mouse_pos_ref.Obj).f_X-((C_Geometry.St_point)((C_Separator)THIS.hard_link.Obj).F_mouse_touch.Obj).f_X);
						if ( xx_pixels_n < 1 )
							xx_pixels_n  = 1;
						((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Set_column_width_by_alias(((C_Separator)THIS.hard_link.Obj).F_resize_col, xx_pixels_n);
						break;
				}
				C_AL4_form.M_Adjust_columns(((C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj).F_Handle);
			} finally {
				// Only the local structures are discarded here; the drag fields on the separator
				// stay as they are.
				mouse_pos_ref.Discard_struct();
				form_rect_ref.Discard_struct();
				frame_rect_ref.Discard_struct();
				form_rect_a_ref.Discard_struct();
				frame_rect_a_ref.Discard_struct();
				temp_rect_ref.Discard_struct();
				temp_rect_a_ref.Discard_struct();
				temp_rect_b_ref.Discard_struct();
				temp_rect_c_ref.Discard_struct();
			}
		}
		/// <summary>
		/// Discards the two point structures that M_mouse_down stores on the separator, then runs
		/// the base destructor. The try block is empty, so these steps run in order whenever
		/// DESTRUCT is called.
		/// </summary>
		public  override void DESTRUCT()
		{
			try // finally
			{
			} finally {
				THIS.F_mouse_touch.Discard_struct();
				THIS.F_mouse_on_me.Discard_struct();
				base.DESTRUCT();
			}
		}
	}
}
