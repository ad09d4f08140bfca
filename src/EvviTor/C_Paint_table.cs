/*
 * Defines a table control built on the line-painting base class, along with three nested record
 * types for rows, columns and a drawing-state record, and a method set that does nothing for
 * placeholder objects. Every type is built the same way. A factory allocates the object, gives it
 * a hard and a weak reference link and points Write at the object itself. It then fills scalar
 * fields and reference fields in two separate passes. The class initializers for the nested row
 * and column types must run before any table is created, because table field setup reads their
 * NONE placeholders. Behaviour is reached through the Do property.
 */
namespace EvviTor
{
    #pragma warning disable
    /// <summary>
    /// Table control layered over the line painter: it adds row and column lists, selection,
    /// header, grid and shadow settings, and column-resize mouse state.
    /// </summary>
    public class C_Paint_table : C_Paint_lines
    {
        /// <summary>
        /// Hides the base class's counter of the same name; the static constructor sets it to 0.
        /// </summary>
        new public static int
            First_localize_item_C_Paint_table;
        /// <summary>
        /// Hides the base Write property. It casts the shared write field, so on a normal instance
        /// it returns the object itself, while on the NONE placeholder it returns the Dummy object
        /// set up in init_class_C_Paint_table.
        /// </summary>
        new public C_Paint_table Write
        {
            get {return (C_Paint_table) write;}
            set {write = value;}
        }
        /// <summary>
        /// Standard factory: builds the object, wires its links and method object, runs both field
        /// passes and returns the hard link, which is the reference callers should keep.
        /// </summary>
        new public static AL4.Ref_obj New()
        {
            C_Paint_table Result = new C_Paint_table();
            // The hard link is marked IS_HARD here, whereas New_nofields marks it
            // IS_HARD_EXTERNAL; the weak link is IS_WEAK in both.
            Result.hard_link = new AL4.Ref_obj(Result,IS_HARD);
            Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
            Result.Write = Result;
            // The method object gets the object reached through the weak link, so calls made via
            // Do act on this instance.
            Result.Do.This_obj=Result.weak_link.Obj;
            // Scalar fields are filled first, then reference fields. The second pass creates
            // sub-objects and reads other classes' NONE placeholders.
            Do_init_fields_simple((C_Paint_table) Result);
            Do_init_fields_not_simple((C_Paint_table) Result);
            return Result.hard_link;
        }
        new public static void Do_init_fields_simple(C_Paint_table Result)
        {
            // Fields declared by base classes are reset here too, because this static method hides
            // the base versions and sets the whole field set itself.
            Result.F_Alias=(string) "";
            Result.F_Handle=(long) 0;
            Result.F_Parent_column=(string) "";
            Result.F_local_caption=(string) "";
            Result.F_local_hidden=(bool) false;
            Result.F_local_disabled=(bool) false;
            Result.F_local_foreground=(long) 0;
            Result.F_local_background=(long) 0;
            Result.F_local_font_face=(string) "";
            Result.F_local_font_size=(double) 0;
            Result.F_local_font_styles=(string) "";
            Result.F_last_set_w=(double) 0;
            Result.F_last_set_h=(double) 0;
            Result.F_Can_anchor_bottom=(bool) false;
            Result.F_Anchor_bottom=(bool) false;
            Result.F_Wrap=(bool) false;
            // Foreground and background start at the distinct negative values -1 and -2 rather
            // than at 0.
            Result.F_Foreground=(long) (-1);
            Result.F_Background=(long) (-2);
            Result.F_Custom_background=(bool) false;
            Result.F_stop_handling=(bool) false;
            Result.F_debug_suspend=(long) 0;
            Result.F_Has_vertical_scroll=(bool) false;
            Result.F_Has_horizontal_scroll=(bool) false;
            Result.F_Can_focus=(bool) false;
            Result.F_options=(string) "";
            Result.F_Handle_tab=(bool) true;
            Result.F_Invalidated=(bool) false;
            Result.F_need_repaint=(bool) false;
            Result.F_detect_if_scharp=(bool) false;
            Result.F_yes_is_c_sharp=(bool) false;
            Result.F_Content_width=(double) 0;
            Result.F_Content_height=(double) 0;
            // Line height starts at 1 rather than 0, and line width (below) at 1000.
            Result.F_Line_height=(double) 1;
            Result.F_h_scroll_set=(double) 0;
            Result.F_v_scroll_set=(double) 0;
            Result.F_Buffer_oversize_w=(long) 0;
            Result.F_Buffer_oversize_h=(long) 0;
            Result.F_in_paint=(bool) false;
            Result.F_Cursor=(byte) 0;
            Result.F_Pan_content=(bool) false;
            Result.F_Indicate_pan=(bool) false;
            Result.F_is_mouse_down=(bool) false;
            Result.F_is_panning=(bool) false;
            Result.F_prev_period=(double) 0;
            Result.F_event_count=(long) 0;
            Result.F_frames_rest=(long) 0;
            Result.F_Line_width=(double) 1000;
            Result.F_Lines_count=(long) 0;
            // Current line starts at -1, so row 0 is not the initial current line.
            Result.F_current_line=(long) (-1);
            Result.F_Caret_offset=(double) 0;
            Result.F_Caret_width=(double) 0.1;
            Result.F_Caret_height=(double) 0;
            Result.F_caret_provided=(bool) false;
            Result.F_Virtual=(bool) false;
            Result.F_Show_header=(bool) true;
            Result.F_Hidden_col=(long) 0;
            Result.F_Current_subitem=(long) 0;
            Result.F_Shadow=(long) 4278190080;
            Result.F_Offset_shadow=(double) 0;
            Result.F_Shadow_both_sides=(bool) false;
            Result.F_Grid_color=(long) 4278190080;
            Result.F_Grids=(bool) true;
            Result.F_Gradient=(bool) true;
            Result.F_Multiselect=(bool) false;
            Result.F_Can_select=(bool) true;
            Result.F_Resize_columns=(bool) true;
            Result.F_down_y=(long) 0;
            Result.F_want_resize_col=(bool) false;
            // The column being resized also starts at -1, so column 0 is not the initial value.
            Result.F_resizing_col=(long) (-1);
            Result.F_want_sel=(bool) false;
            Result.F_want_unsel=(bool) false;
            Result.F_cursor_we=(bool) false;
            Result.F_last_y=(double) 0;
            Result.F_last_x=(double) 0;
        }
        new public static void Do_init_fields_not_simple(C_Paint_table Result)
        {
            // Form, buffer and canvas start as their classes' NONE placeholder links, while each
            // geometry and time structure below gets its own fresh instance.
            Result.F_Form_=(AL4.Ref_obj) C_Form.NoneObj_C_Form.hard_link;
            Result.F_local_bounds=(AL4.Ref_obj) C_Geometry.St_rect.New();
            Result.F_invalid_rect=(AL4.Ref_obj) C_Geometry.St_rect.New();
            Result.F_buffer=(AL4.Ref_obj) C_Bitmap.NoneObj_C_Bitmap.hard_link;
            Result.F_Canvas=(AL4.Ref_obj) C_Canvas.NoneObj_C_Canvas.hard_link;
            Result.F_clip_next=(AL4.Ref_obj) C_Geometry.St_rect.New();
            Result.F_pos_start=(AL4.Ref_obj) C_Geometry.St_point.New();
            Result.F_start_loc=(AL4.Ref_obj) C_Geometry.St_point.New();
            Result.F_start=(AL4.Ref_obj) C_Date_time.St_date_time.New();
            Result.F_Pan_position=(AL4.Ref_obj) C_Geometry.St_point.New();
            Result.F_prev_time=(AL4.Ref_obj) C_Date_time.St_date_time.New();
            Result.F_prev_pos=(AL4.Ref_obj) C_Geometry.St_point.New();
            Result.F_last_time=(AL4.Ref_obj) C_Date_time.St_date_time.New();
            Result.F_last_pos=(AL4.Ref_obj) C_Geometry.St_point.New();
            Result.F_want_move=(AL4.Ref_obj) C_Geometry.St_point.New();
            // Reads NoneObj_St_table_row.hard_link. If init_class_St_table_row has not run yet,
            // that static is still null and this line throws NullReferenceException. The column
            // list below has the same dependence on init_class_St_column.
            Result.F_Items=new AL4.DynAObjHard(
            C_Paint_table.St_table_row.NoneObj_St_table_row.hard_link);
            Result.F_Column=new AL4.DynAObjHard(
            C_Paint_table.St_column.NoneObj_St_column.hard_link);
            // Each table gets its own drawing record, and that record's New also allocates its
            // rectangle.
            Result.F_Drawing=(AL4.Ref_obj) C_Paint_table.St_drawing_item.New();
            Result.F_Current_row=new AL4.DynAStr();
            Result.F_Selection=new AL4.DynAInt();
            Result.F_down_pos=(AL4.Ref_obj) C_Geometry.St_point.New();
        }
        /// <summary>
        /// Wires links and the method object like New but runs neither field pass, so fields keep
        /// whatever the constructors left. init_class_C_Paint_table uses it to build the
        /// placeholders.
        /// </summary>
        new public static AL4.Ref_obj New_nofields()
        {
            C_Paint_table Result = new C_Paint_table();
            Result.hard_link = new AL4.Ref_obj(Result,IS_HARD_EXTERNAL);
            Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
            Result.Write = Result;
            Result.Do.This_obj=Result.weak_link.Obj;
            return Result.hard_link;
        }
        /// <summary>
        /// Same as New, then registers the new object as owned by the given owner through Owned_by.
        /// </summary>
        new public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
        {
            AL4.Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }
        /// <summary>
        /// Builds the two placeholder instances. NONE is flagged as the NONE object with its hard
        /// link count set to -1, and Dummy is a second bare instance that receives NONE's writes.
        /// </summary>
        new public static void init_class_C_Paint_table()
        {
            NoneObj_C_Paint_table = (C_Paint_table) New_nofields().Obj;
            NoneObj_C_Paint_table.hard_link.Count=-1;
            NoneObj_C_Paint_table.Is_NONE_object=true;
            DummyObj_C_Paint_table = (C_Paint_table) New_nofields().Obj;
            // Because the Write getter returns this field, assignments made through
            // NoneObj_C_Paint_table.Write land on the Dummy object instead of the NONE object.
            NoneObj_C_Paint_table.write=DummyObj_C_Paint_table;
            // Both placeholders swap the real method object, given by the constructor, for
            // Noneclass_C_Paint_table, so every method called through their Do is a no-op or
            // returns 0 or an empty string.
            NoneObj_C_Paint_table.DO=new Noneclass_C_Paint_table(NoneObj_C_Paint_table);
            DummyObj_C_Paint_table.DO=new Noneclass_C_Paint_table(
            DummyObj_C_Paint_table);
        }
        /// <summary>
        /// The NONE object one level up the class chain is the line painter's placeholder.
        /// </summary>
        public override AL4.AL4_object NONE_base_obj()
        {
            return C_Paint_lines.NoneObj_C_Paint_lines;
        }
        public override AL4.Ref_obj NONE_obj_instance()
        {
            // Every instance reports the same shared NONE link for this class.
            return NoneObj_C_Paint_table.hard_link;
        }
        new public Methods_C_Paint_table Do
        {
            get{return (Methods_C_Paint_table) DO;}
        }
        /// <summary>
        /// Every instance, placeholders included, starts with a real Methods_C_Paint_table; only
        /// init_class_C_Paint_table replaces it for NONE and Dummy.
        /// </summary>
        public C_Paint_table()
        {
            DO = new Methods_C_Paint_table(this);
        }
        public static C_Paint_table
            NoneObj_C_Paint_table,
            DummyObj_C_Paint_table;
        /// <summary>
        /// Row record holding one string per subitem plus a reference to attached data, which
        /// starts as the base NONE object.
        /// </summary>
        public class St_table_row : AL4.Structure_any
        {
            public AL4.DynAStr
                f_Subitems;
            public AL4.Ref_obj
                f_Data_;
            public St_table_row()
            {
                f_Subitems = new AL4.DynAStr();
            }
            /// <summary>
            /// Clone builds a new row with both links marked IS_WEAK, like New, and fills each
            /// field from this row.
            /// </summary>
            public override AL4.Ref_obj Clone()
            {
                C_Paint_table.St_table_row Result = new C_Paint_table.St_table_row();
        
            Result.hard_link  = new AL4.Ref_obj(Result,IS_WEAK);
            Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
            Result.Write = Result;
        // The clone's subitem array comes from Clone_array on this row's array rather than reusing
        // the same array reference.
        Result.f_Subitems=(AL4.DynAStr) f_Subitems.Clone_array();
        // The data slot is first set to the NONE instance of the data object's own class. It is
        // then filled through Object_assign_weak from the original's data object, so the data
        // object is not itself cloned.
        Result.f_Data_=f_Data_.Obj.NONE_obj_instance();
        AL4.AL4_object.Object_assign_weak(ref Result.f_Data_,f_Data_.Obj);
            
                return Result.hard_link;
            }
            new public C_Paint_table.St_table_row Write
            {
                get {return (C_Paint_table.St_table_row) write;}
                set {write = value;}
            }
            /// <summary>
            /// Unlike C_Paint_table.New, the nested records mark both their hard and weak links
            /// IS_WEAK.
            /// </summary>
            new public static AL4.Ref_obj New()
            {
                C_Paint_table.St_table_row Result = new C_Paint_table.St_table_row();
                Result.hard_link  = new AL4.Ref_obj(Result,IS_WEAK);
                Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
                Result.Write = Result;
                Do_init_fields_simple((C_Paint_table.St_table_row) Result);
                Do_init_fields_not_simple((C_Paint_table.St_table_row) Result);
                return Result.hard_link;
            }
            new public static void Do_init_fields_simple(C_Paint_table.St_table_row Result)
            {
            }
            new public static void Do_init_fields_not_simple(C_Paint_table.St_table_row Result)
            {
                // The constructor already created a subitem array; this pass assigns another
                // fresh, empty one.
                Result.f_Subitems=new AL4.DynAStr();
                Result.f_Data_=AL4.AL4_object.NoneObj_AL4_object.hard_link;
            }
            new public static AL4.Ref_obj New_nofields()
            {
                C_Paint_table.St_table_row Result = new C_Paint_table.St_table_row();
                Result.hard_link  = new AL4.Ref_obj(Result,IS_WEAK);
                Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
                Result.Write = Result;
                return Result.hard_link;
            }
            new public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
            {
                AL4.Ref_obj Result = New();
                Result.Obj.Owned_by(owner);
                return Result;
            }
            /// <summary>
            /// Sets up NONE and Dummy rows the same way as the table class does. No method object
            /// is assigned, since records have no Do property here.
            /// </summary>
            new public static void init_class_St_table_row()
            {
                NoneObj_St_table_row = (C_Paint_table.St_table_row) New_nofields().Obj;
                // A count of -1 on the hard link is the same marker the other NONE placeholders in
                // this file get.
                NoneObj_St_table_row.hard_link.Count=-1;
                NoneObj_St_table_row.Is_NONE_object=true;
                DummyObj_St_table_row = (C_Paint_table.St_table_row) New_nofields().Obj;
                NoneObj_St_table_row.write=DummyObj_St_table_row;
            }
            public static C_Paint_table.St_table_row
                NoneObj_St_table_row,
                DummyObj_St_table_row;
            /// <summary>
            /// Records return null here, having no base-class NONE object to fall back to.
            /// </summary>
            public override AL4.AL4_object NONE_base_obj()
            {
                return null;
            }
            public override AL4.Ref_obj NONE_obj_instance()
            {
                return NoneObj_St_table_row.hard_link;
            }
        }

