/*
 * Builds button objects on top of C_Control using the AL4 reference-counted object model. New
 * allocates a button with hard and weak links and default field values. M_New_button then binds
 * the button to a form, runs CONSTRUCT and sets the caption, and gives buttons that are not
 * autosized a width taken from the caption. init_class_C_Button must run once before use: it
 * creates the shared NONE and dummy buttons and gives both the Noneclass_C_Button method table, so
 * calls on a NONE button do nothing.
 */
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
    public class C_Button : C_Control
    {
        public static int First_localize_item_C_Button = 0;

        public static C_Button NoneObj_C_Button;
        public static C_Button DummyObj_C_Button;
        public static FixAStr DATA = new FixAStr(new string[1] { "" });

        /// <summary>
        /// Field writes go through write rather than the object itself. For the NONE button,
        /// init_class_C_Button points write at the dummy, so stray writes land on the dummy.
        /// </summary>
        public new C_Button Write { get { return (C_Button)write; } set { write = value; } }

        public static Ref_obj New() // creates with hard_link = 0
        {
            C_Button Result = new C_Button();
            Result.hard_link = new Ref_obj(Result, IS_HARD);
            Result.weak_link = new Ref_obj(Result, IS_WEAK);
            Result.Write = Result;
            // The methods object gets its This_obj from the weak link, so Do works on this button
            // without holding its hard link.
            Result.Do.This_obj = Result.weak_link.Obj;
            // Simple fields are set before non-simple ones. The non-simple step reads C_Form's
            // NONE object, so C_Form must be initialised before New is called.
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }

        public static void Do_init_fields_simple(C_Button Result)
        {
            Result.F_Alias = "";
            Result.F_Handle = 0L;
            Result.F_Parent_column = "";
            Result.F_local_caption = "";
            Result.F_local_hidden = false;
            Result.F_local_disabled = false;
            Result.F_local_foreground = 0L;
            Result.F_local_background = 0L;
            Result.F_local_font_face = "";
            Result.F_local_font_size = 0.0;
            Result.F_local_font_styles = "";
            Result.F_last_set_w = 0.0;
            Result.F_last_set_h = 0.0;
            Result.F_Can_anchor_bottom = false;
            Result.F_Anchor_bottom = false;
            Result.F_Wrap = false;
            Result.F_Foreground = -1L;
            Result.F_Background = -2L;
            Result.F_Custom_background = false;
            Result.F_stop_handling = false;
            Result.F_debug_suspend = 0L;

        }
        public static void Do_init_fields_not_simple(C_Button Result)
        {
            // The form pointer starts at the shared NONE form. M_New_button replaces it with a
            // weak reference to the real form.
            Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link; // pointer
            Result.F_local_bounds = C_Geometry.St_rect.New();

        }

        public new static Ref_obj New_nofields() // creates with hard_link = 2
        {
            C_Button Result = new C_Button();
            // Uses IS_HARD_EXTERNAL and skips field setup. This lets init_class_C_Button build the
            // NONE and dummy buttons without needing other classes' NONE objects.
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

        public static void init_class_C_Button()
        {
            NoneObj_C_Button = (C_Button)New_nofields().Obj;
            NoneObj_C_Button.hard_link.Count = -1; // never destroyed
            NoneObj_C_Button.Is_NONE_object = true; // this is constant
            DummyObj_C_Button = (C_Button)New_nofields().Obj;
            NoneObj_C_Button.write = DummyObj_C_Button; // trick so I don't get crashes write to none
            // Both NONE and dummy get the no-op method table, so Do calls on either skip control
            // creation and default or cancel setup.
            NoneObj_C_Button.DO = new Noneclass_C_Button(NoneObj_C_Button);
            DummyObj_C_Button.DO = new Noneclass_C_Button(DummyObj_C_Button);
        }

        public override AL4_object NONE_base_obj()
        {
            // Chains this class's NONE object to the C_Control NONE object, its base class.
            return C_Control.NoneObj_C_Control;
        }

        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Button.hard_link;
        } 


        /// *** overriding the base one ****
        public new Methods_C_Button Do { get { return (Methods_C_Button)DO; } }
        /// ***

        public C_Button()
        {
            DO = new Methods_C_Button(this);
        }

        public static Ref_obj M_New_button(Ref_obj X_Form, string X_Alias, string X_Cap)
        {
            // Z_V1 starts as the NONE button and is then swapped for the new object, which is what
            // the caller gets back.
            Ref_obj Z_V1 = NoneObj_C_Button.hard_link;
            AL4_object.Object_assign_hard(ref Z_V1, New().Obj);
            // The form is held weakly, so the button does not keep its form alive. Form and alias
            // are both in place before CONSTRUCT runs.
            AL4_object.Object_assign_weak(ref ((C_Button)Z_V1.Obj.write).F_Form_, X_Form.Obj);
            ((C_Button)Z_V1.Obj.write).F_Alias = X_Alias;
            ((C_Control)Z_V1.Obj).Do.CONSTRUCT();
            ((C_Button)Z_V1.Obj).Do.M_Set_text(X_Cap);
            // Buttons that are not autosized get 6 width units per caption character and keep
            // their current height. For example, the 6-character caption "Cancel" gives a width of
            // 36.
            if (!((C_Button)Z_V1.Obj).Do.M_Is_autosize())
            {
                ((C_Button)Z_V1.Obj).Do.M_Set_size(X_Cap.Length * 6, ((C_Button)Z_V1.Obj).Do.M_Height());
            }
            return Z_V1;
        }

    }

    /// <summary>
    /// Method table for the NONE and dummy buttons. Every override is empty, so erasing, creating
    /// the control and making the button default or cancel all do nothing.
    /// </summary>
    public class Noneclass_C_Button : Methods_C_Button
    {

        public Noneclass_C_Button(C_Button obj_this) : 
            base(obj_this)
        {
        }

        public override void Erase()
        {
        }

        public override void M_create_control()
        {
        }

        public override void M_Make_default()
        {
        }

        public override void M_Make_cancel()
        {
        }
    }
}
