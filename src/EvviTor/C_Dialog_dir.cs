/*
 * Defines a directory-picker control built on C_Control, together with the None and Dummy
 * placeholders that stand in for a missing one. New builds an instance, links it to itself through
 * a hard and a weak Ref_obj, points its Do method object back at it and fills in default fields.
 * New_owned does the same and then attaches an owner. init_class_C_Dialog_dir must run before the
 * placeholders are read. Do_init_fields_not_simple needs C_Form.NoneObj_C_Form to be set up
 * already.
 */
using AL4;
namespace EvviTor {
    public class C_Dialog_dir: C_Control {
        public static int First_localize_item_C_Dialog_dir = 0;
        /// <summary>
        /// Shared placeholder used where there is no real directory dialog. Its Do is a
        /// Noneclass_C_Dialog_dir, so calls on it do nothing or return empty values.
        /// </summary>
        public static C_Dialog_dir NoneObj_C_Dialog_dir;
        /// <summary>
        /// Receives writes made through the None object, because init_class_C_Dialog_dir points
        /// NoneObj's write at this object.
        /// </summary>
        public static C_Dialog_dir DummyObj_C_Dialog_dir;
        new public static FixAStr DATA = new FixAStr(new string[1] {""});
        public C_Dialog_dir Write {
            get{return (C_Dialog_dir)write;}
            set{write = value;}
        }
        /// <summary>
        /// Returns the hard link, not the object itself. Do.This_obj is taken from the weak link,
        /// and both field initialisers run only after both links exist.
        /// </summary>
        new public static Ref_obj New() {
            C_Dialog_dir Result = new C_Dialog_dir();
            Result.hard_link = new Ref_obj(Result, IS_HARD);
            Result.weak_link = new Ref_obj(Result, IS_WEAK);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }
        new public static void Do_init_fields_simple(C_Dialog_dir Result) {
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
            Result.F_Title = "";
            Result.F_Initial_path = "";
            Result.F_Path = "";
        }
        /// <summary>
        /// Fields that hold object references: the form starts as the None form, and a fresh
        /// rectangle is allocated for the local bounds.
        /// </summary>
        new public static void Do_init_fields_not_simple(C_Dialog_dir Result) {
            Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_local_bounds = C_Geometry.St_rect.New();
        }
        /// <summary>
        /// Wires the links like New, but marks the hard link IS_HARD_EXTERNAL and skips all field
        /// initialisation. init_class_C_Dialog_dir builds the None and Dummy objects with it.
        /// </summary>
        new public static Ref_obj New_nofields() {
            C_Dialog_dir Result = new C_Dialog_dir();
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
        public static void init_class_C_Dialog_dir() {
            NoneObj_C_Dialog_dir = (C_Dialog_dir)New_nofields().Obj;
            NoneObj_C_Dialog_dir.hard_link.Count = -1;
            NoneObj_C_Dialog_dir.Is_NONE_object = true;
            DummyObj_C_Dialog_dir = (C_Dialog_dir)New_nofields().Obj;
            NoneObj_C_Dialog_dir.write = DummyObj_C_Dialog_dir;
            // Both placeholders get Noneclass method objects, so virtual calls such as
            // M_create_control or M_Bounds on them do nothing or return the None rectangle.
            NoneObj_C_Dialog_dir.DO = new Noneclass_C_Dialog_dir(NoneObj_C_Dialog_dir);
            DummyObj_C_Dialog_dir.DO = new Noneclass_C_Dialog_dir(DummyObj_C_Dialog_dir);
        }
        public override AL4_object NONE_base_obj() {return C_Control.NoneObj_C_Control;}
        public override Ref_obj NONE_obj_instance() {return NoneObj_C_Dialog_dir.hard_link;}
        public Methods_C_Dialog_dir Do {
            get{return (Methods_C_Dialog_dir)DO;}
        }
        public string F_Title = "";
        public string F_Initial_path = "";
        public string F_Path = "";
        public C_Dialog_dir() {DO = new Methods_C_Dialog_dir(this);}
    }
    
    public class Noneclass_C_Dialog_dir: Methods_C_Dialog_dir {
        public Noneclass_C_Dialog_dir(C_Dialog_dir obj_this) : base(obj_this) {}
        public override void Erase() {
        }
        public override bool M_visual() {return false;}
        public override void M_create_control() {
		}
        public override Ref_obj M_Bounds() {return C_Geometry.St_rect.NoneObj_St_rect.hard_link;}
    }
}