        /// <summary>
        /// Column description made of a caption, a width and a one-byte alignment code, all zero or
        /// empty by default.
        /// </summary>
        public class St_column : AL4.Structure_any
        {
            public string
                f_Caption;
            public double
                f_Width;
            public byte
                f_Align;
            public St_column()
            {
                f_Caption = "";
            }
            /// <summary>
            /// Clone copies the three scalar fields into a new record. Sharing the caption string
            /// is harmless because .NET strings are immutable.
            /// </summary>
            public override AL4.Ref_obj Clone()
            {
                C_Paint_table.St_column Result = new C_Paint_table.St_column();
        
            Result.hard_link  = new AL4.Ref_obj(Result,IS_WEAK);
            Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
            Result.Write = Result;
        Result.f_Caption=f_Caption;
        Result.f_Width=f_Width;
        Result.f_Align=f_Align;
            
                return Result.hard_link;
            }
            new public C_Paint_table.St_column Write
            {
                get {return (C_Paint_table.St_column) write;}
                set {write = value;}
            }
            new public static AL4.Ref_obj New()
            {
                C_Paint_table.St_column Result = new C_Paint_table.St_column();
                Result.hard_link  = new AL4.Ref_obj(Result,IS_WEAK);
                Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
                Result.Write = Result;
                Do_init_fields_simple((C_Paint_table.St_column) Result);
                Do_init_fields_not_simple((C_Paint_table.St_column) Result);
                return Result.hard_link;
            }
            new public static void Do_init_fields_simple(C_Paint_table.St_column Result)
            {
                Result.f_Caption=(string) "";
                Result.f_Width=(double) 0;
                Result.f_Align=(byte) 0;
            }
            new public static void Do_init_fields_not_simple(C_Paint_table.St_column Result)
            {
            }
            new public static AL4.Ref_obj New_nofields()
            {
                C_Paint_table.St_column Result = new C_Paint_table.St_column();
                Result.hard_link  = new AL4.Ref_obj(Result,IS_WEAK);
                Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
                Result.Write = Result;
                return Result.hard_link;
            }
            new public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
            {
                AL4.Ref_obj Result = New();
                Result.Obj.Owned_by(owner);
                return Result;
            }
            new public static void init_class_St_column()
            {
                NoneObj_St_column = (C_Paint_table.St_column) New_nofields().Obj;
                NoneObj_St_column.hard_link.Count=-1;
                NoneObj_St_column.Is_NONE_object=true;
                DummyObj_St_column = (C_Paint_table.St_column) New_nofields().Obj;
                NoneObj_St_column.write=DummyObj_St_column;
            }
            public static C_Paint_table.St_column
                NoneObj_St_column,
                DummyObj_St_column;
            public override AL4.AL4_object NONE_base_obj()
            {
                return null;
            }
            public override AL4.Ref_obj NONE_obj_instance()
            {
                return NoneObj_St_column.hard_link;
            }
        }

