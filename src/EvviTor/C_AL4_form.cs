/*
 * Connects a reference-counted object model to Windows Forms through static M_ methods. These
 * methods take integer handles or Ref_obj wrappers, look up the live Form, Column or Control in
 * AL4Form.All_descriptors, and then either change it directly or pass the work to an AL4Form Do_
 * helper. Coordinates go through AL4Form.Points when written into WinForms sizes and positions,
 * and through AL4Form.Pixels when read back. State shared across calls includes the stored screen
 * reference and the App_running flag on Methods_C_AL4_form, and the monitor list
 * AL4Form.Monitors_stored. init_class_C_AL4_form must run before NONE_obj_instance or anything
 * else touches the NONE and dummy instances held in the static fields.
 */
using AL4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
namespace EvviTor {
    // Description of C_AL4_form
    // This code will be usage by many programs which
    // use the same screen library.
    // Therefore, the NONE_object for the screen and 
    // AL4_form library should exist only once, which
    // can be accomplished here.
    public class C_AL4_form : AL4_object {
      public static int First_localize_item_C_AL4_form;
      /// <summary>
      /// Shared NONE instance whose hard link NONE_obj_instance hands out. init_class_C_AL4_form
      /// builds it with a hard-link count of -1 and Is_NONE_object set, and gives it a
      /// Noneclass_C_AL4_form method table.
      /// </summary>
      public static C_AL4_form NoneObj_C_AL4_form;
      /// <summary>
      /// Write target of the NONE instance. init_class_C_AL4_form points NoneObj_C_AL4_form.write
      /// at this object, so anything written through the NONE object's Write or .write lands here
      /// and leaves the shared NONE instance itself unchanged.
      /// </summary>
      public static C_AL4_form DummyObj_C_AL4_form;
      /// <summary>
      /// One-element string table that the static constructor builds from a single empty string.
      /// </summary>
      public static FixAStr DATA;
      /// <summary>
      /// Typed view of the inherited write field. For an object made by New or New_nofields, it is
      /// the object itself. For the NONE instance, it is DummyObj_C_AL4_form. The setters in this
      /// file go through .write, so a write on the NONE instance never reaches it.
      /// </summary>
      public C_AL4_form Write {
        get { return (C_AL4_form)write; }
        set { write = value; }
      }
      /// <summary>
      /// Builds a fully counted instance and returns its hard link, which the caller then owns. The
      /// hard link uses IS_HARD counting. The weak link is created next so that DO.This_obj can be
      /// set from weak_link.Obj. Write is pointed at the object itself, and then the simple
      /// field-init hook runs before the non-simple one.
      /// </summary>
      public static Ref_obj New() {
        // Create the instance of the object
        C_AL4_form Result = new C_AL4_form();
        Result.hard_link = new Ref_obj(Result, IS_HARD);
        Result.weak_link = new Ref_obj(Result, IS_WEAK);
        // Write is set to the object itself before either init hook runs, so any field assignment
        // made through .write inside those hooks changes this new object.
        Result.Write = Result;
        // The constructor already created DO as a Methods_C_AL4_form. This step gives it the
        // object through the weak link's Obj rather than the hard link.
        Result.DO.This_obj = Result.weak_link.Obj;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
      }
      public static void Do_init_fields_simple(C_AL4_form Result) {
      }
      public static void Do_init_fields_not_simple(C_AL4_form Result) {
      }
      // New form with invalid reference counting
      public static Ref_obj New_nofields() {
        // Create the instance of the object
        C_AL4_form Result = new C_AL4_form();
        // Unlike New, the hard link is created with IS_HARD_EXTERNAL and neither field-init hook
        // runs. init_class_C_AL4_form builds both the NONE and the dummy object through this path.
        Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
        Result.weak_link = new Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        Result.DO.This_obj = Result.weak_link.Obj;
        return Result.hard_link;
      }
      /// <summary>
      /// Creates a counted instance through New, registers owner on it with Owned_by, and then
      /// returns the same hard link that New produced.
      /// </summary>
      public static Ref_obj New_owned(Ref_obj owner) {
        Ref_obj temp = New();
        temp.Obj.Owned_by(owner);
        return temp;
      }
      #pragma warning disable 162
      /// <summary>
      /// Must run before NONE_obj_instance is called, since that method reads NoneObj_C_AL4_form
      /// directly. The order matters. The NONE object is created and marked first. The dummy is
      /// created second so that the NONE object's write target can point at it. Finally, both
      /// objects swap the Methods_C_AL4_form table set by the constructor for a
      /// Noneclass_C_AL4_form built around each of them.
      /// </summary>
      public static void init_class_C_AL4_form() {
        NoneObj_C_AL4_form = (C_AL4_form)New_nofields().Obj;
        // Set reference count with marking invalid object
        NoneObj_C_AL4_form.hard_link.Count = -1;
        // Together with the count of -1 set just above, this flag marks the object as the NONE
        // instance rather than an ordinary form object.
        NoneObj_C_AL4_form.Is_NONE_object = true;
        DummyObj_C_AL4_form = (C_AL4_form)New_nofields().Obj;
        NoneObj_C_AL4_form.write = DummyObj_C_AL4_form;
        // DO is replaced after the write redirection, so both the NONE object and its dummy carry
        // a Noneclass_C_AL4_form method table bound to themselves instead of the one installed by
        // the constructor.
        NoneObj_C_AL4_form.DO = new Noneclass_C_AL4_form(NoneObj_C_AL4_form);
        DummyObj_C_AL4_form.DO = new Noneclass_C_AL4_form(DummyObj_C_AL4_form);
      }
      #pragma warning restore 162
      /// <summary>
      /// Returns null, so no NONE base object is named for this class.
      /// </summary>
      public override AL4_object NONE_base_obj() {
        return null;
      }
      /// <summary>
      /// Returns the shared NONE instance's hard link as stored, with no change to its count.
      /// NoneObj_C_AL4_form must already have been built by init_class_C_AL4_form.
      /// </summary>
      public override Ref_obj NONE_obj_instance() {
        return NoneObj_C_AL4_form.hard_link;
      }
      /// <summary>
      /// Casts DO back to Methods_C_AL4_form. The constructor installs that type for every instance
      /// built with it.
      /// </summary>
      public Methods_C_AL4_form Do { get { return (Methods_C_AL4_form)DO; } }
      public C_AL4_form() {
        // Every constructed instance starts with its own Methods_C_AL4_form table. New then links
        // it to the object through DO.This_obj.
        DO = new Methods_C_AL4_form(this);
      }
      // MTH: Screen_created
      public static void M_Screen_created(Ref_obj X_S)
      {
        // this notifies library when screen is created
        // or destroyed, to create the screen.
        if (Methods_C_AL4_form.Screen_object_ref_ == null)
        {
          // For the first screen, the reference is stored as given and its Count is raised by two
          // directly. Later calls take the else branch instead.
          Methods_C_AL4_form.Screen_object_ref_ = X_S;
          Methods_C_AL4_form.Screen_object_ref_.Count += 2;
        }
        else
        {
          // When a screen reference is already stored, it is replaced through Object_assign_weak
          // with the new screen's object.
          Object_assign_weak(ref Methods_C_AL4_form.Screen_object_ref_, X_S.Obj);
        }
        // The library is notified only after the reference is stored, so M_Get_screen already
        // returns X_S while Do_Screen_created runs.
        AL4Form.Do_Screen_created(X_S);
      }
      // MTH: Screen_destroyed
      public static void M_Screen_destroyed(Ref_obj X_Screen)
      {
      }
      // MTH: do_long_operation
      public static Ref_obj M_do_long_operation(Ref_obj X_Caller, Ref_obj X_Exist)
      {
        // The NONE long-operation link is only a starting value; the forwarded call's result
        // replaces it unconditionally.
        Ref_obj Result = C_Long_operation.NoneObj_C_Long_operation.hard_link;
        Result = AL4Form.call_do_long_operation(X_Caller, X_Exist);
        return Result;
      }
      // MTH: Run_screen_forms
      public static void M_Run_screen_forms(Ref_obj X_Screen)
      {
        // The screen is stored before the run starts, so M_Get_screen returns it during the run.
        // App_running is set to true just before Do_Application_Run and set back to false after
        // that call returns.
        Object_assign_weak(ref Methods_C_AL4_form.Screen_object_ref_, X_Screen.Obj);
        Methods_C_AL4_form.App_running = true;
        AL4Form.Do_Application_Run();
        Methods_C_AL4_form.App_running = false;
      }
      // MTH: Get_screen
      public static Ref_obj M_Get_screen() {
        // Falls back to the NONE screen's hard link when nothing was stored by M_Screen_created or
        // M_Run_screen_forms. Otherwise, the stored reference is returned as is, with no change to
        // its count.
        Ref_obj Result = C_Screen.NoneObj_C_Screen.hard_link;
        if (Methods_C_AL4_form.Screen_object_ref_ != null) {
          Result = Methods_C_AL4_form.Screen_object_ref_;
        }
        return Result;
      }
      // MTH: Set_main_form_handle
      public static void M_Set_main_form_handle(long X_H) {
        // The handle is stored before the zero check, so passing zero records zero as the main
        // form handle and then returns without touching any form.
        AL4Form.Main_form_handle = (int)X_H;
        if (X_H == const_zero) {
          return;
        }
        // The handle is used as an index into All_descriptors, and an empty slot there ends the
        // call quietly.
        AL4Form F = (AL4Form)AL4Form.All_descriptors[(int)X_H];
        if (F == null) {
          return;
        }
        // An explicit choice made earlier through M_Set_form_application_button sets
        // defined_button_in_taskbar, and that choice is kept in button_in_taskbar. Otherwise, the
        // flag is set to true. ShowInTaskbar becomes true in both cases.
        if (!F.defined_button_in_taskbar) {
          F.button_in_taskbar = true;
        }
        F.ShowInTaskbar = true;
      }
      // MTH: Set_form_application_button
      public static void M_Set_form_application_button(long X_Handle, bool X_Value)
      {
        if (X_Handle == const_zero)
        {
          return;
        }
        // Hide the application button on task bar
        AL4Form F = (AL4Form)AL4Form.All_descriptors[(int)X_Handle];
        if (F == null)
        {
          return;
        }
        // Marks the choice as explicit so that a later M_Set_main_form_handle keeps this
        // button_in_taskbar value. M_Set_form_no_frame also copies button_in_taskbar into
        // ShowInTaskbar whenever it rebuilds or removes the frame.
        F.button_in_taskbar = X_Value;
        F.defined_button_in_taskbar = true;
        F.ShowInTaskbar = X_Value;
      }
      // MTH: Is_mobile_screen
      // This function is used to optimize some things
      // on some specific platforms
      public static bool M_Is_mobile_screen() {
        // Always returns false.
        bool Result = false;
        return Result;
      }
      // MTH: Points
      public static long M_Points(double X_P) {
        long Result = 0;
        // Points turns a library coordinate into the integer unit that WinForms sizes and
        // positions take. This file uses it whenever it writes a Size, Point, Rectangle or column
        // width.
        Result = AL4Form.Points(X_P);
        return Result;
      }
      // MTH: Pixels
      public static double M_Pixels(double X_P) {
        double Result = 0;
        // Pixels is the reverse of Points. It turns an integer WinForms value back into a library
        // coordinate, and this file uses it whenever it reads bounds, client sizes or mouse
        // positions.
        Result = AL4Form.Pixels(X_P);
        return Result;
      }
      // MTH: List_screen_monitors
      public static void M_List_screen_monitors(long X_H)
      {
        // Refills AL4Form.Monitors_stored from the system. M_Count_screen_monitors also calls this
        // step on its own when the list is empty.
        AL4Form.Do_list_monitors();
      }
      // MTH: do_Fake_screen_monitor
      public static void M_do_Fake_screen_monitor(double X_X, double X_Y, double X_W, double X_H, bool X_Clear_before)
      {
        // Lets a caller define monitors by hand. With X_Clear_before false, the rectangle is
        // appended, so several calls build up a multi-monitor layout. With it true, the list is
        // emptied first and holds only this rectangle.
        if (X_Clear_before)
        {
          AL4Form.Monitors_stored.Clear();
        }
        // Each value is converted with Points before storage, matching the Pixels conversion in
        // M_do_Get_screen_monitor. M_Count_screen_monitors only relists when the count is zero, so
        // a fake monitor added here stays in effect until something clears or refills
        // Monitors_stored.
        AL4Form.Monitors_stored.Add(new Rectangle(AL4Form.Points(X_X), AL4Form.Points(X_Y), AL4Form.Points(X_W), AL4Form.Points(X_H)));
      }
      // MTH: Count_screen_monitors
      public static long M_Count_screen_monitors(long X_H)
      {
        long Result = 0;
        Result = AL4Form.Count_screen_monitors();
        // Fills the list lazily. A zero count triggers one listing and a recount, and if the
        // listing still finds nothing, zero is returned.
        if (Result == const_zero)
        {
          AL4Form.Do_list_monitors();
          Result = AL4Form.Count_screen_monitors();
        }
        return Result;
      }
      // MTH: Get_screen_monitor
      public static Ref_obj M_Get_screen_monitor(long X_H, long X_Index)
      {
        // Builds an St_rect from the four values that M_do_Get_screen_monitor returns for X_Index.
        // An out-of-range index gives a rectangle at 0,0 with zero width and height, because each
        // coordinate lookup returns 0.
        Ref_obj Result = C_Geometry.St_rect.New();
        Object_assign_hard(ref Result, C_Geometry.St_rect.New().Obj);
        // As elsewhere in this file, the point returned by M_Pt is hard-assigned into f_Loc, and
        // then Ref_dec_hard is called once on f_Loc. M_Show_form_modal repeats the same pair for
        // its rectangles.
        Object_assign_hard(ref ((C_Geometry.St_rect)Result.Obj.write).f_Loc, C_Geometry.M_Pt(M_do_Get_screen_monitor(X_Index, "X"), M_do_Get_screen_monitor(X_Index, "Y")).Obj);
        ((C_Geometry.St_rect)Result.Obj).f_Loc.Ref_dec_hard();
        ((C_Geometry.St_rect)Result.Obj.write).f_Width = M_do_Get_screen_monitor(X_Index, "W");
        ((C_Geometry.St_rect)Result.Obj.write).f_Height = M_do_Get_screen_monitor(X_Index, "H");
        return Result;
      }
      // MTH: do_Get_screen_monitor
      public static double M_do_Get_screen_monitor(long X_I, string X_Coord)
      {
        double Result = 0;
        // Indices outside 0 to Count-1 return 0 instead of indexing the list. For example, with
        // two stored monitors, index 2 or -1 gives 0 for every coordinate.
        if ((X_I < const_zero) || (X_I >= Enumerable.Count(AL4Form.Monitors_stored)))
          return const_zero_real;
        // Only the first character of X_Coord selects the field, so callers pass a non-empty
        // string. X, Y, W and H map to the stored rectangle's X, Y, Width and Height after Pixels
        // conversion, and any other first letter falls through to 0. For example, "Width" is read
        // as W.
        switch (X_Coord[0])
        {
          case 'X':
            Rectangle tmp_0 = AL4Form.Monitors_stored[(int)X_I];
            return AL4Form.Pixels(tmp_0.X);
          case 'Y':
            Rectangle tmp_1 = AL4Form.Monitors_stored[(int)X_I];
            return AL4Form.Pixels(tmp_1.Y);
          case 'W':
            Rectangle tmp_2 = AL4Form.Monitors_stored[(int)X_I];
            return AL4Form.Pixels(tmp_2.Width);
          case 'H':
            return AL4Form.Pixels(AL4Form.Monitors_stored[(int)X_I].Height);
          default:
            break;
        }
        return Result;
      }
      // MTH: Get_Screen_bound
      public static double M_get_Screen_bound(string X_Coord)
      {
        double Result = 0;
        // WinForms' VirtualScreen is the bounding box of all monitors, so X and Y can be negative
        // when a monitor sits left of or above the primary one. Width and height come from Right
        // minus Left and Bottom minus Top. For example, monitors spanning -1920 to 1920 give X of
        // -1920 and W of 3840 before Pixels conversion.
        Rectangle bounds = SystemInformation.VirtualScreen;
        switch (X_Coord[0])
        {
          case 'X':
            return AL4Form.Pixels(bounds.Left);
          case 'Y':
            return AL4Form.Pixels(bounds.Top);
          case 'W':
            return AL4Form.Pixels(bounds.Right - bounds.Left);
          case 'H':
            return AL4Form.Pixels(bounds.Bottom - bounds.Top);
          default:
            break;
        }
        return Result;
      }
      // MTH: Form_create
      public static long M_Form_create(Ref_obj X_F) {
        long Result = 0;
        // Reads the default font from the form's screen object; M_Set_default_forms_font is where
        // those fields are written. A size of 0 or less is sent as 0 and an empty face as "", so
        // only configured values reach M_do_Form_create.
        Ref_obj scr_ = C_Screen.NoneObj_C_Screen.hard_link;
        double D_ = 0;
        string N_ = "";
        try
        {
          Result = 0;
          // scr_ holds a hard reference while the fields are read. The finally block's
          // Ref_dec_hard releases it both on the normal return and when an exception escapes.
          Object_assign_hard(ref scr_, ((C_Form)X_F.Obj).F_Screen_.Obj);
          if (((C_Screen)scr_.Obj).F_Default_font_size > const_zero_real) {
            D_ = ((C_Screen)scr_.Obj).F_Default_font_size;
          }
          if (!"".Equals(((C_Screen)scr_.Obj).F_Default_font_face)) {
            N_ = ((C_Screen)scr_.Obj).F_Default_font_face;
          }
          Result = M_do_Form_create(X_F, N_, D_);
          return Result;
        }
        finally
        {
          scr_.Ref_dec_hard();
        }
      }
      // MTH: do_Form_create
      public static long M_do_Form_create(Ref_obj X_F, string X_N, double X_D) {
        long Result = 0;
        // Creates the form first. Then, when AL4_system.App_icon holds any bytes, it decodes them
        // as an Icon and gives that icon to the new form, found by the returned handle.
        Result = AL4Form.Do_Form_create(X_F, X_N, X_D);
        if (AL4_system.App_icon.Length > 0) {
          MemoryStream nms = new MemoryStream(AL4_system.App_icon);
          Object my_ico_o = null;
          // Bytes that do not decode as an icon make the Icon constructor throw. The exception is
          // caught and treated as no icon, so the form handle is still returned without an icon.
          try {
            my_ico_o = new Icon(nms);
          } catch (Exception) {
            my_ico_o = (Object)null;
          }
          if (null != my_ico_o) {
            AL4Form F = (AL4Form)AL4Form.All_descriptors[(int)Result];
            if (F != null) {
              F.Icon = (Icon)my_ico_o;
            }
          }
        }
        return Result;
      }
      // MTH: Form_set_icon
      public static void M_Form_set_icon(Ref_obj X_F, long X_Bitmap_h) {
        long F_h_ = 0;
        F_h_ = ((C_Form)X_F.Obj).F_Handle;
        // The bitmap is looked up by handle in AL4Form.All_bitmaps. Nothing happens when that slot
        // is null, when the bitmap carries no icon, or when the form's slot is empty.
        BitmapEx bmp_x_ = AL4Form.All_bitmaps[(int)X_Bitmap_h];
        if (bmp_x_==null || bmp_x_.Ico==null) {
          return;
        }
        AL4Form fd_x = (AL4Form)AL4Form.All_descriptors[(int)F_h_];
        if (fd_x != null) {
          fd_x.Icon = bmp_x_.Ico;
        }
      }
      // MTH: Set_forms_autoscroll
      public static void M_Set_forms_autoscroll(bool X_A) {
        AL4Form.Set_forms_autoscroll(X_A);
      }
      // MTH: Get_window_handle
      public static long M_Get_window_handle(long X_H) {
        // Returns 0 for handle 0, for handles at or past the end of All_descriptors, and for empty
        // slots. Otherwise, it returns the native window handle narrowed to 32 bits. Reading
        // Control.Handle creates the native window if it does not exist yet.
        long Result = 0;
        if (X_H == const_zero) {
          return Result;
        }
        if (X_H >= AL4Form.All_descriptors.Count) {
          return const_zero;
        }
        Control C_ = (Control)AL4Form.All_descriptors[(int)X_H];
        if (C_ != null) {
          Result = ((IntPtr)C_.Handle).ToInt32();
        }
        return Result;
      }
      // MTH: Call_any_change
      public static void M_Call_any_change(Ref_obj X_F) {
        long fh_ = 0;
        fh_ = ((C_Form)X_F.Obj).F_Handle;
        // Handles of 0 or below, and empty descriptor slots, make this a no-op.
        if (fh_ <= const_zero) {
          return;
        }
        AL4Form fd_x = (AL4Form)AL4Form.All_descriptors[(int)fh_];
        if (fd_x == null) {
          return;
        }
        // The C_Form is taken from the descriptor's AL4Object rather than from X_F, so the method
        // runs on the object bound to this window.
        C_Form cf_ = (C_Form)fd_x.AL4Object.Obj;
        // M_Any_change runs while layout is suspended and Screen_handler.Allow_handle_events is
        // one lower. The finally block restores both, so the counter and layout are back in place
        // even if M_Any_change throws.
        fd_x.SuspendLayout();
        Screen_handler.Allow_handle_events--;
        try {
          cf_.Do.M_Any_change();
        } finally {
          Screen_handler.Allow_handle_events++;
          fd_x.ResumeLayout();
        }
      }
      // MTH: Destroy_form
      public static void M_Destroy_form(long X_H) {
        AL4Form.Do_Destroy_form((int)X_H);
      }
      // MTH: Form_close
      public static void M_Form_close(long X_H) {
        AL4Form.Do_form_close((int)X_H);
      }
      // MTH: Form_visible
      public static bool M_Form_visible(long X_H) {
        if (X_H == const_zero) {
          return false;
        }
        // Handle 0 or an empty slot counts as not visible. Otherwise, the form must have the
        // library's Hidden flag false and WinForms Visible true, so a form that is shown but
        // marked Hidden still reports false.
        AL4Form F_ = (AL4Form)AL4Form.All_descriptors[(int)X_H];
        if (F_ == null) {
          return false;
        }
        return (F_.Hidden==false) && F_.Visible;
      }
      // MTH: Form_hidden
      public static bool M_Form_hidden(long X_H) {
        // Reports the library's Hidden flag, which M_Set_modal_result sets. Handle 0 gives false.
        // A nonzero handle must name a live form, since its slot is read directly.
        if (X_H == const_zero_int) {
          return false;
        }
        AL4Form F_ = (AL4Form)AL4Form.All_descriptors[(int)X_H];
        return F_.Hidden;
      }
      // MTH: Show_hide
      public static void M_Show_hide(long X_H, bool X_Show) {
        // Only positive handles are forwarded, so 0 and negative values do nothing.
        if (X_H>const_zero_int) {
          AL4Form.Do_show_hide((int)X_H, X_Show);
        }
      }
      // MTH: Show_form_noactivate
      public static void M_Show_form_noactivate(long X_H) {
        // The same positive-handle rule as M_Show_hide applies. Zero or a negative handle does
        // nothing.
        if (X_H > const_zero_int) {
          AL4Form.Do_show_noactivate((int)X_H);
        }
      }
      // MTH: Show_form_modal
      public static void M_Show_form_modal(Ref_obj X_D, Ref_obj X_P) {
        long DH_ = 0;
        long PH_ = 0;
        long mf_h_x = 0;
        long last_ = 0;
        // Six geometry structs are allocated up front. The finally block releases all of them with
        // Discard_struct on every path out, including an exception from the positioning code or
        // from Do_show_modal.
        Ref_obj mfb_x = C_Geometry.St_rect.New();
        Ref_obj pfb_x = C_Geometry.St_rect.New();
        Ref_obj pfs_ = C_Geometry.St_rect.New();
        Ref_obj pfp_ = C_Geometry.St_rect.New();
        Ref_obj pf_x = C_Geometry.St_point.New();
        Ref_obj scrb_x = C_Geometry.St_rect.New();
        try
        {
          // The dialog's and parent's handles are read before any repositioning, so the modal
          // display below uses the handles that were current on entry.
          DH_ = ((C_Dialog)X_D.Obj).F_Handle;
          PH_ = ((C_Form)X_P.Obj).F_Handle;
          // The monitor list is refreshed through C_Screen.M_List_monitors before the scan, so the
          // bounds read below come from that refresh.
          C_Screen.M_List_monitors();
          mf_h_x = const_zero;
          // (Count - 1) + 1 equals the monitor count, so iii_x runs from 0 to Count-1. With no
          // monitors, the loop body never runs and the dialog keeps its position.
          last_ = (M_Count_screen_monitors(const_zero) - const_one) + const_one;
          for (long iii_x = mf_h_x; iii_x < last_; iii_x++ )
          {
            // Each iteration lowers the global activity counter, and once the counter goes below
            // zero, it calls AL4_system.check_long_operation.
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
              AL4_system.check_long_operation();
            Object_assign_hard(ref mfb_x, C_Geometry.St_rect.New().Obj);
            Object_assign_hard(ref ((C_Geometry.St_rect)mfb_x.Obj.write).f_Loc, C_Geometry.M_Pt(M_do_Get_screen_monitor(iii_x, "X"), M_do_Get_screen_monitor(iii_x, "Y")).Obj);
            ((C_Geometry.St_rect)mfb_x.Obj).f_Loc.Ref_dec_hard();
            ((C_Geometry.St_rect)mfb_x.Obj.write).f_Width = M_do_Get_screen_monitor(iii_x, "W");
            ((C_Geometry.St_rect)mfb_x.Obj.write).f_Height = M_do_Get_screen_monitor(iii_x, "H");
            Object_assign_hard(ref pfb_x, ((C_Form)X_P.Obj).Do.M_Bounds().Obj);
            pfb_x.Ref_dec_hard();
            // Looks for the monitor that contains the parent form's top-left corner. The first
            // match ends the loop, whether or not the dialog is moved.
            if ((C_Geometry.M_Contains(mfb_x, ((C_Geometry.St_rect)pfb_x.Obj).f_Loc)))
            {
              // main form on this monitor
              Object_assign_hard(ref pfs_, C_Geometry.St_rect.New().Obj);
              Object_assign_hard(ref ((C_Geometry.St_rect)pfs_.Obj.write).f_Loc, C_Geometry.M_Pt(M_do_Get_screen_monitor(iii_x, "X"), M_do_Get_screen_monitor(iii_x, "Y")).Obj);
              ((C_Geometry.St_rect)pfs_.Obj).f_Loc.Ref_dec_hard();
              ((C_Geometry.St_rect)pfs_.Obj.write).f_Width = M_do_Get_screen_monitor(iii_x, "W");
              ((C_Geometry.St_rect)pfs_.Obj.write).f_Height = M_do_Get_screen_monitor(iii_x, "H");
              Object_assign_hard(ref pfp_, ((C_Dialog)X_D.Obj).Do.M_Bounds().Obj);
              pfp_.Ref_dec_hard();
              // If the dialog's top-left corner already lies on that monitor, it stays where it
              // is.
              if (C_Geometry.M_Contains(pfs_, ((C_Geometry.St_rect)pfp_.Obj).f_Loc))
              {
                break;
              }
              // dialog is not on the monitor of the main form, we need to move
              // the dialog onto the center of the main form
              Object_assign_hard(ref scrb_x, ((C_Form)X_P.Obj).Do.M_Bounds().Obj);
              scrb_x.Ref_dec_hard();
              // Centers the dialog over the parent by offsetting the parent's location by half the
              // width and height difference. For example, a parent of 800x600 at 100,50 with a
              // 300x200 dialog gives offsets of 250 and 200, and a new position of 350,250.
              Object_assign_hard(ref pf_x, C_Geometry.M_Offset(((C_Geometry.St_rect)scrb_x.Obj).f_Loc, AL4_system.Safe_div((((C_Form)X_P.Obj).Do.M_Width() - ((C_Dialog)X_D.Obj).Do.M_Width()), const_two_real), AL4_system.Safe_div((((C_Form)X_P.Obj).Do.M_Height() - ((C_Dialog)X_D.Obj).Do.M_Height()), const_two_real)).Obj);
              pf_x.Ref_dec_hard();
              ((C_Dialog)X_D.Obj).Do.M_Set_position(((C_Geometry.St_point)pf_x.Obj).f_X, ((C_Geometry.St_point)pf_x.Obj).f_Y, 2);
              break;
            }
          }
          // The dialog is shown modally against the parent whether or not a containing monitor was
          // found and whether or not it was moved.
          AL4Form.Do_show_modal((int)DH_, (int)PH_);
        }
        finally
        {
          mfb_x.Discard_struct();
          pfb_x.Discard_struct();
          pfs_.Discard_struct();
          pfp_.Discard_struct();
          pf_x.Discard_struct();
          scrb_x.Discard_struct();
        }
      }
      // MTH: Set_modal_result
      public static void M_Set_modal_result(long X_H, string X_Result) {
        if (X_H == const_zero) {
          return;
        }
        // Handle 0 or an empty slot leaves everything unchanged.
        AL4Form F = (AL4Form)AL4Form.All_descriptors[(int)X_H];
        if (F == null) {
          return;
        }
        C_Form F_a_ = (C_Form)F.AL4Object.Obj;
        // Sets DialogResult to OK and sets the library's Hidden flag, so M_Form_visible and
        // M_Form_hidden report the form as hidden. The form is then hidden, and its tray and timer
        // activity is deactivated after the Hide call.
        F.DialogResult = DialogResult.OK;
        F.Hidden = true;
        F.Hide();
        F.Deactivate_trays_timers();
      }
      // MTH: Get_form_caption
      public static string M_Get_form_caption(long X_H) {
        string Result = "";
        Result = AL4Form.Do_Get_form_caption((int)X_H);
        return Result;
      }
      // MTH: Set_form_caption
      public static void M_Set_form_caption(Ref_obj X_Form, string X_V) {
        // The caption is set by the form object's current F_Handle, so the form must already have
        // been created.
        AL4Form.Do_Set_form_caption((int)((C_Form)X_Form.Obj).F_Handle, X_V);
      }
      // MTH: Set_window_taskbar_button_progress
      public static void M_Set_window_taskbar_button_progress(Ref_obj X_F, long X_Value)
      {
        long H_ = 0;
        H_ = ((C_Form)X_F.Obj).F_Handle;
        // Progress is given against a fixed maximum of 100, so X_Value works as a percentage; 40
        // shows a bar 40 percent full.
        AL4Form.Taskbar_set_value((int)H_, (int)X_Value, 100);
      }
      // MTH: Get_form_left
      public static double M_Get_form_left(long X_F) {
        double Result = 0;
        Result = AL4Form.Do_get_form_left((int)X_F);
        return Result;
      }
      // MTH: Get_form_top
      public static double M_Get_form_top(long X_F) {
        double Result = 0;
        Result = AL4Form.Do_get_form_top((int)X_F);
        return Result;
      }
      // MTH: Set_form_position
      public static void M_Set_form_position(long X_F, double X_L, double X_T) {
        AL4Form.Do_Set_form_pos((int)X_F, X_L, X_T);
      }
      // MTH: Get_form_width
      public static double M_Get_form_width(long X_F) {
        double Result = 0;
        // Handle 0 returns 0 without asking AL4Form.
        if (X_F == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Get_form_width((int)X_F);
        return Result;
      }
      // MTH: Get_form_height
      public static double M_Get_form_height(long X_F) {
        double Result = 0;
        // The same zero-handle shortcut as M_Get_form_width applies here for height.
        if (X_F == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Get_form_height((int)X_F);
        return Result;
      }
      // MTH: Set_form_size
      public static void M_Set_form_size(long X_F, double X_W, double X_H) {
        AL4Form.Do_Set_form_size((int)X_F, X_W, X_H);
      }
      // MTH: Set_form_minimal_size
      public static void M_Set_form_minimal_size(long X_F, double X_W, double X_H) {
        AL4Form.Do_Set_form_min_size((int)X_F, X_W, X_H);
      }
      // MTH: Set_form_bounds
      public static void M_Set_form_bounds(long X_F, double X_L, double X_T, double X_W, double X_H) {
        long L_ = 0;
        long T_ = 0;
        long W_ = 0;
        long H_ = 0;
        // All four values are converted with M_Points. The size is applied first, the window state
        // is forced to Normal, the start position is set to Manual, and the location is set last.
        // Manual makes WinForms use Location instead of placing the window itself. The handle must
        // name a live form, since its slot is read directly.
        L_ = M_Points(X_L);
        T_ = M_Points(X_T);
        W_ = M_Points(X_W);
        H_ = M_Points(X_H);
        AL4Form F_ = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        F_.Size = new Size((int)W_, (int)H_);
        F_.WindowState = FormWindowState.Normal;
        F_.StartPosition = FormStartPosition.Manual;
        F_.Location = new Point((int)L_, (int)T_);
      }
      // MTH: Get_form_state
      public static byte M_Get_form_state(long X_F) {
        byte Result = 0;
        if (X_F == const_zero) {
          return Result;
        }
        AL4Form F_ = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        // Maps the WinForms state to the library code: 0 for normal, 1 for minimized and 2 for
        // maximized. Handle 0 gives 0 without reading a slot.
        switch (F_.WindowState)
        {
          case FormWindowState.Normal:
            return 0;
          case FormWindowState.Minimized:
            return 1;
          case FormWindowState.Maximized:
            return 2;
          default:
            break;
        }
        return Result;
      }
      // MTH: Set_form_state
      public static void M_Set_form_state(long X_F, byte X_V) {
        AL4Form F_ = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        byte tmp_1 = X_V;
        // Accepts the same codes that M_Get_form_state returns. Codes outside 0 to 2 leave the
        // current window state unchanged.
        switch (tmp_1)
        {
          case 0:
            F_.WindowState = FormWindowState.Normal;
            return;
          case 1:
            F_.WindowState = FormWindowState.Minimized;
            return;
          case 2:
            F_.WindowState = FormWindowState.Maximized;
            return;
          default:
            break;
        }
      }
      // MTH: Form_client_pos
      public static double M_Form_client_pos(long X_F, string X_What) {
        double Result = 0;
        bool X_1_ = false;
        // If X_What contains an uppercase X anywhere, the horizontal value is chosen; any other
        // text, including "", chooses the vertical one. For example, "X" returns the left edge and
        // "Y" the top edge.
        if ("X".Length>0 && X_What.IndexOf("X")>=0) {
          X_1_ = true;
        }
        AL4Form F_ = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        if (F_ == null) {
          return const_zero_real;
        }
        // PointToScreen on the client origin gives the screen position of the client area's
        // top-left corner, which lies inside the title bar and border.
        Point P_ = F_.PointToScreen(new Point(0, 0));
        if (X_1_) {
          Result = AL4Form.Pixels(P_.X);
        }
        else {
          Result = AL4Form.Pixels(P_.Y);
        }
        return Result;
      }
      // MTH: Form_client_size
      public static double M_Form_client_size(long X_F, string X_What) {
        double Result = 0;
        bool X_1_ = false;
        // If X_What contains an uppercase W anywhere, width is chosen; anything else gives height.
        // An empty slot returns 0 before either branch.
        if ("W".Length>0 && X_What.IndexOf("W")>=0) {
          X_1_ = true;
        }
        AL4Form F_ = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        if (F_ == null) {
          return const_zero_real;
        }
        if (X_1_) {
          Size S_ = F_.ClientSize;
          Result = AL4Form.Pixels(S_.Width);
        }
        else {
          Result = AL4Form.Pixels(F_.ClientSize.Height);
        }
        return Result;
      }
      // MTH: Set_form_client_size
      public static bool M_Set_form_client_size(long X_F, double X_W, double X_H) {
        bool Result = false;
        AL4Form F_ = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        // Both values are converted with Points and set as ClientSize, and WinForms then adjusts
        // the outer size to fit the frame. The result is true whenever the assignment completes.
        int W_ = AL4Form.Points(X_W);
        int H_ = AL4Form.Points(X_H);
        F_.ClientSize = new Size(W_, H_);
        Result = true;
        return Result;
      }
      // MTH: Set_form_stay_on_top
      public static void M_Set_form_stay_on_top(long X_F, bool X_T) {
        AL4Form F_ = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        if (F_ == null) {
          return;
        }
        // TopMost keeps the form above non-topmost windows while it is true. An empty slot is
        // skipped.
        F_.TopMost = X_T;
      }
      // MTH: Set_form_no_frame
      public static void M_Set_form_no_frame(long X_F, bool X_No_frame) {
        AL4Form F_ = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        if (F_ == null) {
          return;
        }
        // Layout is suspended while the border, control box, text and taskbar setting change, and
        // it is resumed in the finally block.
        F_.SuspendLayout();
        try
        {
          // Frameless mode clears the title text and removes the control box along with the
          // border. Restoring the frame makes the form sizable again and puts back the caption
          // from the form object's F_local_caption. In both branches, ShowInTaskbar follows
          // button_in_taskbar, so the choice from M_Set_form_application_button survives toggling
          // the frame.
          if (X_No_frame) {
            F_.Text = "";
            F_.ShowInTaskbar = F_.button_in_taskbar;
            F_.FormBorderStyle = FormBorderStyle.None;
            F_.ControlBox = false;
          }
          else {
            F_.ControlBox = true;
            F_.FormBorderStyle = FormBorderStyle.Sizable;
            C_Form CF_ = (C_Form)F_.AL4Object.Obj;
            F_.Text = CF_.F_local_caption;
            F_.ShowInTaskbar = F_.button_in_taskbar;
          }
        }
        finally
        {
          F_.ResumeLayout();
        }
      }
      // MTH: Start_move_form
      public static void M_Start_move_form(long X_F)
      {
        AL4Form.Do_Start_move_form((int)X_F);
      }
      // MTH: Set_form_columns_no_borders
      public static void M_Set_form_columns_no_borders(long X_F, bool X_No_borders) {
        AL4Form fd_x = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        if (fd_x == null)
        {
          return;
        }
        // The flag is only stored on the form descriptor here, and this method triggers no
        // relayout.
        fd_x.No_borders = X_No_borders;
      }
      // MTH: Set_form_alpha_tran
      public static void M_Set_form_alpha_tran(long X_F, double X_Tran) {
        long Tr_ = 0;
        // X_Tran is a transparency fraction that becomes an opacity byte. A value of 0 gives 255,
        // 1 gives 0, and 0.25 gives 255 - 63 = 192, because 63.75 is truncated. Values outside 0
        // to 1 produce numbers outside 0 to 255.
        Tr_ = 255L - (long)Math.Truncate(X_Tran*255d);
        AL4Form.Do_Set_form_alpha_tran((int)X_F, (int)Tr_);
      }
      // MTH: swap_R_B
      public static long M_swap_R_B(long X_c) {
        long Result = 0;
        // Keeps the bits selected by -16711936, which are bits 8 to 15 and everything from bit 24
        // up. Bits 16 to 23 move down to 0 to 7, and bits 0 to 7 move up to 16 to 23. For example,
        // 0x123456 becomes 0x563412.
        Result = (((X_c & -16711936L) | (AL4_system.ShiftRight(X_c, 16) & 255L)) | ((X_c & 255L) << 16));
        return Result;
      }
      // MTH: Set_form_colors
      public static void M_Set_form_colors(long X_F, long X_FColor, long X_BColor)
      {
        long BC_ = 0;
        long FC_ = 0;
        // OR-ing with this mask sets every bit from 24 upward, so the low 32 bits always carry a
        // full alpha byte.
        const long mask_ = -16777216L;
        // Applies the same swap as M_swap_R_B to the masked color, and the int cast below keeps
        // the low 32 bits as an ARGB value. For example, 0x0000FF gives 0xFFFF0000, which is
        // opaque red.
        BC_ = (((X_BColor | mask_) & -16711936L) | (AL4_system.ShiftRight((X_BColor | mask_), 16) & 255L)) | (((X_BColor | mask_) & 255L) << 16);
        FC_ = (((X_FColor | mask_) & -16711936L) | (AL4_system.ShiftRight((X_FColor | mask_), 16) & 255L)) | (((X_FColor | mask_) & 255L) << 16); // swap red and blue
        AL4Form F_ = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        F_.BackColor = Color.FromArgb((int)BC_);
        F_.ForeColor = Color.FromArgb((int)FC_);
      }
      // MTH: Make_form_tool_window
      public static void M_Make_form_tool_window(long X_F, bool X_Yes)
      {
        // The descriptor is looked up here, and the AL4Form object itself, not the handle, is what
        // Do_Make_form_tool_window receives.
        AL4Form F_ = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        AL4Form.Do_Make_form_tool_window(F_, X_Yes);
      }
      // MTH: Is_form_active
      public static bool M_Is_form_active(long X_H) {
        bool Result = false;
        Result = AL4Form.Do_Is_form_active((int)X_H);
        return Result;
      }
      // MTH: Make_form_active
      public static void M_Make_form_active(long X_H)
      {
        AL4Form.Do_Make_form_active((int)X_H);
      }
      // MTH: Set_form_enabled
      public static void M_Set_form_enabled(long X_F, bool X_E) {
        if (X_F == const_zero) {
          return;
        }
        // Handle 0 and empty slots are ignored. Otherwise, WinForms' Enabled is set on the whole
        // form.
        AL4Form F_ = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        if (F_ == null) {
          return;
        }
        F_.Enabled = X_E;
      }
      // MTH: Set_form_current_column_handle
      public static void M_Set_form_current_column_handle(long X_H, long X_Col) {
        AL4Form.Do_Set_form_current_column_handle((int)X_H, (int)X_Col);
      }
      // MTH: Create_column
      public static long M_Create_column(long X_F, byte X_Layout, double X_Width, double X_Label_w, long X_Nested_in) {
        long Result = 0;
        // Form handle 0 returns 0 and creates nothing. Otherwise, the new column's handle comes
        // from Do_Create_column.
        if (X_F == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Create_column((int)X_F, X_Layout, X_Width, X_Label_w, (int)X_Nested_in);
        return Result;
      }
      // MTH: Adjust_columns
      public static void M_Adjust_columns(long X_F) {
        AL4Form.Do_adjust_form_columns((int)X_F);
      }
      // MTH: Form_suspend_layout
      // used to optimize upto exact moment when form should
      // apply all layout properties when creating form.
      public static void M_Form_suspend_layout(long X_Handle)
      {
        if (X_Handle == const_zero)
        {
          return;
        }
        // WinForms counts SuspendLayout calls, so layout stays suspended until the same number of
        // resumes has been made, for example through M_Form_resume_layout.
        AL4Form F = (AL4Form)AL4Form.All_descriptors[(int)X_Handle];
        if (F == null)
        {
          return;
        }
        F.SuspendLayout();
      }
      // MTH: Form_resume_layout
      public static void M_Form_resume_layout(long X_Handle)
      {
        if (X_Handle == const_zero)
        {
          return;
        }
        AL4Form F = (AL4Form)AL4Form.All_descriptors[(int)X_Handle];
        if (F == null)
        {
          return;
        }
        // ResumeLayout(false) lifts the suspension without forcing a layout pass. M_Control_resume
        // uses the parameterless form, which does perform pending layout.
        F.ResumeLayout(false);
      }
      // MTH: Get_form_column_controls_layout
      public static byte M_Get_form_column_controls_layout(long X_Col)
      {
        byte Result = 0;
        // The column slot is read directly, so X_Col must name a live column. The layout code is
        // stored as a byte on the column.
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_Col];
        Result = CF_.controls_layout;
        return Result;
      }
      // MTH: Set_form_column_controls_layout
      public static void M_Set_form_column_controls_layout(long X_Col, byte X_CL)
      {
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_Col];
        CF_.controls_layout = X_CL;
      }
      // MTH: Get_column_label_width
      public static double M_Get_column_label_width(long X_C) {
        double Result = 0;
        if (X_C == const_zero) {
          return Result;
        }
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        // The stored label width is in WinForms units and is converted with Pixels before it is
        // returned; handle 0 gives 0.
        Result = AL4Form.Pixels(CF_.Label_width);
        return Result;
      }
      // MTH: Set_column_label_width_limit
      public static void M_Set_column_label_width_limit(long X_C, double X_Lab) {
        if (X_C == const_zero) {
          return;
        }
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        // Handle 0 is ignored. Otherwise, the label width is stored after Points conversion, which
        // M_Get_column_label_width undoes.
        CF_.Label_width = AL4Form.Points(X_Lab);
      }
      // MTH: Get_form_column_uses_margins
      public static bool M_Get_form_column_uses_margins(long X_C) {
        bool Result = false;
        if (X_C == const_zero) {
          return Result;
        }
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        // Returns the inverse of the No_margins flag that M_Set_form_column_margins keeps, and
        // handle 0 gives false.
        Result = !CF_.No_margins;
        return Result;
      }
      // MTH: Set_form_column_margins
      public static void M_Set_form_column_margins(long X_C, bool X_Use_margins)
      {
        if (X_C == const_zero)
        {
          return;
        }
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        if (X_Use_margins)
        {
          // Turning margins on gives padding of Pixels(4) on every side, and turning them off
          // zeroes the padding. The No_margins flag is updated alongside, so
          // M_Get_form_column_uses_margins reports the new state.
          int FPX = (int)AL4Form.Pixels(4d);
          CF_.Margin = new Padding(FPX, FPX, FPX, FPX);
          CF_.No_margins = false;
        }
        else
        {
          CF_.Margin = new Padding(0, 0, 0, 0);
          CF_.No_margins = true;
        }
      }
      // MTH: Set_form_column_width
      public static void M_Set_form_column_width(long X_C, double X_Width)
      {
        if (X_C == const_zero)
        {
          return;
        }
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        // Fixed_width is set along with Width, and M_Get_column_pos_pixels prefers Fixed_width
        // when it is positive. When the column has a parent, that parent is treated as an AL4Form
        // and its column docking is recalculated.
        CF_.Width = AL4Form.Points(X_Width);
        CF_.Fixed_width = AL4Form.Points(X_Width);
        if (CF_.Parent != null)
        {
          ((AL4Form)CF_.Parent).Adjust_columns_docking();
        }
      }
      // MTH: Set_form_column_height
      public static void M_Set_form_column_height(long X_C, double X_Height)
      {
        if (X_C == const_zero)
        {
          return;
        }
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        // Unlike M_Set_form_column_width, no fixed value is recorded. The parent form still redoes
        // its column docking when the column is attached.
        CF_.Height = AL4Form.Points(X_Height);
        if (CF_.Parent != null)
        {
          ((AL4Form)CF_.Parent).Adjust_columns_docking();
        }
      }
      // MTH: Set_form_column_auto_arrange
      public static void M_Set_form_column_auto_arrange(long X_C, bool X_A) {
        if (X_C == const_zero) {
          return;
        }
        AL4Column F_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        F_.auto_arrange = X_A;
        // Turning auto-arrange on lays the column's controls out again at once. Turning it off
        // only clears the flag and leaves positions as they are.
        if (X_A) {
          AL4Form.Adjust_control_location(F_);
        }
      }
      // MTH: Set_default_forms_font
      public static void M_Set_default_forms_font(Ref_obj X_Screen, string X_Face, double X_Size) {
        ((C_Screen)X_Screen.Obj.write).F_Default_font_face = X_Face;
        ((C_Screen)X_Screen.Obj.write).F_Default_font_size = X_Size;
      }
      // MTH: Set_form_column_font
      public static void M_Set_form_column_font(long X_C, string X_Face, double X_Size, string X_Styles)
      {
        if (X_C == const_zero)
        {
          return;
        }
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        FontStyle styles_ = FontStyle.Regular;
        // Each of B, I, U and S found anywhere in X_Styles adds bold, italic, underline or
        // strikeout, and other characters are ignored. For example, "BS" gives bold strikeout.
        if (X_Styles.Contains('B')) {
          styles_ |= FontStyle.Bold;
        }
        if (X_Styles.Contains('I')) {
          styles_ |= FontStyle.Italic;
        }
        if (X_Styles.Contains('U')) {
          styles_ |= FontStyle.Underline;
        }
        if (X_Styles.Contains('S')) {
          styles_ |= FontStyle.Strikeout;
        }
        // A size of 0 or less falls back to 8. Custom_font marks the column as carrying its own
        // font.
        CF_.Font = new Font(X_Face, (float)(X_Size <= const_zero_real ? 8d : X_Size), styles_);
        CF_.Custom_font = true;
      }
      // MTH: Set_column_alias
      public static void M_Set_column_alias(long X_C, string X_Alias)
      {
        if (X_C == const_zero)
        {
          return;
        }
        AL4Form.Do_Set_column_alias((int)X_C, X_Alias);
      }
      // MTH: Disable_column_scroll
      public static void M_Disable_column_scroll(long X_C)
      {
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        // Hides the vertical scroll bar and turns off AutoScroll on the column. The slot is read
        // directly, so the handle must name a live column.
        CF_.VerticalScroll.Visible = false;
        CF_.AutoScroll = false;
      }
      // MTH: Get_column_width
      public static double M_Get_column_width(long X_C)
      {
        double Result = 0;
        if (X_C == const_zero)
        {
          return Result;
        }
        // Handle 0 returns 0. Otherwise, the width comes from AL4Form.Do_Get_column_width.
        Result = AL4Form.Do_Get_column_width((int)X_C);
        return Result;
      }
      // MTH: Get_column_pos_pixels
      public static long M_Get_column_pos_pixels(long X_C, string X_W) {
        long Result = 0;
        // Handles of 0 or below give 0. The first letter of X_W chooses L, T, W or H, and the
        // values are returned in raw WinForms units without Pixels conversion. Any other first
        // letter gives 0.
        if (X_C <= const_zero) {
          return Result;
        }
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        switch (X_W[0])
        {
          case 'L':
            return CF_.Left;
          case 'T':
            return CF_.Top;
          case 'W':
            // Width prefers Fixed_width when it is positive. With Fixed_width 0 and Width 120, the
            // result is 120, and with Fixed_width 150, it is 150.
            return CF_.Fixed_width>0?CF_.Fixed_width:CF_.Width;
          case 'H':
            return CF_.Height;
          default:
            break;
        }
        return Result;
      }
      // MTH: Set_column_position_pixels
      public static void M_Set_column_position_pixels(long X_C, long X_Left, long X_Top)
      {
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        // Takes raw WinForms units, matching M_Get_column_pos_pixels, so no Points conversion is
        // applied.
        CF_.Left = (int)X_Left;
        CF_.Top = (int)X_Top;
      }
      // MTH: Set_column_width_pixels
      public static void M_Set_column_width_pixels(long X_C, long X_W)
      {
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        // Sets only Width, so a Fixed_width stored by M_Set_form_column_width still wins when
        // M_Get_column_pos_pixels reads the width.
        CF_.Width = (int)X_W;
      }
      // MTH: Set_column_height_pixels
      public static void M_Set_column_height_pixels(long X_C, long X_H)
      {
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        // Sets the height in raw WinForms units, with no parent re-docking, unlike
        // M_Set_form_column_height.
        CF_.Height = (int)X_H;
      }
      // MTH: Get_column_height
      public static double M_Get_column_height(long X_C)
      {
        double Result = 0;
        if (X_C == const_zero)
        {
          return Result;
        }
        // Handle 0 returns 0. Otherwise, the height comes from AL4Form.Do_Get_column_height.
        Result = AL4Form.Do_Get_column_height((int)X_C);
        return Result;
      }
      // MTH: Get_parent_column_visible
      public static bool M_Get_parent_column_visible(long X_Handle)
      {
        bool Result = false;
        Result = AL4Form.Do_Get_parent_column_visible((int)X_Handle);
        return Result;
      }
      // MTH: Get_parent_column_left
      public static double M_Get_parent_column_left(long X_Handle)
      {
        double Result = 0;
        Result = AL4Form.Do_Get_parent_column_left((int)X_Handle);
        return Result;
      }
      // MTH: Get_parent_column_top
      public static double M_Get_parent_column_top(long X_Handle)
      {
        double Result = 0;
        Result = AL4Form.Do_Get_parent_column_top((int)X_Handle);
        return Result;
      }
      // MTH: Get_column_visible
      public static bool M_Get_column_visible(long X_C)
      {
        bool Result = false;
        if (X_C == const_zero)
        {
          return Result;
        }
        // Handle 0 gives false. Otherwise, visibility comes from AL4Form.Do_Get_column_visible.
        Result = AL4Form.Do_Get_column_visible((int)X_C);
        return Result;
      }
      // MTH: Get_column_hidden
      public static bool M_Get_column_hidden(long X_C) {
        bool Result = false;
        if (X_C == const_zero) {
          return Result;
        }
        // Handle 0 gives false. Otherwise, the hidden state comes from
        // AL4Form.Do_Get_column_hidden.
        Result = AL4Form.Do_Get_column_hidden((int)X_C);
        return Result;
      }
      // MTH: Set_column_visible
      public static void M_Set_column_visible(long X_C, bool X_V) {
        if (X_C == const_zero) {
          return;
        }
        AL4Form.Do_Set_column_visible((int)X_C, X_V);
      }
      // MTH: Control_suspend
      // Suspend the control until ResumeLayout is called
      public static void M_Control_suspend(Ref_obj X_T) {
        long TH_ = 0;
        TH_ = ((C_Control)X_T.Obj).F_Handle;
        // A control without a window handle is skipped. Each suspend adds to the WinForms
        // suspension count, which M_Control_resume lowers.
        if (TH_ == const_zero) {
          return;
        }
        Control CF_ = (Control)AL4Form.All_descriptors[(int)TH_];
        CF_.SuspendLayout();
      }
      // MTH: Control_resume
      // Resume the layout of the control
      public static void M_Control_resume(Ref_obj X_T)
      {
        long TH_ = 0;
        TH_ = ((C_Control)X_T.Obj).F_Handle;
        if (TH_ == const_zero)
        {
          return;
        }
        Control CF_ = (Control)AL4Form.All_descriptors[(int)TH_];
        // The parameterless ResumeLayout performs any pending layout once the suspension count
        // reaches zero.
        CF_.ResumeLayout();
      }
      // MTH: Destroy_control
      public static void M_Destroy_control(Ref_obj X_C) {
        string cc_ = "";
        // Saves the form's current column name, switches to the control's parent column while the
        // control is destroyed by form and control handle, and then sets the saved name back.
        cc_ = ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).F_Current_column;
        ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).Do.M_Set_current_column(M_Parent_column_alias(X_C));
          M_do_destroy_control(((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).F_Handle, ((C_Control)X_C.Obj).F_Handle);
        ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).Do.M_Set_current_column(cc_);
      }
      // MTH: do_destroy_control
      public static void M_do_destroy_control(long X_H, long X_Contr) {
        // A control handle of 0 means nothing was created, so nothing is destroyed.
        if (X_Contr == const_zero) {
          return;
        }
        AL4Form.Do_Destroy_control((int)X_H, (int)X_Contr);
      }
      // MTH: Parent_column_alias
      public static string M_Parent_column_alias(Ref_obj X_C)
      {
        string Result = "";
        Result = AL4Form.Parent_column_alias(X_C);
        return Result;
      }
      // MTH: Obtain_active_control
      public static Ref_obj M_Obtain_active_control(Ref_obj X_F) {
        Ref_obj Result = C_Control.NoneObj_C_Control.hard_link;
        long FH_ = 0;
        FH_ = ((C_Form)X_F.Obj).F_Handle;
        // Form handle 0 returns the NONE control link. Otherwise, the link comes from
        // AL4Form.Do_Obtain_active_control.
        if (FH_ == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Obtain_active_control((int)FH_);
        return Result;
      }
      // MTH: Activate_control
      public static void M_Activate_control(long X_H, long X_C)
      {
        if (X_H == const_zero)
        {
          return;
        }
        AL4Form.Do_Activate_control((int)X_H, (int)X_C);
      }
      // MTH: Get_control_left
      public static double M_Get_control_left(Ref_obj X_C) {
        double Result = 0;
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        // A control without a handle reports 0. The same guard is used by the left, top, width,
        // height and client-size getters below.
        if (CH_ == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Get_control_left((int)CH_);
        return Result;
      }
      // MTH: Get_control_top
      public static double M_Get_control_top(Ref_obj X_C) {
        double Result = 0;
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Get_control_top((int)CH_);
        return Result;
      }
      // MTH: Set_control_pos
      public static void M_Set_control_pos(long X_C, double X_X, double X_Y) {
        if (X_C == const_zero) {
          return;
        }
        AL4Form.Do_Set_control_pos((int)X_C, X_X, X_Y);
      }
      // MTH: Is_autosized_control
      public static bool M_Is_autosized_control(long X_C) {
        bool Result = false;
        if (X_C == const_zero) {
          return Result;
        }
        // Handle 0 gives false. Otherwise, labels report their own AutoSize setting, and buttons
        // and every other control type report true.
        Result = true;
        Control Ctr_ = (Control)AL4Form.All_descriptors[(int)X_C];
        if (Ctr_ is Label) {
          Result = ((Label)Ctr_).AutoSize;
        }
        else if (Ctr_ is Button) {
          Result = true;
        }
        return Result;
      }
      // MTH: Get_control_width
      public static double M_Get_control_width(Ref_obj X_C) {
        double Result = 0;
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Get_control_width((int)CH_);
        return Result;
      }
      // MTH: Get_label_desired_width
      public static double M_Get_label_desired_width(Ref_obj X_C) {
        double Result = 0;
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Get_label_desired_width((int)CH_);
        return Result;
      }
      // MTH: Get_control_height
      public static double M_Get_control_height(Ref_obj X_C) {
        double Result = 0;
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Get_control_height((int)CH_);
        return Result;
      }
      // MTH: Get_control_client_width
      public static double M_Get_control_client_width(Ref_obj X_C) {
        double Result = 0;
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Get_control_client_width((int)CH_);
        return Result;
      }
      // MTH: Get_control_client_height
      public static double M_Get_control_client_height(Ref_obj X_C) {
        double Result = 0;
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Get_control_client_height((int)CH_);
        return Result;
      }
      // MTH: Set_control_size
      public static void M_Set_control_size(long X_C, double X_W, double X_H) {
        if (X_C == const_zero) {
          return;
        }
        AL4Form.Do_Set_control_size((int)X_C, X_W, X_H);
      }
      // MTH: Set_control_caption
      public static void M_Set_control_caption(Ref_obj X_C, string X_Text)
      {
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        // Handle 0 leaves both the stored caption and the control unchanged. Otherwise,
        // F_local_caption is written through .write before the native caption is set.
        if (CH_ == const_zero)
        {
          return;
        }
        ((C_Control)X_C.Obj.write).F_local_caption = X_Text;
        AL4Form.Do_Set_control_caption((int)CH_, X_Text);
      }
      // MTH: Get_control_caption
      public static string M_Get_control_caption(Ref_obj X_C) {
        string Result = "";
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        Result = AL4Form.Do_Get_control_caption((int)CH_);
        return Result;
      }
      // MTH: Set_control_align
      public static void M_Set_control_align(Ref_obj X_C, byte X_TA)
      {
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero)
        {
          return;
        }
        Control Ctr_ = (Control)AL4Form.All_descriptors[(int)CH_];
        ContentAlignment CA_ = ContentAlignment.MiddleLeft;
        HorizontalAlignment HA_ = HorizontalAlignment.Left;
        byte tmp_5 = X_TA;
        // Code 1 centers and code 2 right-aligns; any other code keeps the left alignment chosen
        // above. Labels take the ContentAlignment, which is always vertically middle, and text
        // boxes take the HorizontalAlignment. Other control types are left untouched.
        switch (tmp_5)
        {
          case 1:
            CA_ = ContentAlignment.MiddleCenter;
            HA_ = HorizontalAlignment.Center;
            break;
          case 2:
            CA_ = ContentAlignment.MiddleRight;
            HA_ = HorizontalAlignment.Right;
            break;
          default:
            break;
        }
        if (Ctr_ is Label) {
          ((Label)Ctr_).TextAlign = CA_;
        }
        else if (Ctr_ is TextBox) {
          ((TextBox)Ctr_).TextAlign = HA_;
        }
      }
      // MTH: Get_control_disabled
      public static bool M_Get_control_disabled(Ref_obj X_C) {
        bool Result = false;
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        Result = AL4Form.Do_Get_disabled((int)CH_);
        return Result;
      }
      // MTH: Set_control_disabled
      public static void M_Set_control_disabled(Ref_obj X_C, bool X_Disable)
      {
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        AL4Form.Do_Set_disabled((int)CH_, X_Disable);
      }
      // MTH: Get_control_hidden
      public static bool M_Get_control_hidden(Ref_obj X_C)
      {
        bool Result = false;
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        // A control without a window handle is reported as hidden.
        if (CH_ == const_zero)
        {
          Result = true;
          return Result;
        }
        Result = AL4Form.Do_Get_hidden((int)CH_);
        return Result;
      }
      // MTH: Set_control_hidden
      public static void M_Set_control_hidden(Ref_obj X_C, bool X_M) {
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero) {
          return;
        }
        AL4Form.Do_Set_hidden((int)CH_, X_M);
      }
      // MTH: Set_control_foreground
      public static void M_Set_control_foreground(Ref_obj X_C, long X_Color)
      {
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero)
        {
          return;
        }
        Control Ctrl_ = (Control)AL4Form.All_descriptors[(int)CH_];
        // Reads X_Color with red in the low byte, green in the next and blue in the third, and
        // drops higher bits. FromArgb with three values gives full alpha. For example, 0x0080FF
        // gives red 255, green 128 and blue 0.
        Ctrl_.ForeColor = Color.FromArgb((int)(X_Color & 255L), (int)((X_Color & 65280L)>>8), (int)((X_Color & 16711680L)>>16));
      }
      // MTH: Set_control_background
      public static void M_Set_control_background(Ref_obj X_C, long X_Color)
      {
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero)
        {
          return;
        }
        Control Ctrl_ = (Control)AL4Form.All_descriptors[(int)CH_];
        // Uses the same byte layout as M_Set_control_foreground, so both calls agree on what a
        // color value means.
        Ctrl_.BackColor = Color.FromArgb((int)(X_Color & 255L), (int)((X_Color & 65280L) >> 8), (int)((X_Color & 16711680L) >> 16));
      }
      // MTH: Get_control_font_face
      public static string M_Get_control_font_face(Ref_obj X_C) {
        string Result = "";
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero) {
          return Result;
        }
        Control Ctrl_ = (Control)AL4Form.All_descriptors[(int)CH_];
        Result = Ctrl_.Font.Name;
        return Result;
      }
      // MTH: Set_control_font_face
      public static void M_Set_control_font_face(Ref_obj X_C, string X_Face)
      {
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero)
        {
          return;
        }
        Control Ctrl_ = (Control)AL4Form.All_descriptors[(int)CH_];
        // A new Font is built because WinForms fonts cannot be changed in place. The current size
        // and style carry over and only the face changes.
        Ctrl_.Font = new Font(X_Face, Ctrl_.Font.Size, Ctrl_.Font.Style);
      }
      // MTH: Get_control_font_size
      public static double M_Get_control_font_size(Ref_obj X_C) {
        double Result = 0;
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero) {
          return Result;
        }
        Control Ctrl_ = (Control)AL4Form.All_descriptors[(int)CH_];
        Result = Ctrl_.Font.Size;
        return Result;
      }
      // MTH: Set_control_font_size
      public static void M_Set_control_font_size(Ref_obj X_C, double X_Size)
      {
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero)
        {
          return;
        }
        // Sizes below 0.01, including 0 and negative values, are ignored and the font stays as it
        // is.
        if (X_Size<0.01)
        {
          return;
        }
        Control Ctrl_ = (Control)AL4Form.All_descriptors[(int)CH_];
        Ctrl_.Font = new Font(Ctrl_.Font.Name, (float)X_Size, Ctrl_.Font.Style);
      }
      // MTH: Get_control_font_styles
      public static string M_Get_control_font_styles(Ref_obj X_C)
      {
        string Result = "";
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero)
        {
          return Result;
        }
        Control Ctrl_ = (Control)AL4Form.All_descriptors[(int)CH_];
        // Builds the style code in the fixed order B, I, U, S. For example, a bold underlined font
        // gives "BU" and a regular one gives an empty string. M_Set_control_font_styles accepts
        // the same letters.
        if (Ctrl_.Font.Bold)
        {
          Result += 'B';
        }
        if (Ctrl_.Font.Italic)
        {
          Result += 'I';
        }
        if (Ctrl_.Font.Underline)
        {
          Result += 'U';
        }
        if (Ctrl_.Font.Strikeout)
        {
          Result += 'S';
        }
        return Result;
      }
      // MTH: Set_control_font_styles
      public static void M_Set_control_font_styles(Ref_obj X_C, string X_St)
      {
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        if (CH_ == const_zero)
        {
          return;
        }
        Control Ctrl_ = (Control)AL4Form.All_descriptors[(int)CH_];
        FontStyle FSt_ = FontStyle.Regular;
        // Each listed letter adds its style and other characters are skipped. An empty string
        // therefore resets the font to regular while keeping its name and size.
        for (int iii = 0; iii < X_St.Length; iii++ )
        {
          char Ch = X_St[iii];
          switch (Ch)
          {
            case 'B':
              FSt_ |= FontStyle.Bold;
              break;
            case 'I':
              FSt_ |= FontStyle.Italic;
              break;
            case 'U':
              FSt_ |= FontStyle.Underline;
              break;
            case 'S':
              FSt_ |= FontStyle.Strikeout;
              break;
            default:
              break;
          }
        }
        Ctrl_.Font = new Font(Ctrl_.Font.Name, Ctrl_.Font.Size, FSt_);
      }
      // MTH: List_fonts_installed
      public static void M_List_fonts_installed(long X_Op, ArrayStr X_Names)
      {
        AL4Form.Do_list_fonts((int)X_Op, X_Names);
      }
      // MTH: Show_message
      public static void M_Show_message(long X_H, string X_Text)
      {
        AL4Form.Do_show_message((int)X_H, X_Text);
      }
      // MTH: Message_box_yes_no
      public static bool M_Message_box_yes_no(long X_H, string X_Text) {
        bool Result = false;
        Result = AL4Form.Do_ask_yes_no((int)X_H, X_Text);
        return Result;
      }
      // MTH: Column_children_count
      public static long M_Column_children_count(long X_C) {
        long Result = 0;
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        // Counts the column's Child_controls list. The slot is read directly, so X_C must name a
        // live column.
        Result = CF_.Child_controls.Count;
        return Result;
      }
      // MTH: Column_child
      public static Ref_obj M_Column_child(long X_C, long X_Index)
      {
        Ref_obj Result = C_Control.NoneObj_C_Control.hard_link;
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        // An index outside 0 to Count-1 gives null, which returns the NONE control link, as a
        // child without a Tag does.
        Control Ctrl_ = X_Index < const_zero || X_Index >= CF_.Child_controls.Count ? null : CF_.Child_controls[(int)X_Index];
        if (Ctrl_ == null || Ctrl_.Tag == null) {
          return C_Control.NoneObj_C_Control.hard_link;
        }
        // The child control's Tag holds its Ref_obj. Its Count is raised by two before it is
        // returned, as M_Screen_created does for the first screen.
        Result = (Ref_obj)Ctrl_.Tag;
        Result.Count += 2;
        return Result;
      }
      // MTH: Adjust_control_location
      // sets the X value for controls based on their label, Y
      // value is set simply one after another. 
      // This also adjust child columns locations that are arranged vertically
      public static void M_Adjust_control_location(long X_C) {
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        AL4Form.Adjust_control_location(CF_);
      }
      // MTH: Set_control_anchor_bottom
      public static void M_Set_control_anchor_bottom(Ref_obj X_C, bool X_A) {
      }
      // MTH: Invalidate_control
      public static void M_Invalidate_control(long X_C)
      {
        Control CF_ = (Control)AL4Form.All_descriptors[(int)X_C];
        // Invalidate only marks the control for repainting and leaves painting to the next paint
        // message.
        CF_.Invalidate();
      }
      // MTH: Invalidate_form
      public static void M_Invalidate_form(long X_H)
      {
        AL4Form F_ = (AL4Form)AL4Form.All_descriptors[(int)X_H];
        // Refresh invalidates the form and its children and repaints them right away, unlike
        // M_Invalidate_control.
        F_.Refresh();
      }
      // MTH: Create_label
      public static long M_Create_label(Ref_obj X_L) {
        long Result = 0;
        // The parent form's handle is taken from the control object's F_Form_, so the form must
        // exist first. The button, checkbox, memo, listbox, combo, date picker, progress bar and
        // timer creators below follow the same pattern.
        Result = M_do_create_label(((C_Form)((C_Control)X_L.Obj).F_Form_.Obj).F_Handle, X_L);
        return Result;
      }
      // MTH: do_create_label
      public static long M_do_create_label(long X_P, Ref_obj X_L) {
        long Result = 0;
        Result = AL4Form.Do_Create_label((int)X_P, X_L);
        return Result;
      }
      // MTH: Create_button
      public static long M_Create_button(Ref_obj X_B) {
        long Result = 0;
        Result = M_do_create_button(((C_Form)((C_Control)X_B.Obj).F_Form_.Obj).F_Handle, X_B);
        return Result;
      }
      // MTH: do_create_button
      public static long M_do_create_button(long X_F, Ref_obj X_B) {
        long Result = 0;
        // Form handle 0 returns 0 and creates no button.
        if (X_F == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Create_button((int)X_F, X_B);
        return Result;
      }
      // MTH: Set_form_default_button
      public static void M_Set_form_default_button(long X_H, long X_B) {
        // Both handles must be nonzero. The button slot is cast to Button, so X_B must name a
        // button. In WinForms, the AcceptButton is clicked when Enter is pressed on the form.
        if (X_H == const_zero || X_B == const_zero) {
          return;
        }
        AL4Form F = (AL4Form)AL4Form.All_descriptors[(int)X_H];
        if (F == null) {
          return;
        }
        Button B = (Button)AL4Form.All_descriptors[(int)X_B];
        F.AcceptButton = (IButtonControl)B;
      }
      // MTH: Set_form_cancel_button
      public static void M_Set_form_cancel_button(long X_H, long X_B) {
        // Uses the same checks as M_Set_form_default_button. In WinForms, the CancelButton is
        // clicked when Escape is pressed on the form.
        if (X_H == const_zero || X_B == const_zero) {
          return;
        }
        AL4Form F = (AL4Form)AL4Form.All_descriptors[(int)X_H];
        if (F == null) {
          return;
        }
        Button B = (Button)AL4Form.All_descriptors[(int)X_B];
        F.CancelButton = (IButtonControl)B;
      }
      // MTH: Create_checkbox
      public static long M_Create_checkbox(Ref_obj X_C) {
        long Result = 0;
        Result = M_do_create_checkbox(((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).F_Handle, X_C);
        return Result;
      }
      // MTH: do_create_checkbox
      public static long M_do_create_checkbox(long X_F, Ref_obj X_C) {
        long Result = 0;
        Result = AL4Form.Do_Create_checkbox((int)X_F, X_C);
        return Result;
      }
      // MTH: Get_checkbox_checked
      public static bool M_Get_checkbox_checked(Ref_obj X_C) {
        bool Result = false;
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        Result = AL4Form.Do_Get_checkbox_checked((int)CH_);
        return Result;
      }
      // MTH: Set_checkbox_checked
      public static void M_Set_checkbox_checked(Ref_obj X_C, bool X_V)
      {
        long CH_ = 0;
        CH_ = ((C_Control)X_C.Obj).F_Handle;
        AL4Form.Do_Set_checkbox_checked((int)CH_, X_V);
      }
      // MTH: Create_edit
      public static long M_Create_edit(Ref_obj X_E, string X_Password, bool X_Read) {
        long Result = 0;
        long FH_ = 0;
        FH_ = ((C_Form)((C_Control)X_E.Obj).F_Form_.Obj).F_Handle;
        Result = AL4Form.Do_Create_edit((int)FH_, X_E, X_Password, X_Read);
        return Result;
      }
      // MTH: Get_edit_selection
      public static string M_Get_edit_selection(long X_E) {
        string Result = "";
        Result = AL4Form.Do_Get_edit_selection((int)X_E);
        return Result;
      }
      // MTH: Get_edit_selection_start
      public static long M_Get_edit_selection_start(long X_E) {
        long Result = 0;
        // The slot is cast to TextBox without a zero check, so X_E must name a live edit control.
        TextBox CF_ = (TextBox)AL4Form.All_descriptors[(int)X_E];
        Result = CF_.SelectionStart;
        return Result;
      }
      // MTH: Get_edit_selection_length
      public static long M_Get_edit_selection_length(long X_E) {
        long Result = 0;
        TextBox CF_ = (TextBox)AL4Form.All_descriptors[(int)X_E];
        Result = CF_.SelectionLength;
        return Result;
      }
      // MTH: Set_edit_selection_range
      public static void M_Set_edit_selection_range(long X_E, long X_Start, long X_Length)
      {
        TextBox CF_ = (TextBox)AL4Form.All_descriptors[(int)X_E];
        // Start is applied before length, so the length counts from the new start.
        CF_.SelectionStart = (int)X_Start;
        CF_.SelectionLength = (int)X_Length;
      }
      // MTH: Set_edit_selection
      public static void M_Set_edit_selection(long X_E, string X_Text)
      {
        AL4Form.Do_Set_edit_selection((int)X_E, X_Text);
      }
      // MTH: Set_edit_max_len
      public static void M_Set_edit_max_len(long X_E, long X_V) {
        // Lengths at or above int.MaxValue are clamped before the cast, so very large values do
        // not wrap into negative ints.
        AL4Form.Do_Set_edit_max_len((int)X_E, X_V>=2147483647L?int.MaxValue:(int)X_V);
      }
      // MTH: Create_memo
      public static long M_Create_memo(Ref_obj X_M, string X_S) {
        long Result = 0;
        // Turns the option string into flags. R means read-only, and H or V being present keeps
        // that scroll bar, so its absence sets the matching No_ flag. For example, "RV" gives
        // read-only, no horizontal bar and a vertical bar.
        Result = M_do_create_memo(((C_Form)((C_Control)X_M.Obj).F_Form_.Obj).F_Handle, X_M, "R".Length > 0 && X_S.IndexOf("R") >= 0, !("H".Length > 0 && X_S.IndexOf("H") >= 0), !("V".Length > 0 && X_S.IndexOf("V") >= 0));
        return Result;
      }
      // MTH: do_create_memo
      public static long M_do_create_memo(long X_Form, Ref_obj X_M, bool X_Read, bool X_No_h, bool X_No_v) {
        long Result = 0;
        Result = AL4Form.Do_Create_memo((int)X_Form, X_M, X_Read, X_No_h, X_No_v);
        return Result;
      }
      // MTH: Get_memo_item
      public static string M_Get_memo_item(long X_M, long X_Row) {
        string Result = "";
        Result = AL4Form.Do_Get_memo_item((int)X_M, (int)X_Row);
        return Result;
      }
      // MTH: Set_memo_item
      public static void M_Set_memo_item(long X_M, long X_Row, string X_V)
      {
        AL4Form.Do_Set_memo_item((int)X_M, (int)X_Row, X_V);
      }
      // MTH: Get_memo_selection
      public static string M_Get_memo_selection(long X_M) {
        string Result = "";
        Result = AL4Form.Do_Get_memo_selection((int)X_M);
        return Result;
      }
      // MTH: Set_memo_selection
      public static void M_Set_memo_selection(long X_M, string X_Text)
      {
        AL4Form.Do_Set_memo_selection((int)X_M, X_Text);
      }
      // MTH: Get_memo_count_lines
      public static long M_Get_memo_count_lines(long X_M) {
        long Result = 0;
        Result = AL4Form.Do_Get_memo_count_lines((int)X_M);
        return Result;
      }
      // MTH: Memo_supports_text_limit
      public static bool M_Memo_supports_text_limit() {
        bool Result = false;
        // Always returns true, so callers can rely on M_Set_memo_max_len being available.
        Result = true;
        return Result;
      }
      // MTH: Set_memo_max_len
      public static void M_Set_memo_max_len(long X_M, long X_V) {
        // Uses the same int.MaxValue clamp as M_Set_edit_max_len.
        AL4Form.Do_Set_memo_max_len((int)X_M, X_V>=2147483647L?int.MaxValue:(int)X_V);
      }
      // MTH: get_memo_sel
      public static long M_get_memo_sel(long X_H, bool X_Start)
      {
        long Result = 0;
        TextBox CF_ = (TextBox)AL4Form.All_descriptors[(int)X_H];
        // X_Start true returns the caret or selection start; false returns the selection length.
        if (X_Start)
        {
          Result = CF_.SelectionStart;
        }
        else
        {
          Result = CF_.SelectionLength;
        }
        return Result;
      }
      // MTH: do_Set_memo_range_sel
      public static void M_do_Set_memo_range_sel(long X_M, long X_Line_fr, long X_Line_to, long X_Fr, long X_To) {
        TextBox CF_ = (TextBox)AL4Form.All_descriptors[(int)X_M];
        // Turns the start and end line and column pairs into character offsets with
        // AL4Form.char_index_from_pos. The length is the end offset minus the start offset,
        // clamped at 0. For example, a start of 10 and an end of 4 leave the caret at 10 with
        // nothing selected.
        CF_.SelectionStart = AL4Form.char_index_from_pos(CF_, (int)X_Line_fr, (int)X_Fr);
        int SelLen_ = AL4Form.char_index_from_pos(CF_, (int)X_Line_to, (int)X_To) - CF_.SelectionStart;
        if ((SelLen_<0)) {
          SelLen_ = 0;
        }
        CF_.SelectionLength = SelLen_;
      }
      // MTH: Get_memo_entire_text_shown
      public static bool M_Get_memo_entire_text_shown(Ref_obj X_M) {
        bool Result = false;
        long MH_ = 0;
        MH_ = ((C_Control)X_M.Obj).F_Handle;
        TextBox My_tb_x = (TextBox)AL4Form.All_descriptors[(int)MH_];
        // A memo with no lines, or a single line of only whitespace, counts as fully shown.
        if (My_tb_x.Lines.Count()==0
              ||
            (My_tb_x.Lines.Count()==1 && My_tb_x.Lines[0].Trim().Length==0))
              return true;
        // Finds the offset of the last character by adding the last line's length minus one to the
        // index of its first character, and asks where that character is drawn.
        int last_line_index_ = My_tb_x.GetFirstCharIndexFromLine(My_tb_x.Lines.Count()-1);
        int last_char_index_x = last_line_index_ + My_tb_x.Lines[My_tb_x.Lines.Count()-1].Length-1;
        Point char_pos_x = My_tb_x.GetPositionFromCharIndex(last_char_index_x);
        // True when that character lies within the width and one text line below it still fits.
        // For example, Y 80 plus a PreferredHeight of 20 within Height 100 gives true.
        Result = (char_pos_x.X <= My_tb_x.Width) && ((char_pos_x.Y + My_tb_x.PreferredHeight) <= My_tb_x.Height);
        return Result;
      }
      // MTH: Create_listbox
      public static long M_Create_listbox(Ref_obj X_L, bool X_Multi) {
        long Result = 0;
        Result = M_do_create_listbox(((C_Form)((C_Control)X_L.Obj).F_Form_.Obj).F_Handle, X_L, X_Multi);
        return Result;
      }
      // MTH: do_create_listbox
      public static long M_do_create_listbox(long X_F, Ref_obj X_L, bool X_Multi) {
        long Result = 0;
        // Form handle 0 returns 0 and creates no listbox.
        if (X_F == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Create_listbox((int)X_F, X_L, X_Multi);
        return Result;
      }
      // MTH: Listbox_clear
      public static void M_Listbox_clear(long X_H)
      {
        if (X_H == const_zero)
        {
          return;
        }
        ListBox CF_ = (ListBox)AL4Form.All_descriptors[(int)X_H];
        CF_.Items.Clear();
      }
      // MTH: Get_listbox_item
      public static string M_Get_listbox_item(long X_L, long X_Index) {
        string Result = "";
        if (X_L == const_zero) {
          return Result;
        }
        ListBox CF_ = (ListBox)AL4Form.All_descriptors[(int)X_L];
        // An out-of-range index returns "" instead of indexing Items.
        if (X_Index < const_zero || X_Index >= CF_.Items.Count) {
          return "";
        }
        string val_x = CF_.Items[(int)X_Index].ToString();
        Result = val_x;
        return Result;
      }
      // MTH: Set_listbox_item
      public static void M_Set_listbox_item(long X_L, long X_Index, string X_Value)
      {
        if (X_L == const_zero)
        {
          return;
        }
        ListBox CF_ = (ListBox)AL4Form.All_descriptors[(int)X_L];
        // An out-of-range index leaves the list unchanged.
        if (X_Index < const_zero || X_Index >= CF_.Items.Count)
        {
          return;
        }
        CF_.Items[(int)X_Index] = X_Value;
      }
      // MTH: Get_listbox_count
      public static long M_Get_listbox_count(long X_L) {
        long Result = 0;
        if (X_L == const_zero) {
          return Result;
        }
        ListBox CF_ = (ListBox)AL4Form.All_descriptors[(int)X_L];
        Result = CF_.Items.Count;
        return Result;
      }
      // MTH: Listbox_add_item
      public static long M_Listbox_add_item(long X_L, string X_Value) {
        long Result = 0;
        if (X_L == const_zero) {
          return Result;
        }
        ListBox CF_ = (ListBox)AL4Form.All_descriptors[(int)X_L];
        CF_.Items.Add(X_Value);
        // Returns the new item's index, which is Count - 1 because Add appends. The first item
        // added returns 0.
        Result = CF_.Items.Count  - 1;
        return Result;
      }
      // MTH: Listbox_insert_item
      public static long M_Listbox_insert_item(long X_L, long X_Index, string X_Value) {
        long Result = 0;
        if (X_L == const_zero) {
          return Result;
        }
        ListBox CF_ = (ListBox)AL4Form.All_descriptors[(int)X_L];
        // X_Index may equal Count, which appends. Anything below 0 or above Count returns -1
        // without inserting, and on success the given index is returned.
        if (X_Index < const_zero ||
            X_Index > CF_.Items.Count)
          return const_minus_one;
        CF_.Items.Insert((int)X_Index, X_Value);
        Result = X_Index;
        return Result;
      }
      // MTH: Listbox_delete_item
      public static void M_Listbox_delete_item(long X_L, long X_Index)
      {
        if (X_L == const_zero)
        {
          return;
        }
        ListBox CF_ = (ListBox)AL4Form.All_descriptors[(int)X_L];
        // An out-of-range index is ignored.
        if (X_Index<const_zero ||
            X_Index >= CF_.Items.Count)
            return;
        CF_.Items.RemoveAt((int)X_Index);
      }
      // MTH: Listbox_select_item
      public static void M_Listbox_select_item(Ref_obj X_L, long X_Index, bool X_Select) {
        long CH_ = 0;
        CH_ = ((C_Listbox)X_L.Obj).F_Handle;
        if (CH_ == const_zero) {
          return;
        }
        ListBox CF_ = (ListBox)AL4Form.All_descriptors[(int)CH_];
        if (X_Index<const_zero ||
            X_Index >= CF_.Items.Count)
            return;
        // In single-selection mode, selecting sets SelectedIndex, which replaces any previous
        // selection. Multi-selection adds or removes just this index.
        if (X_Select && CF_.SelectionMode == SelectionMode.One)
        {
          CF_.SelectedIndex = (int)X_Index;
          return;
        }
        if (X_Select)
        {
          CF_.SelectedIndices.Add((int)X_Index);
        }
        else {
          CF_.SelectedIndices.Remove((int)X_Index);
        }
      }
      // MTH: Listbox_select_all
      public static void M_Listbox_select_all(Ref_obj X_L)
      {
        long CH_ = 0;
        CH_ = ((C_Listbox)X_L.Obj).F_Handle;
        if (CH_ == const_zero)
        {
          return;
        }
        ListBox CF_ = (ListBox)AL4Form.All_descriptors[(int)CH_];
        // Single-selection lists are left unchanged, since only one item can be selected there.
        if (CF_.SelectionMode == SelectionMode.One) {
          return;
        }
        for (int iii = 0; iii < CF_.Items.Count; iii = iii + 1)
        {
          CF_.SetSelected(iii, true);
        }
      }
      // MTH: Listbox_select_none
      public static void M_Listbox_select_none(Ref_obj X_L) {
        long CH_ = 0;
        CH_ = ((C_Listbox)X_L.Obj).F_Handle;
        if (CH_ == const_zero) {
          return;
        }
        ListBox CF_ = (ListBox)AL4Form.All_descriptors[(int)CH_];
        CF_.ClearSelected();
      }
      // MTH: Listbox_get_sel_count
      public static long M_Listbox_get_sel_count(Ref_obj X_L) {
        long Result = 0;
        long CH_ = 0;
        CH_ = ((C_Listbox)X_L.Obj).F_Handle;
        if (CH_ == const_zero) {
          return Result;
        }
        ListBox CF_ = (ListBox)AL4Form.All_descriptors[(int)CH_];
        Result = CF_.SelectedItems.Count;
        return Result;
      }
      // MTH: Listbox_delete_selected
      public static void M_Listbox_delete_selected(Ref_obj X_L)
      {
        long CH_ = 0;
        CH_ = ((C_Listbox)X_L.Obj).F_Handle;
        if (CH_ == const_zero)
        {
          return;
        }
        ListBox CF_ = (ListBox)AL4Form.All_descriptors[(int)CH_];
        // The loop walks backward so that removing an item never shifts the indices still to be
        // checked.
        for (int iii = CF_.Items.Count  - 1; iii >= 0; iii--)
        {
          if (CF_.GetSelected(iii))
          {
            CF_.Items.RemoveAt(iii);
          }
        }
      }
      // MTH: Listbox_get_next_sel
      public static long M_Listbox_get_next_sel(Ref_obj X_L, long X_From) {
        long Result = 0;
        long CH_ = 0;
        CH_ = ((C_Listbox)X_L.Obj).F_Handle;
        if (CH_ == const_zero) {
          return Result;
        }
        ListBox CF_ = (ListBox)AL4Form.All_descriptors[(int)CH_];
        // Returns -1 when nothing is selected.
        if (CF_.SelectedItems.Count == 0) {
          return const_minus_one;
        }
        // A negative X_From on a single-selection list returns the one selected index directly.
        if (X_From < const_zero && CF_.SelectionMode == SelectionMode.One) {
          return CF_.SelectedIndex;
        }
        // Values below -1 are raised to -1 so the scan starts at index 0. For example, with items
        // 2 and 5 selected, -1 gives 2, 2 gives 5, and 5 gives -1.
        if (X_From < const_minus_one) {
          X_From = const_minus_one;
        }
        for (int iii = (int)X_From  + 1; iii < CF_.Items.Count; iii++) {
          if (iii > X_From && CF_.GetSelected(iii)) {
            return iii;
          }
        }
        Result = const_minus_one;
        return Result;
      }
      // MTH: Create_combo
      public static long M_Create_combo(Ref_obj X_C) {
        long Result = 0;
        Result = M_do_create_combo(((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).F_Handle, X_C);
        return Result;
      }
      // MTH: do_create_combo
      public static long M_do_create_combo(long X_F, Ref_obj X_C) {
        long Result = 0;
        Result = AL4Form.Do_Create_combo((int)X_F, X_C);
        return Result;
      }
      // MTH: Set_combo_items
      public static void M_Set_combo_items(long X_C, string X_V) {
        AL4Form.Do_Set_combo_items((int)X_C, X_V);
      }
      // MTH: Get_combo_count_items
      public static long M_Get_combo_count_items(long X_C) {
        long Result = 0;
        // Handle 0 returns 0. Otherwise, the item count comes from
        // AL4Form.Do_Get_combo_count_items.
        if (X_C == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Get_combo_count_items((int)X_C);
        return Result;
      }
      // MTH: Combo_get_item
      public static string M_Combo_get_item(long X_C, long X_Row) {
        string Result = "";
        Result = AL4Form.Do_Get_combo_item((int)X_C, (int)X_Row);
        return Result;
      }
      // MTH: Combo_set_item
      public static void M_Combo_set_item(long X_C, long X_Row, string X_V)
      {
        AL4Form.Do_Set_combo_item((int)X_C, (int)X_Row, X_V);
      }
      // MTH: Find_combo_item
      public static long M_Find_combo_item(long X_C, string X_F) {
        long Result = 0;
        Result = AL4Form.Do_Find_combo_item((int)X_C, X_F);
        return Result;
      }
      // MTH: Add_combo_item
      public static long M_Add_combo_item(long X_C, string X_A) {
        long Result = 0;
        Result = AL4Form.Do_Add_combo_item((int)X_C, X_A);
        return Result;
      }
      // MTH: Insert_combo_item
      public static void M_Insert_combo_item(long X_C, long X_I, string X_A)
      {
        AL4Form.Do_Insert_combo_item((int)X_C, (int)X_I, X_A);
      }
      // MTH: Get_combo_current_index
      public static long M_Get_combo_current_index(long X_C) {
        long Result = 0;
        // Handle 0 returns 0. Otherwise, the index comes from AL4Form.Do_Get_combo_current_index.
        if (X_C == const_zero) {
          return Result;
        }
        Result = AL4Form.Do_Get_combo_current_index((int)X_C);
        return Result;
      }
      // MTH: Set_combo_current_index
      public static void M_Set_combo_current_index(long X_C, long X_Index)
      {
        AL4Form.Do_Set_combo_current_index((int)X_C, (int)X_Index);
      }
      // MTH: Create_date_picker
      public static long M_Create_date_picker(Ref_obj X_D) {
        long Result = 0;
        Result = M_do_create_datepicker(((C_Form)((C_Control)X_D.Obj).F_Form_.Obj).F_Handle, X_D);
        return Result;
      }
      // MTH: do_create_datepicker
      public static long M_do_create_datepicker(long X_F, Ref_obj X_D) {
        long Result = 0;
        Result = AL4Form.Do_Create_datepicker((int)X_F, X_D);
        return Result;
      }
      // MTH: get_date_picker_date1
      public static double M_get_date_picker_date1(long X_D) {
        double Result = 0;
        DateTimePicker CF_ = (DateTimePicker)AL4Form.All_descriptors[(int)X_D];
        System.DateTime dt_ = CF_.Value;
        // Returns the picker's date, with the time of day dropped, as an OLE Automation day count
        // times 86,400,000, which is milliseconds. For example, a day count of 45000 gives
        // 3,888,000,000,000.
        Result = dt_.Date.ToOADate() * 24d * 3600000d;
        return Result;
      }
      // MTH: do_set_date_picker_date
      public static void M_do_set_date_picker_date(long X_D, double X_Date) {
        DateTimePicker CF_ = (DateTimePicker)AL4Form.All_descriptors[(int)X_D];
        // Reverses M_get_date_picker_date1 by dividing the milliseconds by 24 and by 3,600,000 to
        // get back to an OLE Automation day count.
        CF_.Value = DateTime.FromOADate(X_Date / 24d / 3600000d);
      }
      // MTH: Get_date_picker_text
      public static string M_Get_date_picker_text(long X_D) {
        string Result = "";
        Result = AL4Form.Do_Get_datepicker_text((int)X_D);
        return Result;
      }
      // MTH: Create_progress_bar
      public static long M_Create_progress_bar(Ref_obj X_P) {
        long Result = 0;
        Result = M_do_create_progress(((C_Form)((C_Control)X_P.Obj).F_Form_.Obj).F_Handle, X_P);
        return Result;
      }
      // MTH: do_create_progress
      public static long M_do_create_progress(long X_F, Ref_obj X_P) {
        long Result = 0;
        Result = AL4Form.Do_Create_progress_bar((int)X_F, X_P);
        return Result;
      }
      // MTH: Get_progress_bar_value
      public static long M_Get_progress_bar_value(long X_P) {
        long Result = 0;
        Result = AL4Form.Do_Get_progress_bar_progress((int)X_P);
        return Result;
      }
      // MTH: Set_progress_bar_value
      public static void M_Set_progress_bar_value(long X_P, double X_V)
      {
        // The value is truncated by the int cast, so 42.9 is shown as 42.
        AL4Form.Do_Set_progress_bar_progress((int)X_P, (int)X_V);
      }
      // MTH: Get_progress_bar_maximum
      public static double M_Get_progress_bar_maximum(long X_P) {
        double Result = 0;
        Result = AL4Form.Do_Get_progress_bar_maximum((int)X_P);
        return Result;
      }
      // MTH: Set_progress_bar_maximum
      public static void M_Set_progress_bar_maximum(long X_P, double X_V)
      {
        // The maximum is truncated by the int cast in the same way as the value.
        AL4Form.Do_Set_progress_bar_maximum((int)X_P, (int)X_V);
      }
      // MTH: Popup_menu
      public static void M_Popup_menu(Ref_obj X_F, string X_M) {
        Ref_obj pt_ = C_Geometry.St_point.New();
        try
        {
          // Takes the popup point from the form object's M_Get_popup_point, and the struct is
          // released with Discard_struct in the finally block.
          Object_assign_hard(ref pt_, ((C_Form)X_F.Obj).Do.M_Get_popup_point().Obj);
          pt_.Ref_dec_hard();
          M_do_popup_menu(((C_Form)X_F.Obj).F_Handle, X_M, ((C_Geometry.St_point)pt_.Obj).f_X, ((C_Geometry.St_point)pt_.Obj).f_Y);
        }
        finally
        {
          pt_.Discard_struct();
        }
      }
      // MTH: do_popup_menu
      public static void M_do_popup_menu(long X_F, string X_M, double X_X, double X_Y)
      {
        AL4Form.Do_Popup_menu((int)X_F, X_M, X_X, X_Y);
      }
      // MTH: Create_timer
      public static long M_Create_timer(Ref_obj X_T, long X_Interval, bool X_Active) {
        long Result = 0;
        // The timer is created first, and then its interval and active state are applied through
        // the returned handle, in that order.
        Result = M_do_create_timer(((C_Form)((C_Control)X_T.Obj).F_Form_.Obj).F_Handle, X_T);
        M_Set_timer_interval(Result, X_Interval);
        M_Set_timer_active(Result, X_Active);
        return Result;
      }
      // MTH: do_create_timer
      public static long M_do_create_timer(long X_F, Ref_obj X_T) {
        long Result = 0;
        Result = AL4Form.Do_Create_timer((int)X_F, X_T);
        return Result;
      }
      // MTH: Set_timer_interval
      public static void M_Set_timer_interval(long X_T, long X_V)
      {
        AL4Form.Do_Set_timer_interval((int)X_T, (int)X_V);
      }
      // MTH: Set_timer_active
      public static void M_Set_timer_active(long X_T, bool X_A)
      {
        AL4Form.Do_Set_timer_active((int)X_T, X_A);
      }
      // MTH: Time_BeginPrecision
      public static void M_Time_BeginPrecision(long X_Prec) {
        // Precisions above 1000 are ignored. Both this and M_Time_EndPrecision use that same
        // limit, so a begin and end pair with the same value is either both applied or both
        // skipped.
        if (X_Prec>1000L) {
          return;
        }
        AL4Form.Do_Time_BeginPrecision((int)X_Prec);
      }
      // MTH: Time_EndPrecision
      public static void M_Time_EndPrecision(long X_Prec) {
        if (X_Prec>1000L) {
          return;
        }
        AL4Form.Do_Time_EndPrecision((int)X_Prec);
      }
      // MTH: Process_all_form_messages
      public static void M_Process_all_form_messages(long X_H)
      {
        // Application.DoEvents processes all Windows messages currently in the queue before
        // returning.
        Application.DoEvents();
      }
      // MTH: Get_form_popup_point
      public static Ref_obj M_Get_form_popup_point(long X_F) {
        Ref_obj Result = C_Geometry.St_point.New();
        double X_ = const_zero_real;
        double Y_ = const_zero_real;
        // Reads both coordinates through M_get_form_popup_point1, so handle 0 or an empty slot
        // gives a point at 0,0.
        X_ = M_get_form_popup_point1(X_F, true);
        Y_ = M_get_form_popup_point1(X_F, false);
        Object_assign_hard(ref Result, C_Geometry.St_point.New().Obj);
        ((C_Geometry.St_point)Result.Obj.write).f_X = X_;
        ((C_Geometry.St_point)Result.Obj.write).f_Y = Y_;
        return Result;
      }
      // MTH: get_form_popup_point1
      public static double M_get_form_popup_point1(long X_F, bool X_X) {
        double Result = 0;
        if (X_F == const_zero) {
          return Result;
        }
        AL4Form F = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        if (F == null) {
          return const_zero_real;
        }
        if (X_X) {
          Result = F.Popup_point.X;
        }
        else {
          Result = F.Popup_point.Y;
        }
        return Result;
      }
      // MTH: Set_form_popup_point
      public static void M_Set_form_popup_point(long X_F, double X_Px, double X_Py)
      {
        AL4Form F = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        if (F == null)
        {
          return;
        }
        // The values are stored as floats on the form's Popup_point, which M_get_form_popup_point1
        // reads back.
        F.Popup_point.X = (float)X_Px;
        F.Popup_point.Y = (float)X_Py;
      }
      // MTH: Form_get_mouse_point
      public static Ref_obj M_Form_get_mouse_point(long X_F) {
        Ref_obj Result = C_Geometry.St_point.New();
        double X_ = const_zero_real;
        double Y_ = const_zero_real;
        // Reads both coordinates through M_get_mouse_point, so handle 0 or an empty slot gives a
        // point at 0,0.
        X_ = M_get_mouse_point(X_F, true);
        Y_ = M_get_mouse_point(X_F, false);
        Object_assign_hard(ref Result, C_Geometry.St_point.New().Obj);
        ((C_Geometry.St_point)Result.Obj.write).f_X = X_;
        ((C_Geometry.St_point)Result.Obj.write).f_Y = Y_;
        return Result;
      }
      // MTH: get_mouse_point
      public static double M_get_mouse_point(long X_F, bool X_X) {
        double Result = 0;
        if (X_F == const_zero) {
          return Result;
        }
        AL4Form F = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        if (F == null) {
          return const_zero_real;
        }
        if (X_X) {
          Result = F.Mouse_point.X;
        }
        else {
          Result = F.Mouse_point.Y;
        }
        return Result;
      }
      // MTH: Form_mouse_button
      public static byte M_Form_mouse_button(long X_F) {
        byte Result = 0;
        if (X_F == const_zero) {
          return Result;
        }
        AL4Form F = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        if (F == null) {
          return 0;
        }
        // The form's Mouse_button value is narrowed to a byte. Handle 0 or an empty slot gives 0.
        Result = (byte)F.Mouse_button;
        return Result;
      }
      // MTH: Form_vertical_wheel
      public static double M_Form_vertical_wheel(long X_F) {
        double Result = 0;
        if (X_F == const_zero) {
          return Result;
        }
        AL4Form F = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        if (F == null) {
          return const_zero_real;
        }
        // Returns the vertical wheel value stored on the form. Handle 0 or an empty slot gives 0.
        Result = F.Mouse_wheel_vertical;
        return Result;
      }
      // MTH: Form_horizontal_wheel
      public static double M_Form_horizontal_wheel(long X_F) {
        double Result = 0;
        if (X_F == const_zero) {
          return Result;
        }
        AL4Form F = (AL4Form)AL4Form.All_descriptors[(int)X_F];
        if (F == null) {
          return const_zero_real;
        }
        Result = F.Mouse_wheel_horizontal;
        return Result;
      }
      // MTH: Get_mouse_cursor_position
      public static Ref_obj M_Get_mouse_cursor_position() {
        Ref_obj Result = C_Geometry.St_point.New();
        DynAReal MP_ = new DynAReal();
        double X_ = const_zero_real;
        double Y_ = const_zero_real;
        try
        {
          // Two slots are added first because M_get_mouse_cursor writes to indices 0 and 1 with
          // set_real.
          MP_.Add(const_zero_real);
          MP_.Add(const_zero_real);
          M_get_mouse_cursor(MP_);
          X_ = MP_.get_real(const_zero_int);
          Y_ = MP_.get_real(const_one_int);
          Object_assign_hard(ref Result, C_Geometry.St_point.New().Obj);
          ((C_Geometry.St_point)Result.Obj.write).f_X = X_;
          ((C_Geometry.St_point)Result.Obj.write).f_Y = Y_;
          return Result;
        }
        catch (System.OutOfMemoryException X_40_)
        {
          AL4_system.Any_exception(X_40_);
          if (AL4_system.Recursion_counter > 1)
            throw;
          else
            return C_Geometry.St_point.NoneObj_St_point.hard_link;
        }
        finally
        {
          MP_.Clear();
        }
      }
      // MTH: get_mouse_cursor
      public static void M_get_mouse_cursor(ArrayReal X_MP) {
        // Cursor.Position is in screen coordinates, and each axis is converted with Pixels.
        Point P_ = Cursor.Position;
        X_MP.set_real(const_zero_int, AL4Form.Pixels(P_.X));
        X_MP.set_real(const_one_int, AL4Form.Pixels(P_.Y));
      }
      // MTH: Set_new_mouse_cursor_position
      public static void M_Set_new_mouse_cursor_position(double X_X, double X_Y)
      {
        // Converts with Points, the reverse of M_get_mouse_cursor, so a position read there and
        // written back here lands in the same place.
        Cursor.Position = new Point(AL4Form.Points(X_X), AL4Form.Points(X_Y));
      }
      // MTH: Is_mouse_button_pressed
      public static bool M_Is_mouse_button_pressed(byte X_Button) {
        bool Result = false;
        Result = AL4Form.Is_mouse_button_pressed(X_Button);
        return Result;
      }
      // MTH: Is_keyboard_key_pressed
      public static bool M_Is_keyboard_key_pressed(long X_Key) {
        bool Result = false;
        Result = AL4Form.Is_keyboard_key_pressed((int)X_Key);
        return Result;
      }
      // MTH: Control_click
      public static void M_Control_click(Ref_obj X_C) {
        long FH_ = 0;
        FH_ = ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).F_Handle;
        Control CF_ = (Control)AL4Form.All_descriptors[(int)((C_Control)X_C.Obj).F_Handle];
        // Calls the form's own Control_clicked handler with the control and null event arguments.
        AL4Form FF_ = (AL4Form)AL4Form.All_descriptors[(int)FH_];
        FF_.Control_clicked(CF_, null);
      }
      // MTH: Control_selection_change
      public static void M_Control_selection_change(Ref_obj X_C) {
        Ref_obj ctr_x = C_Control.NoneObj_C_Control.hard_link;
        // Saves the form's current F_sender_ with a hard reference and sets X_C as the sender
        // while M_Notify_sel_change runs. The finally block puts the saved sender back and
        // releases the hard reference even if the notification throws.
        Object_assign_hard(ref ctr_x, ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).F_sender_.Obj);
        try
        {
          Object_assign_weak(ref ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj.write).F_sender_, X_C.Obj);
          C_Form.M_Notify_sel_change(((C_Control)X_C.Obj).F_Form_);
        }
        finally
        {
          Object_assign_weak(ref ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj.write).F_sender_, ctr_x.Obj);
          ctr_x.Ref_dec_hard();
        }
      }
      // MTH: Begin_animation
      public static void M_Begin_animation(long X_H, long X_Count, long X_Interval)
      {
        AL4Form.Do_begin_animation((int)X_H, (int)X_Count, (int)X_Interval);
      }
      // MTH: Get_column_layout
      public static byte M_Get_column_layout(long X_C) {
        byte Result = 0;
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        // Returns the column's layout converted to a byte. The slot is read directly, so X_C must
        // name a live column.
        Result = (byte)CF_.Column_layout;
        return Result;
      }
      // MTH: Get_nested_in
      public static long M_Get_nested_in(long X_C) {
        long Result = 0;
        AL4Column CF_ = (AL4Column)AL4Form.All_descriptors[(int)X_C];
        // Returns the Nested_in value stored on the column. The slot is read directly, so X_C must
        // name a live column.
        Result = CF_.Nested_in;
        return Result;
      }
      // MTH: get_Last_time_activity
      public static double M_get_Last_time_activity() {
        double Result = 0;
        // Returns the last activity time as an OLE Automation date, counted in days with the time
        // of day as the fraction. M_do_Last_time_set stamps it with the current local time.
        Result = Screen_handler.Last_time.ToOADate(); 
        return Result;
      }
      // MTH: do_Last_time_set
      public static void M_do_Last_time_set()
      {
        Screen_handler.Last_time = System.DateTime.Now; 
      }
      static C_AL4_form() {
        // The static constructor runs before any static member of the class is used, so DATA and
        // this counter are set before init_class_C_AL4_form or any M_ method runs.
        First_localize_item_C_AL4_form = 0;
        string[] tmp_5 = new string[] { "" };
        DATA = new FixAStr(tmp_5);
      }
    }
}
