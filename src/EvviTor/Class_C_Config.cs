/*
 * Wraps a configuration store handle from AL4_configuration in an AL4 object, so settings can be
 * read, written, listed and deleted by name. The factories M_New_read_config and
 * M_New_write_config build a C_Config through New, fill in its area, path, name and read flag, and
 * then call CONSTRUCT, which opens the handle; DESTRUCT clears that handle's slot again. The typed
 * accessors in Methods_C_Config go through THIS.Do to the M_Value_* methods. Those pass the stored
 * F_Handle to the static wrappers on C_Config. NoneObj_C_Config and DummyObj_C_Config, built by
 * init_class_C_Config, carry Noneclass_C_Config methods that return empty results.
 */
namespace EvviTor {
using System.Collections.Generic;

using System.Runtime;





/// <summary>
/// Holds the instance behavior for one C_Config; each C_Config creates one in its constructor and
/// reaches it through Do.
/// </summary>
public class Methods_C_Config : AL4.Methods_AL4_object
{
   // implemented methods:


	public C_Config THIS
	{
		// Falls back to the NONE object when no owner is bound, so calls on an unbound methods
		// object land in Noneclass_C_Config and return empty values instead of dereferencing null;
		// this needs init_class_C_Config to have run, or NoneObj_C_Config is itself null.
		get
		{
			if (This_obj == null) return C_Config.NoneObj_C_Config;

			return (C_Config) This_obj;
		}
	}

	public Methods_C_Config(C_Config obj_this)
	{
		This_obj = obj_this;
	}

	public Methods_C_Config(): base () { }


   /// <summary>
   /// Runs the base construction first, then sets F_Can_create to true and opens the configuration
   /// handle from the current area, path, name and read flag. Those fields must therefore be filled
   /// before CONSTRUCT is called, as both factories do. Because the flag is set here, the value
   /// passed on is true whatever a factory stored earlier.
   /// </summary>
   public override void CONSTRUCT( )
   { // implements \(C_Config,CONSTRUCT)
      base.CONSTRUCT();

      
      ((C_Config) THIS.hard_link.Obj.write).F_Can_create = true;

      ((C_Config) THIS.hard_link.Obj.write).F_Handle = C_Config.M_new_configure_object(
                             ((C_Config) THIS.hard_link.Obj).F_Area,
                             ((C_Config) THIS.hard_link.Obj).F_Path,
                             ((C_Config) THIS.hard_link.Obj).F_Name,
                             ((C_Config) THIS.hard_link.Obj).F_Read,
                             ((C_Config) THIS.hard_link.Obj).F_Can_create);
   } //CONSTRUCT




   public override void DESTRUCT( )
   {
      try {
         // The release sits in try so that base.DESTRUCT in finally still runs when releasing the
         // handle throws.
         C_Config.M_release_configure_object(((C_Config) THIS.hard_link.Obj).F_Handle);
      }
      finally {
         base.DESTRUCT();
      }
   } //DESTRUCT





   /// <summary>
   /// Reads without storing: it calls M_Value_s with X_Set false and an empty X_New. Going through
   /// THIS.Do lets an overriding methods class, such as the NONE class, answer instead.
   /// </summary>
   public virtual string M_Str( string X_Name)
    {
      string _result_string = "";
      _result_string = THIS.Do.M_Value_s(X_Name, "", /*by*/ false );
      return _result_string;
   } //M_Str



   /// <summary>
   /// Writes through the same combined read/write method with X_Set true; the string it returns is
   /// discarded.
   /// </summary>
   public virtual void M_Set_s( string X_Name,  string X_Value)
    {
      THIS.Do.M_Value_s(X_Name, X_Value, /*by*/ true );
      return;
   } //M_Set_s



   /// <summary>
   /// Combined read and write on the open handle; M_do_Value_s narrows the long handle to int
   /// before AL4_configuration.Value_string sees it.
   /// </summary>
   public virtual string M_Value_s( string X_Name,  string X_New,  bool X_Set)
    {
      string _result_string = "";
      _result_string = C_Config.M_do_Value_s( ((C_Config) THIS.hard_link.Obj).F_Handle , X_Name, X_New, X_Set );
      return _result_string;
   } //M_Value_s



   /// <summary>
   /// Reads an integer setting through M_Value_i with X_Set false and a zero X_New.
   /// </summary>
   public virtual long M_Int( string X_Name)
    {
      long _result_long = 0;
      _result_long = THIS.Do.M_Value_i(X_Name, 0, /*by*/ false );
      return (long)_result_long;
   } //M_Int