        /// <summary>
        /// Rows and columns are hard-reference lists, each constructed with its record type's NONE
        /// link.
        /// </summary>
        public AL4.DynAObjHard
            F_Items,
            F_Column;
        public bool
            F_Virtual;
        public bool
            F_Show_header;
        /// <summary>
        /// Hidden column index, initialised to 0 with the other scalars.
        /// </summary>
        public long
            F_Hidden_col;
        public AL4.Ref_obj
            F_Drawing;
        public long
            F_Current_subitem;
        /// <summary>
        /// String list for the current row, created empty for each table.
        /// </summary>
        public AL4.DynAStr
            F_Current_row;
        public long
            F_Shadow;
        public double
            F_Offset_shadow;
        public bool
            F_Shadow_both_sides;
        public long
            F_Grid_color;
        public bool
            F_Grids;
        public bool
            F_Gradient;
        /// <summary>
        /// Integer list used for selection, created empty for each table.
        /// </summary>
        public AL4.DynAInt
            F_Selection;
        public bool
            F_Multiselect;
        public bool
            F_Can_select;
        public bool
            F_Resize_columns;
        /// <summary>
        /// Scratch record for a single drawing step: item and column indexes, fill and erase flags,
        /// a rectangle and a background value.
        /// </summary>
        public class St_drawing_item : AL4.Structure_any
        {
            public bool
                f_Fill;
            public long
                f_Item;
            public long
                f_Column;
            public bool
                f_Before;
            public bool
                f_Erase_r;
            public AL4.Ref_obj
                f_Rect;
            public long
                f_Background_right;
            /// <summary>
            /// The constructor leaves f_Rect null. Only New's second pass gives it a rectangle;
            /// New_nofields, which builds the placeholders, does not.
            /// </summary>
            public St_drawing_item()
            {
            }
            public override AL4.Ref_obj Clone()
            {
                C_Paint_table.St_drawing_item Result = new C_Paint_table.St_drawing_item();
        
            Result.hard_link  = new AL4.Ref_obj(Result,IS_WEAK);
            Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
            Result.Write = Result;
        Result.f_Fill=f_Fill;
        Result.f_Item=f_Item;
        Result.f_Column=f_Column;
        Result.f_Before=f_Before;
        Result.f_Erase_r=f_Erase_r;
        // Unlike the row record's data reference, the rectangle is duplicated through
        // Structure_any.Clone, so the copy gets its own rectangle.
        Result.f_Rect=((AL4.Structure_any) f_Rect.Obj).Clone();
        Result.f_Background_right=f_Background_right;
            
                return Result.hard_link;
            }
            new public C_Paint_table.St_drawing_item Write
            {
                get {return (C_Paint_table.St_drawing_item) write;}
                set {write = value;}
            }
            new public static AL4.Ref_obj New()
            {
                C_Paint_table.St_drawing_item Result = new C_Paint_table.St_drawing_item();
                Result.hard_link  = new AL4.Ref_obj(Result,IS_WEAK);
                Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
                Result.Write = Result;
                Do_init_fields_simple((C_Paint_table.St_drawing_item) Result);
                Do_init_fields_not_simple((C_Paint_table.St_drawing_item) Result);
                return Result.hard_link;
            }
            new public static void Do_init_fields_simple(C_Paint_table.St_drawing_item Result)
            {
                Result.f_Fill=(bool) false;
                Result.f_Item=(long) 0;
                Result.f_Column=(long) 0;
                Result.f_Before=(bool) false;
                Result.f_Erase_r=(bool) false;
                Result.f_Background_right=(long) 0;
            }
            new public static void Do_init_fields_not_simple(C_Paint_table.St_drawing_item Result)
            {
                // A fresh rectangle per record, created through the geometry type's own factory.
                Result.f_Rect=(AL4.Ref_obj) C_Geometry.St_rect.New();
            }
            new public static AL4.Ref_obj New_nofields()
            {
                C_Paint_table.St_drawing_item Result = new C_Paint_table.St_drawing_item();
                Result.hard_link  = new AL4.Ref_obj(Result,IS_WEAK);
                Result.weak_link = new AL4.Ref_obj(Result,IS_WEAK);
                Result.Write = Result;
                return Result.hard_link;
            }
            new public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
            {
                AL4.Ref_obj Result = New();
                Result.Obj.Owned_by(owner);
                return Result;
            }
            /// <summary>
            /// Same placeholder setup as the row and column records: NONE is flagged and given
            /// count -1, and its writes are redirected to Dummy.
            /// </summary>
            new public static void init_class_St_drawing_item()
            {
                NoneObj_St_drawing_item = (C_Paint_table.St_drawing_item) New_nofields().Obj;
                NoneObj_St_drawing_item.hard_link.Count=-1;
                NoneObj_St_drawing_item.Is_NONE_object=true;
                DummyObj_St_drawing_item = (C_Paint_table.St_drawing_item) New_nofields().Obj;
                NoneObj_St_drawing_item.write=DummyObj_St_drawing_item;
            }
            public static C_Paint_table.St_drawing_item
                NoneObj_St_drawing_item,
                DummyObj_St_drawing_item;
            public override AL4.AL4_object NONE_base_obj()
            {
                return null;
            }
            public override AL4.Ref_obj NONE_obj_instance()
            {
                return NoneObj_St_drawing_item.hard_link;
            }
        }

