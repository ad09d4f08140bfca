/*
 * Runs a scrollable paint surface with an off-screen buffer, drag panning and fling animation,
 * keeping all of its state in the C_Paintbox reached through THIS.hard_link. Repaint requests
 * merge areas into F_invalid_rect through M_Invalidate_rect or M_Invalidate_all, pass that area to
 * C_AL4_drawing.M_do_Invalidate and set F_Invalidated. A paint pass must call M_before_paint,
 * which keeps or rebuilds the bitmap buffer and binds F_Canvas, and then M_after_paint, which
 * draws pan indicators, releases the canvas and clears the invalidation state. Mouse handlers turn
 * drags into F_Pan_position changes and sample speed, and M_animation carries a fling on after
 * release. Most geometry is measured against M_Visible_area, which adds the scroll position to the
 * pan offset.
 */
using System;

namespace EvviTor
{
/// <summary>
/// Method side of a paint box: every member reads and writes fields of the C_Paintbox object bound
/// as This_obj, so one instance of this class serves one paint box.
/// </summary>
public class Methods_C_Paintbox: Methods_C_Control
{
/// <summary>
/// When This_obj is null the shared NoneObj_C_Paintbox is returned in its place; otherwise This_obj
/// is cast to C_Paintbox, and the cast throws if it holds some other type.
/// </summary>
public C_Paintbox THIS
{
    get
    {
        if (This_obj == null)
            return C_Paintbox.NoneObj_C_Paintbox;
        else
            return (C_Paintbox)This_obj;
    }
}
/// <summary>
/// Binds these methods to the given paint box object; all later calls work on that object through
/// THIS.
/// </summary>
public Methods_C_Paintbox(C_Paintbox obj_this)
{
    This_obj = obj_this;
}
/// <summary>
/// Leaves This_obj as the base constructor sets it, so THIS falls back to NoneObj_C_Paintbox until
/// an object is bound.
/// </summary>
public Methods_C_Paintbox(): base()
{
}
/// <summary>
/// Creates the native paint box inside the owning form's window and stores its handle in F_Handle.
/// </summary>
public override void M_create_control()
{
    // Recursion guard shared by the overrides here: the depth check throws before the counter is
    // raised, so that throw never reaches this method's finally. A too-deep exception thrown by a
    // nested call is caught below, reported, and rethrown while the counter is still above 1. At
    // the outermost level, where the counter is still 1 because the finally has not yet run, it is
    // swallowed.
    if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
        throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    try
    {
        // Collects one letter for each enabled feature, V, H and F, which are then tested one by
        // one to build the boolean arguments of the create call.
        string X_scroll;
        long wnd;
        ((C_Paintbox)THIS.hard_link.Obj.write).F_Can_anchor_bottom = true;
        // For example, a box with a vertical scroll bar and focus enabled but no horizontal scroll
        // bar ends up with "VF", giving true, false, true for the three flags below.
        X_scroll = "";
        if(((C_Paintbox)THIS.hard_link.Obj).F_Has_vertical_scroll)
            X_scroll = "V";
        if(((C_Paintbox)THIS.hard_link.Obj).F_Has_horizontal_scroll)
            X_scroll = X_scroll + "H";
        if(((C_Paintbox)THIS.hard_link.Obj).F_Can_focus)
            X_scroll = X_scroll + "F";
        // Clears the stored handle before creation, so that F_Handle holds no earlier handle while
        // M_do_Create_paint_box runs.
        wnd = 0;
        ((C_Paintbox)THIS.hard_link.Obj.write).F_Handle = 0;
        // The parent for the native control is the handle of the form referenced by F_Form_, so
        // that form must already have been created.
        wnd = ((C_Form)((C_Paintbox)THIS.hard_link.Obj).F_Form_.Obj).F_Handle;
        ((C_Paintbox)THIS.hard_link.Obj.write).F_Handle = C_AL4_drawing.M_do_Create_paint_box(wnd, THIS.hard_link, ("V".Length > 0) && (!(X_scroll.IndexOf("V") < 0)), ("H".Length > 0) && (!(X_scroll.IndexOf("H") < 0)), ("F".Length > 0) && (!(X_scroll.IndexOf("F") < 0)), true);
        // Pan mode with indicators is switched on only when the platform text, built from the .NET
        // and Windows version strings, contains "Android".
        if("Android".Length > 0)
        {
            {
                string TMPl = "C#;.Net(" + C_System_functions.M_Dot_net_version() + ");Windows(" + C_System_functions.M_Windows_ver() + ")";
                if(TMPl.IndexOf("Android") >= 0)
                    THIS.Do.M_Set_pan_content(true, true);
            }
        }
    }
    catch(AL4.TooDeepRecursionException e)
    {
        // The nested call failed for being too deep: report it, then pass it up unless this is the
        // outermost guarded call.
        AL4.AL4_system.Any_exception((Exception)e);
        if(AL4.AL4_system.Recursion_counter > 1)
            throw;
        else
            return;
    }
    finally
    {
        // Runs on normal exit and after a caught exception, so every guarded call that raised the
        // counter also lowers it again.
        AL4.AL4_system.Recursion_counter--;
    }
}
/// <summary>
/// Returns the area that still needs painting as a new rectangle. When al_Range is empty, that is a
/// Clone of F_invalid_rect, so the caller gets its own structure instead of a reference to the
/// stored field.
/// </summary>
public virtual AL4.Ref_obj M_Invalid_rect()
{
    AL4.Ref_obj X_r_result = C_Geometry.St_rect.New();
    // Temporary list of reals, read as x, y, width and height in the second branch and cleared in
    // the finally.
    AL4.DynAReal al_Range = new AL4.DynAReal();
    try
    {
        al_Range.Delete_range(0, int.MaxValue);
        if(al_Range.Count == 0)
        {
            // The Clone is assigned with a hard reference, then one reference is released, so
            // X_r_result ends up holding the cloned structure once.
            AL4.AL4_object.Object_assign_hard(ref X_r_result, ((AL4.Structure_any)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).Clone().Obj);
            X_r_result.Ref_dec_hard();
        }
        else
        {
            AL4.AL4_object.Object_assign_hard(ref X_r_result, C_Geometry.St_rect.New().Obj);
            AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)X_r_result.Obj.write).f_Loc, C_Geometry.M_Pt(al_Range.get_real(0), al_Range.get_real(1)).Obj);
            ((C_Geometry.St_rect)X_r_result.Obj).f_Loc.Ref_dec_hard();
            ((C_Geometry.St_rect)X_r_result.Obj.write).f_Width = al_Range.get_real(2);
            ((C_Geometry.St_rect)X_r_result.Obj.write).f_Height = al_Range.get_real(3);
            // With an empty stored rectangle, meaning zero or negative width or height, the
            // rectangle built from al_Range is returned without merging.
            if(((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Width <= 0d || ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Height <= 0d)
                return X_r_result;
            // The four checks below widen the result edge by edge until it also covers the stored
            // invalid area.
            if(C_Geometry.M_Left(X_r_result) > C_Geometry.M_Left(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect))
            {
                ((C_Geometry.St_rect)X_r_result.Obj.write).f_Width = ((C_Geometry.St_rect)X_r_result.Obj).f_Width + (C_Geometry.M_Left(X_r_result) - C_Geometry.M_Left(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect));
                ((C_Geometry.St_point)((C_Geometry.St_rect)X_r_result.Obj).f_Loc.Obj.write).f_X = ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Obj).f_X;
            }
            if(C_Geometry.M_Top(X_r_result) > C_Geometry.M_Top(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect))
            {
                ((C_Geometry.St_rect)X_r_result.Obj.write).f_Height = ((C_Geometry.St_rect)X_r_result.Obj).f_Height + (C_Geometry.M_Top(X_r_result) - C_Geometry.M_Top(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect));
                ((C_Geometry.St_point)((C_Geometry.St_rect)X_r_result.Obj).f_Loc.Obj.write).f_Y = ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Obj).f_Y;
            }
            if(C_Geometry.M_Right(X_r_result) < C_Geometry.M_Right(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect))
            {
                ((C_Geometry.St_rect)X_r_result.Obj.write).f_Width = C_Geometry.M_Right(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect) - C_Geometry.M_Left(X_r_result);
            }
            if(C_Geometry.M_Bottom(X_r_result) < C_Geometry.M_Bottom(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect))
            {
                ((C_Geometry.St_rect)X_r_result.Obj.write).f_Height = C_Geometry.M_Bottom(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect) - C_Geometry.M_Top(X_r_result);
            }
        }
        // The finally still runs after this return and after the early return above, so al_Range
        // is cleared on every exit path.
        return X_r_result;
    }
    finally
    {
        al_Range.Clear();
    }
}
/// <summary>
/// Adds X_Rect to the pending invalid area, keeping the smallest rectangle that covers both, then
/// asks the native control to repaint that combined area.
/// </summary>
public virtual void M_Invalidate_rect(AL4.Ref_obj X_Rect)
{
    double X_new_width;
    X_new_width = 0;
    // Once the box has been invalidated, a further merge goes ahead only if the lowered platform
    // text contains "c#"; otherwise the call returns without changing anything.
    if(((C_Paintbox)THIS.hard_link.Obj).F_Invalidated)
    {
        if("c#".Length == 0)
            return;
        if(C_String_functions.M_Lower("C#;.Net(" + C_System_functions.M_Dot_net_version() + ");Windows(" + C_System_functions.M_Windows_ver() + ")").IndexOf("c#") < 0)
            return;
    }
    // A stored rectangle whose left edge is not left of its right edge counts as empty, so X_Rect
    // simply replaces it via Clone.
    if(C_Geometry.M_Left(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect) >= C_Geometry.M_Right(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect))
    {
        AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_invalid_rect, ((AL4.Structure_any)X_Rect.Obj).Clone().Obj);
        ((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Ref_dec_hard();
    }
    else
    {
        // Growing to the left moves the left edge, so X_new_width first holds the old right edge
        // and the width is then rebuilt from it. For example, a stored span from 10 to 30 merged
        // with a new span from 5 to 45 becomes left 5 and width 25 here, and the next check widens
        // it to 40.
        if(C_Geometry.M_Left(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect) > C_Geometry.M_Left(X_Rect))
        {
            X_new_width = C_Geometry.M_Right(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
            ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Obj.write).f_X = ((C_Geometry.St_point)((C_Geometry.St_rect)X_Rect.Obj).f_Loc.Obj).f_X;
            ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Width = X_new_width - C_Geometry.M_Left(X_Rect);
        }
        // Runs after any left-edge change, so the width is measured from the possibly new left
        // edge to the right edge of X_Rect.
        if(C_Geometry.M_Right(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect) < C_Geometry.M_Right(X_Rect))
        {
            ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Width = C_Geometry.M_Right(X_Rect) - C_Geometry.M_Left(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
        }
        // Same method as for the left edge, applied to the top: X_new_width here holds the old
        // bottom, computed as f_Y plus f_Height, before the top moves up.
        if(C_Geometry.M_Top(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect) > C_Geometry.M_Top(X_Rect))
        {
            X_new_width = ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Obj).f_Y + ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Height;
            ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Obj.write).f_Y = ((C_Geometry.St_point)((C_Geometry.St_rect)X_Rect.Obj).f_Loc.Obj).f_Y;
            ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Height = X_new_width - C_Geometry.M_Top(X_Rect);
        }
        // Extends the height down to the bottom of X_Rect, measured from the already updated top.
        if(C_Geometry.M_Bottom(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect) < C_Geometry.M_Bottom(X_Rect))
        {
            ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Height = C_Geometry.M_Bottom(X_Rect) - C_Geometry.M_Top(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
        }
    }
    ((C_Paintbox)THIS.hard_link.Obj.write).F_need_repaint = true;
    // The native request covers the whole merged rectangle, not just X_Rect, so areas already
    // pending are requested again.
    C_AL4_drawing.M_do_Invalidate(((C_Paintbox)THIS.hard_link.Obj).F_Handle, ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Obj).f_Y, ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Width, ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Height);
}
/// <summary>
/// Finds out once whether the platform info text contains "c#", and caches the answer in
/// F_yes_is_c_sharp with F_detect_if_scharp marking it as known.
/// </summary>
public virtual bool M_is_c_sharp()
{
    bool Result = false;
    // Only the first call queries M_Platform_info; later calls return the stored flag, even if the
    // platform text were to change.
    if(!((C_Paintbox)THIS.hard_link.Obj).F_detect_if_scharp)
    {
        ((C_Paintbox)THIS.hard_link.Obj.write).F_detect_if_scharp = true;
        ((C_Paintbox)THIS.hard_link.Obj.write).F_yes_is_c_sharp = ("c#".Length > 0) && (!(C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("c#") < 0));
    }
    Result = ((C_Paintbox)THIS.hard_link.Obj).F_yes_is_c_sharp;
    return Result;
}
/// <summary>
/// Requests a repaint of the whole box and marks the pending area as everything, so later merges in
/// M_Invalidate_rect cannot shrink it.
/// </summary>
public virtual void M_Invalidate_all()
{
    // A second call before the next paint does nothing, unless M_is_c_sharp reports true;
    // M_after_paint clears F_Invalidated, which lets the next call through.
    if(((C_Paintbox)THIS.hard_link.Obj).F_Invalidated && (!THIS.Do.M_is_c_sharp()))
        return;
    ((C_Paintbox)THIS.hard_link.Obj.write).F_need_repaint = true;
    // Replaces the pending rectangle with a fresh one at 0,0 sized to M_Width and M_Height. During
    // a paint those two report the buffer size, not the visible size.
    AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_invalid_rect, C_Geometry.St_rect.New().Obj);
    AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Loc, C_Geometry.M_Pt(0, 0).Obj);
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Ref_dec_hard();
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Width = THIS.Do.M_Width();
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Height = THIS.Do.M_Height();
    // The native request uses the real current size; only afterwards are the stored width and
    // height raised to 1000000.
    C_AL4_drawing.M_do_Invalidate(((C_Paintbox)THIS.hard_link.Obj).F_Handle, ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Obj).f_Y, ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Width, ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Height);
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Width = 1000000;
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Height = 1000000;
    ((C_Paintbox)THIS.hard_link.Obj.write).F_Invalidated = true;
}
/// <summary>
/// Invalidates everything like M_Invalidate_all but keeps the old F_need_repaint value; the finally
/// puts it back even if the invalidation throws.
/// </summary>
public virtual void M_Reinvalidate_all()
{
    bool X_last_repaint;
    X_last_repaint = ((C_Paintbox)THIS.hard_link.Obj).F_need_repaint;
    try
    {
        THIS.Do.M_Invalidate_all();
    }
    finally
    {
        ((C_Paintbox)THIS.hard_link.Obj.write).F_need_repaint = X_last_repaint;
    }
}
/// <summary>
/// Sets the scrollable content size and pushes it to the native control. A size of zero or less
/// keeps the stored value for that axis.
/// </summary>
public virtual void M_Set_content_size(double X_Area_w, double X_Area_h)
{
    double buffered_width;
    if(X_Area_w > 0)
        ((C_Paintbox)THIS.hard_link.Obj.write).F_Content_width = X_Area_w;
    if(X_Area_h > 0)
        ((C_Paintbox)THIS.hard_link.Obj.write).F_Content_height = X_Area_h;
    // The native call gets X_Area_w as the buffered width, or 1 when it is not positive. For
    // example, (0, 500) keeps the old content width, sets the height to 500 and passes 1 as the
    // buffered width.
    buffered_width = X_Area_w;
    if(buffered_width <= 0)
        buffered_width = 1;
    // F_Line_height is passed on with the sizes, so it should be set before this call if it
    // matters to the native control.
    C_AL4_drawing.M_Set_paintbox_content_area(((C_Paintbox)THIS.hard_link.Obj).F_Handle, ((C_Paintbox)THIS.hard_link.Obj).F_Content_width, ((C_Paintbox)THIS.hard_link.Obj).F_Content_height, buffered_width, ((C_Paintbox)THIS.hard_link.Obj).F_Line_height);
}
/// <summary>
/// Returns the native client height when X_VH contains v or V, otherwise the client width when it
/// contains h or H, otherwise 0. The v test comes first, so "VH" returns the height.
/// </summary>
public virtual double M_Visible_size(string X_VH)
{
    double Result = 0;
    if(("v".Length > 0) && (!(C_String_functions.M_Lower(X_VH).IndexOf("v") < 0)))
        Result = C_AL4_drawing.M_Paintbox_client_height(((C_Paintbox)THIS.hard_link.Obj).F_Handle);
    else
        if(("h".Length > 0) && (!(C_String_functions.M_Lower(X_VH).IndexOf("h") < 0)))
        Result = C_AL4_drawing.M_Paintbox_client_width(((C_Paintbox)THIS.hard_link.Obj).F_Handle);
    return Result;
}
/// <summary>
/// Builds the rectangle of content now on screen: its location is scroll position plus
/// F_Pan_position, and its size is the client width and height.
/// </summary>
public virtual AL4.Ref_obj M_Visible_area()
{
    AL4.Ref_obj Result = C_Geometry.St_rect.New();
    double X_scrol_v;
    double X_scrol_h;
    X_scrol_v = 0;
    X_scrol_h = 0;
    // Without a native vertical scroll bar, the value last stored by M_Move_top_left_to is used
    // instead of querying the control.
    if(!((C_Paintbox)THIS.hard_link.Obj).F_Has_vertical_scroll)
        X_scrol_v = ((C_Paintbox)THIS.hard_link.Obj).F_v_scroll_set;
    else
    {
        X_scrol_v = C_AL4_drawing.M_Get_scroll_position(((C_Paintbox)THIS.hard_link.Obj).F_Handle, "V");
        // A native position within 1 unit of the stored one snaps to the stored value, so rounding
        // in the native scroll bar does not shift the area. For example, a native 99.5 against a
        // stored 100 gives 100.
        if(C_Mathematics.M_abs(X_scrol_v - ((C_Paintbox)THIS.hard_link.Obj).F_v_scroll_set) <= 1)
            X_scrol_v = ((C_Paintbox)THIS.hard_link.Obj).F_v_scroll_set;
    }
    // Negative scroll positions are clamped to 0 on both axes.
    if(X_scrol_v < 0)
        X_scrol_v = 0;
    if(!((C_Paintbox)THIS.hard_link.Obj).F_Has_horizontal_scroll)
        X_scrol_h = ((C_Paintbox)THIS.hard_link.Obj).F_h_scroll_set;
    else
    {
        X_scrol_h = C_AL4_drawing.M_Get_scroll_position(((C_Paintbox)THIS.hard_link.Obj).F_Handle, "H");
        if(C_Mathematics.M_abs(X_scrol_h - ((C_Paintbox)THIS.hard_link.Obj).F_h_scroll_set) <= 1)
            X_scrol_h = ((C_Paintbox)THIS.hard_link.Obj).F_h_scroll_set;
    }
    if(X_scrol_h < 0)
        X_scrol_h = 0;
    AL4.AL4_object.Object_assign_hard(ref Result, C_Geometry.St_rect.New().Obj);
    // The pan offset is added on top of the scroll position, so panning and scrolling add up to
    // the final top-left corner.
    AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Result.Obj.write).f_Loc, C_Geometry.M_Pt(X_scrol_h + ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X, X_scrol_v + ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y).Obj);
    ((C_Geometry.St_rect)Result.Obj).f_Loc.Ref_dec_hard();
    ((C_Geometry.St_rect)Result.Obj.write).f_Width = THIS.Do.M_Visible_size("H");
    ((C_Geometry.St_rect)Result.Obj.write).f_Height = THIS.Do.M_Visible_size("V");
    return Result;
}
/// <summary>
/// Scrolls so that X_N becomes the top-left corner, clamped to the range from 0 to content size
/// minus visible size on each axis.
/// </summary>
public virtual void M_Move_top_left_to(AL4.Ref_obj X_N)
{
    double X_valy;
    double X_valx;
    X_valy = ((C_Geometry.St_point)X_N.Obj).f_Y;
    // For example, content height 1000 with visible height 300 caps y at 700, so a request for 900
    // becomes 700.
    if(X_valy > ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - THIS.Do.M_Visible_size("V"))
        X_valy = ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - THIS.Do.M_Visible_size("V");
    // This check runs after the upper cap, so content smaller than the view, which gives a
    // negative cap, still ends at 0.
    if(X_valy < 0)
        X_valy = 0;
    X_valx = ((C_Geometry.St_point)X_N.Obj).f_X;
    if(X_valx > ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - THIS.Do.M_Visible_size("H"))
        X_valx = ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - THIS.Do.M_Visible_size("H");
    if(X_valx < 0)
        X_valx = 0;
    ((C_Paintbox)THIS.hard_link.Obj.write).F_v_scroll_set = X_valy;
    if(((C_Paintbox)THIS.hard_link.Obj).F_Has_vertical_scroll)
        C_AL4_drawing.M_Set_scroll_position(((C_Paintbox)THIS.hard_link.Obj).F_Handle, "V", X_valy);
    ((C_Paintbox)THIS.hard_link.Obj.write).F_h_scroll_set = X_valx;
    if(((C_Paintbox)THIS.hard_link.Obj).F_Has_horizontal_scroll)
        C_AL4_drawing.M_Set_scroll_position(((C_Paintbox)THIS.hard_link.Obj).F_Handle, "H", X_valx);
}
/// <summary>
/// Client width comes straight from the native paint box handle instead of the base control's
/// version. A caught too-deep exception at the outermost level yields 0.
/// </summary>
public override double M_Client_width()
{
    if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
        throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    try
    {
        double Result = 0;
        Result = C_AL4_drawing.M_Paintbox_client_width(((C_Paintbox)THIS.hard_link.Obj).F_Handle);
        return Result;
    }
    catch(AL4.TooDeepRecursionException e)
    {
        AL4.AL4_system.Any_exception((Exception)e);
        if(AL4.AL4_system.Recursion_counter > 1)
            throw;
        else
            return 0;
    }
    finally
    {
        AL4.AL4_system.Recursion_counter--;
    }
}
/// <summary>
/// Height counterpart of M_Client_width, read from the native paint box; also 0 after a swallowed
/// too-deep exception at the outermost level.
/// </summary>
public override double M_Client_height()
{
    if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
        throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    try
    {
        double Result = 0;
        Result = C_AL4_drawing.M_Paintbox_client_height(((C_Paintbox)THIS.hard_link.Obj).F_Handle);
        return Result;
    }
    catch(AL4.TooDeepRecursionException e)
    {
        AL4.AL4_system.Any_exception((Exception)e);
        if(AL4.AL4_system.Recursion_counter > 1)
            throw;
        else
            return 0;
    }
    finally
    {
        AL4.AL4_system.Recursion_counter--;
    }
}
/// <summary>
/// Prepares F_Canvas for a paint pass, either as a direct canvas or as the canvas of an off-screen
/// bitmap kept in F_buffer, and sets up background, erase and clipping. It must be paired with
/// M_after_paint.
/// </summary>
public virtual void M_before_paint()
{
    double visibwidth;
    double  visibheight;
    AL4.Ref_obj visib_size = C_Geometry.St_rect.New();
    AL4.Ref_obj Y_in = C_Geometry.St_rect.New();
    long  bpp;
    bool  X_rebuffered;
    bool  X_no_canvas;
    visibwidth = 0;
    visibheight = 0;
    bpp = 0;
    X_rebuffered = false;
    X_no_canvas = false;
    try
    {
        // When the control allows direct drawing and a canvas can be made for it, that canvas is
        // used and the method returns at once, skipping all buffer work and the setting of
        // F_in_paint below.
        if(C_AL4_drawing.M_Direct_draw_canvas(((C_Paintbox)THIS.hard_link.Obj).F_Handle))
        {
            AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Canvas, C_Canvas.M_New_paint_canvas(THIS.hard_link).Obj);
            ((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Ref_dec_hard();
            if(!AL4.AL4_system.Is_none(((C_Paintbox)THIS.hard_link.Obj).F_Canvas))
                return;
        }
        // The buffer is kept only while its size lies between the control size in points and that
        // size enlarged by the oversize percentage. For example, a width of 200 points with
        // F_Buffer_oversize_w of 20 accepts widths from 200 to 240; anything else drops the buffer
        // to the None bitmap.
        if(!AL4.AL4_system.Is_none(((C_Paintbox)THIS.hard_link.Obj).F_buffer))
        {
            if(((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width < C_AL4_form.M_Points(THIS.Do.M_Width()) || ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width > AL4.AL4_system.Safe_div_int(C_AL4_form.M_Points(THIS.Do.M_Width()) * (100 + ((C_Paintbox)THIS.hard_link.Obj).F_Buffer_oversize_w), 100) || ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height < C_AL4_form.M_Points(THIS.Do.M_Height()) || ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height > AL4.AL4_system.Safe_div_int(C_AL4_form.M_Points(THIS.Do.M_Height()) * (100 + ((C_Paintbox)THIS.hard_link.Obj).F_Buffer_oversize_h), 100))
                AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_buffer, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
        }
        // The same size test is repeated against the visible client size, which can differ from
        // M_Width and M_Height.
        visibwidth = THIS.Do.M_Visible_size("H");
        visibheight = THIS.Do.M_Visible_size("V");
        if(!AL4.AL4_system.Is_none(((C_Paintbox)THIS.hard_link.Obj).F_buffer))
        {
            if(((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width != C_AL4_form.M_Points(visibwidth) || ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height != C_AL4_form.M_Points(visibheight))
            {
                visibwidth = THIS.Do.M_Visible_size("H");
                visibheight = THIS.Do.M_Visible_size("V");
            }
            // Uses the rounding helper Safe_div_int, so the upper bound is an integer number of
            // points.
            if(((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width < C_AL4_form.M_Points(visibwidth) || ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width > AL4.AL4_system.Safe_div_int(C_AL4_form.M_Points(visibwidth) * (100 + ((C_Paintbox)THIS.hard_link.Obj).F_Buffer_oversize_w), 100) || ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height < C_AL4_form.M_Points(visibheight) || ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height > AL4.AL4_system.Safe_div_int(C_AL4_form.M_Points(visibheight) * (100 + ((C_Paintbox)THIS.hard_link.Obj).F_Buffer_oversize_h), 100))
                AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_buffer, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
        }
        // A missing or dropped buffer is rebuilt at the visible size enlarged by the oversize
        // percentage. For example, a visible width of 300 and an oversize of 20 give a width of
        // 360 before the conversion to points. The spare room lets small growth of the visible
        // area reuse the buffer.
        if(AL4.AL4_system.Is_none(((C_Paintbox)THIS.hard_link.Obj).F_buffer))
        {
            // A bpp of 0 is passed to M_New_bitmap as given.
            bpp = 0;
            AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_buffer, C_Bitmap.M_New_bitmap(C_AL4_form.M_Points(AL4.AL4_system.Safe_div(visibwidth * (100 + ((C_Paintbox)THIS.hard_link.Obj).F_Buffer_oversize_w), 100d)), C_AL4_form.M_Points(AL4.AL4_system.Safe_div(visibheight * (100 + ((C_Paintbox)THIS.hard_link.Obj).F_Buffer_oversize_h), 100d)), bpp).Obj);
            ((C_Paintbox)THIS.hard_link.Obj).F_buffer.Ref_dec_hard();
            // A fresh buffer has no earlier picture, so a full repaint is forced and the pending
            // rectangle is set to the size of M_Bounds.
            X_rebuffered = true;
            ((C_Paintbox)THIS.hard_link.Obj.write).F_need_repaint = true;
            AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_invalid_rect, C_Geometry.St_rect.New().Obj);
            AL4.AL4_object.Object_assign_hard(ref visib_size, THIS.Do.M_Bounds().Obj);
            visib_size.Ref_dec_hard();
            ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Width = ((C_Geometry.St_rect)visib_size.Obj).f_Width;
            AL4.AL4_object.Object_assign_hard(ref Y_in, THIS.Do.M_Bounds().Obj);
            Y_in.Ref_dec_hard();
            ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Height = ((C_Geometry.St_rect)Y_in.Obj).f_Height;
        }
        else
            if(((C_Form)((C_Paintbox)THIS.hard_link.Obj).F_Form_.Obj).Do.M_paint_skip())
            ((C_Paintbox)THIS.hard_link.Obj.write).F_need_repaint = false;
        // The canvas is always the buffer's canvas from here on, so drawing code writes into the
        // bitmap rather than onto the screen.
        AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Canvas, ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).Do.M_Canvas().Obj);
        ((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Ref_dec_hard();
        if(((C_Paintbox)THIS.hard_link.Obj).F_need_repaint)
        {
            // Background colour priority: the paint box's own custom background, which is also
            // erased at once, then the form's custom colours, then system colour 4.
            if(((C_Paintbox)THIS.hard_link.Obj).F_Custom_background)
            {
                ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = ((C_Paintbox)THIS.hard_link.Obj).F_Background;
                ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Erase();
                X_no_canvas = true;
            }
            else
                if(((C_Form)((C_Paintbox)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors)
                ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = ((C_Form)((C_Paintbox)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background;
            else
                ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = C_AL4_drawing.M_Get_system_color(4);
            // X_no_canvas is set only after the custom background has already been erased, so this
            // second erase is skipped in that case. Otherwise it runs only on a fresh buffer and
            // only when M_Need_erase_paintbox_1 asks for it.
            if(!X_no_canvas)
            {
                if(X_rebuffered && C_AL4_drawing.M_Need_erase_paintbox_1())
                    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Erase();
            }
            // A pending clip from F_clip_next is applied only if it has positive width and height;
            // otherwise the canvas clip is left as it is.
            if(((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj).f_Width > 0 && ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj).f_Height > 0)
            {
                AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip, ((AL4.Structure_any)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj).Clone().Obj);
                ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Clip.Ref_dec_hard();
            }
        }
        ((C_Paintbox)THIS.hard_link.Obj.write).F_in_paint = true;
    }
    finally
    {
        // Temporary rectangles are discarded on every exit, including the early return on the
        // direct canvas path.
        visib_size.Discard_struct();
        Y_in.Discard_struct();
    }
}
/// <summary>
/// Ends a paint pass: clears the paint flags, resets the canvas transform, draws the pan indicators
/// when panning is enabled, then releases the canvas and resets the invalid area. It expects
/// M_before_paint to have set F_Canvas.
/// </summary>
public virtual void M_after_paint()
{
    byte X_u;
    byte X_b;
    double X_thick;
    long X_fr;
    long X_ba;
    ((C_Paintbox)THIS.hard_link.Obj.write).F_in_paint = false;
    ((C_Paintbox)THIS.hard_link.Obj.write).F_need_repaint = false;
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Reset_transform();
    // Indicators are drawn with fixed settings for units, brush, pen width and colours. Each old
    // value is saved first and restored in its own finally, in reverse order, so the canvas
    // settings come back even if drawing throws.
    if(((C_Paintbox)THIS.hard_link.Obj).F_Pan_content)
    {
        X_u = ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Units;
        try
        {
            ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Units = 0;
            X_b = ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Brush;
            try
            {
                ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Brush = 0;
                X_thick = ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Pen_width;
                try
                {
                    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_width = 1;
                    X_fr = ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground;
                    try
                    {
                        ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = 0xFF000000L;
                        X_ba = ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Background;
                        try
                        {
                            ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = 0xFFFFFFFFL;
                            THIS.Do.M_draw_indicators();
                        }
                        finally
                        {
                            ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = X_ba;
                        }
                    }
                    finally
                    {
                        ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = X_fr;
                    }
                }
                finally
                {
                    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_width = X_thick;
                }
            }
            finally
            {
                ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Brush = X_b;
            }
        }
        finally
        {
            ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Units = X_u;
        }
    }
    // The clip is reset before the canvas reference is dropped, so the canvas keeps no clip from
    // this pass.
    AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip, C_Geometry.St_rect.New().Obj);
    AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Canvas, C_Canvas.NoneObj_C_Canvas.hard_link.Obj);
    ((C_Paintbox)THIS.hard_link.Obj.write).F_Invalidated = false;
    AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_invalid_rect, C_Geometry.St_rect.New().Obj);
}
/// <summary>
/// Normally the base control width. During a paint pass, F_in_paint being true, it reports the
/// buffer width converted to pixels instead, which can be larger than the visible width because of
/// the oversize.
/// </summary>
public override double M_Width()
{
    if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
        throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    try
    {
        double Result = 0;
        Result = base.M_Width();
        if(((C_Paintbox)THIS.hard_link.Obj).F_in_paint)
        {
            Result = C_AL4_form.M_Pixels(((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width);
        }
        return Result;
    }
    catch(AL4.TooDeepRecursionException e)
    {
        AL4.AL4_system.Any_exception((Exception)e);
        if(AL4.AL4_system.Recursion_counter > 1)
            throw;
        else
            return 0;
    }
    finally
    {
        AL4.AL4_system.Recursion_counter--;
    }
}
/// <summary>
/// Height counterpart of M_Width: the buffer height in pixels while painting, the base height
/// otherwise.
/// </summary>
public override double M_Height()
{
    if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
        throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    try
    {
        double Result = 0;
        Result = base.M_Height();
        if(((C_Paintbox)THIS.hard_link.Obj).F_in_paint)
        {
            Result = C_AL4_form.M_Pixels(((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height);
        }
        return Result;
    }
    catch(AL4.TooDeepRecursionException e)
    {
        AL4.AL4_system.Any_exception((Exception)e);
        if(AL4.AL4_system.Recursion_counter > 1)
            throw;
        else
            return 0;
    }
    finally
    {
        AL4.AL4_system.Recursion_counter--;
    }
}
/// <summary>
/// Draws up to four thin bars at the edges of the view, one for each direction in which the content
/// can still scroll. Every position is relative to the visible area rather than the content, and
/// each M_Visible_area result is kept in its own local so the finally can discard all of them.
/// </summary>
public virtual void M_draw_indicators()
{
    double X_wind;
    AL4.Ref_obj a_visib = C_Geometry.St_rect.New();
    AL4.Ref_obj a_old = C_Geometry.St_rect.New();
    AL4.Ref_obj axx = C_Geometry.St_rect.New();
    AL4.Ref_obj axx1 = C_Geometry.St_rect.New();
    AL4.Ref_obj axx2 = C_Geometry.St_rect.New();
    AL4.Ref_obj ind = C_Geometry.St_rect.New();
    AL4.Ref_obj axx3 = C_Geometry.St_rect.New();
    AL4.Ref_obj a_bott = C_Geometry.St_rect.New();
    AL4.Ref_obj ab = C_Geometry.St_rect.New();
    AL4.Ref_obj ayy = C_Geometry.St_rect.New();
    AL4.Ref_obj ayy1 = C_Geometry.St_rect.New();
    AL4.Ref_obj ayy2 = C_Geometry.St_rect.New();
    AL4.Ref_obj ayy3 = C_Geometry.St_rect.New();
    AL4.Ref_obj a_rite = C_Geometry.St_rect.New();
    AL4.Ref_obj aa = C_Geometry.St_rect.New();
    AL4.Ref_obj axy = C_Geometry.St_rect.New();
    AL4.Ref_obj axy1 = C_Geometry.St_rect.New();
    AL4.Ref_obj axy2 = C_Geometry.St_rect.New();
    AL4.Ref_obj axy3 = C_Geometry.St_rect.New();
    AL4.Ref_obj a_lef = C_Geometry.St_rect.New();
    AL4.Ref_obj ac = C_Geometry.St_rect.New();
    AL4.Ref_obj azz = C_Geometry.St_rect.New();
    AL4.Ref_obj azz1 = C_Geometry.St_rect.New();
    AL4.Ref_obj azz2 = C_Geometry.St_rect.New();
    AL4.Ref_obj azz3 = C_Geometry.St_rect.New();
    X_wind = 0;
    try
    {
        AL4.AL4_object.Object_assign_hard(ref a_visib, THIS.Do.M_Visible_area().Obj);
        a_visib.Ref_dec_hard();
        // The top and bottom bars appear only when the content is taller than the view.
        if(((C_Geometry.St_rect)a_visib.Obj).f_Height < ((C_Paintbox)THIS.hard_link.Obj).F_Content_height)
        {
            AL4.AL4_object.Object_assign_hard(ref a_old, THIS.Do.M_Visible_area().Obj);
            a_old.Ref_dec_hard();
            // The top bar appears once the view is scrolled down. Its width is a tenth of the view
            // width times one plus eight times the scrolled fraction. For example, view width 400,
            // content height 1000, view height 200 and y 400 give a fraction of 0.5 and a bar of
            // 40 times 5, which is 200.
            if(((C_Geometry.St_point)((C_Geometry.St_rect)a_old.Obj).f_Loc.Obj).f_Y > 0)
            {
                AL4.AL4_object.Object_assign_hard(ref axx, THIS.Do.M_Visible_area().Obj);
                axx.Ref_dec_hard();
                AL4.AL4_object.Object_assign_hard(ref axx1, THIS.Do.M_Visible_area().Obj);
                axx1.Ref_dec_hard();
                AL4.AL4_object.Object_assign_hard(ref axx2, THIS.Do.M_Visible_area().Obj);
                axx2.Ref_dec_hard();
                X_wind = ((C_Geometry.St_rect)axx.Obj).f_Width * 0.1 * (1 + AL4.AL4_system.Safe_div(((C_Geometry.St_point)((C_Geometry.St_rect)axx1.Obj).f_Loc.Obj).f_Y * 8, ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - ((C_Geometry.St_rect)axx2.Obj).f_Height));
                AL4.AL4_object.Object_assign_hard(ref ind, C_Geometry.St_rect.New().Obj);
                AL4.AL4_object.Object_assign_hard(ref axx3, THIS.Do.M_Visible_area().Obj);
                axx3.Ref_dec_hard();
                // The bar is centred horizontally and placed at y -1 with height 3, so it sits
                // against the top edge.
                AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)ind.Obj.write).f_Loc, C_Geometry.M_Pt(AL4.AL4_system.Safe_div(((C_Geometry.St_rect)axx3.Obj).f_Width - X_wind, 2), -1).Obj);
                ((C_Geometry.St_rect)ind.Obj).f_Loc.Ref_dec_hard();
                ((C_Geometry.St_rect)ind.Obj.write).f_Width = X_wind;
                ((C_Geometry.St_rect)ind.Obj.write).f_Height = 3;
                ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(ind);
            }
            AL4.AL4_object.Object_assign_hard(ref a_bott, THIS.Do.M_Visible_area().Obj);
            a_bott.Ref_dec_hard();
            // The bottom bar uses 9 minus the same term, so it shrinks as the top bar grows. At y
            // 0 it is 40 times 9, which is 360, in the example above.
            if(C_Geometry.M_Bottom(a_bott) < ((C_Paintbox)THIS.hard_link.Obj).F_Content_height)
            {
                AL4.AL4_object.Object_assign_hard(ref ab, THIS.Do.M_Visible_area().Obj);
                ab.Ref_dec_hard();
                AL4.AL4_object.Object_assign_hard(ref ayy, THIS.Do.M_Visible_area().Obj);
                ayy.Ref_dec_hard();
                AL4.AL4_object.Object_assign_hard(ref ayy1, THIS.Do.M_Visible_area().Obj);
                ayy1.Ref_dec_hard();
                X_wind = ((C_Geometry.St_rect)ab.Obj).f_Width * 0.1 * (9 - AL4.AL4_system.Safe_div(((C_Geometry.St_point)((C_Geometry.St_rect)ayy.Obj).f_Loc.Obj).f_Y * 8, ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - ((C_Geometry.St_rect)ayy1.Obj).f_Height));
                AL4.AL4_object.Object_assign_hard(ref ind, C_Geometry.St_rect.New().Obj);
                AL4.AL4_object.Object_assign_hard(ref ayy2, THIS.Do.M_Visible_area().Obj);
                ayy2.Ref_dec_hard();
                AL4.AL4_object.Object_assign_hard(ref ayy3, THIS.Do.M_Visible_area().Obj);
                ayy3.Ref_dec_hard();
                // Placed at view height minus 2 so its three-unit height sits against the bottom
                // edge.
                AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)ind.Obj.write).f_Loc, C_Geometry.M_Pt(AL4.AL4_system.Safe_div(((C_Geometry.St_rect)ayy2.Obj).f_Width - X_wind, 2), ((C_Geometry.St_rect)ayy3.Obj).f_Height - 2).Obj);
                ((C_Geometry.St_rect)ind.Obj).f_Loc.Ref_dec_hard();
                ((C_Geometry.St_rect)ind.Obj.write).f_Width = X_wind;
                ((C_Geometry.St_rect)ind.Obj.write).f_Height = 3;
                ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(ind);
            }
        }
        AL4.AL4_object.Object_assign_hard(ref a_rite, THIS.Do.M_Visible_area().Obj);
        a_rite.Ref_dec_hard();
        // Left and right bars mirror the top and bottom ones, using the view height for their
        // length and x in place of y.
        if(((C_Geometry.St_rect)a_rite.Obj).f_Width < ((C_Paintbox)THIS.hard_link.Obj).F_Content_width)
        {
            AL4.AL4_object.Object_assign_hard(ref aa, THIS.Do.M_Visible_area().Obj);
            aa.Ref_dec_hard();
            if(((C_Geometry.St_point)((C_Geometry.St_rect)aa.Obj).f_Loc.Obj).f_X > 0)
            {
                AL4.AL4_object.Object_assign_hard(ref axy, THIS.Do.M_Visible_area().Obj);
                axy.Ref_dec_hard();
                AL4.AL4_object.Object_assign_hard(ref axy1, THIS.Do.M_Visible_area().Obj);
                axy1.Ref_dec_hard();
                AL4.AL4_object.Object_assign_hard(ref axy2, THIS.Do.M_Visible_area().Obj);
                axy2.Ref_dec_hard();
                X_wind = ((C_Geometry.St_rect)axy.Obj).f_Height * 0.1 * (1 + AL4.AL4_system.Safe_div(((C_Geometry.St_point)((C_Geometry.St_rect)axy1.Obj).f_Loc.Obj).f_X * 8, ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - ((C_Geometry.St_rect)axy2.Obj).f_Width));
                AL4.AL4_object.Object_assign_hard(ref ind, C_Geometry.St_rect.New().Obj);
                AL4.AL4_object.Object_assign_hard(ref axy3, THIS.Do.M_Visible_area().Obj);
                axy3.Ref_dec_hard();
                // Left bar at x -1, three units wide, centred vertically.
                AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)ind.Obj.write).f_Loc, C_Geometry.M_Pt(-1, AL4.AL4_system.Safe_div(((C_Geometry.St_rect)axy3.Obj).f_Height - X_wind, 2)).Obj);
                ((C_Geometry.St_rect)ind.Obj).f_Loc.Ref_dec_hard();
                ((C_Geometry.St_rect)ind.Obj.write).f_Width = 3;
                ((C_Geometry.St_rect)ind.Obj.write).f_Height = X_wind;
                ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(ind);
            }
            AL4.AL4_object.Object_assign_hard(ref a_lef, THIS.Do.M_Visible_area().Obj);
            a_lef.Ref_dec_hard();
            if(C_Geometry.M_Right(a_lef) < ((C_Paintbox)THIS.hard_link.Obj).F_Content_width)
            {
                AL4.AL4_object.Object_assign_hard(ref ac, THIS.Do.M_Visible_area().Obj);
                ac.Ref_dec_hard();
                AL4.AL4_object.Object_assign_hard(ref azz, THIS.Do.M_Visible_area().Obj);
                azz.Ref_dec_hard();
                AL4.AL4_object.Object_assign_hard(ref azz1, THIS.Do.M_Visible_area().Obj);
                azz1.Ref_dec_hard();
                X_wind = ((C_Geometry.St_rect)ac.Obj).f_Height * 0.1 * (9 - AL4.AL4_system.Safe_div(((C_Geometry.St_point)((C_Geometry.St_rect)azz.Obj).f_Loc.Obj).f_X * 8, ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - ((C_Geometry.St_rect)azz1.Obj).f_Width));
                AL4.AL4_object.Object_assign_hard(ref ind, C_Geometry.St_rect.New().Obj);
                AL4.AL4_object.Object_assign_hard(ref azz2, THIS.Do.M_Visible_area().Obj);
                azz2.Ref_dec_hard();
                AL4.AL4_object.Object_assign_hard(ref azz3, THIS.Do.M_Visible_area().Obj);
                azz3.Ref_dec_hard();
                // Right bar at view width minus 2, centred vertically, with the length from the
                // 9-minus formula.
                AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)ind.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_rect)azz2.Obj).f_Width - 2, AL4.AL4_system.Safe_div(((C_Geometry.St_rect)azz3.Obj).f_Height - X_wind, 2)).Obj);
                ((C_Geometry.St_rect)ind.Obj).f_Loc.Ref_dec_hard();
                ((C_Geometry.St_rect)ind.Obj.write).f_Width = 3;
                ((C_Geometry.St_rect)ind.Obj.write).f_Height = X_wind;
                ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(ind);
            }
        }
    }
    finally
    {
        a_visib.Discard_struct();
        a_old.Discard_struct();
        axx.Discard_struct();
        axx1.Discard_struct();
        axx2.Discard_struct();
        ind.Discard_struct();
        axx3.Discard_struct();
        a_bott.Discard_struct();
        ab.Discard_struct();
        ayy.Discard_struct();
        ayy1.Discard_struct();
        ayy2.Discard_struct();
        ayy3.Discard_struct();
        a_rite.Discard_struct();
        aa.Discard_struct();
        axy.Discard_struct();
        axy1.Discard_struct();
        axy2.Discard_struct();
        axy3.Discard_struct();
        a_lef.Discard_struct();
        ac.Discard_struct();
        azz.Discard_struct();
        azz1.Discard_struct();
        azz2.Discard_struct();
        azz3.Discard_struct();
    }
}
/// <summary>
/// Stores the cursor code and applies it to the native control at once, so F_Cursor and the shown
/// cursor agree.
/// </summary>
public virtual void M_Set_cursor(byte X_New_c)
{
    ((C_Paintbox)THIS.hard_link.Obj.write).F_Cursor = X_New_c;
    C_AL4_drawing.M_Set_control_cursor_shape(((C_Paintbox)THIS.hard_link.Obj).F_Handle, X_New_c);
}
/// <summary>
/// Applies the background through the base control, then invalidates the whole box, because
/// F_need_repaint triggers the background choice in M_before_paint.
/// </summary>
public override void M_Set_background(long X_C)
{
    if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
        throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    try
    {
        base.M_Set_background(X_C);
        THIS.Do.M_Invalidate_all();
    }
    catch(AL4.TooDeepRecursionException e)
    {
        AL4.AL4_system.Any_exception((Exception)e);
        if(AL4.AL4_system.Recursion_counter > 1)
            throw;
        else
            return;
    }
    finally
    {
        AL4.AL4_system.Recursion_counter--;
    }
}
/// <summary>
/// Sets pan mode and the indicator flag together and invalidates everything, because pan mode
/// decides whether M_after_paint draws indicators.
/// </summary>
public virtual void M_Set_pan_content(bool X_P, bool X_Ind)
{
    ((C_Paintbox)THIS.hard_link.Obj.write).F_Pan_content = X_P;
    ((C_Paintbox)THIS.hard_link.Obj.write).F_Indicate_pan = X_Ind;
    THIS.Do.M_Invalidate_all();
}
/// <summary>
/// Starts a possible drag when pan mode is on: stops any running fling and records the start time,
/// the start view corner and the start mouse position that M_mouse_move measures against.
/// </summary>
public override void M_mouse_down()
{
    if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
        throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    AL4.Ref_obj r = C_Geometry.St_rect.New();
    try
    {
        // Without pan mode a press records nothing, so F_is_mouse_down stays false and
        // M_mouse_move ignores the drag.
        if(!((C_Paintbox)THIS.hard_link.Obj).F_Pan_content)
            return;
        // A press during a fling ends it by zeroing the remaining frames and the wanted speed.
        if(((C_Paintbox)THIS.hard_link.Obj).F_frames_rest > 0)
        {
            ((C_Paintbox)THIS.hard_link.Obj.write).F_frames_rest = 0;
            AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_want_move, C_Geometry.St_point.New().Obj);
            ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_want_move.Obj.write).f_X = 0;
            ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_want_move.Obj.write).f_Y = 0;
        }
        ((C_Paintbox)THIS.hard_link.Obj.write).F_event_count = 0;
        AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_start, C_Date_time.M_Date_time(C_Date_time.M_get_Now()).Obj);
        ((C_Paintbox)THIS.hard_link.Obj).F_start.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref r, THIS.Do.M_Visible_area().Obj);
        r.Ref_dec_hard();
        // The start location is a Clone of the visible area's corner, which already includes the
        // current pan offset; new pan positions are computed from it.
        AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_start_loc, ((AL4.Structure_any)((C_Geometry.St_rect)r.Obj).f_Loc.Obj).Clone().Obj);
        ((C_Paintbox)THIS.hard_link.Obj).F_start_loc.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_pos_start, THIS.Do.M_mouse().Obj);
        ((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Ref_dec_hard();
        ((C_Paintbox)THIS.hard_link.Obj.write).F_is_mouse_down = true;
    }
    catch(AL4.TooDeepRecursionException e)
    {
        AL4.AL4_system.Any_exception((Exception)e);
        if(AL4.AL4_system.Recursion_counter > 1)
            throw;
        else
            return;
    }
    finally
    {
        AL4.AL4_system.Recursion_counter--;
        r.Discard_struct();
    }
}
/// <summary>
/// Turns a mouse drag into panning. It waits until the pointer has moved more than 8 units toward a
/// side that can still scroll, then sets F_Pan_position from the drag distance, clamps it and
/// samples positions and times for the fling speed.
/// </summary>
public override void M_mouse_move()
{
    if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
        throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    AL4.Ref_obj inters = C_Geometry.St_point.New();
    AL4.Ref_obj v = C_Geometry.St_rect.New();
    AL4.Ref_obj u = C_Geometry.St_rect.New();
    AL4.Ref_obj t = C_Geometry.St_rect.New();
    AL4.Ref_obj thisrect = C_Geometry.St_rect.New();
    AL4.Ref_obj s = C_Geometry.St_rect.New();
    AL4.Ref_obj s2 = C_Geometry.St_rect.New();
    AL4.Ref_obj q = C_Geometry.St_rect.New();
    AL4.Ref_obj p = C_Geometry.St_rect.New();
    AL4.Ref_obj t3 = C_Date_time.St_date_time.New();
    double X_times;
    double deltaX;
    double deltaY;
    X_times = 0;
    deltaX = 0;
    deltaY = 0;
    try
    {
        // While a repaint is still pending and the form reports a pressed button, the move is only
        // marked as handled, which drops moves that arrive faster than paints.
        if(((C_Paintbox)THIS.hard_link.Obj).F_Invalidated && C_AL4_form.M_Form_mouse_button(((C_Form)((C_Paintbox)THIS.hard_link.Obj).F_Form_.Obj).F_Handle) != 0)
        {
            ((C_Paintbox)THIS.hard_link.Obj.write).F_stop_handling = true;
            return;
        }
        AL4.AL4_object.Object_assign_hard(ref inters, THIS.Do.M_mouse().Obj);
        inters.Ref_dec_hard();
        // Moves without a preceding M_mouse_down in pan mode are ignored, but only after the mouse
        // position has been read.
        if(!((C_Paintbox)THIS.hard_link.Obj).F_is_mouse_down)
            return;
        if(!((C_Paintbox)THIS.hard_link.Obj).F_is_panning)
        {
            // Dragging up only pans when content lies below the view. For example, with a start y
            // of 100, y 90 is past the threshold of 92 and starts panning, while y 95 does not
            // yet. If nothing lies below, the method returns before the horizontal tests.
            if(((C_Geometry.St_point)inters.Obj).f_Y < ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y)
            {
                AL4.AL4_object.Object_assign_hard(ref v, THIS.Do.M_Visible_area().Obj);
                v.Ref_dec_hard();
                if(C_Geometry.M_Bottom(v) < ((C_Paintbox)THIS.hard_link.Obj).F_Content_height)
                    ((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning = ((C_Geometry.St_point)inters.Obj).f_Y < ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y - 8;
                else
                    return;
            }
            else
                if(((C_Geometry.St_point)inters.Obj).f_Y > ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y)
            {
                AL4.AL4_object.Object_assign_hard(ref u, THIS.Do.M_Visible_area().Obj);
                u.Ref_dec_hard();
                if(((C_Geometry.St_point)((C_Geometry.St_rect)u.Obj).f_Loc.Obj).f_Y > 0)
                    ((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning = ((C_Geometry.St_point)inters.Obj).f_Y > ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y + 8;
                else
                    return;
            }
            // The horizontal tests run only if the vertical ones did not already start panning,
            // and they follow the same rules with the content width and the left edge.
            if(!((C_Paintbox)THIS.hard_link.Obj).F_is_panning && ((C_Geometry.St_point)inters.Obj).f_X < ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X)
            {
                AL4.AL4_object.Object_assign_hard(ref t, THIS.Do.M_Visible_area().Obj);
                t.Ref_dec_hard();
                if(C_Geometry.M_Right(t) < ((C_Paintbox)THIS.hard_link.Obj).F_Content_width)
                    ((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning = ((C_Geometry.St_point)inters.Obj).f_X < ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X - 8;
                else
                    return;
            }
            else
                if(!((C_Paintbox)THIS.hard_link.Obj).F_is_panning && ((C_Geometry.St_point)inters.Obj).f_X > ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X)
            {
                AL4.AL4_object.Object_assign_hard(ref thisrect, THIS.Do.M_Visible_area().Obj);
                thisrect.Ref_dec_hard();
                if(((C_Geometry.St_point)((C_Geometry.St_rect)thisrect.Obj).f_Loc.Obj).f_X > 0)
                    ((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning = ((C_Geometry.St_point)inters.Obj).f_X > ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X + 8;
                else
                    return;
            }
            // A drag that has not yet crossed a threshold is marked as handled but moves nothing.
            if(!((C_Paintbox)THIS.hard_link.Obj).F_is_panning)
            {
                ((C_Paintbox)THIS.hard_link.Obj.write).F_stop_handling = true;
                return;
            }
        }
        // Deltas are negated, so dragging the pointer up by 50 raises the pan y by 50. For
        // example, a start location y of 300 becomes 350, showing content further down.
        deltaX = -(((C_Geometry.St_point)inters.Obj).f_X - ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X);
        deltaY = -(((C_Geometry.St_point)inters.Obj).f_Y - ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y);
        AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Pan_position, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_start_loc.Obj).f_X + deltaX, ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_start_loc.Obj).f_Y + deltaY).Obj);
        ((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref s, THIS.Do.M_Visible_area().Obj);
        s.Ref_dec_hard();
        // The new pan position is clamped to the range from 0 to content size minus visible size
        // on each axis, the upper cap first.
        if(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y > ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - ((C_Geometry.St_rect)s.Obj).f_Height)
        {
            AL4.AL4_object.Object_assign_hard(ref s2, THIS.Do.M_Visible_area().Obj);
            s2.Ref_dec_hard();
            ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_Y = ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - ((C_Geometry.St_rect)s2.Obj).f_Height;
        }
        if(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y < 0)
            ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_Y = 0;
        AL4.AL4_object.Object_assign_hard(ref q, THIS.Do.M_Visible_area().Obj);
        q.Ref_dec_hard();
        if(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X > ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - ((C_Geometry.St_rect)q.Obj).f_Width)
        {
            AL4.AL4_object.Object_assign_hard(ref p, THIS.Do.M_Visible_area().Obj);
            p.Ref_dec_hard();
            ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_X = ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - ((C_Geometry.St_rect)p.Obj).f_Width;
        }
        if(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X < 0)
            ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_X = 0;
        // Every accepted move repaints everything and marks the event as handled.
        THIS.Do.M_Invalidate_all();
        ((C_Paintbox)THIS.hard_link.Obj.write).F_stop_handling = true;
        // From the second sample on, F_prev_period keeps the time between the last two samples;
        // M_mouse_up requires it to be above 1 before it starts a fling.
        if(((C_Paintbox)THIS.hard_link.Obj).F_event_count >= 2)
        {
            ((C_Paintbox)THIS.hard_link.Obj.write).F_prev_period = C_Date_time.M_DT(((C_Paintbox)THIS.hard_link.Obj).F_last_time) - C_Date_time.M_DT(((C_Paintbox)THIS.hard_link.Obj).F_prev_time);
        }
        if(((C_Paintbox)THIS.hard_link.Obj).F_event_count >= 1)
        {
            X_times = C_Date_time.M_get_Now();
            AL4.AL4_object.Object_assign_hard(ref t3, C_Date_time.St_date_time.New().Obj);
            ((C_Date_time.St_date_time)t3.Obj.write).f_dt = X_times;
            // Samples closer than 100 ms to the last one return here, so F_last_pos, the count and
            // the form-scrolled notice are not updated for that move.
            if(C_Date_time.M_Milliseconds_diff(t3, ((C_Paintbox)THIS.hard_link.Obj).F_last_time) < 100)
                return;
            // Shifts the last sample into the prev fields before the new one is stored, so the
            // pair spans at least 100 ms.
            AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_prev_time, AL4.Structure_any.Dismiss_structure(ref ((C_Paintbox)THIS.hard_link.Obj).F_last_time).Obj);
            ((C_Paintbox)THIS.hard_link.Obj).F_prev_time.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_prev_pos, AL4.Structure_any.Dismiss_structure(ref ((C_Paintbox)THIS.hard_link.Obj).F_last_pos).Obj);
            ((C_Paintbox)THIS.hard_link.Obj).F_prev_pos.Ref_dec_hard();
        }
        // F_last_pos takes the current mouse position from inters, and the form is notified that
        // the content scrolled.
        AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_last_pos, AL4.Structure_any.Dismiss_structure(ref inters).Obj);
        ((C_Paintbox)THIS.hard_link.Obj).F_last_pos.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_last_time, C_Date_time.M_Date_time(C_Date_time.M_get_Now()).Obj);
        ((C_Paintbox)THIS.hard_link.Obj).F_last_time.Ref_dec_hard();
        ((C_Paintbox)THIS.hard_link.Obj.write).F_event_count = ((C_Paintbox)THIS.hard_link.Obj).F_event_count + 1;
        C_AL4_drawing.M_Call_form_scrolled(((C_Paintbox)THIS.hard_link.Obj).F_Handle);
    }
    catch(AL4.TooDeepRecursionException e)
    {
        AL4.AL4_system.Any_exception((Exception)e);
        if(AL4.AL4_system.Recursion_counter > 1)
            throw;
        return;
    }
    finally
    {
        AL4.AL4_system.Recursion_counter--;
        inters.Discard_struct();
        v.Discard_struct();
        u.Discard_struct();
        t.Discard_struct();
        thisrect.Discard_struct();
        s.Discard_struct();
        s2.Discard_struct();
        q.Discard_struct();
        p.Discard_struct();
        t3.Discard_struct();
    }
}
/// <summary>
/// Any scroll notice repaints the whole box, because the visible area has moved.
/// </summary>
public override void M_scrolled()
{
    if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
        throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    try
    {
        THIS.Do.M_Invalidate_all();
    }
    catch(AL4.TooDeepRecursionException e)
    {
        AL4.AL4_system.Any_exception((Exception)e);
        if(AL4.AL4_system.Recursion_counter > 1)
            throw;
        else
            return;
    }
    finally
    {
        AL4.AL4_system.Recursion_counter--;
    }
}
/// <summary>
/// Ends a drag. If panning ran with at least two samples and the last pair moved more than 1 unit
/// on some axis, it computes a speed and starts a 20-frame fling; the drag flags are cleared either
/// way.
/// </summary>
public override void M_mouse_up()
{
    if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
        throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    bool delt;
    double millis_diff;
    double moveX, moveY;
    delt = false;
    millis_diff = 0;
    moveX = 0;
    moveY = 0;
    try
    {
        if(((C_Paintbox)THIS.hard_link.Obj).F_is_panning && ((C_Paintbox)THIS.hard_link.Obj).F_event_count >= 2)
        {
            // F_prev_period must be above 1, so a pair of samples with almost no time between them
            // starts no fling.
            delt = (C_Mathematics.M_abs(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_last_pos.Obj).f_X - ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_prev_pos.Obj).f_X) > 1 || C_Mathematics.M_abs(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_last_pos.Obj).f_Y - ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_prev_pos.Obj).f_Y) > 1) && ((C_Paintbox)THIS.hard_link.Obj).F_prev_period > 1;
            if(delt)
            {
                millis_diff = C_Date_time.M_Milliseconds_diff(((C_Paintbox)THIS.hard_link.Obj).F_last_time, ((C_Paintbox)THIS.hard_link.Obj).F_prev_time);
                // Speed in units per second is the displacement times 1000 divided by the
                // milliseconds between the samples. For example, 30 units in 60 ms gives 500.
                moveX = AL4.AL4_system.Safe_div((((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_last_pos.Obj).f_X - ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_prev_pos.Obj).f_X) * 1000, millis_diff);
                moveY = AL4.AL4_system.Safe_div((((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_last_pos.Obj).f_Y - ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_prev_pos.Obj).f_Y) * 1000, millis_diff);
                AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_want_move, C_Geometry.St_point.New().Obj);
                ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_want_move.Obj.write).f_X = moveX;
                ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_want_move.Obj.write).f_Y = moveY;
                // F_last_time is reset to now so the first animation frame measures elapsed time
                // from the release, not from the last move.
                AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_last_time, C_Date_time.M_Date_time(C_Date_time.M_get_Now()).Obj);
                ((C_Paintbox)THIS.hard_link.Obj).F_last_time.Ref_dec_hard();
                ((C_Paintbox)THIS.hard_link.Obj.write).F_frames_rest = 20;
                // M_animate is asked for 20 frames, and M_animation counts F_frames_rest down.
                THIS.Do.M_animate(((C_Paintbox)THIS.hard_link.Obj).F_frames_rest, 20);
            }
        }
        ((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning = false;
        ((C_Paintbox)THIS.hard_link.Obj.write).F_is_mouse_down = false;
    }
    catch(AL4.TooDeepRecursionException e)
    {
        // Unlike the other handlers, a swallowed exception here falls through to the finally with
        // no explicit return, which still lowers the counter.
        AL4.AL4_system.Any_exception((Exception)e);
        if(AL4.AL4_system.Recursion_counter > 1)
            throw;
    }
    finally
    {
        AL4.AL4_system.Recursion_counter--;
    }
}
/// <summary>
/// Advances one fling frame: moves F_Pan_position by the wanted speed times the elapsed time,
/// clamps it, counts down F_frames_rest and repaints only if the position really changed.
/// </summary>
public override void M_animation()
{
    if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
        throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    double X_atime;
    AL4.Ref_obj X_now = C_Date_time.St_date_time.New();
    AL4.Ref_obj p = C_Geometry.St_point.New();
    AL4.Ref_obj  v = C_Geometry.St_rect.New();
    AL4.Ref_obj  r = C_Geometry.St_rect.New();
    AL4.Ref_obj  t = C_Geometry.St_rect.New();
    AL4.Ref_obj U = C_Geometry.St_rect.New();
    double X_dX;
    double X_dY;
    double tt;
    double X_now_t;
    X_atime = 0;
    X_dX = 0;
    X_dY = 0;
    tt = 0;
    X_now_t = 0;
    try
    {
        // No fling running: frames left at zero or below.
        if(((C_Paintbox)THIS.hard_link.Obj).F_frames_rest <= 0)
            return;
        X_now_t = C_Date_time.M_get_Now();
        AL4.AL4_object.Object_assign_hard(ref X_now, C_Date_time.St_date_time.New().Obj);
        ((C_Date_time.St_date_time)X_now.Obj.write).f_dt = X_now_t;
        // Elapsed milliseconds since the previous frame or since the release; F_last_time is then
        // set to a second reading of the current time for the next frame.
        X_atime = C_Date_time.M_Milliseconds_diff(X_now, ((C_Paintbox)THIS.hard_link.Obj).F_last_time);
        tt = C_Date_time.M_get_Now();
        AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_last_time, C_Date_time.St_date_time.New().Obj);
        ((C_Date_time.St_date_time)((C_Paintbox)THIS.hard_link.Obj).F_last_time.Obj.write).f_dt = tt;
        // p keeps the old pan position, so the change can be compared after clamping.
        AL4.AL4_object.Object_assign_hard(ref p, AL4.Structure_any.Dismiss_structure(ref ((C_Paintbox)THIS.hard_link.Obj).F_Pan_position).Obj);
        p.Ref_dec_hard();
        // The step is truncated toward zero, and the speed is negated as in M_mouse_move. For
        // example, a wanted y speed of -500 and 40 ms elapsed give a step of +20. F_want_move is
        // not changed here, so each frame uses the same speed.
        X_dX = (long)System.Math.Truncate(AL4.AL4_system.Safe_div(-((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_want_move.Obj).f_X * X_atime, 1000d));
        X_dY = (long)System.Math.Truncate(AL4.AL4_system.Safe_div(-((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_want_move.Obj).f_Y * X_atime, 1000d));
        AL4.AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Pan_position, C_Geometry.M_Pt(((C_Geometry.St_point)p.Obj).f_X + X_dX, ((C_Geometry.St_point)p.Obj).f_Y + X_dY).Obj);
        ((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref r, THIS.Do.M_Visible_area().Obj);
        r.Ref_dec_hard();
        // The same clamping as in M_mouse_move keeps the fling inside the content.
        if(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y > ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - ((C_Geometry.St_rect)r.Obj).f_Height)
        {
            AL4.AL4_object.Object_assign_hard(ref t, THIS.Do.M_Visible_area().Obj);
            t.Ref_dec_hard();
            ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_Y = ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - ((C_Geometry.St_rect)t.Obj).f_Height;
        }
        if(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y < 0)
            ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_Y = 0;
        AL4.AL4_object.Object_assign_hard(ref U, THIS.Do.M_Visible_area().Obj);
        U.Ref_dec_hard();
        if(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X > ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - ((C_Geometry.St_rect)U.Obj).f_Width)
        {
            AL4.AL4_object.Object_assign_hard(ref v, THIS.Do.M_Visible_area().Obj);
            v.Ref_dec_hard();
            ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_X = ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - ((C_Geometry.St_rect)v.Obj).f_Width;
        }
        if(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X < 0)
            ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_X = 0;
        ((C_Paintbox)THIS.hard_link.Obj.write).F_frames_rest = ((C_Paintbox)THIS.hard_link.Obj).F_frames_rest - 1;
        // When clamping or truncation leaves the position unchanged on both axes, the frame is
        // still counted but no repaint is requested.
        if(C_Mathematics.M_Near(((C_Geometry.St_point)p.Obj).f_X, ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X) && C_Mathematics.M_Near(((C_Geometry.St_point)p.Obj).f_Y, ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y))
            return;
        THIS.Do.M_Invalidate_all();
    }
    catch(AL4.TooDeepRecursionException e)
    {
        AL4.AL4_system.Any_exception((Exception)e);
        if(AL4.AL4_system.Recursion_counter > 1)
            throw;
        else
            return;
    }
    finally
    {
        AL4.AL4_system.Recursion_counter--;
        X_now.Discard_struct();
        p.Discard_struct();
        v.Discard_struct();
        r.Discard_struct();
        t.Discard_struct();
        U.Discard_struct();
    }
}
/// <summary>
/// Suspends through the base control first, then suspends the native paint box.
/// </summary>
public override void M_do_suspend()
{
    if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
        throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    try
    {
        base.M_do_suspend();
        C_AL4_drawing.M_Suspend_paintbox(THIS.hard_link);
    }
    catch(AL4.TooDeepRecursionException e)
    {
        AL4.AL4_system.Any_exception((Exception)e);
        if(AL4.AL4_system.Recursion_counter > 1)
            throw;
        else
            return;
    }
    finally
    {
        AL4.AL4_system.Recursion_counter--;
    }
}
/// <summary>
/// Resumes the base control first, then the native paint box, in the same order as M_do_suspend.
/// </summary>
public override void M_do_resume()
{
    if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
        throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    try
    {
        base.M_do_resume();
        C_AL4_drawing.M_Resume_paintbox(THIS.hard_link);
    }
    catch(AL4.TooDeepRecursionException e)
    {
        AL4.AL4_system.Any_exception((Exception)e);
        if(AL4.AL4_system.Recursion_counter > 1)
            throw;
        else
            return;
    }
    finally
    {
        AL4.AL4_system.Recursion_counter--;
    }
}
/// <summary>
/// After the base resize handling, the whole box is invalidated, while the previous F_need_repaint
/// value is put back even if the invalidation throws.
/// </summary>
public override void M_resized()
{
    if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
        throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    try
    {
        base.M_resized();
        bool X_last_repaint;
        X_last_repaint = ((C_Paintbox)THIS.hard_link.Obj).F_need_repaint;
        try
        {
            THIS.Do.M_Invalidate_all();
        }
        finally
        {
            ((C_Paintbox)THIS.hard_link.Obj.write).F_need_repaint = X_last_repaint;
        }
    }
    catch(AL4.TooDeepRecursionException e)
    {
        AL4.AL4_system.Any_exception((Exception)e);
        if(AL4.AL4_system.Recursion_counter > 1)
            throw;
        else
            return;
    }
    finally
    {
        AL4.AL4_system.Recursion_counter--;
    }
}
/// <summary>
/// Releases all structure fields and drops the buffer and canvas to their None objects before the
/// base destructor runs; the work sits in a finally so it runs even if the empty try block throws.
/// </summary>
public override void DESTRUCT()
{
    try
    {
    }
    finally
    {
        THIS.F_invalid_rect.Discard_struct();
        // Assigning the None bitmap and None canvas, rather than discarding them, follows the same
        // hard assignment used for these two fields elsewhere in this class.
        AL4.AL4_object.Object_assign_hard(ref THIS.F_buffer, C_Bitmap.NoneObj_C_Bitmap);
        AL4.AL4_object.Object_assign_hard(ref THIS.F_Canvas, C_Canvas.NoneObj_C_Canvas);
        THIS.F_clip_next.Discard_struct();
        THIS.F_pos_start.Discard_struct();
        THIS.F_start_loc.Discard_struct();
        THIS.F_start.Discard_struct();
        THIS.F_Pan_position.Discard_struct();
        THIS.F_prev_time.Discard_struct();
        THIS.F_prev_pos.Discard_struct();
        THIS.F_last_time.Discard_struct();
        THIS.F_last_pos.Discard_struct();
        THIS.F_want_move.Discard_struct();
        // The base destructor runs last, after this paint box's own fields have been released.
        base.DESTRUCT();
    }
}
} // End of class Methods_C_Paintbox
} // End of namespace EvviTor