   public virtual void M_Set_i( string X_Name,  long X_Value)
    {
      THIS.Do.M_Value_i(X_Name, X_Value, /*by*/ true );
      return;
   } //M_Set_i



   /// <summary>
   /// Asks the store for a binary value by name; Binary_get hands it back as a string.
   /// </summary>
   public virtual string M_Binary( string X_Name)
    {
      string _result_string = "";
      _result_string = C_Config.M_get_Binary( ((C_Config) THIS.hard_link.Obj).F_Handle , X_Name);
      return _result_string;
   } //M_Binary




   /// <summary>
   /// The new value travels as long here, but M_do_Value_i casts it to int, so in the default
   /// unchecked context only the low 32 bits reach the store: for example, 4294967297 is passed as
   /// 1.
   /// </summary>
   public virtual long M_Value_i( string X_Name,  long X_New,  bool X_Set)
    {
      long _result_long = 0;
      _result_long = C_Config.M_do_Value_i( ((C_Config) THIS.hard_link.Obj).F_Handle , X_Name, X_New, X_Set );
      return (long)_result_long;
   } //M_Value_i




   public virtual bool M_Bool( string X_Name)
    {
      bool _result_bool = false;
      _result_bool = THIS.Do.M_Value_b(X_Name, false, /*by*/ false );
      return _result_bool;
   } //M_Bool



   public virtual void M_Set_b( string X_Name,  bool X_Value)
    {
      THIS.Do.M_Value_b(X_Name, X_Value, /*by*/ true );
      return;
   } //M_Set_b



   public virtual bool M_Value_b( string X_Name,  bool X_New,  bool X_Set)
    {
      bool _result_bool = false;
      // For an absent name the result is F_default_bool, not anything the store returns, and a
      // write still happens when X_Set is true. Example: an absent name with X_New true and X_Set
      // true stores true and returns F_default_bool, which New initializes to false. For a present
      // name, both reading and writing are left to M_do_Value_bool.
      if (!THIS.Do.M_Present(X_Name)) {
         _result_bool = ((C_Config) THIS.hard_link.Obj).F_default_bool;
         if (X_Set) C_Config.M_do_Value_bool( ((C_Config) THIS.hard_link.Obj).F_Handle , X_Name, X_New, /*by*/ true );
      }
      else _result_bool = C_Config.M_do_Value_bool( ((C_Config) THIS.hard_link.Obj).F_Handle , X_Name, X_New, X_Set );
      return _result_bool;
   } //M_Value_b




   public virtual double M_Real( string X_Name)
    {
      double _result_r = 0;
      _result_r = THIS.Do.M_Value_r(X_Name, 0, /*by*/ false );
      return (double)_result_r;
   } //M_Real



   public virtual void M_Set_r( string X_Name,  double X_New)
    {
      THIS.Do.M_Value_r(X_Name, X_New, /*by*/ true );
      return;
   } //M_Set_r



   /// <summary>
   /// Reals are kept as text: a write stores the string made by AL4_system.Str, and a read parses
   /// the stored string with C_Mathematics.M_Real.
   /// </summary>
   public virtual double M_Value_r( string X_Name,  double X_New,  bool X_Set)
    {
      double _result_r = 0;

      string _local_str = "";
      string _local_X_S = "";
      // The read happens before the write, so with X_Set true the returned number is the value
      // stored before the call, not X_New.
      _local_str = THIS.Do.M_Str(X_Name);
      _result_r = C_Mathematics.M_Real(_local_str);
      if (X_Set) {
         _local_X_S = AL4.AL4_system.Str(X_New);
         THIS.Do.M_Value_s(X_Name, _local_X_S, /*by*/ true );
      }
      
      return (double)_result_r;
   } //M_Value_r











   /// <summary>
   /// Asks the store whether the name exists under this handle; M_Value_b relies on this to choose
   /// between F_default_bool and the stored value.
   /// </summary>
   public virtual bool M_Present( string X_Name)
    {
      bool _result_bool = false;
      _result_bool = C_Config.M_is_Present( ((C_Config) THIS.hard_link.Obj).F_Handle , X_Name);
      return _result_bool;
   } //M_Present




   public virtual void M_List_values( AL4.ArrayStr X_List)
    {
      // Clears X_List before the store fills it, so the list ends up holding only this key's value
      // names; M_List_subkeys below hands its list over without clearing it first.
      X_List.Clear();
      C_Config.M_do_List_values( ((C_Config) THIS.hard_link.Obj).F_Handle , X_List);
      return;
   } //M_List_values