        /// <summary>
        /// Column-resize and selection flags set by mouse handling; all start false, and
        /// F_resizing_col starts at -1.
        /// </summary>
        public bool
            F_want_resize_col;
        public long
            F_resizing_col;
        public bool
            F_want_sel,
            F_want_unsel;
        public bool
            F_cursor_we;
        /// <summary>
        /// Mouse-down point, created fresh in the reference-field pass.
        /// </summary>
        public AL4.Ref_obj
            F_down_pos;
        /// <summary>
        /// Last pointer coordinates, both starting at 0.
        /// </summary>
        public double
            F_last_y,
            F_last_x;
        public long
            F_down_y;
        /// <summary>
        /// Static string table shared by all instances, built once in the static constructor.
        /// </summary>
        static public AL4.FixAStr DATA;
        /// <summary>
        /// Runs once before the class is first used. It resets the localisation counter to 0 and
        /// wraps a one-element literal array in a FixAStr.
        /// </summary>
        static C_Paint_table()
        {
            First_localize_item_C_Paint_table=0;
            string[] DATA_literal = new string[1]{""};
            DATA = new AL4.FixAStr(DATA_literal);
        }
    }

    /// <summary>
    /// Method set installed on the NONE and Dummy table objects: every override ignores its
    /// arguments and either does nothing or returns 0 or an empty string.
    /// </summary>
    public class Noneclass_C_Paint_table : Methods_C_Paint_table
    {
        /// <summary>
        /// Passes the placeholder object to the base method class, the same way a real instance's
        /// constructor does.
        /// </summary>
        public Noneclass_C_Paint_table(C_Paint_table obj_this) : base( obj_this ) {}
        public override void Erase() {}
        /// <summary>
        /// Counts and indexes report 0, so code that loops over a placeholder table's rows runs
        /// zero times.
        /// </summary>
        public override long M_Count() {return 0 /* Dummy value */;}
        public override void M_Set_lines_count(long X_New_count) {}
        /// <summary>
        /// Cell lookups on a placeholder return an empty string for any row and column.
        /// </summary>
        public override string M_Get_item(long X_Row,long X_Col) {return "" /* Dummy value */;}
        public override string M_(long X_Item,long X_Subitem) {return "" /* Dummy value */;}
        public override void M_Set_subitem(long X_Item,long X_Subitem,string X_Value) {}
        public override void M_Clear() {}
        public override void M_adjust_view_area() {}
        public override void M_Set_show_header(bool X_Show) {}
        public override void M_Set_hidden_col(long X_N) {}
        public override void M_before_paint() {}
        public override void M_do_get_info(long X_subitem) {}
        /// <summary>
        /// Drawing calls on a placeholder paint nothing.
        /// </summary>
        public override void M_draw_cells(double X_Y,bool X_Is_fill) {}
        public override void M_draw_one_cell(double X_x,double X_Y,long X_i,bool X_Is_fill) {}
        public override void M_gradient_ending(double X_x,long X_i,double X_Y) {}
        /// <summary>
        /// Selection and mouse events on a placeholder change no state.
        /// </summary>
        public override void M_Select(long X_Row,bool X_Do_select) {}
        public override void M_Reset_sel() {}
        public override void M_mouse_down() {}
        public override void M_mouse_up() {}
        public override void M_mouse_double_click() {}
        public override void M_mouse_move() {}
        public override void M_do_mouse_move(AL4.Ref_obj X_mouse_pos) {}
        /// <summary>
        /// Geometry queries such as visible lines and line, row or column at a coordinate all
        /// report 0 rather than -1.
        /// </summary>
        public override long M_Lines_visible() {return 0 /* Dummy value */;}
        public override long M_Current() {return 0 /* Dummy value */;}
        public override void M_Set_current_line(long X_New_line) {}
        public override void M_Set_cur_line(long X_New_line,bool X_Clear_sel) {}
        public override double M_Position_current_line() {return 0 /* Dummy value */;}
        public override long M_Line_at(double X_Y) {return 0 /* Dummy value */;}
        public override long M_Row_at(double X_Y) {return 0 /* Dummy value */;}
        public override long M_Column_at(double X_X) {return 0 /* Dummy value */;}
        /// <summary>
        /// Key input sent to a placeholder table is ignored.
        /// </summary>
        public override void M_Handle_key(AL4.Ref_obj X_Key) {}
    }

    #pragma warning restore
}
