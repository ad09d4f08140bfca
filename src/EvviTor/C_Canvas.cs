/*
 * Gives drawing surfaces over a bitmap, a control's paint area or a printer, plus static helpers
 * for colours and units. A canvas comes from M_New_canvas or M_New_paint_canvas, which set the
 * bitmap or control link and then call CONSTRUCT. CONSTRUCT sets default colours, pen width and
 * font, then picks the native handle from the printer handle, the bitmap, or neither.
 * Methods_C_Canvas forwards each drawing call, with the canvas's hard link, to C_AL4_drawing.
 * Noneclass_C_Canvas turns every such call on the NONE and dummy canvases into a no-op, and
 * DESTRUCT frees the handle and drops all links.
 */
using System;
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
    /// <summary>
    /// Derives straight from AL4_object, which is why NONE_base_obj returns null.
    /// </summary>
    public class C_Canvas : AL4_object
    {
        public static int First_localize_item_C_Canvas = 0;

        public static C_Canvas NoneObj_C_Canvas;
        public static C_Canvas DummyObj_C_Canvas;
        /// <summary>
        /// Each Names_ array lists an enumeration's names in the order of its byte values.
        /// M_RGBA_order returns 0, which is the first entry here.
        /// </summary>
        public static string[] Names_E_rgba_order = new string[2] { "'R_G_B'", "'B_G_R'" };
        public static string[] Names_E_system_color = new string[25] { "'ACTIVE_CAPTION'", "'ACTIVE_GRADIENT'", "'ACTIVE_BORDER'", "'ACTIVE_TEXT'", "'BUTTON'", "'BUTTON_TEXT'", "'BUTTON_HIGHLIGHT'", "'BUTTON_SHADOW'", "'DESKTOP'", "'GRAY_TEXT'", "'HELP'", "'HELP_TEXT'", "'INACTIVE_CAPTION'", "'INACTIVE_GRADIENT'", "'INACTIVE_BORDER'", "'INACTIVE_TEXT'", "'MENU'", "'MENU_TEXT'", "'MENU_HIGHLIGHT'", "'SCROLLBAR'", "'WINDOW'", "'WINDOW_TEXT'", "'WINDOW_FRAME'", "'HIGHLIGHT'", "'HIGHLIGHT_TEXT'" };
        public static string[] Names_E_pen_style = new string[2] { "'SOLID_PEN'", "'CLEAR_PEN'" };
        public static string[] Names_E_brush_style = new string[8] { "'SOLID_BRUSH'", "'CLEAR_BRUSH'", "'HORIZONTAL'", "'VERTICAL'", "'DIAGONAL'", "'BDIAGONAL'", "'CROSS'", "'DIAGONAL_CROSS'" };
        /// <summary>
        /// Index order matches the unit bytes that M_Units_convert switches on: 0 points, 1 pixels,
        /// 2 inches, 3 centimetres.
        /// </summary>
        public static string[] Names_E_units = new string[4] { "'POINTS'", "'PIXELS'", "'INCHES'", "'CENTIMETERS'" };
        public static string[] Names_E_quality = new string[3] { "'HIGH'", "'MEDIUM'", "'LOW'" };

        /// <summary>
        /// Assigned with Object_assign_weak, so the canvas does not keep its bitmap alive. The NONE
        /// bitmap stands for no bitmap.
        /// </summary>
        public Ref_obj F_Bitmap_; // C_Bitmap
        /// <summary>
        /// Also held weakly. A non-NONE control makes M_Erase use the paintbox path and leads
        /// CONSTRUCT to leave F_Handle at 0.
        /// </summary>
        public Ref_obj F_Control_; // C_Control
        /// <summary>
        /// Native canvas handle set by CONSTRUCT and passed to M_Destroy_canvas in DESTRUCT. It is
        /// 0 when there is neither a printer nor a bitmap.
        /// </summary>
        public long F_Handle; // INTEGER handle
        public long F_Printer_handle; // INTEGER
        public long F_Foreground; // COLORREF
        public long F_Background; // COLORREF
        public bool F_Alpha; // BOOLEAN enable/disable alpha transparency mode for pen and brush
        public Ref_obj F_Clip; // ST_RECT
        public double F_Pen_width; // REAL
        public byte F_Pen_style; // ENUMERATED BYTE
        public byte F_Brush; // ENUMERATED BYTE
        /// <summary>
        /// Unlike the bitmap and control links, the font is assigned with Object_assign_hard in
        /// both M_Set_font and CONSTRUCT.
        /// </summary>
        public Ref_obj F_Font; // C_Font
        /// <summary>
        /// Byte in Names_E_units order. M_Erase overrides it during the erase and restores it
        /// afterwards.
        /// </summary>
        public byte F_Units; // ENUMERATED BYTE
        public byte F_Quality; // ENUMERATED BYTE

        public static FixAStr DATA = new FixAStr(new string[1] { "" });

        public new C_Canvas Write { get { return (C_Canvas)write; } set { write = value; } }

        public static Ref_obj New() // creates with hard_link = 0
        {
            C_Canvas Result = new C_Canvas();
            Result.hard_link = new Ref_obj(Result, IS_HARD);
            Result.weak_link = new Ref_obj(Result, IS_WEAK);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }

        public static void Do_init_fields_simple(C_Canvas Result)
        {
            Result.F_Handle = 0L;
            // Starts at 0, and neither factory in this file sets it, so CONSTRUCT takes the bitmap
            // or no-handle path for those canvases.
            Result.F_Printer_handle = 0L;
            Result.F_Foreground = 0L;
            Result.F_Background = 0L;
            Result.F_Alpha = false;
            Result.F_Pen_width = 0.0;
            Result.F_Pen_style = 0;
            Result.F_Brush = 0;
            Result.F_Units = 0;
            Result.F_Quality = 0;

        }
        public static void Do_init_fields_not_simple(C_Canvas Result)
        {
            // Pointers start at shared NONE objects, so C_Bitmap, C_Control and C_Font must be
            // initialised before New is called. The clip gets its own fresh rect.
            Result.F_Bitmap_ = C_Bitmap.NoneObj_C_Bitmap.hard_link; // pointer
            Result.F_Control_ = C_Control.NoneObj_C_Control.hard_link; // pointer
            Result.F_Clip = C_Geometry.St_rect.New();
            Result.F_Font = C_Font.NoneObj_C_Font.hard_link; // pointer

        }

        public new static Ref_obj New_nofields() // creates with hard_link = 2
        {
            C_Canvas Result = new C_Canvas();
            // Uses IS_HARD_EXTERNAL and skips field setup, so the NONE and dummy canvases need no
            // other class's NONE object.
            Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
            Result.weak_link = new Ref_obj(Result, IS_WEAK);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }

        public new static Ref_obj New_owned(Ref_obj owner) // creates with hard_link = 0
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }

        public static void init_class_C_Canvas()
        {
            NoneObj_C_Canvas = (C_Canvas)New_nofields().Obj;
            NoneObj_C_Canvas.hard_link.Count = -1; // never destroyed
            NoneObj_C_Canvas.Is_NONE_object = true; // this is constant
            DummyObj_C_Canvas = (C_Canvas)New_nofields().Obj;
            NoneObj_C_Canvas.write = DummyObj_C_Canvas; // trick so I don't get crashes write to none
            // NONE and dummy both use Noneclass_C_Canvas, so drawing on either has no effect.
            NoneObj_C_Canvas.DO = new Noneclass_C_Canvas(NoneObj_C_Canvas);
            DummyObj_C_Canvas.DO = new Noneclass_C_Canvas(DummyObj_C_Canvas);
        }

        public override AL4_object NONE_base_obj()
        {
            return null;
        }

        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Canvas.hard_link;
        } 


        /// *** overriding the base one ****
        public new Methods_C_Canvas Do { get { return (Methods_C_Canvas)DO; } }
        /// ***

        public C_Canvas()
        {
            DO = new Methods_C_Canvas(this);
        }

        public static byte M_RGBA_order()
        {
            // Fixed at 0, the R_G_B entry of Names_E_rgba_order.
            byte result = 0;
            result = 0;
            return result;
        }

        public static long M_System_color(byte X_System)
        {
            long result = 0;
            result = C_AL4_drawing.M_Get_system_color(X_System);
            return result;
        }

        public static long M_Mix(long X_C1, long X_C2)
        {
            long result = 0;
            // Averages two colours. The low three bytes are each masked to an even value, added
            // and shifted right by one, so each byte's carry lands in a cleared bit and no bits
            // leak between channels. For example, 200 and 100 give 150, and 201 and 101 also give
            // 150. The bytes from 24 up are added, shifted left by 23 and masked, which places
            // half their sum in the top byte.
            result = (AL4_system.ShiftRight(((X_C1 & 16711422L) + (X_C2 & 16711422L)), 1) | (AL4_system.ShiftRight(X_C1, 24) + AL4_system.ShiftRight(X_C2, 24) << 23 & -16777216L));
            return result;
        }

        public static long M_Mix_percents(long X_C1, long X_C2, long X_Percents)
        {
            long result = 0;
            long T_B1 = 0;
            long T_B2 = 0;
            long T_G1 = 0;
            long T_G2 = 0;
            long T_R1 = 0;
            long T_R2 = 0;
            long T_A1 = 0;
            long T_A2 = 0;
            // Splits each colour into blue, green, red and alpha bytes and blends each channel as
            // C1*P% + C2*(100-P)%, with integer division. For example, blues 200 and 100 at 25
            // percent give (5000 + 7500) / 100 = 125. A value of 100 yields C1 and 0 yields C2.
            T_B1 = (AL4_system.ShiftRight((X_C1 & 255), 0));
            T_B2 = (AL4_system.ShiftRight((X_C2 & 255), 0));
            T_B1 = (AL4_system.Safe_div_int(((T_B1 * X_Percents) + (T_B2 * (100 - X_Percents))), 100));
            T_G1 = (AL4_system.ShiftRight((X_C1 & 65280), 8));
            T_G2 = (AL4_system.ShiftRight((X_C2 & 65280), 8));
            T_G1 = (AL4_system.Safe_div_int(((T_G1 * X_Percents) + (T_G2 * (100 - X_Percents))), 100));
            T_R1 = (AL4_system.ShiftRight((X_C1 & 16711680), 16));
            T_R2 = (AL4_system.ShiftRight((X_C2 & 16711680), 16));
            T_R1 = (AL4_system.Safe_div_int(((T_R1 * X_Percents) + (T_R2 * (100 - X_Percents))), 100));
            // Alpha is taken from the bits at and above position 24 of each colour.
            T_A1 = (AL4_system.ShiftRight((X_C1 & -16777216), 24));
            T_A2 = (AL4_system.ShiftRight((X_C2 & -16777216), 24));
            T_A1 = (AL4_system.Safe_div_int(((T_A1 * X_Percents) + (T_A2 * (100 - X_Percents))), 100));
            // Channels go back into the same byte positions: blue lowest, then green, red and
            // alpha.
            result = (T_B1 | (T_G1 << 8) | (T_R1 << 16) | (T_A1 << 24));
            return result;
        }

        public static double M_Units_convert(byte X_Dest, byte X_Source, double X_Value)
        {
            double result = 0.0;
            double T_V = 0.0;
            long T_P = 0;
            // Equal units skip conversion and return the value unchanged.
            if (X_Dest == X_Source)
            {
                result = X_Value;
                return result;
            }
            // Every conversion passes through points, held in T_V. A source byte outside 0..3
            // leaves T_V at 0.
            switch (X_Source)
            {
                case 0:
                    {
                        T_V = X_Value;
                        break;
                    }
                case 1:
                    {
                        T_P = 0;
                        T_V = 0.0;
                        // Pixel input is truncated to a whole number before C_AL4_form converts
                        // it, so 10.9 pixels is treated as 10.
                        T_P = (long)System.Math.Truncate(X_Value);
                        T_V = C_AL4_form.M_Pixels(T_P);
                        break;
                    }
                case 2:
                    {
                        T_V = X_Value * 72.0;
                        break;
                    }
                case 3:
                    {
                        // Uses 2.54 cm per inch and 72 points per inch, so 2.54 cm becomes 72
                        // points.
                        T_V = (AL4_system.Safe_div((X_Value), 2.54) * 72.0);
                        break;
                    }
            }
            // Points are then converted to the destination unit, and an unknown destination leaves
            // the result at 0. For example, 2.0 inches to centimetres gives 144 points, then 144 /
            // 72 * 2.54 = 5.08.
            switch (X_Dest)
            {
                case 0:
                    {
                        result = T_V;
                        break;
                    }
                case 1:
                    {
                        // Pixel results are whole numbers, since M_Points_to_pixels returns a
                        // long.
                        result = M_Points_to_pixels(T_V);
                        break;
                    }
                case 2:
                    {
                        result = AL4_system.Safe_div((T_V), 72.0);
                        break;
                    }
                case 3:
                    {
                        result = (AL4_system.Safe_div((T_V), 72.0) * 2.54);
                        break;
                    }
            }
            return result;
        }

        public static long M_Points_to_pixels(double X_P)
        {
            long result = 0;
            result = C_AL4_form.M_Points(X_P);
            return result;
        }

        public static double M_Pixels_to_points(double X_P)
        {
            double result = 0.0;
            long T_I = 0;
            result = 0.0;
            // Fractional pixels are dropped before conversion, as in M_Units_convert.
            T_I = (long)System.Math.Truncate(X_P);
            result = C_AL4_form.M_Pixels(T_I);
            return result;
        }

        public static Ref_obj M_New_canvas(Ref_obj X_B)
        {
            // Z_V1 starts as the NONE canvas and is then swapped for the new object returned to
            // the caller.
            Ref_obj Z_V1 = NoneObj_C_Canvas.hard_link;
            AL4_object.Object_assign_hard(ref Z_V1, New().Obj);
            // The bitmap is linked weakly and the control set to NONE before CONSTRUCT runs.
            // CONSTRUCT reads F_Bitmap_ and so creates a bitmap canvas handle.
            AL4_object.Object_assign_weak(ref ((C_Canvas)Z_V1.Obj.write).F_Bitmap_, X_B.Obj);
            AL4_object.Object_assign_weak(ref ((C_Canvas)Z_V1.Obj.write).F_Control_, C_Control.NoneObj_C_Control.hard_link.Obj);
            ((C_Canvas)Z_V1.Obj).Do.CONSTRUCT();
            return Z_V1;
        }

        public static Ref_obj M_New_paint_canvas(Ref_obj X_C)
        {
            Ref_obj Z_V1 = NoneObj_C_Canvas.hard_link;
            AL4_object.Object_assign_hard(ref Z_V1, New().Obj);
            // Here the bitmap is NONE and the control is set, so CONSTRUCT leaves F_Handle at 0.
            AL4_object.Object_assign_weak(ref ((C_Canvas)Z_V1.Obj.write).F_Bitmap_, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
            AL4_object.Object_assign_weak(ref ((C_Canvas)Z_V1.Obj.write).F_Control_, X_C.Obj);
            ((C_Canvas)Z_V1.Obj).Do.CONSTRUCT();
            return Z_V1;
        }


        /* ** inner class ** */
        public class St_arc : Structure_any
        {
            /// <summary>
            /// An arc described by a bounding rect, a point and a sided flag.
            /// </summary>
            public Ref_obj f_R; // C_Geometry.St_rect
            public Ref_obj f_A; // C_Geometry.St_point
            public bool f_Sided;

            public static St_arc NoneObj_St_arc;
            public static St_arc DummyObj_St_arc;


            public St_arc()
            {
            }

            public override Ref_obj Clone()
            {
                St_arc Result = new St_arc();
                // Structures use IS_WEAK for both links, unlike the IS_HARD hard link a canvas
                // gets.
                Result.hard_link = new Ref_obj(Result, IS_WEAK);
                Result.weak_link = new Ref_obj(Result, IS_WEAK);
                Result.Write = Result;
                // Nested rect and point are cloned, so the copy shares no structure with the
                // original.
                Result.f_R = ((Structure_any)f_R.Obj).Clone();
                Result.f_A = ((Structure_any)f_A.Obj).Clone();
                Result.f_Sided = this.f_Sided;
                return Result.hard_link;
            }

            public new St_arc Write { get { return (St_arc)write; } set { write = value; } }

            public static Ref_obj New()
            {
                St_arc Result = new St_arc();
                Result.hard_link = new Ref_obj(Result, IS_WEAK);
                Result.weak_link = new Ref_obj(Result, IS_WEAK);
                Result.Write = Result;
                Do_init_fields_simple(Result);
                Do_init_fields_not_simple(Result);
                return Result.hard_link;
            }

            public static void Do_init_fields_simple(St_arc Result)
            {
                Result.f_Sided = false; // BOOLEAN
            }
            public static void Do_init_fields_not_simple(St_arc Result)
            {
                Result.f_R = C_Geometry.St_rect.New();
                Result.f_A = C_Geometry.St_point.New();
            }

            public new static Ref_obj New_nofields() // creates with hard_link = 1
            {
                St_arc Result = new St_arc();
                Result.hard_link = new Ref_obj(Result, IS_WEAK);
                Result.weak_link = new Ref_obj(Result, IS_WEAK);
                Result.Write = Result;
                return Result.hard_link;
            }

            public new static Ref_obj New_owned(Ref_obj owner) // creates with hard_link = 1
            {
                Ref_obj Result = New();
                Result.Obj.Owned_by(owner);
                return Result;
            }

            public static void init_class_St_arc()
            {
                // Unlike the canvas, the NONE arc gets no separate method table; only its writes
                // are sent to the dummy.
                NoneObj_St_arc = (St_arc)New_nofields().Obj;
                NoneObj_St_arc.hard_link.Count = -1; // never destroyed
                NoneObj_St_arc.Is_NONE_object = true; // this is constant
                DummyObj_St_arc = (St_arc)New_nofields().Obj;
                NoneObj_St_arc.write = DummyObj_St_arc; // trick so i dont get crashes write to none
            }

            public override AL4_object NONE_base_obj()
            {
                return null;
            }

            public override Ref_obj NONE_obj_instance()
            {
                return NoneObj_St_arc.hard_link;
            } 


        } // St_arc
        /* ** end inner class ** */


    }

    /// <summary>
    /// Method table for the NONE and dummy canvases. Every drawing, transform and font call is
    /// empty, so using a NONE canvas draws nothing.
    /// </summary>
    public class Noneclass_C_Canvas : Methods_C_Canvas
    {

        public Noneclass_C_Canvas(C_Canvas obj_this) : 
            base(obj_this)
        {
        }

        public override void Erase()
        {
        }

        public override void M_Set_font(Ref_obj X_F)
        {
        }

        public override Ref_obj M_Measure(string X_S)
        {
            // Returns the shared NONE rect instead of allocating a new one.
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        }

        public override void M_Erase()
        {
        }

        public override void M_Rect(Ref_obj X_R)
        {
        }

        public override void M_Line(Ref_obj X_P1, Ref_obj X_P2)
        {
        }

        public override void M_Ellipse(Ref_obj X_R)
        {
        }

        public override void M_Poly(ArrayObjHard X_P, bool X_Closed)
        {
        }

        public override void M_Text(Ref_obj X_Point, string X_Text)
        {
        }

        public override void M_Reset_transform()
        {
        }

        public override void M_Offset(double X_Dx, double X_Dy)
        {
        }

        public override void M_Rotate(double X_Angle)
        {
        }

        public override void M_Copy_rect(Ref_obj X_Dest, Ref_obj X_From, Ref_obj X_Source)
        {
        }
    }

    public class Methods_C_Canvas : Methods_AL4_object
    {

        public new C_Canvas THIS
        {
            get
            {
                // A methods object with no This_obj acts on the NONE canvas, whose method table
                // does nothing.
                if (This_obj == null)
                {
                    return C_Canvas.NoneObj_C_Canvas;
                }
                else
                {
                    return (C_Canvas)(This_obj);
                }
            }
        }

        // Constructors:
        public Methods_C_Canvas(C_Canvas obj_this)
        {
            This_obj = obj_this;
        }

        public Methods_C_Canvas()
        {
        }


        // Method definitions:
        public virtual void M_Set_font(Ref_obj X_F) // X_F is C_Font
        {
            // A NONE font is ignored and the current font stays in place.
            if (!(AL4_system.Is_none(X_F)))
            {
                AL4_object.Object_assign_hard(ref ((C_Canvas)THIS.hard_link.Obj.write).F_Font, X_F.Obj);
            }
        }
        public virtual Ref_obj M_Measure(string X_S) // Result is C_Geometry.ST_RECT
        {
            Ref_obj Result = C_Geometry.St_rect.New();
            // Empty text returns the fresh default rect without touching the font.
            if ("".Equals(X_S))
            {
                return Result;
            }
            // Ensure that the handle will be correct:
            ((C_Font)((C_Canvas)THIS.hard_link.Obj).F_Font.Obj).Do.M_Update_handle();
            // The measured rect replaces the fresh one. Ref_dec_hard follows, the same pairing
            // used after each Object_assign_hard of a newly returned object in this file.
            AL4_object.Object_assign_hard(ref Result, C_AL4_drawing.M_String_measure(THIS.hard_link, X_S).Obj);
            Result.Ref_dec_hard();
            return Result;
        }

        public override void CONSTRUCT()
        {
            // Base construction runs first. Then the foreground gets top byte 255 with the other
            // bytes 0, the background gets all four bytes 255, the pen width is set to 1 and a new
            // Arial 10 font is created.
            base.CONSTRUCT();
            ((C_Canvas)THIS.hard_link.Obj.write).F_Foreground = (4278190080L);
            ((C_Canvas)THIS.hard_link.Obj.write).F_Background = (4294967295L);
            ((C_Canvas)THIS.hard_link.Obj.write).F_Pen_width = (1.0);
            AL4_object.Object_assign_hard(ref ((C_Canvas)THIS.hard_link.Obj.write).F_Font, (C_Font.M_New_font("Arial", (10.0))).Obj);
            ((C_Canvas)THIS.hard_link.Obj).F_Font.Ref_dec_hard();
            // Handle source in priority order: a nonzero printer handle, then a non-NONE bitmap,
            // otherwise 0 for a control paint canvas.
            if (((C_Canvas)THIS.hard_link.Obj).F_Printer_handle != 0)
            {
                ((C_Canvas)THIS.hard_link.Obj.write).F_Handle = C_AL4_drawing.M_Create_printer_canvas(THIS.hard_link, ((C_Canvas)THIS.hard_link.Obj).F_Printer_handle);
            }
            else if (!(AL4_system.Is_none(((C_Canvas)THIS.hard_link.Obj).F_Bitmap_)))
            {
                ((C_Canvas)THIS.hard_link.Obj.write).F_Handle = C_AL4_drawing.M_do_Create_bitmap_canvas(THIS.hard_link, ((C_Canvas)THIS.hard_link.Obj).F_Bitmap_);
            }
            else
            {
                ((C_Canvas)THIS.hard_link.Obj.write).F_Handle = 0;
            }
        }

        public override void DESTRUCT()
        {
            // The finally block releases the links and calls base.DESTRUCT even if destroying the
            // native handle throws.
            try
            {
                C_AL4_drawing.M_Destroy_canvas(((C_Canvas)THIS.hard_link.Obj).F_Handle);
            }
            finally
            {
                // Bitmap and control are dropped as weak links, the clip struct is discarded and
                // the font is released as a hard link, all before base destruction.
                AL4_object.Object_assign_weak(ref THIS.F_Bitmap_, C_Bitmap.NoneObj_C_Bitmap);
                AL4_object.Object_assign_weak(ref THIS.F_Control_, C_Control.NoneObj_C_Control);
                THIS.F_Clip.Discard_struct();
                AL4_object.Object_assign_hard(ref THIS.F_Font, C_Font.NoneObj_C_Font);
                base.DESTRUCT();
            }
        }

        public virtual void M_Erase()
        {
            Ref_obj V_Bb = C_Geometry.St_rect.New();
            Ref_obj V_Rect = C_Geometry.St_rect.New();
            try
            
            {
                // Erasing paints with the background colour. The foreground is swapped for it here
                // and restored in the finally block, including on the early returns below.
                long T_C_old = ((C_Canvas)THIS.hard_link.Obj).F_Foreground;
                try
                
                {
                    ((C_Canvas)THIS.hard_link.Obj.write).F_Foreground = (((C_Canvas)THIS.hard_link.Obj).F_Background);
                    // With a control, the area is the paintbox's invalid rect in points (units 0).
                    // Otherwise it is the whole bitmap in pixels (units 1).
                    if (!(AL4_system.Is_none(((C_Canvas)THIS.hard_link.Obj).F_Control_)))
                    {
                        AL4_object.Object_assign_hard(ref V_Bb, ((C_Paintbox)AL4_system.As_obj(((C_Canvas)THIS.hard_link.Obj).F_Control_, C_Paintbox.NoneObj_C_Paintbox.hard_link).Obj).Do.M_Invalid_rect().Obj);
                        V_Bb.Ref_dec_hard();
                        byte T_U1 = 0;
                        T_U1 = ((C_Canvas)THIS.hard_link.Obj).F_Units;
                        try
                        
                        {
                            ((C_Canvas)THIS.hard_link.Obj.write).F_Units = (0);
                            AL4_object.Object_assign_hard(ref V_Rect, C_Geometry.St_rect.New().Obj);
                            // The location is cloned, so V_Rect does not share the paintbox's
                            // point.
                            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)V_Rect.Obj.write).f_Loc, ((Structure_any)((C_Geometry.St_rect)V_Bb.Obj).f_Loc.Obj).Clone().Obj);
                            ((C_Geometry.St_rect)V_Rect.Obj).f_Loc.Ref_dec_hard();
                            ((C_Geometry.St_rect)V_Rect.Obj.write).f_Width = (((C_Geometry.St_rect)V_Bb.Obj).f_Width);
                            ((C_Geometry.St_rect)V_Rect.Obj.write).f_Height = (((C_Geometry.St_rect)V_Bb.Obj).f_Height);
                            // An empty or negative area draws nothing. The finally blocks still
                            // restore units and foreground and discard both rects.
                            if ((((C_Geometry.St_rect)V_Rect.Obj).f_Width <= 0.0) || (((C_Geometry.St_rect)V_Rect.Obj).f_Height <= 0.0))
                            {
                                return;
                            }
                            C_AL4_drawing.M_do_erase(THIS.hard_link, ((C_Geometry.St_point)((C_Geometry.St_rect)V_Rect.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point)((C_Geometry.St_rect)V_Rect.Obj).f_Loc.Obj).f_Y, ((C_Geometry.St_rect)V_Rect.Obj).f_Width, ((C_Geometry.St_rect)V_Rect.Obj).f_Height);
                        }
                        finally
                        {
                            ((C_Canvas)THIS.hard_link.Obj.write).F_Units = (T_U1);
                        }
                    }
                    else
                    {
                        byte T_U2 = 0;
                        T_U2 = ((C_Canvas)THIS.hard_link.Obj).F_Units;
                        try
                        
                        {
                            ((C_Canvas)THIS.hard_link.Obj.write).F_Units = (1);
                            AL4_object.Object_assign_hard(ref V_Rect, C_Geometry.St_rect.New().Obj);
                            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)V_Rect.Obj.write).f_Loc, C_Geometry.M_Pt((0.0), (0.0)).Obj);
                            ((C_Geometry.St_rect)V_Rect.Obj).f_Loc.Ref_dec_hard();
                            ((C_Geometry.St_rect)V_Rect.Obj.write).f_Width = ((((C_Bitmap)((C_Canvas)THIS.hard_link.Obj).F_Bitmap_.Obj).F_Width + 1));
                            ((C_Geometry.St_rect)V_Rect.Obj.write).f_Height = ((((C_Bitmap)((C_Canvas)THIS.hard_link.Obj).F_Bitmap_.Obj).F_Height + 1));
                            if ((((C_Geometry.St_rect)V_Rect.Obj).f_Width <= 1.0) || (((C_Geometry.St_rect)V_Rect.Obj).f_Height <= 1.0))
                            {
                                return;
                            }
                            C_AL4_drawing.M_do_erase(THIS.hard_link, ((C_Geometry.St_point)((C_Geometry.St_rect)V_Rect.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point)((C_Geometry.St_rect)V_Rect.Obj).f_Loc.Obj).f_Y, ((C_Geometry.St_rect)V_Rect.Obj).f_Width, ((C_Geometry.St_rect)V_Rect.Obj).f_Height);
                        }
                        finally
                        {
                            ((C_Canvas)THIS.hard_link.Obj.write).F_Units = (T_U2);
                        }
                    }
                }
                finally
                {
                    ((C_Canvas)THIS.hard_link.Obj.write).F_Foreground = (T_C_old);
                }
            }
            finally
            {
                // Both temporary rects are discarded on every exit path, including the early
                // returns.
                V_Bb.Discard_struct();
                V_Rect.Discard_struct();
            }
        }

        public virtual void M_Rect(Ref_obj X_R)
        {
            // Like M_Line and M_Ellipse, this unpacks the structure into plain numbers for
            // C_AL4_drawing along with the canvas's hard link.
            C_AL4_drawing.M_do_paint_rect(THIS.hard_link, ((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_Y, ((C_Geometry.St_rect)X_R.Obj).f_Width, ((C_Geometry.St_rect)X_R.Obj).f_Height);
        }

        public virtual void M_Line(Ref_obj X_P1, Ref_obj X_P2)
        {
            C_AL4_drawing.M_do_paint_line(THIS.hard_link, ((C_Geometry.St_point)X_P1.Obj).f_X, ((C_Geometry.St_point)X_P1.Obj).f_Y, ((C_Geometry.St_point)X_P2.Obj).f_X, ((C_Geometry.St_point)X_P2.Obj).f_Y);
        }

        public virtual void M_Ellipse(Ref_obj X_R)
        {
            C_AL4_drawing.M_do_paint_ellipse(THIS.hard_link, ((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_Y, ((C_Geometry.St_rect)X_R.Obj).f_Width, ((C_Geometry.St_rect)X_R.Obj).f_Height);
        }

        public virtual void M_Poly(ArrayObjHard X_P, bool X_Closed)
        {
            // Fewer than two points draw nothing. X_Closed is passed straight through to the
            // drawing call.
            if (X_P.Count <= 1)
            {
                return;
            }
            C_AL4_drawing.M_Paint_poly(THIS.hard_link, X_P, X_Closed);
        }

        public virtual void M_Text(Ref_obj X_Point, string X_Text)
        {
            // Empty text returns before the font handle is refreshed.
            if ("".Equals(X_Text))
            {
                return;
            }
            // Ensure that the handle will be correct:
            ((C_Font)((C_Canvas)THIS.hard_link.Obj).F_Font.Obj).Do.M_Update_handle();
            C_AL4_drawing.M_do_paint_text(THIS.hard_link, ((C_Geometry.St_point)X_Point.Obj).f_X, ((C_Geometry.St_point)X_Point.Obj).f_Y, X_Text);
        }

        public virtual void M_Reset_transform()
        {
            // Transform calls only forward to C_AL4_drawing; none of the canvas fields here store
            // transform state.
            C_AL4_drawing.M_Canvas_transform_reset(THIS.hard_link);
        }

        public virtual void M_Offset(double X_Dx, double X_Dy)
        {
            C_AL4_drawing.M_Canvas_transform_offset(THIS.hard_link, X_Dx, X_Dy);
        }

        public virtual void M_Rotate(double X_Angle)
        {
            C_AL4_drawing.M_Canvas_transform_rotate(THIS.hard_link, X_Angle);
        }

        public virtual void M_Copy_rect(Ref_obj X_Dest, Ref_obj X_From, Ref_obj X_Source)
        {
            // The destination, source area and source are handed to C_AL4_drawing as given.
            C_AL4_drawing.M_Canvas_copy_rect(THIS.hard_link, X_Dest, X_From, X_Source);
        }
    }

}
