/*
 * Supplies the do-nothing methods class for C_Control, along with the date picker control C_Date
 * and its own methods and do-nothing classes. C_Date objects are built like other AL4 objects: New
 * wires the hard and weak references, resets the inherited control fields and gives each object a
 * fresh bounds rectangle. init_class_C_Date prepares a NONE object and a dummy object that answer
 * through Noneclass_C_Date. Methods_C_Date creates the native picker through C_AL4_form, stores
 * its handle in F_Handle and reads the picker text back by that handle. Its overrides share the
 * global AL4_system recursion counter, so every increment is matched by a decrement in finally.
 */
namespace EvviTor {
/// <summary>
/// Do-nothing methods for the NONE control: numbers come back as 0, strings as empty, flags as
/// false, and setters and event handlers return at once.
/// </summary>
public class Noneclass_C_Control: Methods_C_Control
   {
      // explicit chaining to constructor
      public Noneclass_C_Control(C_Control obj_this) : base(obj_this)
      { return; }


      // do-nothing implementation of Erase
      public override void Erase()
      {}



   // do-nothing implementation of methods:

      public override void M_create_control()
   {}

      public override bool M_visual()
    { return false;}

      public override double M_Left()
    { return 0;}

      public override void M_Set_left( double X_L)
    { return;}

      public override double M_Top()
    { return 0;}

      public override void M_Set_top( double X_T)
    { return;}

      public override void M_Set_offset( double X_X,  double X_Y)
    { return;}

      /// <summary>
      /// Where a method returns a point or rectangle, the NONE St_point or St_rect reference is
      /// returned rather than null, so callers always receive an object reference.
      /// </summary>
      public override AL4.Ref_obj M_Location()
    { return  C_Geometry.St_point.NoneObj_St_point.hard_link;}

      public override double M_Width()
    { return 0;}

      public override void M_Set_width( double X_W)
    { return;}

      public override double M_Actual_width()
    { return 0;}

      public override double M_Height()
    { return 0;}

      public override void M_Set_height( double X_Height_p)
    { return;}

      public override double M_Actual_height()
    { return 0;}

      public override void M_Set_size( double X_New_w,  double X_New_h)
    { return;}

      public override double M_Client_width()
    { return 0;}

      public override double M_Client_height()
    { return 0;}

      public override AL4.Ref_obj M_Bounds()
    { return  C_Geometry.St_rect.NoneObj_St_rect.hard_link;}

      public override AL4.Ref_obj M_Actual_bounds()
    { return  C_Geometry.St_rect.NoneObj_St_rect.hard_link;}

      public override void M_Set_anchor_bottom( bool X_Bott)
    { return;}



      public override void M_call_paint_item()
    { return;}

      public override bool M_Get_hidden()
    { return false;}

      public override void M_set_hidden( bool X_Hidden_state)
    { return;}

      public override bool M_Visible()
    { return false;}

      public override bool M_Get_disabled()
    { return false;}

      public override void M_set_disabled( bool X_D)
    { return;}

      public override bool M_Enabled()
    { return false;}





      public override void M_Set_wrap( bool X_W)
    { return;}



      public override string M_Get_selection()
    { return "";}

      public override void M_Replace_selection( string X_T)
    { return;}

      public override void M_Set_selection( string X_T)
    { return;}

      public override string M_Text()
    { return "";}

      public override string M_Caption()
    { return "";}

      public override void M_Set_caption( string X_Value)
    { return;}

      public override string M_Get_text()
    { return "";}

      public override void M_Set_text( string X_T)
    { return;}

      public override void M_Set_align( byte X_TA)
    { return;}



      public override string M_Get_item( long X_Row,  long X_Col)
    { return "";}

      public override void M_Set_item( long X_Row,  long X_Col,  string X_Value)
    { return;}

      public override long M_Count()
    { return 0;}

      public override long M_Columns_count()
    { return 0;}

      public override void M_Clear()
    { return;}



      public override void M_Set_foreground( long X_C)
    { return;}

      public override void M_Set_background( long X_C)
    { return;}




      public override string M_Get_font_face()
    { return "";}

      public override void M_Set_font_face( string X_F)
    { return;}

      public override double M_Get_font_size()
    { return 0;}

      public override void M_Set_font_size( double X_Value)
    { return;}

      public override string M_Get_font_style()
    { return "";}

      public override void M_Set_font_style( string X_S)
    { return;}

      public override void M_Setup_font( string X_Face,  double X_Size,  string X_Style)
    { return;}

      public override bool M_Is_autosize()
    { return false;}



      public override void M_mouse_move()
    { return;}

