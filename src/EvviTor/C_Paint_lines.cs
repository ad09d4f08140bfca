using System;
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
    //Method class that extend C_Paintbox
    public class Methods_C_Paint_lines : Methods_C_Paintbox
    {
        //Get the C# class object behind the AL4 object:
        public C_Paint_lines THIS { get { if (This_obj == null) return C_Paint_lines.NoneObj_C_Paint_lines; else return (C_Paint_lines)This_obj; } }
        //constructor for not-NONE class object:
        public Methods_C_Paint_lines(C_Paint_lines obj_this) { This_obj = obj_this; }
        //constructor for class object NONE:
        public Methods_C_Paint_lines() : base() { }
        //Line height is the fixed height of one line.
        //Set_line_height does layout so all lines fit and some adjustments.
        virtual public void M_Set_line_height(double X_New_h)
        {
            ((C_Paintbox)THIS.hard_link.Obj.write).F_Line_height = X_New_h;
            // The value is read back and raised to at least 0.001. This keeps line height
            // positive, so the divisions in M_Top_line, M_Lines_visible and M_Line_at never see
            // zero through this setter.
            if (((C_Paint_lines)THIS.hard_link.Obj).F_Line_height < 0.001) ((C_Paintbox)THIS.hard_link.Obj.write).F_Line_height = 0.001;
            C_AL4_drawing.M_Set_paint_lines_line_height(((C_Paint_lines)THIS.hard_link.Obj).F_Handle, ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height);
            // The height is line height times count, for example 16 × 100 = 1600. The width passed
            // here is replaced by F_Line_width whenever that is positive.
            THIS.Do.M_Set_content_size(((C_Paint_lines)THIS.hard_link.Obj).F_Content_width, ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height * THIS.Do.M_Count());
            THIS.Do.M_adjust_content();
        }
        //Line width is the fixed width for one line.
        //You have to keep your drawing inside the line width.
        //Line width is used for horizontal scrolling, up to a certain maximum width,
        //which is the width of one screen. That is to provide text wrapping.
        //The usage of Line width is about best for text editing.
        //Line width can be zero. Then each line has its own width.
        virtual public void M_Set_line_width(double X_New_w)
        {
            ((C_Paint_lines)THIS.hard_link.Obj.write).F_Line_width = X_New_w;
            // Negative widths are stored as 0, which makes the content width follow the width
            // passed to M_Set_content_size.
            if (((C_Paint_lines)THIS.hard_link.Obj).F_Line_width < 0) ((C_Paint_lines)THIS.hard_link.Obj.write).F_Line_width = 0;
            THIS.Do.M_adjust_content();
        }
        //Provided furthermore for convenience:
        override public long M_Count() { if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
                                                           // The depth check runs before the increment and
                                                           // outside the try, so a refused call does not
                                                           // decrement the counter.
                                                           AL4_system.Recursion_counter++; try { long Result = 0L;
        //Get the number of lines in the paintbox.
            Result = ((C_Paint_lines)THIS.hard_link.Obj).F_Lines_count;
            return Result;
        } catch (TooDeepRecursionException TE) { AL4_system.Any_exception(TE);
                         // Only the outermost call swallows the exception after reporting it and
                         // returns 0. Nested calls rethrow so the whole chain unwinds.
                         if (AL4_system.Recursion_counter > 1) throw; return (long)0L;  } finally { AL4_system.Recursion_counter--; }  }
        //Set the number of lines in the paintbox.
        //Set_lines_count does layout so all lines fit vertically and some adjustments.
        virtual public void M_Set_lines_count(long X_New_count)
        {
            ((C_Paint_lines)THIS.hard_link.Obj.write).F_Lines_count = X_New_count;
            // A negative count is stored as 0, giving an empty content height.
            if (((C_Paint_lines)THIS.hard_link.Obj).F_Lines_count < 0) ((C_Paint_lines)THIS.hard_link.Obj.write).F_Lines_count = 0;
            THIS.Do.M_adjust_content();
        }
        //Adjust content is called when content and/or visible area has changed,
        //for instance when Line height or Line width or Lines count is changed.
        virtual public void M_adjust_content()
        {
            Ref_obj Ri = C_Geometry.St_rect.New();
                  try {
            // With line height 20 and 50 lines the content is 1000 high. Content size is set
            // before the caret, so the caret is placed against the new size.
            THIS.Do.M_Set_content_size(((C_Paint_lines)THIS.hard_link.Obj).F_Line_width,
                                         ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height * ((C_Paint_lines)THIS.hard_link.Obj).F_Lines_count);
            THIS.Do.M_provide_caret(); //.refresh caret and scroll to it.
            //Invalidate all to update the display.
            AL4_object.Object_assign_hard(ref Ri, C_Geometry.St_rect.New().Obj);
            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Ri.Obj.write).f_Loc, C_Geometry.M_Pt(0.0, 0.0).Obj);
            ((C_Geometry.St_rect)Ri.Obj).f_Loc.Ref_dec_hard();
            ((C_Geometry.St_rect)Ri.Obj.write).f_Width = THIS.Do.M_Width();
            ((C_Geometry.St_rect)Ri.Obj.write).f_Height = THIS.Do.M_Height();
            // The rect starts at (0,0) and spans the control's width and height, so the whole
            // control is redrawn.
            THIS.Do.M_Invalidate_rect(Ri); //Ri is for read-only in this method.
                    }  finally {
            // The rect is discarded in finally, so it is released even when a call above throws.
            Ri.Discard_struct(); } }
        //Content_size should be at least as wide as Line_width, if Line width is > 0.
        override public void M_Set_content_size(double X_Area_w, double X_Area_h){ if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
                                                                                     // A positive line width replaces the requested width
                                                                                     // entirely. With line width 1000 and a requested
                                                                                     // 300, the content is 1000 wide. Only with line
                                                                                     // width 0 is X_Area_w used.
                                                                                     AL4_system.Recursion_counter++; try { 	if (((C_Paint_lines)THIS.hard_link.Obj).F_Line_width > 0)
			base.M_Set_content_size(((C_Paint_lines)THIS.hard_link.Obj).F_Line_width, X_Area_h);
		else
			base.M_Set_content_size(X_Area_w, X_Area_h);
           }  catch (TooDeepRecursionException TE) { AL4_system.Any_exception(TE);
                         // Nested calls rethrow. The outermost one only reports, and the content
                         // size then stays as it was.
                         if (AL4_system.Recursion_counter > 1) throw;   } finally { AL4_system.Recursion_counter--; }  }
        //paint_lines is for fast presentation of many lines of text.
        //Top line is the index of the first visible line, beginning with 0.
        virtual public long M_Top_line()
        {
            long Result = 0;
            double X_n = 0;
            Ref_obj Ra = C_Geometry.St_rect.New();
                  try {
            // With zero or negative height the result is 0 without dividing. The finally still
            // discards Ra.
            if (((C_Paint_lines)THIS.hard_link.Obj).F_Line_height <= 0) return Result;
            AL4_object.Object_assign_hard(ref Ra, THIS.Do.M_Visible_area().Obj);
            Ra.Ref_dec_hard();
            X_n = C_Mathematics.M_Round(AL4_system.Safe_div(((C_Geometry.St_point)((C_Geometry.St_rect)Ra.Obj).f_Loc.Obj).f_Y, 
                                                          ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height));
            // Math.Truncate rounds toward zero, so Result can only exceed X_n for a negative
            // fractional X_n. For example, -2.5 truncates to -2 and is raised to -1.
            Result = (long)Math.Truncate(X_n);
            if (Result > X_n)
                Result++;
            return Result; } finally {
            Ra.Discard_struct(); } }
        //Set the index of the uppermost line to be displayed.
        virtual public void M_Set_top_line(long X_New_t)
        {
            long T = 0;
            double Y = 0;
            T = X_New_t;
            // The condition uses >=, so the top line never goes past count - visible. With 100
            // lines and 20 visible, a request for 90 becomes 80. With fewer lines than fit, T goes
            // negative, for example 5 - 20 = -15.
            if(T + THIS.Do.M_Lines_visible() >=
                    ((C_Paint_lines)THIS.hard_link.Obj).F_Lines_count)
                    T = ((C_Paint_lines)THIS.hard_link.Obj).F_Lines_count - THIS.Do.M_Lines_visible();
            // The same top line returns before touching the scroll position, so no invalidation
            // happens either.
            if(T == THIS.Do.M_Top_line())
                        //new top is same as old
                return;
            // With T 80 and height 16, the scroll offset is 1280.
            Y = T * ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height;
            // This catches the negative T from the clamp above, so a short list always scrolls to
            // 0.
            if(Y < 0)
                Y = 0;
            // With scroll bars the native control scrolls. Otherwise only the stored offset
            // changes, and the whole area must be redrawn.
            if(((C_Paint_lines)THIS.hard_link.Obj).F_Has_vertical_scroll) {
		//Means scroll bars are automatically used.
		//That might be used in a list box that has fixed
                //single-line height.
		C_AL4_drawing.M_Set_scroll_position
                           (((C_Paint_lines)THIS.hard_link.Obj).F_Handle, "V", Y);
	    } else {
		//Means scrolling is done by drawing,
		//and paintbox provides its own vertical scroll bar.
		((C_Paintbox)THIS.hard_link.Obj.write).F_v_scroll_set = Y;
         //Invalidatation here is done for local and algorithmic reasons,
                //but if paintbox is visible,
                //scrolling triggers invalidation anyway.
                THIS.Do.M_Invalidate_all();
	    } }

        //Move top left means scrolling. The visible are does not change its size,
        //but the visible are includes
        //the top-left position now, and N at the next M_Show_at call.
        //The current display can be moved, so that redrawing is not needed.
        override public void M_Move_top_left_to (Ref_obj X_N){ if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
                                     AL4_system.Recursion_counter++; try {  base.M_Move_top_left_to(X_N); 
              }  catch (TooDeepRecursionException TE) { AL4_system.Any_exception(TE);
                         if (AL4_system.Recursion_counter > 1) throw;   } finally { AL4_system.Recursion_counter--; }  }

        //Lines visible is the number of lines entirely visible in the paintbox.
        virtual public long M_Lines_visible()
        {
            long Result = 0;
            double F = 0;
            Ref_obj Ra = C_Geometry.St_rect.New();
                  try {
            if (((C_Paint_lines)THIS.hard_link.Obj).F_Line_height <= 0)
                return Result;
            AL4_object.Object_assign_hard(ref Ra, THIS.Do.M_Visible_area().Obj);
            Ra.Ref_dec_hard();
            F = AL4_system.Safe_div(((C_Geometry.St_rect)Ra.Obj).f_Height, 
                                     ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height);
            // For positive F this gives whole lines only. A 250 high area with 16 high lines gives
            // 15.625, so 15, and the partly shown line is not counted. For a negative F the
            // decrement below makes it round downward.
            Result = (long)Math.Truncate(F);
            if (Result > F)
                Result--;
            return Result; } finally {
            Ra.Discard_struct(); } }

        //Line_at transforms a y-position into a line index that covers that position,
        //given line_height is fixed.
        //Result is zero based.
        virtual public long M_Line_at(double X_Y)
        {
            long Result = 0;
            Result = (long)Math.Truncate(AL4_system.Safe_div(X_Y, 
                                          ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height)) +
                         THIS.Do.M_Top_line();        
            return Result;
        }

            //Current line is the zero-based index to the lastly clicked line.
        virtual public long M_Current()
        {
            long Result = 0;
            Result = ((C_Paint_lines)THIS.hard_link.Obj).F_current_line;
            return Result;
        }

            //Set current line is the zero-based index to the lastly clicked line.
        virtual public void M_Set_current_line(long X_New_line)
        {
            ((C_Paint_lines)THIS.hard_link.Obj.write).F_current_line = X_New_line;
            Ref_obj Ra = C_Control.NoneObj_C_Control.hard_link;
                    // The form's current sender is kept with a hard reference, so it can be
                    // restored after the notification.
                    AL4_object.Object_assign_hard(ref Ra, ((C_Form)((C_Paint_lines)THIS.hard_link.Obj).F_Form_.Obj).F_sender_.Obj);
                  try {
                    AL4_object.Object_assign_weak(ref ((C_Form)((C_Paint_lines)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_, THIS.hard_link.Obj);
                    C_Form.M_Notify_sel_change(((C_Paint_lines)THIS.hard_link.Obj).F_Form_);
                  } finally {
                    // The sender is restored in finally, so the form points back to the earlier
                    // sender even if the notification throws.
                    AL4_object.Object_assign_weak(ref ((C_Form)((C_Paint_lines)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_, Ra.Obj);
                    Ra.Ref_dec_hard();
                  }
            THIS.Do.M_provide_caret();      
        }

            //Position current line is the y position of the start of the caret currently.
        virtual public double M_Position_current_line()
        {
            double Result = 0;
            Result = (THIS.Do.M_Current() - THIS.Do.M_Top_line()) * ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height;
            return Result;
        }

            //Set caret offset puts the caret in the indicated position of the current line.
            //The X_New_offset is added to the left alignment of the current line.
        virtual public void M_Set_caret_offset(double X_New_offset)
        {
            ((C_Paint_lines)THIS.hard_link.Obj.write).F_Caret_offset = X_New_offset;
            THIS.Do.M_provide_caret();
        }

            //Set caret width must be > 0 in order to get the caret represented.
        virtual public void M_Set_caret_width(double X_New_w)
        {
            ((C_Paint_lines)THIS.hard_link.Obj.write).F_Caret_width = X_New_w;
            THIS.Do.M_provide_caret();
        }

            //Set caret height is the height of caret when X_New_h > 0.
            //Set caret height is the height of one line when X_New_h <= 0.
        virtual public void M_Set_caret_height(double X_New_h)
        {
            ((C_Paint_lines)THIS.hard_link.Obj.write).F_Caret_height = X_New_h;
            THIS.Do.M_provide_caret();
        }

            //Provide caret does alignment of the caret, and scrolling to it,
            //if it is supposed to be somewhere but is placed out of view.
        virtual public void M_provide_caret()
        {
            double W = 0;
            double H = 0;
            Ref_obj Ra = C_Geometry.St_rect.New();
                  try {
            //The active control of the form is checked, so that several paint_lines on one form work.
            if (((C_Form)((C_Paint_lines)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Get_active().Obj != THIS.hard_link.Obj)
                return;
            // F_current_line starts at -1, so no caret is shown until a line has been chosen. A
            // caret width of 0 or less also hides it.
            if (THIS.Do.M_Current() >= 0 && 
                ((C_Paint_lines)THIS.hard_link.Obj).F_Caret_width > 0 &&
                THIS.Do.M_Is_focused()) {
                ((C_Paint_lines)THIS.hard_link.Obj.write).F_caret_provided = true;
                W = THIS.Do.M_Position_current_line();
                H = ((C_Paint_lines)THIS.hard_link.Obj).F_Caret_height;
                // A caret height of 0 or less takes the line height.
                if (H <= 0)
                    H = ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height;
                AL4_object.Object_assign_hard(ref Ra, THIS.Do.M_Visible_area().Obj);
                Ra.Ref_dec_hard();
                // The caret's x is the offset minus the visible area's left, turning content
                // coordinates into view coordinates. An offset of 120 with the view at x 100 gives
                // 20. W holds the vertical position of the current line.
                C_AL4_drawing.M_Provide_window_caret
                    (((C_Paint_lines)THIS.hard_link.Obj).F_Handle,
                     ((C_Paint_lines)THIS.hard_link.Obj).F_Caret_offset - ((C_Geometry.St_point)((C_Geometry.St_rect)Ra.Obj).f_Loc.Obj).f_X, 
                           //For horizontal offset into buffer.
                     W,
                     ((C_Paint_lines)THIS.hard_link.Obj).F_Caret_width,
                     H);
            } else {
                // The window caret is only destroyed when this object created one.
                if (((C_Paint_lines)THIS.hard_link.Obj).F_caret_provided) {
                    C_AL4_drawing.M_Destroy_window_caret(((C_Paint_lines)THIS.hard_link.Obj).F_Handle);
                }
                ((C_Paint_lines)THIS.hard_link.Obj.write).F_caret_provided = false;
            } } finally {
            Ra.Discard_struct(); } }

        //Scrolled is called from AL4 main thread by any paint_lines which had been scrolled.
        //Because the scroll event had come from paint_lines only if scroll bars are used,
        //otherwise paint_lines does the scroll calculation as well as the display adjustment,
        //Adjust_paint_offset is usually not supposed to be called when paint_lines scrolls.
        override public void M_scrolled() { if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
                                                                                     AL4_system.Recursion_counter++; try {
	// Setting the top line to its own value is not a no-op: M_Set_top_line re-clamps it. With 100
	// lines and 20 visible, a scroll to top 85 is pulled back to 80.
	THIS.Do.M_Set_top_line(THIS.Do.M_Top_line());
        THIS.Do.M_provide_caret();
        base.M_scrolled();
           }  catch (TooDeepRecursionException TE) { AL4_system.Any_exception(TE);
                         if (AL4_system.Recursion_counter > 1) throw;   } finally { AL4_system.Recursion_counter--; }  }

        //Set_cursor sets the shape of the mouse pointer by the code that you set.
        override public void M_Set_cursor(byte X_New_c){ if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
                                                                                     AL4_system.Recursion_counter++; try {  
             // The native cursor shape is set before the base class stores the code.
             C_AL4_drawing.M_Set_control_cursor_shape(((C_Paint_lines)THIS.hard_link.Obj).F_Handle, X_New_c);
             base.M_Set_cursor(X_New_c);
           }  catch (TooDeepRecursionException TE) { AL4_system.Any_exception(TE);
                         if (AL4_system.Recursion_counter > 1) throw;   } finally { AL4_system.Recursion_counter--; }  }

	//For better controlling of the caret,
	//paint lines must know when it is focused:

	virtual public bool M_Is_focused()
	{
		bool Result = false;
                Result = ((C_Form)((C_Paint_lines)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Get_active().Obj == THIS.hard_link.Obj;
		return Result;
	}

	//Handle key performs scrolling reactions on cursor key press. Using this
        //is optional. If you want another user interface,
        //then do your own work in this method.
	virtual public void M_Handle_key(Ref_obj X_Key)
	{
		// An empty paintbox ignores all keys and does no invalidation.
		if (THIS.Do.M_Count() <= 0) return;
                // The values are Windows virtual key codes for the keys named below.
                switch(((C_Form.St_key_info)X_Key.Obj).f_Special) {
            case 36:  //Home
                    ((C_Paint_lines)THIS.hard_link.Obj.write).F_current_line = 0;
                    break;
            case 35:  //End
                    ((C_Paint_lines)THIS.hard_link.Obj.write).F_current_line = THIS.Do.M_Count() - 1;
                    break;
            case 38: //Up
                    if (((C_Paint_lines)THIS.hard_link.Obj).F_current_line <= 0)
                            ((C_Paint_lines)THIS.hard_link.Obj.write).F_current_line = 0;
                    else
                            ((C_Paint_lines)THIS.hard_link.Obj.write).F_current_line = ((C_Paint_lines)THIS.hard_link.Obj).F_current_line - 1;
                    break;
            case 40: //Down
                    if (((C_Paint_lines)THIS.hard_link.Obj).F_current_line < 0)
                            ((C_Paint_lines)THIS.hard_link.Obj.write).F_current_line = 0;
                    else
                    {
                            ((C_Paint_lines)THIS.hard_link.Obj.write).F_current_line = ((C_Paint_lines)THIS.hard_link.Obj).F_current_line + 1;
                            if (((C_Paint_lines)THIS.hard_link.Obj).F_current_line >= THIS.Do.M_Count())
                                    ((C_Paint_lines)THIS.hard_link.Obj.write).F_current_line = THIS.Do.M_Count() - 1;
                    }
                    break;
            case 33: //Page up
                    ((C_Paint_lines)THIS.hard_link.Obj.write).F_current_line = C_Sorting.M_Max1(((C_Paint_lines)THIS.hard_link.Obj).F_current_line - THIS.Do.M_Lines_visible(), 0);
                    break;
            case 34: //Page down
                    ((C_Paint_lines)THIS.hard_link.Obj.write).F_current_line = C_Sorting.M_Min1(((C_Paint_lines)THIS.hard_link.Obj).F_current_line + THIS.Do.M_Lines_visible(), THIS.Do.M_Count() - 1);
                    break;
            default:
                    // Other keys return before any scrolling or redrawing.
                    return;
                      }
		// A current line above the view becomes the top line. One below the view becomes the last
		// fully visible line: with current 50 and 20 visible lines the top becomes 31.
		if (((C_Paint_lines)THIS.hard_link.Obj).F_current_line < THIS.Do.M_Top_line())	
			THIS.Do.M_Set_top_line(((C_Paint_lines)THIS.hard_link.Obj).F_current_line);
		else
		if (((C_Paint_lines)THIS.hard_link.Obj).F_current_line >= THIS.Do.M_Top_line() + THIS.Do.M_Lines_visible())
			THIS.Do.M_Set_top_line(C_Sorting.M_Max1(((C_Paint_lines)THIS.hard_link.Obj).F_current_line - THIS.Do.M_Lines_visible() + 1, 0));
		THIS.Do.M_Invalidate_all();
	}

	//Scroll lines can be used for the wheel in order to scroll the lines.
        //Use your own algorithms for other scrolling.
        virtual public void M_Scroll_lines(double X_Dir)
        {
            double P = 0;
            long T = 0;
            //X_Dir can be a little bit > +- 1
            P = -X_Dir * THIS.Do.M_Lines_visible();
            // A near-zero step, such as when no full line is visible, becomes 1. The view then
            // moves one line down whatever the sign of X_Dir.
            if(C_Mathematics.M_Near(P, 0))
                P = 1;
            T = THIS.Do.M_Top_line() + (long)Math.Truncate(P);
            // The upper bound is count - visible + 1, one more than M_Set_top_line accepts. With
            // 100 lines and 20 visible, T may become 81, and M_Set_top_line then lowers it to 80.
            T = C_Sorting.M_Max1(C_Sorting.M_Min1(T, 
		((C_Paint_lines)THIS.hard_link.Obj).F_Lines_count - THIS.Do.M_Lines_visible() + 1), 0);
	    if(T == THIS.Do.M_Top_line())
                        //new top is same as old
			return;
	    THIS.Do.M_Set_top_line(T);
            THIS.Do.M_Invalidate_all();
        }

        //paint_lines can't become active.
        override public void M_activated(){ if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
                                                                                     AL4_system.Recursion_counter++; try {
	C_AL4_drawing.M_Paint_lines_activated(((C_Paint_lines)THIS.hard_link.Obj).F_Handle);
           }  catch (TooDeepRecursionException TE) { AL4_system.Any_exception(TE);
                         if (AL4_system.Recursion_counter > 1) throw;   } finally { AL4_system.Recursion_counter--; }  }

public override void CONSTRUCT() { 
 base.CONSTRUCT();
}
    }        //End of methods

    //Class "paint_lines", extends "paintbox".
    public class C_Paint_lines : C_Paintbox
{
    public static int First_localize_item_C_Paint_lines = 0;
    public static C_Paint_lines NoneObj_C_Paint_lines;
    public static C_Paint_lines DummyObj_C_Paint_lines;
    //     Data of class C_Paint_lines      The following local variables are hold per each object.
    public double F_Line_width;
    public long F_Lines_count;
    public long F_current_line;
    public double F_Caret_offset;
    public double F_Caret_width;
    public double F_Caret_height;
    public bool F_caret_provided;
    public static FixAStr DATA = new FixAStr(new string[] { "" });

    //Get and set the data of this AL4-class object.

    public C_Paint_lines Write { get { return (C_Paint_lines)write; } set { write = value; } }

    //constructor for not-NONE class object:
    public static Ref_obj New()
     {
         C_Paint_lines Obj = new C_Paint_lines();
         Obj.hard_link = new Ref_obj(Obj, IS_HARD);
         Obj.weak_link = new Ref_obj(Obj, IS_WEAK);
         Obj.Write = Obj;
         // This replaces the method object's reference with the object behind the weak link.
         Obj.Do.This_obj = Obj.weak_link.Obj;
         Do_init_fields_simple(Obj);
         Do_init_fields_not_simple(Obj);
         return Obj.hard_link;
     }

    //Initialize all local variables of the given object class instance:
    public static void Do_init_fields_simple(C_Paint_lines Result)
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
            Result.F_local_font_size = (double)0;
            Result.F_local_font_styles = "";
            Result.F_last_set_w = (double)0;
            Result.F_last_set_h = (double)0;
            Result.F_Can_anchor_bottom = false;
            Result.F_Anchor_bottom = false;
            Result.F_Wrap = false;
            Result.F_Foreground = -1;
            Result.F_Background = -2;
            Result.F_Custom_background = false;
            Result.F_stop_handling = false;
            Result.F_debug_suspend = 0;
            Result.F_Has_vertical_scroll = false;
            Result.F_Has_horizontal_scroll = false;
            Result.F_Can_focus = false;
            Result.F_options = "";
            Result.F_Handle_tab = true;
            Result.F_Invalidated = false;
            Result.F_need_repaint = false;
            Result.F_detect_if_scharp = false;
            Result.F_yes_is_c_sharp = false;
            Result.F_Content_width = 0.0;
            Result.F_Content_height = 0.0;
            Result.F_Line_height = 1.0;
            Result.F_h_scroll_set = 0.0;
            Result.F_v_scroll_set = 0.0;
            Result.F_Buffer_oversize_w = 0L;
            Result.F_Buffer_oversize_h = 0L;
            Result.F_in_paint = false;
            Result.F_Cursor = (byte)0;
            Result.F_Pan_content = false;
            Result.F_Indicate_pan = false;
            Result.F_is_mouse_down = false;
            Result.F_is_panning = false;
            Result.F_prev_period = 0.0;
            Result.F_event_count = 0L;
            Result.F_frames_rest = 0L;
            // The default line width of 1000 makes the content 1000 wide through the
            // M_Set_content_size override.
            Result.F_Line_width = 1000.0;
            Result.F_Lines_count = 0L;
            // -1 means no current line, and M_provide_caret shows no caret then.
            Result.F_current_line = -1;
            Result.F_Caret_offset = 0.0;
            // A positive default width makes the caret visible without further setup.
            Result.F_Caret_width = 0.1;
            // 0 means the caret takes the line height.
            Result.F_Caret_height = 0.0;
            Result.F_caret_provided = false;
        }
    //Initialize all local variables of the given object class instance:
    public static void Do_init_fields_not_simple(C_Paint_lines Result)
        {
            Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_local_bounds = C_Geometry.St_rect.New();
            Result.F_invalid_rect = C_Geometry.St_rect.New();
            Result.F_buffer = C_Bitmap.NoneObj_C_Bitmap.hard_link;
            Result.F_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
            Result.F_clip_next = C_Geometry.St_rect.New();
            Result.F_pos_start = C_Geometry.St_point.New();
            Result.F_start_loc = C_Geometry.St_point.New();
            Result.F_start = C_Date_time.St_date_time.New();
            Result.F_Pan_position = C_Geometry.St_point.New();
            Result.F_prev_time = C_Date_time.St_date_time.New();
            Result.F_prev_pos = C_Geometry.St_point.New();
            Result.F_last_time = C_Date_time.St_date_time.New();
            Result.F_last_pos = C_Geometry.St_point.New();
            Result.F_want_move = C_Geometry.St_point.New();
        }
    //constructor for a NONE object of this class:
    public static Ref_obj New_nofields()
        {
            C_Paint_lines Obj = new C_Paint_lines();
            //Per default, a hard link will be returned from this function.
            Obj.hard_link = new Ref_obj(Obj, IS_HARD_EXTERNAL);
            Obj.weak_link = new Ref_obj(Obj, IS_WEAK);
            Obj.Write = Obj;
            Obj.Do.This_obj = Obj.weak_link.Obj;
            return Obj.hard_link;
        }
    //constructor for a object created by a owner object:
    public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj N = C_Paint_lines.New();
            // The new object is owned by the given owner before the hard link is returned.
            N.Obj.Owned_by(owner);
            return N;
        }
    //Initialize the class object, especially the NONE object:
    public static void init_class_C_Paint_lines()
        {
            NoneObj_C_Paint_lines = (C_Paint_lines)New_nofields().Obj;
            NoneObj_C_Paint_lines.hard_link.Count = -1; //instance lives forever.
            NoneObj_C_Paint_lines.Is_NONE_object = true;
            // Writes through .write on the NONE object land on this separate dummy, so the NONE
            // object's own fields never change.
            DummyObj_C_Paint_lines = (C_Paint_lines)New_nofields().Obj;
            NoneObj_C_Paint_lines.write = DummyObj_C_Paint_lines;
            // The NONE and dummy objects get the do-nothing method class, so calls on them return
            // zeros instead of touching a form or handle.
            NoneObj_C_Paint_lines.DO = new Noneclass_C_Paint_lines(NoneObj_C_Paint_lines);
            DummyObj_C_Paint_lines.DO = new Noneclass_C_Paint_lines(DummyObj_C_Paint_lines);
        }
    //Return the NONE_object of the base class.
    public override AL4_object NONE_base_obj()
        {
            return C_Paintbox.NoneObj_C_Paintbox;
        }
    //Return the hard link to the NONE object of that class:
    public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Paint_lines.hard_link;
        }

        //Get the method class, once per access:
        public Methods_C_Paint_lines Do { get { return (Methods_C_Paint_lines)DO; } }

        //the constructor of this class
        public C_Paint_lines()
            : base()
        {
            DO = new Methods_C_Paint_lines(this);
        }
     
    }

    /// <summary>
    /// All overrides do nothing and return zero. M_Current therefore gives 0 here, not the -1 a new
    /// object starts with.
    /// </summary>
    public class Noneclass_C_Paint_lines : Methods_C_Paint_lines
{
    public Noneclass_C_Paint_lines(C_Paint_lines obj_this) : base(obj_this){ }
 override public void Erase() { }
    //Line height is the fixed height of one line.
    //Set_line_height does layout so all lines fit and some adjustments.
    override public void M_Set_line_height(double X_New_h){}
    //Line width is the fixed width for one line.
    //You have to keep your drawing inside the line width.
    //Line width is used for horizontal scrolling, up to a certain maximum width,
    //which is the width of one screen. That is to provide text wrapping.
    //The usage of Line width is about best for text editing.
    //Line width can be zero. Then each line has its own width.
    override public void M_Set_line_width(double X_New_w){}
    //Provided furthermore for convenience:
    override public long M_Count(){return 0L;}
    //Set the number of lines in the paintbox.
    //Set_lines_count does layout so all lines fit vertically and some adjustments.
    override public void M_Set_lines_count(long X_New_count){}
    //Adjust content is called when content and/or visible area has changed,
    //for instance when Line height or Line width or Lines count is changed.
    override public void M_adjust_content(){}
    //Content_size should be at least as wide as Line_width, if Line width is > 0.
    override public void M_Set_content_size (double X_Area_w, double X_Area_h){}
    //Top line is the index of the first visible line, beginning with 0.
    override public long M_Top_line(){return 0L;}
    //Set the index of the uppermost line to be displayed.
    override public void M_Set_top_line(long X_New_t){}
    //Move top left means scrolling. The visible are does not change its size,
    //but the visible are includes
    //the top-left position now, and N at the next M_Show_at call.
    //The current display can be moved, so that redrawing is not needed.
    override public void M_Move_top_left_to(Ref_obj X_N){}
    //Lines visible is the number of lines entirely visible in the paintbox.
    override public long M_Lines_visible(){return 0L;}
    //Line_at transforms a y-position into a line index that covers that position,
    //given line_height is fixed.
    //Result is zero based.
    override public long M_Line_at(double X_Y){return 0L;}
    //Current line is the zero-based index to the lastly clicked line.
    override public long M_Current(){return 0L;}
    //Set current line is the zero-based index to the lastly clicked line.
    override public void M_Set_current_line(long X_New_line){}
    //Position current line is the y position of the start of the caret currently.
    override public double M_Position_current_line(){return 0.0;}
    //Set caret offset puts the caret in the indicated position of the current line.
    //The X_New_offset is added to the left alignment of the current line.
    override public void M_Set_caret_offset(double X_New_offset){}
    //Set caret width must be > 0 in order to get the caret represented.
    override public void M_Set_caret_width(double X_New_w){}
    //Set caret height is the height of caret when X_New_h > 0.
    //Set caret height is the height of one line when X_New_h <= 0.
    override public void M_Set_caret_height(double X_New_h){}
    //Provide caret does alignment of the caret, and scrolling to it,
    //if it is supposed to be somewhere but is placed out of view.
    override public void M_provide_caret(){}
    //Scrolled is called from AL4 main thread by any paint_lines which had been scrolled.
    //Because the scroll event had come from paint_lines only if scroll bars are used,
    //otherwise paint_lines does the scroll calculation as well as the display adjustment,
    //Adjust_paint_offset is usually not supposed to be called when paint_lines scrolls.
    override public void M_scrolled(){}
    //Set_cursor sets the shape of the mouse pointer by the code that you set.
    override public void M_Set_cursor(byte X_New_c){}
    //For better controlling of the caret,
    //paint lines must know when it is focused:
    override public bool M_Is_focused(){return false;}
    //Handle key performs scrolling reactions on cursor key press. Using this
    //is optional. If you want another user interface,
    //then do your own work in this method.
    override public void M_Handle_key(Ref_obj X_Key){}
    //Scroll lines can be used for the wheel in order to scroll the lines.
    //Use your own algorithms for other scrolling.
    override public void M_Scroll_lines(double X_Dir){}
    //paint_lines can't become active.
    override public void M_activated(){}

    }        //End of methods

}
