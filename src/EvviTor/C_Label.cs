/*
 * Label control. Methods_C_Label creates the native label on the owning form and sets its caption
 * through C_AL4_form calls. C_Label holds the control fields inherited from C_Control, plus the
 * AL4 factories and the none and dummy singletons. M_New_label is the entry point: it creates the
 * label, links it weakly to a form, stores the caption as the alias, runs CONSTRUCT and then
 * pushes the caption text. Noneclass_C_Label replaces each method with a no-op, so calls on the
 * none label have no effect.
 */
using AL4;
using ADt = System.DateTime;
using AT = System.Threading.Thread;

namespace EvviTor {
	public class Methods_C_Label : EvviTor.Methods_C_Control {
		/// <summary>
		/// Falls back to the none label when no object is bound. Calls through an unbound method
		/// table then reach the none object instead of a null.
		/// </summary>
		public C_Label THIS { 
			get {
				if( This_obj == null ) return C_Label.NoneObj_C_Label;
					else return (C_Label) This_obj;
		}	}
		public Methods_C_Label (C_Label obj_this) { This_obj = obj_this; }
		public Methods_C_Label () {}
		/// <summary>
		/// Each method uses the same guard. It throws TooDeepRecursionException once the shared
		/// Recursion_counter exceeds Max_recursion_deep, and otherwise increments the counter,
		/// which finally decrements again. A recursion exception caught inside the body is reported
		/// through Any_exception. It is rethrown only when the counter shows an outer call still
		/// active; for example, at the outermost call the counter is 1, so the exception is
		/// swallowed.
		/// </summary>
		public override void M_create_control() { // Method 'M_create_control'
			if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try {
    			((C_Control) THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_do_create_label(((C_Form) ((C_Label) THIS.hard_link.Obj).F_Form_.Obj).F_Handle, THIS.hard_link); 
			}
			catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if( AL4_system.Recursion_counter > 1 ) throw;  return; } // Exception 'Result' 
			finally { AL4_system.Recursion_counter--;  }
		}
		public override void M_Set_text(string X_T) { // Method 'M_Set_text'
			if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try {
    			// The caption goes straight to the native control through the hard link; this
    			// method itself does not write F_local_caption.
    			C_AL4_form.M_Set_control_caption(THIS.hard_link, X_T); 
			}
			catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if( AL4_system.Recursion_counter > 1 ) throw;  return; } // Exception 'Result' 
			finally { AL4_system.Recursion_counter--;  }
		}
	}
	public class C_Label : EvviTor.C_Control {
		public static int First_localize_item_C_Label = 0;
		public static C_Label NoneObj_C_Label;
		public static C_Label DummyObj_C_Label;
		public static FixAStr DATA = new FixAStr(new string[] { "" });  // Compile private data 
		public C_Label Write { get { return (C_Label) write; } set { write = value; } } // Read/write access
		public static Ref_obj New() {
			C_Label Result = new C_Label();   // Program 'New'
			Result.hard_link = new AL4.Ref_obj(Result, IS_HARD); 
			Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK); 
			Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; // Translation access to write area 

			// Init object fields
			Do_init_fields_simple(Result); // Simple data types
			Do_init_fields_not_simple(Result); // Traced and dynamic data

			return Result.hard_link; // Result is Direct.Obj 
		}
		/// <summary>
		/// Resets every field inherited from C_Control. F_Foreground and F_Background start at -1
		/// and -2 rather than 0.
		/// </summary>
		public static void Do_init_fields_simple(C_Label Result) { // Compile 'New'
			Result.F_Alias = "";
			Result.F_Handle = (long)0;
			Result.F_Parent_column = "";
			Result.F_local_caption = "";
			Result.F_local_hidden = false;
			Result.F_local_disabled = false;
			Result.F_local_foreground = (long)0;
			Result.F_local_background = (long)0;
			Result.F_local_font_face = "";
			Result.F_local_font_size = (double)0;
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
			Result.F_debug_suspend = (long)0;
		}
		public static void Do_init_fields_not_simple(C_Label Result) { // Compile 'New'
			// F_Form_ starts as the none form's hard link, so it is never null. M_New_label later
			// points it at the real form.
			Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_local_bounds = C_Geometry.St_rect.New();
		}
		public static Ref_obj New_nofields() { // Program 'New'
			C_Label NoneObj_C_Label = new C_Label();   // Program 'New'
			NoneObj_C_Label.hard_link = new AL4.Ref_obj(NoneObj_C_Label, IS_HARD_EXTERNAL); 
			NoneObj_C_Label.weak_link = new AL4.Ref_obj(NoneObj_C_Label, IS_WEAK); 
			NoneObj_C_Label.Write = NoneObj_C_Label; NoneObj_C_Label.Do.This_obj = NoneObj_C_Label.weak_link.Obj; // Translation access to write area 

# line 30
			return NoneObj_C_Label.hard_link; // Result is Direct.Obj
		}
		
		public static Ref_obj New_owned(AL4.Ref_obj owner) {
# line 30
			AL4.Ref_obj Result = New(); 
			Result.Obj.Owned_by(owner); 
			return Result; 
		}
		/// <summary>
		/// Same singleton setup as the other control types: the none label has link count -1,
		/// writes to the dummy label, and both singletons use the no-op Noneclass_C_Label methods.
		/// </summary>
		public static void init_class_C_Label() { // class init
			NoneObj_C_Label = (C_Label) New_nofields().Obj;
			NoneObj_C_Label.hard_link.Count = -1;
			NoneObj_C_Label.Is_NONE_object = true;
			DummyObj_C_Label = (C_Label) New_nofields().Obj;
	    	NoneObj_C_Label.write = DummyObj_C_Label;
	    	NoneObj_C_Label.DO = new global::EvviTor.Noneclass_C_Label(NoneObj_C_Label);
	    	DummyObj_C_Label.DO = new global::EvviTor.Noneclass_C_Label(DummyObj_C_Label);
		}
		/// <summary>
		/// Gives C_Control's none object as the base-class counterpart of the none label.
		/// </summary>
		public override AL4_object NONE_base_obj() {
			return EvviTor.C_Control.NoneObj_C_Control;
		}
		public override Ref_obj NONE_obj_instance() { // Property 'NONE_obj_instance'
			return NoneObj_C_Label.hard_link; // Result := C_Label.NoneObj 
		}

		public new Methods_C_Label Do { get { return (Methods_C_Label) DO; } }	 // Compile Write routines 
	    public C_Label() { DO = new Methods_C_Label(this); }

	// Program 'M_new_label'
	public static Ref_obj M_New_label(AL4.Ref_obj X_Form, string X_Caption) {
		// Result starts as the none label's link and is then hard-assigned the newly built label.
		Ref_obj Result = NoneObj_C_Label.hard_link; AL4_object.Object_assign_hard(ref Result, EvviTor.C_Label.New().Obj); 
		// The form is assigned weakly through the write reference. The caption is then copied into
		// F_Alias. Both happen before CONSTRUCT and M_Set_text run on the new label.
		Object_assign_weak(ref ((C_Label) Result.Obj.write).F_Form_, X_Form.Obj);
#line 34
		((C_Label) Result.Obj.write).F_Alias = X_Caption;
#line 35
		((C_Control) Result.Obj).Do.CONSTRUCT();
#line 36
		((C_Label) Result.Obj).Do.M_Set_text(X_Caption);
#line 37
		// The caller receives the hard link to the finished label.
		return Result; // Exit
	}
	}
	/// <summary>
	/// Method table for the none and dummy labels: Erase, creation and text setting all do nothing.
	/// </summary>
	public class Noneclass_C_Label : Methods_C_Label {
		public Noneclass_C_Label (C_Label obj_this) : base(obj_this) {} 
		public override void Erase() { // Method 'Erase' 
		}
		public override void M_create_control() { // Method 'M_create_control'
		}
		public override void M_Set_text(string X_T) { // Method 'M_Set_text'
		}
	}
}