   public virtual void M_Delete_value( string X_Name)
    {
      // Removes one named value from the key behind this object's handle.
      C_Config.M_do_Delete_value( ((C_Config) THIS.hard_link.Obj).F_Handle , X_Name);
      return;
   } //M_Delete_value



   public virtual void M_List_subkeys( AL4.ArrayStr X_List)
    {
      C_Config.M_do_List_subkeys( ((C_Config) THIS.hard_link.Obj).F_Handle , X_List);
      return;
   } //M_List_subkeys



   public virtual void M_Delete_subkey( string X_Name)
    {
      // Removes a named subkey below the key behind this object's handle.
      C_Config.M_do_Delete_subkey( ((C_Config) THIS.hard_link.Obj).F_Handle , X_Name);
      return;
   } //M_Delete_subkey



  
}//Methods_C_Config












/// <summary>
/// Keeps the settings that pick one configuration location (area, path, name, read flag, create
/// flag) together with the handle that CONSTRUCT obtains for them; M_release_configure_object uses
/// that handle as an index into AL4_configuration.All_configs.
/// </summary>
public class C_Config : AL4.AL4_object
{
   // fields:
   public long F_Handle = 0;
   /// <summary>
   /// Passed unchanged as the first argument to Create_new_configure.
   /// </summary>
   public byte F_Area = 0;
   public string F_Name = "";
   public string F_Path = "";
   /// <summary>
   /// True for read-only access; M_new_configure_object passes its inverse to the store.
   /// </summary>
   public bool F_Read = false;
   public bool F_Can_create = false;
   /// <summary>
   /// Returned by M_Value_b for names the store does not contain.
   /// </summary>
   public bool F_default_bool = false;


   // localized after actual fields:
     // TYPE E_area ... declare "bit enumeration" type, all needed declared local here


   public static int First_localize_item_C_Config = 0;
   public static readonly string[] Names_E_area = { "'USER'", "'MACHINE'" };
   // named constants:


   // localized after local named constants:
   // FixAStr constants:
    public static readonly AL4.FixAStr  DATA = new AL4.FixAStr(new[] {""});



