/*
 * Wraps a native font handle with the face, size, style flags and charset an editor object needs.
 * C_Font holds the data and Methods_C_Font holds its behaviour; calls go through the Do object,
 * which reads fields through hard_link.Obj and writes them through .write. Face, size and style
 * changes become real only when M_Update_handle or M_recreate_handle rebuilds the handle, so
 * callers change the fields first and then refresh. Shared none and dummy instances carry
 * Noneclass method objects, so calls made on a missing font or form do nothing and return empty
 * values.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using C_Native_array_of_system_string = System.Collections.Generic.List<string>;
using C_Text_files                    = System.IO.StreamReader;
using C_Text_writer                   = System.IO.StreamWriter;
using Byte                            = System.Byte;
using Int8                            = System.SByte;
using Int32                           = System.Int32;
using Int16                           = System.Int16;
using Int64                           = System.Int64;
using UInt16                          = System.UInt16;
using UInt32                          = System.UInt32;
using UInt64                          = System.UInt64;
using Single                          = System.Single;
using Double                          = System.Double;
using Extended                        = System.Double;
using C_Native_int                    = System.Int32;

    namespace EvviTor
    {
    /// <summary>
    /// Behaviour object for a C_Font; each font gets one of these as DO and is reached through
    /// THIS.
    /// </summary>
    public class Methods_C_Font : AL4.Methods_AL4_object
    {
    /// <summary>
    /// Falls back to the shared none font when no object is bound, so a call on an unbound method
    /// object works on the none instance rather than throwing on a null cast.
    /// </summary>
    public C_Font THIS
    { 
        get 
        {
            if (This_obj==null)
                return C_Font.NoneObj_C_Font;
            else
                return (C_Font)This_obj;
        }
    }

    /// <summary>
    /// Binds the method object to the font it works on; C_Font's constructor passes itself here.
    /// </summary>
    public Methods_C_Font (C_Font obj_this)
    {
        This_obj = obj_this;
    }

    /// <summary>
    /// Leaves This_obj unset, so THIS returns the none font until a caller binds an object.
    /// </summary>
    public Methods_C_Font ()    {
    }

    //Constructor
    public override void CONSTRUCT( )
    {
        // The base construct runs first, then a handle is built from the face and size already
        // set; M_New_font assigns both before it calls CONSTRUCT.
        base.CONSTRUCT();
        ((C_Font)THIS.hard_link.Obj.write).F_Handle = C_AL4_font.M_Create_font(THIS.hard_link, ((C_Font)THIS.hard_link.Obj).F_Face, ((C_Font)THIS.hard_link.Obj).F_Size);
    }

    //Destructor
    public override void DESTRUCT( )
    {
        // The native handle is released first; if that throws, the finally block still clears the
        // canvas link and runs the base destructor.
        try
        {
            C_AL4_font.M_Destroy_font(((C_Font)THIS.hard_link.Obj).F_Handle);
        }
        finally
        {
           // Drops the canvas reference by pointing it at the none canvas instead of null, so
           // later reads of F_Canvas_ still get a usable object.
           AL4.AL4_object.Object_assign_weak(ref THIS.F_Canvas_, C_Canvas.NoneObj_C_Canvas);
           base.DESTRUCT();
        }
    }

    /// <summary>
    /// Returns a new, separate font rather than changing this one: same face, size and charset,
    /// current styles plus bold.
    /// </summary>
    public virtual AL4.Ref_obj M_Bolded()
    {
        AL4.Ref_obj result = C_Font.NoneObj_C_Font.hard_link;
        // M_New_font already builds the handle from face and size, so the charset and styles below
        // are assigned after that handle exists.
        result = C_Font.M_New_font(((C_Font)THIS.hard_link.Obj).F_Face, ((C_Font)THIS.hard_link.Obj).F_Size);
        ((C_Font)result.Obj.write).F_Charset = ((C_Font)THIS.hard_link.Obj).F_Charset;
        ((C_Font)result.Obj).Do.M_Set_styles(C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Bold, "B")+C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Italic, "I")+C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Underline, "U")+C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Strikeout, "S")+"B");
        // The style string repeats the current letters and then adds "B"; for an italic font that
        // gives "IB". For a font that is already bold it gives "BB", which M_Set_styles reads the
        // same as "B".
        return result;
    }

    /// <summary>
    /// Rebuilds the native handle only when face, size or a style flag differs from the values
    /// recorded at the last rebuild, so calling it after every edit is cheap.
    /// </summary>
    public virtual void M_Update_handle()
    {
        C_Font font = (C_Font)THIS.hard_link.Obj;
        // Reads go through the object and writes through its write target; for the none font the
        // write target is the dummy object, which keeps the shared none instance unchanged.
        C_Font font_write = (C_Font)THIS.hard_link.Obj.write;
        // Size is compared with C_Mathematics.M_Near rather than !=, and charset is not compared
        // at all, so a charset change alone never leads to a rebuild. Example: size going from 10
        // to 12 triggers a rebuild, and a second call right after finds everything equal and does
        // nothing.
        if (font.F_last_Face.Equals(font.F_Face)==false || C_Mathematics.M_Near(font.F_Size, font.F_last_Size)==false || font.F_Bold!=font.F_last_Bold || font.F_Italic!=font.F_last_Italic || font.F_Underline!=font.F_last_Underline || font.F_Strikeout!=font.F_last_Strikeout)
        {
            // The recorded values are updated before the rebuild, so the next call compares
            // against what this rebuild uses.
            font_write.F_last_Bold = font.F_Bold;
            font_write.F_last_Italic = font.F_Italic;
            font_write.F_last_Underline = font.F_Underline;
            font_write.F_last_Strikeout = font.F_Strikeout;
            font_write.F_last_Face = font.F_Face;
            font_write.F_last_Size = font.F_Size;
            // Dispatches through Do, so an override of M_recreate_handle in a subclass of
            // Methods_C_Font is what runs.
            THIS.Do.M_recreate_handle();
        }
    }

    /// <summary>
    /// Replaces the native handle unconditionally; M_Update_handle is the guarded entry point.
    /// </summary>
    public virtual void M_recreate_handle()
    {
        // The old handle is destroyed before the new one is created, so two handles for this font
        // are never held at once.
        C_AL4_font.M_Destroy_font(((C_Font)THIS.hard_link.Obj).F_Handle);
        ((C_Font)THIS.hard_link.Obj.write).F_Handle = C_AL4_font.M_Create_font(THIS.hard_link, ((C_Font)THIS.hard_link.Obj).F_Face, ((C_Font)THIS.hard_link.Obj).F_Size);
    }

    /// <summary>
    /// Sets each style flag by whether its letter appears anywhere in X_S; order and repeats do not
    /// matter. Matching is case-sensitive, and a null X_S throws. Example: "UB" sets bold and
    /// underline and clears italic and strikeout. The "x".Length&gt;0 tests are always true.
    /// </summary>
    public virtual void M_Set_styles(string X_S)
    {
        ((C_Font)THIS.hard_link.Obj.write).F_Bold = "B".Length>0 && 0 <= X_S.IndexOf("B");
        ((C_Font)THIS.hard_link.Obj.write).F_Italic = "I".Length>0 && 0 <= X_S.IndexOf("I");
        ((C_Font)THIS.hard_link.Obj.write).F_Underline = "U".Length>0 && 0 <= X_S.IndexOf("U");
        ((C_Font)THIS.hard_link.Obj.write).F_Strikeout = "S".Length>0 && 0 <= X_S.IndexOf("S");
    }

    /// <summary>
    /// Builds the inverse of M_Set_styles: one letter per set flag, in the fixed order B, I, U, S.
    /// </summary>
    public virtual string M_Get_styles()
    {
        string result = "";
        // Example: with bold and strikeout set the result is "BS"; with no flags set it is "".
        result = ""+C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Bold, "B")+C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Italic, "I")+C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Underline, "U")+C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Strikeout, "S");
        return result;
    }

    /// <summary>
    /// Passes the value to AL4_system.Safe_rest with 256 (Byte.MaxValue+1) as the second argument
    /// and stores the result as the charset.
    /// </summary>
    public virtual void M_Set_charset(long X_C)
    {
        ((C_Font)THIS.hard_link.Obj.write).F_Charset = AL4.AL4_system.Safe_rest(X_C, Byte.MaxValue+1);
    }

    }

    /// <summary>
    /// Data part of a font: the requested face and size, the style flags, and a second set of
    /// last-applied values that M_Update_handle compares against.
    /// </summary>
    public class C_Font : AL4.AL4_object
    {
    /// <summary>
    /// Set to 0 by the static constructor and not used elsewhere here.
    /// </summary>
    public static int First_localize_item_C_Font;
    /// <summary>
    /// Shared placeholder for a missing font; created by init_class_C_Font, which must run before
    /// any method that returns or falls back to it.
    /// </summary>
    public static C_Font NoneObj_C_Font;
    public static C_Font DummyObj_C_Font;

    /// <summary>
    /// Display names for the four style attributes, in the same bold, italic, underline, strikeout
    /// order the style flags use.
    /// </summary>
    public static string[] Names_E_font_attr;
    /// <summary>
    /// Native handle value from C_AL4_font.M_Create_font; 0 until CONSTRUCT runs.
    /// </summary>
    public long F_Handle;
    public string F_Face = "";
    /// <summary>
    /// The F_last_ fields record the values used at the last rebuild in M_Update_handle; they stay
    /// at their defaults until the first rebuild there.
    /// </summary>
    public string F_last_Face = "";
    /// <summary>
    /// Canvas reference: the none canvas after New, null after New_nofields, and reset to the none
    /// canvas on destruct.
    /// </summary>
    public AL4.Ref_obj F_Canvas_;
    public static AL4.FixAStr DATA;
    public double F_Size;
    public double F_last_Size;
    public bool F_last_Bold;
    public bool F_last_Italic;
    public bool F_last_Underline;
    public bool F_last_Strikeout;
    public bool F_Bold;
    public bool F_Italic;
    public bool F_Underline;
    public bool F_Strikeout;
    /// <summary>
    /// Charset as set by M_Set_charset or copied by M_Bolded.
    /// </summary>
    public long F_Charset;

    /// <summary>
    /// Typed view of the write target; on ordinary fonts it is the object itself, on the none font
    /// it is the dummy font.
    /// </summary>
    public C_Font Write
    {
        get
        {
            return (C_Font)write;
        }

        set
        {
            write = value;
        }
    }


    //constructor from object itself
    public static AL4.Ref_obj New()
    {
        // The C_Font constructor has already given the object its Methods_C_Font.
        C_Font Result = new C_Font();
        // The caller receives the hard link and the method object is bound through the weak link,
        // so the method object does not count as an owner.
        Result.hard_link = new AL4.Ref_obj(Result, IS_HARD);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        // A normal object writes to itself; only the none font redirects its writes.
        Result.Write = Result;
        Result.Do.This_obj = Result.weak_link.Obj;
        // Simple fields are reset first, then the fields that hold links to other objects.
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
    }

    //constructor from fields
    public static void Do_init_fields_simple(C_Font Result)
    {
        Result.F_Handle = 0L;
        Result.F_Face = "";
        Result.F_last_Face = "";
        Result.F_Size = 0.0;
        Result.F_last_Size = 0.0;
        Result.F_last_Bold = false;
        Result.F_last_Italic = false;
        Result.F_last_Underline = false;
        Result.F_last_Strikeout = false;
        Result.F_Bold = false;
        Result.F_Italic = false;
        Result.F_Underline = false;
        Result.F_Strikeout = false;
        Result.F_Charset = 0L;
    }

    //constructor from fields
    public static void Do_init_fields_not_simple(C_Font Result)
    {
        // Starts with the none canvas instead of null, the same value DESTRUCT restores.
        Result.F_Canvas_ = C_Canvas.NoneObj_C_Canvas.hard_link;
    }

    //empty constructor
    public static AL4.Ref_obj New_nofields()
    {
        // Skips field initialisation, so F_Canvas_ stays null; init_class_C_Font uses this for the
        // none and dummy fonts.
        C_Font Result = new C_Font();
        // The hard link is created with IS_HARD_EXTERNAL rather than IS_HARD as in New.
        Result.hard_link = new AL4.Ref_obj(Result, IS_HARD_EXTERNAL);
        Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
        Result.Write = Result;
        Result.Do.This_obj = Result.weak_link.Obj;
        return Result.hard_link;
    }

    //local constructor
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    {
        // The font is created with initialised fields and then assigned to the given owner; no
        // handle is created here.
        AL4.Ref_obj result = New();
        // Owned_by is called on the new object, so the owner is recorded before the link is
        // returned.
        result.Obj.Owned_by(owner);
        return result;
    }

    public static void init_class_C_Font()
    { //Initialize
        // The hard link count of -1 and the Is_NONE_object flag mark the none font apart from
        // ordinary fonts.
        NoneObj_C_Font = (C_Font)New_nofields().Obj;
        NoneObj_C_Font.hard_link.Count = -1;
        NoneObj_C_Font.Is_NONE_object = true;
        DummyObj_C_Font = (C_Font)New_nofields().Obj;
        // Writes aimed at the none font land on the dummy font, so the none font itself keeps its
        // initial field values.
        NoneObj_C_Font.write = DummyObj_C_Font;
        // Both placeholders get the no-op method object, so style changes, handle updates and
        // M_Bolded do nothing on them.
        NoneObj_C_Font.DO = new Noneclass_C_Font(NoneObj_C_Font);
        DummyObj_C_Font.DO = new Noneclass_C_Font(DummyObj_C_Font);
    }

    public override AL4.AL4_object NONE_base_obj()
    {
        // Returns null, so there is no base-class none object to fall back to.
        return null;
    }

    public override AL4.Ref_obj NONE_obj_instance()
    {
        // Gives the framework the shared none font for this type.
        return NoneObj_C_Font.hard_link;
    }

    /// <summary>
    /// Typed access to the method object; THIS, CONSTRUCT and the style methods are all reached
    /// through it.
    /// </summary>
    public Methods_C_Font Do
    {
        get
        {
            return (Methods_C_Font)DO;
        }

    }

    public C_Font ()
    {
        // Every font gets its own method object, bound to the instance being built.
        DO = new Methods_C_Font(this);
    }

    public static AL4.Ref_obj M_New_font(string X_F, double X_S)
    {
        // Starts from the none font, then takes a hard reference to a new font, sets face and size
        // through write, and calls CONSTRUCT last because CONSTRUCT builds the handle from those
        // two fields.
        AL4.Ref_obj result = C_Font.NoneObj_C_Font.hard_link;
        //This is static method
        AL4.AL4_object.Object_assign_hard(ref result, New().Obj);
        ((C_Font)result.Obj.write).F_Face = X_F;
        ((C_Font)result.Obj.write).F_Size = X_S;
        ((C_Font)result.Obj).Do.CONSTRUCT();
        return result;
    }

    static C_Font()
    {
        // Static setup only; the none and dummy fonts come from init_class_C_Font, not from here.
        First_localize_item_C_Font = 0;
        // Four quoted names, one per style flag, in the B, I, U, S order used by M_Get_styles.
        Names_E_font_attr = new string[]{"'BOLD'","'ITALIC'","'UNDERLINE'","'STRIKE'"};
        DATA = new AL4.FixAStr(new string[]{""});
    }
    }

    /// <summary>
    /// Method object for the none and dummy fonts: every override does nothing or returns an empty
    /// value.
    /// </summary>
    public class Noneclass_C_Font : Methods_C_Font
    {
        public Noneclass_C_Font(C_Font obj_this): base(obj_this){}

        public override void Erase( )
        {
        }

        /// <summary>
        /// Returns the none font itself rather than a new font, so a bold copy of a missing font is
        /// still missing.
        /// </summary>
        public override AL4.Ref_obj M_Bolded()
        {
            return C_Font.NoneObj_C_Font.hard_link;
        }

        public override void M_Update_handle()
        {
        }

        public override void M_recreate_handle()
        {
        }

        public override void M_Set_styles(string X_S)
        {
        }

        /// <summary>
        /// An empty style string, which M_Set_styles would read as no styles.
        /// </summary>
        public override string M_Get_styles()
        {
            return "";
        }

        public override void M_Set_charset(long X_C)
        {
        }
    }

    /// <summary>
    /// No-op behaviour for a placeholder form: actions do nothing, and queries return false, 0, ""
    /// or the matching none object.
    /// </summary>
    public class Noneclass_C_Form : Methods_C_Form
    {
        public Noneclass_C_Form(C_Form obj_this): base(obj_this){}

        public override void Erase( )
        {
        }

        /// <summary>
        /// The placeholder never reports itself as modal.
        /// </summary>
        public override  bool M_modal()
        {
            return false;
        }

        public override void M_Close()
        {
        }

        public override  long M_Window_handle()
        {
            return 0L;
        }

        public override void M_Show_application_button(bool X_Value)
        {
        }

        public override void M_Set_caption(string X_V)
        {
        }

        public override void M_Set_no_borders(bool X_No_b)
        {
        }

        public override void M_Set_colors(long X_Fore_color, long X_Back_color)
        {
        }

        /// <summary>
        /// Returns the shared none rectangle instead of null, so callers can still read bounds.
        /// </summary>
        public override  AL4.Ref_obj M_Bounds()
        {
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        }

        public override  double M_Left()
        {
            return 0.0;
        }

        public override void M_Set_left(double X_L)
        {
        }

        public override  double M_Top()
        {
            return 0.0;
        }

        public override void M_Set_top(double X_T)
        {
        }

        public override void M_Set_position(double X_L, double X_T, byte X_Options)
        {
        }

        public override  double M_Width()
        {
            return 0.0;
        }

        public override void M_Set_width(double X_W)
        {
        }

        public override  double M_Height()
        {
            return 0.0;
        }

        public override void M_Set_height(double X_H)
        {
        }

        public override void M_Set_size(double X_New_width, double X_New_height, byte X_Options)
        {
        }

        public override void M_Set_size_min(double X_Width, double X_Height)
        {
        }

        public override  double M_Client_width()
        {
            return 0.0;
        }

        public override  double M_Client_height()
        {
            return 0.0;
        }

        public override  AL4.Ref_obj M_Client_pos()
        {
            return C_Geometry.St_point.NoneObj_St_point.hard_link;
        }

        public override void M_Set_client_size(double X_W, double X_H, byte X_Options)
        {
        }

        public override void M_command()
        {
        }

        public override  bool M_accept()
        {
            return false;
        }

        /// <summary>
        /// Returns the none control, so a caller that asks for the sender gets a placeholder
        /// instead of null.
        /// </summary>
        public override  AL4.Ref_obj M_sender()
        {
            return C_Control.NoneObj_C_Control.hard_link;
        }

        public override  string M_sender_alias()
        {
            return "";
        }

        public override  string M_menu_or_sender_alias()
        {
            return "";
        }

        public override void M_activated()
        {
        }

        public override void M_deactivated()
        {
        }

        public override  bool M_Visible()
        {
            return false;
        }

        public override  bool M_Hidden()
        {
            return false;
        }

        public override void M_Show()
        {
        }

        public override void M_Hide()
        {
        }

        public override void M_shown()
        {
        }

        /// <summary>
        /// Returns 0 from the closing query.
        /// </summary>
        public override  byte M_closing()
        {
            return 0;
        }

        public override void M_closed()
        {
        }

        public override void M_message(string X_Text)
        {
        }

        public override  bool M_ask(string X_A)
        {
            return false;
        }

        public override void M_menu_item()
        {
        }

        public override void M_popup_menu(string X_Menu)
        {
        }

        public override  byte M_Column_layout(string X_Alias)
        {
            return 0;
        }

        public override  long M_Columns_count()
        {
            return 0L;
        }

        public override  string M_Column_alias(long X_Index)
        {
            return "";
        }

        public override void M_new_column(string X_Alias, byte X_Layout, AL4.Ref_obj X_Sizes)
        {
        }

        public override void M_initial_column()
        {
        }

        public override  long M_Column_handle(string X_Alias)
        {
            return 0L;
        }

        public override void M_Set_current_column(string X_Alias)
        {
        }

        public override  byte M_Column_controls_layout(string X_Alias)
        {
            return 0;
        }

        public override void M_Set_column_controls_layout(byte X_CL)
        {
        }

        public override  bool M_Column_uses_margins(string X_Alias)
        {
            return false;
        }

        public override  bool M_column_hidden(string X_Alias)
        {
            return false;
        }

        public override  double M_Column_width(string X_Col)
        {
            return 0.0;
        }

        public override void M_Set_column_width_by_alias(string X_Col, double X_New_width)
        {
        }

        public override  double M_Column_height(string X_Col)
        {
            return 0.0;
        }

        public override void M_Set_column_height_by_alias(string X_Col, double X_New_height)
        {
        }

        /// <summary>
        /// Returns the none control as the active control, the same placeholder M_sender returns.
        /// </summary>
        public override  AL4.Ref_obj M_Get_active()
        {
            return C_Control.NoneObj_C_Control.hard_link;
        }

        public override void M_Set_active(AL4.Ref_obj X_C)
        {
        }

        public override void M_click()
        {
        }

        public override void M_mouse_move()
        {
        }

        public override void M_mouse_down()
        {
        }

        public override void M_mouse_up()
        {
        }

        public override void M_mouse_double_click()
        {
        }

        public override  bool M_mouse_wheel()
        {
            return false;
        }

        public override void M_enter()
        {
        }

        public override void M_leave()
        {
        }

        public override void M_paint()
        {
        }

        public override void M_paint_item()
        {
        }

        public override  bool M_paint_skip()
        {
            return false;
        }

        public override void M_Set_default(AL4.Ref_obj X_Def)
        {
        }

        public override void M_Set_cancel(AL4.Ref_obj X_Canc)
        {
        }

        public override  AL4.Ref_obj M_Get_popup_point()
        {
            return C_Geometry.St_point.NoneObj_St_point.hard_link;
        }

        public override  byte M_mouse_button()
        {
            return 0;
        }

        public override  AL4.Ref_obj M_mouse()
        {
            return C_Geometry.St_point.NoneObj_St_point.hard_link;
        }

        public override  double M_vertical_wheel()
        {
            return 0.0;
        }

        public override  byte M_key_down()
        {
            return 0;
        }

        public override  byte M_key_up()
        {
            return 0;
        }

        public override  byte M_key_press()
        {
            return 0;
        }

        public override void M_timer()
        {
        }

        public override void M_moved()
        {
        }

        public override void M_resize()
        {
        }

        public override void M_value_change()
        {
        }

        public override void M_Notify_value_change(AL4.Ref_obj X_C)
        {
        }

        public override void M_selection_change()
        {
        }

        public override  bool M_In_any_change()
        {
            return false;
        }

        public override void M_Any_change()
        {
        }

        public override void M_do_suspend_layout()
        {
        }

        public override void M_Suspend_layout()
        {
        }

        public override void M_resume_layout()
        {
        }

        public override void M_do_resume_layout()
        {
        }

        public override  bool M_disabled()
        {
            return false;
        }

        public override  bool M_hidden_control()
        {
            return false;
        }

        public override void M_scrolled()
        {
        }

        /// <summary>
        /// Returns the none long-operation object, keeping the placeholder pattern for operation
        /// queries as well.
        /// </summary>
        public override  AL4.Ref_obj M_Long_operation()
        {
            return C_Long_operation.NoneObj_C_Long_operation.hard_link;
        }

        public override void M_operation_started(byte X_Kind, AL4.Ref_obj X_Sender)
        {
        }

        public override void M_operation_ended(byte X_Kind)
        {
        }

        public override void M_timer_deactivated(AL4.Ref_obj X_T)
        {
        }

        public override void M_enable(bool X_E)
        {
        }

        public override void M_Save_bounds(string X_App, string X_Section, string X_What)
        {
        }

        public override void M_Restore_bounds(string X_App, string X_Section, string X_What)
        {
        }

        public override  byte M_State()
        {
            return 0;
        }

        public override void M_Set_state(byte X_Value)
        {
        }

        public override void M_ready(string X_Result_to_set)
        {
        }

        /// <summary>
        /// Returns an empty string and shows nothing, whatever parent is passed.
        /// </summary>
        public override  string M_Show_modal(AL4.Ref_obj X_Parent)
        {
            return "";
        }

        public override void M_Get_info()
        {
        }

        public override  string M_version_layout()
        {
            return "";
        }

        public override void M_Invalidate()
        {
        }

        public override void M_decorate_ask_message_dialog(AL4.Ref_obj X_d)
        {
        }

        /// <summary>
        /// The placeholder never reports itself as the main form.
        /// </summary>
        public override  bool M_Is_main_form()
        {
            return false;
        }
    }
}
