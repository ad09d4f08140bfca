/*
 * Listbox control. Methods_C_Listbox maps creation, clearing, item access and counting onto
 * C_AL4_form calls keyed by the control's native F_Handle. C_Listbox adds an F_Multiselect flag
 * that is passed to the native creation call. CONSTRUCT also marks the listbox as able to anchor
 * to the bottom, and writing an item notifies the owning form of a change. Noneclass_C_Listbox
 * gives the none object no-op methods that return an empty string or zero.
 */
using AL4;
using ADt = System.DateTime;
using AT = System.Threading.Thread;

namespace EvviTor {
	/// <summary>
	/// Every method here uses the shared recursion guard. The guard throws before entering try when
	/// the limit is exceeded. A recursion exception caught inside the body is rethrown only while
	/// an outer call is still counted, and is otherwise swallowed.
	/// </summary>
	public class Methods_C_Listbox : EvviTor.Methods_C_Control {
		public C_Listbox THIS { 
			get {
				// Returns the none listbox when no object is bound, so item calls on an unbound
				// table fall through to its no-op methods.
				if( This_obj == null ) return C_Listbox.NoneObj_C_Listbox;
					else return (C_Listbox) This_obj;
		}	}
		public Methods_C_Listbox (C_Listbox obj_this) { This_obj = obj_this; }
		public Methods_C_Listbox () {}
		/// <summary>
		/// The form's handle is the parent of the new native listbox. F_Multiselect is passed only
		/// at this point, so it must be set before the control is created.
		/// </summary>
		public override void M_create_control() { // Method 'M_create_control'
			if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try {
    			((C_Control) THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_do_create_listbox(((C_Form) ((C_Listbox) THIS.hard_link.Obj).F_Form_.Obj).F_Handle, THIS.hard_link, ((C_Listbox) THIS.hard_link.Obj).F_Multiselect); 
			}
			catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if( AL4_system.Recursion_counter > 1 ) throw;  return; } // Exception 'Result' 
			finally { AL4_system.Recursion_counter--;  }
		}
		/// <summary>
		/// base.CONSTRUCT runs before this method's own guard and counter increment. Afterwards
		/// F_Can_anchor_bottom is set true, overriding the false default from
		/// Do_init_fields_simple.
		/// </summary>
		public override void CONSTRUCT() { // Method 'CONSTRUCT'
			base.CONSTRUCT();
			if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try {
    			((C_Control) THIS.hard_link.Obj.write).F_Can_anchor_bottom = true; 
			}
			catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if( AL4_system.Recursion_counter > 1 ) throw;  return; } // Exception 'Result' 
			finally { AL4_system.Recursion_counter--;  }
		}
		/// <summary>
		/// Empties the native list first, then lets the base class carry out its own clearing.
		/// </summary>
		public override void M_Clear() { // Method 'M_Clear'
			if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try {
    			C_AL4_form.M_Listbox_clear(((C_Listbox) THIS.hard_link.Obj).F_Handle);
    			base.M_Clear(); 
			}
			catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if( AL4_system.Recursion_counter > 1 ) throw;  return; } // Exception 'Result' 
			finally { AL4_system.Recursion_counter--;  }
		}
		/// <summary>
		/// Only X_Row is used to locate the item; X_Col is ignored. A swallowed recursion exception
		/// yields an empty string.
		/// </summary>
		public override string M_Get_item(long X_Row, long X_Col) { // Method 'M_Get_item'
			if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++; 
			string Result = "";
			try {
    			Result = C_AL4_form.M_Get_listbox_item(((C_Listbox) THIS.hard_link.Obj).F_Handle, X_Row); 
    			return Result;
			}
			catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if( AL4_system.Recursion_counter > 1 ) throw;  return "";} // Exception 'Result' 
			finally { AL4_system.Recursion_counter--;  }
		}
		/// <summary>
		/// After the native item is written at X_Row, X_Col is ignored. The owning form's
		/// M_Any_change is then called, so a program-made edit counts as a change to that form.
		/// </summary>
		public override void M_Set_item(long X_Row, long X_Col, string X_Value) { // Method 'M_Set_item'
			if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try {
    			C_AL4_form.M_Set_listbox_item(((C_Listbox) THIS.hard_link.Obj).F_Handle, X_Row, X_Value); 
    			((C_Form) ((C_Control) THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();  // This control modified by program 
			}
			catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if( AL4_system.Recursion_counter > 1 ) throw;  return; } // Exception 'Result' 
			finally { AL4_system.Recursion_counter--;  }
		}
		/// <summary>
		/// The count comes from the native control on each call rather than from a stored field. A
		/// swallowed recursion exception returns 0.
		/// </summary>
		public override long M_Count() { // Method 'M_Count'
			if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++; 
			long Result = (long)0;
			try {
    			Result = C_AL4_form.M_Get_listbox_count(((C_Listbox) THIS.hard_link.Obj).F_Handle); 
    			return Result;
			}
			catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if( AL4_system.Recursion_counter > 1 ) throw;  return (long)0;} // Exception 'Result' 
			finally { AL4_system.Recursion_counter--;  }
		}
		/// <summary>
		/// The try body is empty, so the text is discarded. The temporary DynAStr is only cleared
		/// in finally. Unlike the other methods, this one has no catch block.
		/// </summary>
		public override void M_Set_text(string X_T) { // Method 'M_Set_text'
			if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			DynAStr T_et = new DynAStr();
			try {
			}
			finally { AL4_system.Recursion_counter--; T_et.Clear(); }
		}
	}
	public class C_Listbox : EvviTor.C_Control {
		public static int First_localize_item_C_Listbox = 0;
		public static C_Listbox NoneObj_C_Listbox;
		public static C_Listbox DummyObj_C_Listbox;
		/// <summary>
		/// Defaults to false in Do_init_fields_simple and is read only by M_create_control.
		/// </summary>
		public bool 						F_Multiselect;  // Multiple Selection permitted 
		public static FixAStr DATA = new FixAStr(new string[] { "" });  // Compile private data 
		public C_Listbox Write { get { return (C_Listbox) write; } set { write = value; } } // Read/write access
		public static Ref_obj New() {
			C_Listbox Result = new C_Listbox();   // Program 'New'
			Result.hard_link = new AL4.Ref_obj(Result, IS_HARD); 
			Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK); 
			Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; // Translation access to write area 

			// Init object fields
			Do_init_fields_simple(Result); // Simple data types
			Do_init_fields_not_simple(Result); // Traced and dynamic data

			return Result.hard_link; // Result is Direct.Obj 
		}
		/// <summary>
		/// Resets every field inherited from C_Control, then the listbox's own F_Multiselect.
		/// F_Foreground and F_Background start at -1 and -2.
		/// </summary>
		public static void Do_init_fields_simple(C_Listbox Result) { // Compile 'New'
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
			Result.F_Multiselect = false;
		}
		/// <summary>
		/// The form link starts at the none form, and the bounds get a fresh rectangle from
		/// C_Geometry.St_rect.New.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Listbox Result) { // Compile 'New'
			Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_local_bounds = C_Geometry.St_rect.New();
		}
		/// <summary>
		/// Creates a field-less instance with an external hard link; init_class_C_Listbox uses it
		/// for both singletons.
		/// </summary>
		public static Ref_obj New_nofields() { // Program 'New'
			C_Listbox NoneObj_C_Listbox = new C_Listbox();   // Program 'New'
			NoneObj_C_Listbox.hard_link = new AL4.Ref_obj(NoneObj_C_Listbox, IS_HARD_EXTERNAL); 
			NoneObj_C_Listbox.weak_link = new AL4.Ref_obj(NoneObj_C_Listbox, IS_WEAK); 
			NoneObj_C_Listbox.Write = NoneObj_C_Listbox; NoneObj_C_Listbox.Do.This_obj = NoneObj_C_Listbox.weak_link.Obj; // Translation access to write area 

# line 100
			return NoneObj_C_Listbox.hard_link; // Result is Direct.Obj
		}
		
		public static Ref_obj New_owned(AL4.Ref_obj owner) {
# line 100
			AL4.Ref_obj Result = New(); 
			Result.Obj.Owned_by(owner); 
			return Result; 
		}
		/// <summary>
		/// Must run before NONE_obj_instance is read. The none listbox gets link count -1 and the
		/// none flag, directs writes to the dummy listbox, and shares the no-op method table design
		/// with it.
		/// </summary>
		public static void init_class_C_Listbox() { // class init
			NoneObj_C_Listbox = (C_Listbox) New_nofields().Obj;
			NoneObj_C_Listbox.hard_link.Count = -1;
			NoneObj_C_Listbox.Is_NONE_object = true;
			DummyObj_C_Listbox = (C_Listbox) New_nofields().Obj;
	    	NoneObj_C_Listbox.write = DummyObj_C_Listbox;
	    	NoneObj_C_Listbox.DO = new global::EvviTor.Noneclass_C_Listbox(NoneObj_C_Listbox);
	    	DummyObj_C_Listbox.DO = new global::EvviTor.Noneclass_C_Listbox(DummyObj_C_Listbox);
		}
		/// <summary>
		/// Gives C_Control's none object as the base-class counterpart.
		/// </summary>
		public override AL4_object NONE_base_obj() {
			return EvviTor.C_Control.NoneObj_C_Control;
		}
		public override Ref_obj NONE_obj_instance() { // Property 'NONE_obj_instance'
			return NoneObj_C_Listbox.hard_link; // Result := C_Listbox.NoneObj 
		}

		public new Methods_C_Listbox Do { get { return (Methods_C_Listbox) DO; } }	 // Compile Write routines 
	    public C_Listbox() { DO = new Methods_C_Listbox(this); }
	}
	public class Noneclass_C_Listbox : Methods_C_Listbox {
		public Noneclass_C_Listbox (C_Listbox obj_this) : base(obj_this) {} 
		public override void Erase() { // Method 'Erase' 
		}
		public override void M_create_control() { // Method 'M_create_control'
		}
		public override void M_Clear() { // Method 'M_Clear'
		}
		/// <summary>
		/// Returns an empty string for any row or column.
		/// </summary>
		public override string M_Get_item(long X_Row, long X_Col) { // Method 'M_Get_item'
			return "";
		}
		public override void M_Set_item(long X_Row, long X_Col, string X_Value) { // Method 'M_Set_item'
		}
		/// <summary>
		/// Reports an empty list.
		/// </summary>
		public override long M_Count() { // Method 'M_Count'
			return (long)0;
		}
		public override void M_Set_text(string X_T) { // Method 'M_Set_text'
		}
	}
}