   // class declarations:
   public C_Config Write
   {
      // Typed view of the base write field; on normal objects it points back to the object itself,
      // while the NONE object points it at DummyObj_C_Config.
      get
      {
         return (C_Config) write;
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
            // Builds a live object: the hard and weak references are created, writes are routed to
            // the object itself, and the methods object is rebound to the weak reference's target
            // before the fields get their start values. Callers hold the returned hard reference.
            C_Config _New_this = new C_Config();
            _New_this.hard_link =  new AL4.Ref_obj( _New_this, 0); // hard
            _New_this.weak_link =  new AL4.Ref_obj( _New_this, 1); // weak
            _New_this.Write = _New_this;                      // weak write
            _New_this.Do.This_obj = _New_this.weak_link.Obj;    // weak this
         Do_init_fields_simple(_New_this);
            Do_init_fields_not_simple(_New_this);
            return _New_this.hard_link;
    }

   /// <summary>
   /// Resets every plain field to its start value; New calls it after the links are wired.
   /// </summary>
   public static void Do_init_fields_simple(C_Config Result)
   {
    Result.F_Handle = 0;
    Result.F_Name = "";
    Result.F_Area = 0;
    Result.F_Path = "";
    Result.F_Read = false;
    Result.F_Can_create = false;
    Result.F_default_bool = false;
   }
   /// <summary>
   /// C_Config has only plain fields, so there is nothing here to set up.
   /// </summary>
   public static void Do_init_fields_not_simple(C_Config Result)
   {
   }


   /// <summary>
   /// Same wiring as New but with a different count argument for the hard reference and no field
   /// initialization; init_class_C_Config uses it to build the NONE and dummy objects.
   /// </summary>
   public static AL4.Ref_obj New_nofields()
   {
      C_Config _New_this = new C_Config();
      _New_this.hard_link =  new AL4.Ref_obj( _New_this, 2); // hard
      _New_this.weak_link =  new AL4.Ref_obj( _New_this, 1); // weak
      _New_this.Write = _New_this;                      // weak write
      _New_this.Do.This_obj = _New_this.weak_link.Obj;    // weak this
      return _New_this.hard_link;
   }

   /// <summary>
   /// Creates the object through New, then registers owner as the owner of the new object.
   /// </summary>
   public static AL4.Ref_obj New_owned( AL4.Ref_obj owner)
   {
      AL4.Ref_obj _New_owned_result = New();
      _New_owned_result.Obj.Owned_by(owner);
      return _New_owned_result;
   }

   // ***** inicialization of local named constants:
   // ***** ***** ***** ***** ***** inits class: ***** ***** ***** ***** *****

   public static void init_class_C_Config()
   {
     // Must run before the factories or the THIS fallback are used, since both read
     // NoneObj_C_Config.
     NoneObj_C_Config = (C_Config) New_nofields().Obj;
     NoneObj_C_Config.hard_link.Count = -1;  //*** protected from deletion:
     NoneObj_C_Config.Is_NONE_object = true;
     DummyObj_C_Config = (C_Config) New_nofields().Obj;
     // Writes made through the NONE object's write field land on the dummy, so the NONE object's
     // own fields stay untouched.
     NoneObj_C_Config.write = DummyObj_C_Config;                     // write dummy
     // Both objects get the do-nothing methods class, so method calls on them return empty values.
     NoneObj_C_Config.DO  = new Noneclass_C_Config(  NoneObj_C_Config );
     DummyObj_C_Config.DO = new Noneclass_C_Config( DummyObj_C_Config );

   }
   // ***** ***** ***** ***** ***** fields: ***** ***** ***** ***** *****
   // explicit chaining to base class constructor
   public override AL4.AL4_object NONE_base_obj()
   {
      // C_Config derives directly from AL4_object, so there is no base-class NONE object to chain
      // to.
      return null;
   }
   // explicit declaration of NONE object
   public static C_Config NoneObj_C_Config ;
   public override AL4.Ref_obj NONE_obj_instance()
   {
      return NoneObj_C_Config.hard_link;
   }
   public static C_Config DummyObj_C_Config;

   // access to methods, no CAST needed
   public Methods_C_Config Do
   {
      get
      {
         return (Methods_C_Config) DO;
      }
   }

	public C_Config() : base()
	{
		DO = new Methods_C_Config(this);
	}








  /// <summary>
  /// Opens a configuration and returns its handle. The fourth argument is the inverse of X_Read, so
  /// a read config passes false and a write config passes true.
  /// </summary>
  public static long M_new_configure_object( byte X_Area,  string X_Path,  string X_Name,  bool X_Read,  bool X_Can_create )
   { long  _result_long = 0;
      _result_long = AL4_configuration.Create_new_configure(
                                                        X_Area,
                                                        X_Path,
                                                        X_Name,
                                                        /*by*/ !X_Read,
                                                        /*by*/ X_Can_create);
      return _result_long;
   } //M_new_configure_object



   public static void M_release_configure_object( long X_Handle)
   {

   // Handles outside 0 to Count-1 are ignored. A valid handle has its slot in All_configs set to
   // null rather than removed, so the positions of other handles do not shift.
   if (AL4_configuration.All_configs.Count > X_Handle  &&  X_Handle >= 0 )
         AL4_configuration.All_configs[ (int)X_Handle ] = null;


   } //M_release_configure_object












   /// <summary>
   /// Builds a read-only config. The result starts as the NONE reference, and Object_assign_hard
   /// points it at the object from New. The location fields are then written through write, and
   /// CONSTRUCT opens the handle from them, so they must be set first.
   /// </summary>
   public static AL4.Ref_obj M_New_read_config( string X_Name,  byte X_Area,  string X_Path)
   { AL4.Ref_obj  _result_object = NoneObj_C_Config.hard_link;

      AL4.AL4_object.Object_assign_hard( ref _result_object, C_Config.New().Obj);
      ((C_Config) _result_object.Obj.write).F_Area = X_Area;
      ((C_Config) _result_object.Obj.write).F_Path = X_Path;
      ((C_Config) _result_object.Obj.write).F_Name = X_Name;
      ((C_Config) _result_object.Obj.write).F_Read = true;
      ((C_Config) _result_object.Obj.write).F_Can_create = false;
      ((C_Config) _result_object.Obj).Do.CONSTRUCT();
      return _result_object;
   } //M_New_read_config



   /// <summary>
   /// Takes the same steps as M_New_read_config, but with F_Read false; F_Can_create is left to
   /// CONSTRUCT, which sets it to true.
   /// </summary>
   public static AL4.Ref_obj M_New_write_config( string X_Name,  byte X_Area,  string X_Path)
   { AL4.Ref_obj  _result_object = NoneObj_C_Config.hard_link;

      AL4.AL4_object.Object_assign_hard( ref _result_object, C_Config.New().Obj);
      ((C_Config) _result_object.Obj.write).F_Area = X_Area;
      ((C_Config) _result_object.Obj.write).F_Name = X_Name;
      ((C_Config) _result_object.Obj.write).F_Path = X_Path;
      ((C_Config) _result_object.Obj.write).F_Read = false;
      ((C_Config) _result_object.Obj).Do.CONSTRUCT();
      return _result_object;
   } //M_New_write_config
























   /// <summary>
   /// Narrows the handle to int for the AL4_configuration call and returns its string unchanged.
   /// </summary>
   public static string M_do_Value_s( long X_Handle,  string X_Name,  string X_New,  bool X_Set)
   { string  _result_string = "";
      _result_string = AL4_configuration.Value_string((int) X_Handle, X_Name, X_New, X_Set);
      return _result_string;
   } //M_do_Value_s



   public static string M_get_Binary( long X_Handle,  string X_Name)
   { string  _result_string = "";
      _result_string = AL4_configuration.Binary_get((int) X_Handle, X_Name);
      return _result_string;
   } //M_get_Binary




   public static long M_do_Value_i( long X_Handle,  string X_Name,  long X_New,  bool X_Set)
   { long  _result_long = 0;
      _result_long = AL4_configuration.Value_integer((int) X_Handle, X_Name, /*by*/ (int)X_New, X_Set );
      return (long)_result_long;
   } //M_do_Value_i




   public static bool M_do_Value_bool( long X_Handle,  string X_Name,  bool X_New,  bool X_Set)
   { bool  _result_bool = false;
      _result_bool = AL4_configuration.Value_boolean((int) X_Handle, X_Name, X_New, X_Set);
      return _result_bool;
   } //M_do_Value_bool








   public static bool M_is_Present( long X_Handle,  string X_Name)
   { bool  _result_bool = false;







      _result_bool = AL4_configuration.Value_present((int) X_Handle, X_Name);
      return _result_bool;
   } //M_is_Present



   /// <summary>
   /// This and the list and delete wrappers below narrow the handle to int and pass their other
   /// arguments to AL4_configuration unchanged.
   /// </summary>
   public static void M_do_List_values( long X_Handle,  AL4.ArrayStr X_List)
   {
   AL4_configuration.Values_list((int) X_Handle, X_List);
   } //M_do_List_values



   public static void M_do_Delete_value( long X_Handle,  string X_Name)
   { AL4_configuration.Value_delete((int)X_Handle, X_Name);
      return;
   } //M_do_Delete_value




   public static void M_do_List_subkeys( long X_Handle,  AL4.ArrayStr X_List)
      // List the names of available subkeys below the parent key
   {AL4_configuration.Subkeys_list((int) X_Handle, X_List);
   } //M_do_List_subkeys



   public static void M_do_Delete_subkey( long X_Handle,  string X_Name)
   { AL4_configuration.Subkey_delete((int) X_Handle, X_Name);
      return;
   } //M_do_Delete_subkey


} //C_Config



/// <summary>
/// Methods class of the NONE and dummy objects. Each override returns an empty string, zero or
/// false, or does nothing, and no override touches a handle; Erase is emptied too.
/// </summary>
public class Noneclass_C_Config: Methods_C_Config
   {
      // explicit chaining to constructor
      public Noneclass_C_Config(C_Config obj_this) : base(obj_this)
      { return; }


