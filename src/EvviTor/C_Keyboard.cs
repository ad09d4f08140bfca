/*
 * Keyboard object type that declares no fields or methods of its own. It supplies only the factory
 * methods, the link setup and the per-class none and dummy instances that the other AL4 object
 * types here also carry.
 */
using AL4;
using ADt = System.DateTime;
using AT = System.Threading.Thread;

namespace EvviTor {
	public class C_Keyboard : AL4_object {
		public static int First_localize_item_C_Keyboard = 0;
		public static C_Keyboard NoneObj_C_Keyboard;
		public static C_Keyboard DummyObj_C_Keyboard;
		public static FixAStr DATA = new FixAStr(new string[] { "" });  // Compile private data 
		public C_Keyboard Write { get { return (C_Keyboard) write; } set { write = value; } } // Read/write access
		/// <summary>
		/// Builds a live instance. A hard link is attached and returned to the caller, and a weak
		/// link is attached as well. Write points the object at itself, and the Do method table is
		/// bound through the weak link before the field initializers run.
		/// </summary>
		public static Ref_obj New() {
			C_Keyboard Result = new C_Keyboard();   // Program 'New'
			Result.hard_link = new AL4.Ref_obj(Result, IS_HARD); 
			Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK); 
			Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; // Translation access to write area 

			// Init object fields
			Do_init_fields_simple(Result); // Simple data types
			Do_init_fields_not_simple(Result); // Traced and dynamic data

			return Result.hard_link; // Result is Direct.Obj 
		}
		public static void Do_init_fields_simple(C_Keyboard Result) { // Compile 'New'
		}
		public static void Do_init_fields_not_simple(C_Keyboard Result) { // Compile 'New'
		}
		/// <summary>
		/// Builds an instance without running the field initializers and gives it an external hard
		/// link. init_class_C_Keyboard uses it to create the none and dummy singletons.
		/// </summary>
		public static Ref_obj New_nofields() { // Program 'New'
			C_Keyboard NoneObj_C_Keyboard = new C_Keyboard();   // Program 'New'
			NoneObj_C_Keyboard.hard_link = new AL4.Ref_obj(NoneObj_C_Keyboard, IS_HARD_EXTERNAL); 
			NoneObj_C_Keyboard.weak_link = new AL4.Ref_obj(NoneObj_C_Keyboard, IS_WEAK); 
			NoneObj_C_Keyboard.Write = NoneObj_C_Keyboard; NoneObj_C_Keyboard.Do.This_obj = NoneObj_C_Keyboard.weak_link.Obj; // Translation access to write area 

# line 29
			return NoneObj_C_Keyboard.hard_link; // Result is Direct.Obj
		}
		
		public static Ref_obj New_owned(AL4.Ref_obj owner) {
# line 29
			AL4.Ref_obj Result = New(); 
			Result.Obj.Owned_by(owner); 
			return Result; 
		}
		/// <summary>
		/// Must run before NONE_obj_instance is read, because that property returns
		/// NoneObj_C_Keyboard's link. The none object gets link count -1 and the none flag, and its
		/// write target is the dummy object. Both singletons get a Noneclass method table whose
		/// Erase does nothing.
		/// </summary>
		public static void init_class_C_Keyboard() { // class init
			NoneObj_C_Keyboard = (C_Keyboard) New_nofields().Obj;
			NoneObj_C_Keyboard.hard_link.Count = -1;
			NoneObj_C_Keyboard.Is_NONE_object = true;
			DummyObj_C_Keyboard = (C_Keyboard) New_nofields().Obj;
	    	NoneObj_C_Keyboard.write = DummyObj_C_Keyboard;
	    	NoneObj_C_Keyboard.DO = new global::EvviTor.Noneclass_C_Keyboard(NoneObj_C_Keyboard);
	    	DummyObj_C_Keyboard.DO = new global::EvviTor.Noneclass_C_Keyboard(DummyObj_C_Keyboard);
		}
		/// <summary>
		/// Returns null because this type has no base-class none object, unlike the control types,
		/// which return C_Control's.
		/// </summary>
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() { // Property 'NONE_obj_instance'
			return NoneObj_C_Keyboard.hard_link; // Result := C_Keyboard.NoneObj 
		}

		public new Methods_C_Keyboard Do { get { return (Methods_C_Keyboard) DO; } }	 // Compile Write routines 
	    public C_Keyboard() { DO = new Methods_C_Keyboard(this); }
	}
	public class Noneclass_C_Keyboard : Methods_C_Keyboard {
		public Noneclass_C_Keyboard (C_Keyboard obj_this) : base(obj_this) {} 
		public override void Erase() { // Method 'Erase' 
		}
	}
}
