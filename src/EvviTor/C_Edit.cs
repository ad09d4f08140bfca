/*
 * Defines a text edit control on C_Control, with its None and Dummy placeholders. New wires the
 * instance's hard and weak links and its Do method object, then fills in defaults. M_New_edit and
 * M_New_text_edit create an edit under a parent, store an alias and options, and call CONSTRUCT.
 * M_New_text_edit also reads the read-only switch out of the options string.
 * Methods_C_Edit.M_create_control reads F_Password_char and F_read_only when it creates the native
 * control.
 */
using AL4;
namespace EvviTor {
    public class C_Edit: C_Control {
        public static int First_localize_item_C_Edit = 0;
        public static C_Edit NoneObj_C_Edit;
        public static C_Edit DummyObj_C_Edit;
        new public static FixAStr DATA = new FixAStr(new string[1] {""});
        /// <summary>
        /// Option text set by the factories; M_New_edit always uses "Suggestions".
        /// </summary>
        public string F_options = "";
        public bool F_read_only;
        /// <summary>
        /// Maximum length, 0 by default. Methods_C_Edit.M_Set_max_len updates this field and the
        /// native control together.
        /// </summary>
        public long F_Max_len;
        public string F_Password_char = "";
        public C_Edit Write {
            get{return (C_Edit)write;}
            set{write = value;}
        }
        new public static Ref_obj New() {
            C_Edit Result = new C_Edit();
            Result.hard_link = new Ref_obj(Result, IS_HARD);
            Result.weak_link = new Ref_obj(Result, IS_WEAK);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }
        new public static void Do_init_fields_simple(C_Edit Result) {
            Result.F_Alias = "";
            Result.F_Handle = 0;
            Result.F_Parent_column = "";
            Result.F_local_caption = "";
            Result.F_local_hidden = false;
            Result.F_local_disabled = false;
            Result.F_local_foreground = 0;
            Result.F_local_background = 0;
            Result.F_local_font_face = "";
            Result.F_local_font_size = 0.0;
            Result.F_local_font_styles = "";
            Result.F_last_set_w = 0.0;
            Result.F_last_set_h = 0.0;
            Result.F_Can_anchor_bottom = false;
            Result.F_Anchor_bottom = false;
            Result.F_Wrap = false;
            Result.F_Foreground = -1;
            Result.F_Background = -2;
            Result.F_Custom_background = false;
            Result.F_stop_handling = false;
            Result.F_debug_suspend = 0;
            Result.F_options = "";
            Result.F_read_only = false;
            Result.F_Max_len = 0;
            Result.F_Password_char = "";
        }
        new public static void Do_init_fields_not_simple(C_Edit Result) {
            Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_local_bounds = C_Geometry.St_rect.New();
        }
        new public static Ref_obj New_nofields() {
            C_Edit Result = new C_Edit();
            Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
            Result.weak_link = new Ref_obj(Result, IS_WEAK);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }
        new public static Ref_obj New_owned(Ref_obj owner) {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }
        /// <summary>
        /// NoneObj and DummyObj get Noneclass_C_Edit, whose selection and length calls return "" or
        /// do nothing.
        /// </summary>
        public static void init_class_C_Edit() {
            NoneObj_C_Edit = (C_Edit)New_nofields().Obj;
            NoneObj_C_Edit.hard_link.Count = -1;
            NoneObj_C_Edit.Is_NONE_object = true;
            DummyObj_C_Edit = (C_Edit)New_nofields().Obj;
            NoneObj_C_Edit.write = DummyObj_C_Edit;
            NoneObj_C_Edit.DO = new Noneclass_C_Edit(NoneObj_C_Edit);
            DummyObj_C_Edit.DO = new Noneclass_C_Edit(DummyObj_C_Edit);
        }
        public override AL4_object NONE_base_obj() {return C_Control.NoneObj_C_Control;}
        public override Ref_obj NONE_obj_instance() {return NoneObj_C_Edit.hard_link;}
        public Methods_C_Edit Do {
            get{return (Methods_C_Edit)DO;}
        }
        public C_Edit() {DO = new Methods_C_Edit(this);}
        /// <summary>
        /// Creates an edit under X_Parent with the fixed options "Suggestions" and read-only left
        /// false. The parent is stored with a weak assignment, and CONSTRUCT runs after the alias
        /// and options are set.
        /// </summary>
        public static Ref_obj M_New_edit(Ref_obj X_Parent, string X_Alias) {
            Ref_obj Result = NoneObj_C_Edit.hard_link;
            AL4_object.Object_assign_hard(ref Result, New().Obj);
            AL4_object.Object_assign_weak(ref ((C_Edit)Result.Obj.write).F_Form_, X_Parent.Obj);
            ((C_Edit)Result.Obj.write).F_Alias = X_Alias;
            ((C_Edit)Result.Obj.write).F_options = "Suggestions";
            ((C_Control)Result.Obj).Do.CONSTRUCT();
            return Result;
        }
        public static Ref_obj M_New_text_edit(Ref_obj X_Parent, string X_Alias, string X_Options) {
            Ref_obj Result = NoneObj_C_Edit.hard_link;
            AL4_object.Object_assign_hard(ref Result, New().Obj);
            AL4_object.Object_assign_weak(ref ((C_Edit)Result.Obj.write).F_Form_, X_Parent.Obj);
            ((C_Edit)Result.Obj.write).F_Alias = X_Alias;
            ((C_Edit)Result.Obj.write).F_options = X_Options;
            ((C_Edit)Result.Obj.write).F_read_only = "R".Length > 0 ? X_Options.IndexOf("R") >= 0 : false;
            ((C_Control)Result.Obj).Do.CONSTRUCT();
            // The "Suggestions" default for empty options is applied only after CONSTRUCT. So
            // CONSTRUCT sees the empty string, and the read-only test above has already run on it
            // and given false.
            if ("".Equals(X_Options)) ((C_Edit)Result.Obj.write).F_options = "Suggestions";return Result;
        }
    }
    
    /// <summary>
    /// Placeholder method object: M_Get_selection returns "", and replacing the selection or
    /// setting a maximum length does nothing.
    /// </summary>
    public class Noneclass_C_Edit: Methods_C_Edit {
        public Noneclass_C_Edit(C_Edit obj_this) : base(obj_this) {}
        public override void Erase() {
        }
        public override void M_create_control() {
		}
        public override string M_Get_selection() {return "";}
        public override void M_Replace_selection(string X_T) {
		}
        public override void M_Set_max_len(long X_Value) {
		}
    }
}