      // do-nothing implementation of Erase
      public override void Erase()
      {}



   // do-nothing implementation of methods:




      public override string M_Str( string X_Name)
    { return "";}



      public override void M_Set_s( string X_Name,  string X_Value)
    { return;}



      public override string M_Value_s( string X_Name,  string X_New,  bool X_Set)
    { return "";}



      public override long M_Int( string X_Name)
    { return 0;}



      public override void M_Set_i( string X_Name,  long X_Value)
    { return;}



      public override string M_Binary( string X_Name)
    { return "";}




      public override long M_Value_i( string X_Name,  long X_New,  bool X_Set)
    { return 0;}




      public override bool M_Bool( string X_Name)
    { return false;}



      public override void M_Set_b( string X_Name,  bool X_Value)
    { return;}



      public override bool M_Value_b( string X_Name,  bool X_New,  bool X_Set)
    { return false;}




      public override double M_Real( string X_Name)
    { return 0;}



      public override void M_Set_r( string X_Name,  double X_New)
    { return;}



      public override double M_Value_r( string X_Name,  double X_New,  bool X_Set)
    { return 0;}











      public override bool M_Present( string X_Name)
    { return false;}




      public override void M_List_values( AL4.ArrayStr X_List)
    { return;}



      public override void M_Delete_value( string X_Name)
    { return;}



      public override void M_List_subkeys( AL4.ArrayStr X_List)
    { return;}



      public override void M_Delete_subkey( string X_Name)
    { return;}



   } //Noneclass_C_Config
}