      public override void M_mouse_down()
    { return;}

      public override void M_mouse_up()
    { return;}

      public override void M_mouse_double_click()
    { return;}

      public override void M_mouse_wheel()
    { return;}

      public override byte M_mouse_button()
    { return 0;}

      /// <summary>
      /// As with M_Location, the mouse position falls back to the NONE point.
      /// </summary>
      public override AL4.Ref_obj M_mouse()
    { return  C_Geometry.St_point.NoneObj_St_point.hard_link;}

      public override double M_vertical_wheel()
    { return 0;}

      public override double M_horizontal_wheel()
    { return 0;}




      public override void M_Click()
    { return;}

      public override void M_animate( long X_Count,  long X_Interval)
    { return;}

      public override void M_animation()
    { return;}

      public override void M_scrolled()
    { return;}

      public override void M_set_form_sender( AL4.Ref_obj X_Who)
    { return;}




      public override void M_activated()
    { return;}

      public override void M_Suspend()
    { return;}

      public override void M_resume()
    { return;}

      public override void M_do_suspend()
    { return;}

      public override void M_do_resume()
    { return;}

      public override void M_resized()
    { return;}

   } //Noneclass_C_Control







/// <summary>
/// Methods for C_Date; it inherits the control methods and replaces control creation and text
/// reading with date picker calls.
/// </summary>
public class Methods_C_Date : Methods_C_Control
   {
      public C_Date THIS
      {
         get
         {
            // Falls back to the NONE date when no owner is bound, which needs init_class_C_Date to
            // have run first.
            if (This_obj == null) return C_Date.NoneObj_C_Date;

            return (C_Date) This_obj;
         }
      }

      public Methods_C_Date(C_Date obj_this)
      {
         This_obj = obj_this;
      }

      public Methods_C_Date(): base () { }

   public override void M_create_control( )
   {
      // The depth check throws before the counter is raised and outside the try, so this level
      // owes no decrement; the exception goes to the handler of the caller one level up.
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
         throw new AL4.TooDeepRecursionException();
      AL4.AL4_system.Recursion_counter++;
      // The new picker handle is written through write into the inherited F_Handle; M_Get_text
      // reads it back from there.
      try {
         ((C_Control) THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Create_date_picker(THIS.hard_link);
      }
      catch (AL4.TooDeepRecursionException e) {
         AL4.AL4_system.Any_exception(e);
         // Only the outermost guarded call swallows the overflow, because its counter is still 1
         // here until finally runs. Example: call A raises the counter to 1 and call B to 2, then
         // B's callee throws at the depth check. B's catch sees 2 and rethrows, its finally drops
         // the counter to 1, and A's catch sees 1, reports and returns. Exceptions of other types
         // are not caught and pass upward after finally.
         if (AL4.AL4_system.Recursion_counter > 1)  throw;
         return;
      }
      finally {
         AL4.AL4_system.Recursion_counter--;
      }
   } //M_create_control






   public override string M_Get_text( )
   {
   string _result_string = "";
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
         throw new AL4.TooDeepRecursionException();
      AL4.AL4_system.Recursion_counter++;
      try {
         // Reads the picker text through the handle that M_create_control stored; if a recursion
         // overflow is swallowed, the caller gets an empty string instead.
         _result_string = C_AL4_form.M_Get_date_picker_text(((C_Date) THIS.hard_link.Obj).F_Handle);
      return _result_string ;
      }
      catch (AL4.TooDeepRecursionException e) {
         AL4.AL4_system.Any_exception(e);
         if (AL4.AL4_system.Recursion_counter > 1)  throw;
         return "";
      }
      finally {
         AL4.AL4_system.Recursion_counter--;
      }
   } //M_Get_text




   public override void M_Set_text(string X_T)
   {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
         throw new AL4.TooDeepRecursionException();
      AL4.AL4_system.Recursion_counter++;
      try {
      }
      finally {
         AL4.AL4_system.Recursion_counter--;
      }
   } //M_Set_text



}///Methods_C_Date







/// <summary>
/// Date picker control; it adds no fields of its own and relies on the fields inherited from
/// C_Control.
/// </summary>
public class C_Date : C_Control
{
   // fields:


   // localized after actual fields:

   public static int First_localize_item_C_Date = 0;

   // named constants:


   // localized after local named constants:
   // FixAStr constants:
    public static readonly AL4.FixAStr  DATA = new AL4.FixAStr(new[] {""});



   // class declarations:
   public C_Date Write
   {
      get
      {
         return (C_Date) write;
      }
      set
      {
         write = value;
      }
   }


   // ***** ***** ***** ***** ***** create & delete ***** ***** ***** ***** *****
   // ***** ***** ***** ***** ***** create & delete ***** ***** ***** ***** *****

    public static AL4.Ref_obj New()
    {
            // Same wiring as the other AL4 New methods; callers keep the returned hard reference.
            C_Date _New_this = new C_Date();
            _New_this.hard_link =  new AL4.Ref_obj( _New_this, 0); // hard
            _New_this.weak_link =  new AL4.Ref_obj( _New_this, 1); // weak
            _New_this.Write = _New_this;                      // weak write
            _New_this.Do.This_obj = _New_this.weak_link.Obj;    // weak this
         Do_init_fields_simple(_New_this);
            Do_init_fields_not_simple(_New_this);
            return _New_this.hard_link;
    }

   /// <summary>
   /// Resets the plain fields inherited from C_Control; foreground and background start at -1 and
   /// -2 rather than 0.
   /// </summary>
   public static void Do_init_fields_simple(C_Date Result)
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
   /// <summary>
   /// The form starts as the NONE form, and each call allocates a new bounds rectangle, so two date
   /// objects do not share one.
   /// </summary>
   public static void Do_init_fields_not_simple(C_Date Result)
   {
    Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
    Result.F_local_bounds = C_Geometry.St_rect.New();
   }


   /// <summary>
   /// Skips both field initializers, so the form and bounds references stay unset; it is used only
   /// for the NONE and dummy objects.
   /// </summary>
   public static AL4.Ref_obj New_nofields()
   {
      C_Date _New_this = new C_Date();
      _New_this.hard_link =  new AL4.Ref_obj( _New_this, 2); // hard
      _New_this.weak_link =  new AL4.Ref_obj( _New_this, 1); // weak
      _New_this.Write = _New_this;                      // weak write
      _New_this.Do.This_obj = _New_this.weak_link.Obj;    // weak this
      return _New_this.hard_link;
   }

   public static AL4.Ref_obj New_owned( AL4.Ref_obj owner)
   {
      AL4.Ref_obj _New_owned_result = New();
      _New_owned_result.Obj.Owned_by(owner);
      return _New_owned_result;
   }

   // ***** inicialization of local named constants:
   // ***** ***** ***** ***** ***** inits class: ***** ***** ***** ***** *****

   public static void init_class_C_Date()
   {
     // Must run before THIS or NONE_obj_instance read NoneObj_C_Date.
     NoneObj_C_Date = (C_Date) New_nofields().Obj;
     NoneObj_C_Date.hard_link.Count = -1;  //*** protected from deletion:
     NoneObj_C_Date.Is_NONE_object = true;
     DummyObj_C_Date = (C_Date) New_nofields().Obj;
     // Writes made through the NONE date's write field go to the dummy, so the NONE object's own
     // fields stay untouched.
     NoneObj_C_Date.write = DummyObj_C_Date;                     // write dummy
     NoneObj_C_Date.DO  = new Noneclass_C_Date(  NoneObj_C_Date );
     DummyObj_C_Date.DO = new Noneclass_C_Date( DummyObj_C_Date );

   }
   // ***** ***** ***** ***** ***** fields: ***** ***** ***** ***** *****
   // explicit chaining to base class constructor
   public override AL4.AL4_object NONE_base_obj()
   {
      // C_Date derives from C_Control, so its NONE chain continues at the control's NONE object.
      return NoneObj_C_Control;
   }
   // explicit declaration of NONE object
   public static C_Date NoneObj_C_Date ;
   public override AL4.Ref_obj NONE_obj_instance()
   {
      return NoneObj_C_Date.hard_link;
   }
   public static C_Date DummyObj_C_Date;

   // access to methods, no CAST needed
   public Methods_C_Date Do
   {
      get
      {
         return (Methods_C_Date) DO;
      }
   }
	public C_Date() : base()
	{
		// The methods object is bound to this instance here; New later rebinds it to the weak
		// reference's target.
		DO = new Methods_C_Date(this);
	}
} //C_Date



/// <summary>
/// Overrides the three date methods again with do-nothing bodies, so the NONE date neither creates
/// a picker nor touches the recursion counter.
/// </summary>
public class Noneclass_C_Date: Methods_C_Date
   {
      // explicit chaining to constructor
      public Noneclass_C_Date(C_Date obj_this) : base(obj_this)
      { return; }


      // do-nothing implementation of Erase
      public override void Erase()
      {}

   // do-nothing implementation of methods:
      public override void M_create_control()
   {}

      public override string M_Get_text()
    { return "";}

      public override void M_Set_text( string X_T)
    { return;}

   } //Noneclass_C_Date
}
