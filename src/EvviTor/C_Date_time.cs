/****************************************/
/*	NEW CLASS C_DATE_TIME       	*/
/****************************************/

using System;
using AL4;
using EvviTor;

namespace EvviTor
{
	/// <summary>
	/// Date-time values are doubles counting milliseconds from the OLE Automation base date,
	/// midnight 30 December 1899, that is, ToOADate's day count times 86,400,000. For example, 1
	/// January 1900 00:00 is 2 days, so 172,800,000.
	/// </summary>
	public class C_Date_time : AL4_object	
	{
		//----  STATIC FIELDS AND ATTRIBUTES OF CLASS C_Date_time ----
		// Class fields:
		public static int First_localize_item_C_Date_time;
		public static C_Date_time NoneObj_C_Date_time;
		public static C_Date_time DummyObj_C_Date_time;
		public static string[] Names_E_day;
				// Internal structures:
		public static FixAStr DATA;

		// Write attribute
		public new C_Date_time Write{get{ return (C_Date_time)write;}  set{write = value;}}
		public static Ref_obj New() 								
		{
			C_Date_time Result = new C_Date_time();		
			Result.hard_link = new Ref_obj(Result,IS_HARD);;				
			Result.weak_link = new Ref_obj(Result,IS_WEAK);				

			Result.Write =  Result;										
			Result.Do.This_obj = 				Result.weak_link.Obj;	
		 	Do_init_fields_simple(Result); 							
			Do_init_fields_not_simple(Result); 							
			return Result.hard_link;															
		}																

		public static void Do_init_fields_simple(C_Date_time Result) 
		{
		}
		public static void Do_init_fields_not_simple(C_Date_time Result) 
		{
		}
		public static Ref_obj New_nofields() 								
		{
			C_Date_time Result = new C_Date_time();								
			Result.hard_link = new Ref_obj(Result,IS_HARD_EXTERNAL);
			Result.weak_link = new Ref_obj(Result,IS_WEAK);
			Result.Write =  Result;										
			Result.Do.This_obj = 				Result.weak_link.Obj;	
			return Result.hard_link;															
		}																

		public static Ref_obj New_owned(Ref_obj owner) 						
		{																
			Ref_obj Result = New();													
			Result.Obj.Owned_by(owner);										
			return Result;																
		}

		public static void init_class_C_Date_time()
		{
			// This must run before NONE_obj_instance is used. Writes through the None object go to
			// the Dummy.
			NoneObj_C_Date_time = (C_Date_time)New_nofields().Obj;					
			NoneObj_C_Date_time.hard_link.Count = -1;
			NoneObj_C_Date_time.Is_NONE_object = true;
			DummyObj_C_Date_time = (C_Date_time)New_nofields().Obj;					
			NoneObj_C_Date_time.write = DummyObj_C_Date_time;
			NoneObj_C_Date_time.DO = new Noneclass_C_Date_time(NoneObj_C_Date_time);
			DummyObj_C_Date_time.DO = new Noneclass_C_Date_time(DummyObj_C_Date_time);
} 

		public override AL4_object NONE_base_obj(){return null;}							
		public override Ref_obj NONE_obj_instance(){return NoneObj_C_Date_time.hard_link;}	
		public  Methods_C_Date_time Do{ get{return (Methods_C_Date_time)DO;}}
		public C_Date_time() : base()
		{
		DO = new Methods_C_Date_time(this);
		}

	//  --- NESTED TYPE ---
		public class St_date_time : Structure_any
		{
		//  --- NESTED TYPE FIELDS ---
		public double f_dt;
		public St_date_time()
		{}
		/// <summary>
		/// f_dt is copied into a new structure with its own weak links, so later changes to either
		/// side are not shared.
		/// </summary>
		public override Ref_obj Clone()
		{
			St_date_time Result = new St_date_time();		
			Result.hard_link = new Ref_obj(Result,IS_WEAK);;		
			Result.weak_link = new Ref_obj(Result,IS_WEAK);		
			Result.Write     = Result;						
			Result.f_dt = this.f_dt;
			return Result.hard_link;
		}
		// Write attribute
		public new St_date_time Write{get{ return (St_date_time)write;}  set{write = value;}}

		public static Ref_obj New() 								
		{
			St_date_time Result = new St_date_time();		
			Result.hard_link = new Ref_obj(Result,IS_WEAK);;				
			Result.weak_link = new Ref_obj(Result,IS_WEAK);				
			Result.Write =  Result;										
		 	Do_init_fields_simple(Result); 							
			Do_init_fields_not_simple(Result); 							
			return Result.hard_link;															
		}																

		public static void Do_init_fields_simple(St_date_time Result) 
		{
		  // Zero stands for the base date, midnight 30 December 1899, and does not mean "no
		  // value".
		  Result.f_dt = 0.0;
		}
		public static void Do_init_fields_not_simple(St_date_time Result) 
		{
		}
		public static Ref_obj New_nofields() 								
		{
			St_date_time Result = new St_date_time();								
			Result.hard_link = new Ref_obj(Result,IS_WEAK);
			Result.weak_link = new Ref_obj(Result,IS_WEAK);
			Result.Write =  Result;										
			return Result.hard_link;															
		}																

		public static Ref_obj New_owned(Ref_obj owner) 						
		{																
			Ref_obj Result = New();													
			Result.Obj.Owned_by(owner);										
			return Result;																
		}

		public static St_date_time NoneObj_St_date_time;
		public static St_date_time DummyObj_St_date_time;
		/// <summary>
		/// No DO is set, since structures have no Methods object.
		/// </summary>
		public static void init_class_St_date_time()
		{
			NoneObj_St_date_time = (St_date_time)New_nofields().Obj;					
			NoneObj_St_date_time.hard_link.Count = -1;
			NoneObj_St_date_time.Is_NONE_object = true;
			DummyObj_St_date_time = (St_date_time)New_nofields().Obj;					
			NoneObj_St_date_time.write = DummyObj_St_date_time;
} 

		public override AL4_object NONE_base_obj(){return null;}							
		public override Ref_obj NONE_obj_instance(){return NoneObj_St_date_time.hard_link;}	
		}

//  --- STATIC METHODS ---

public static double M_DT(Ref_obj X_V)
 {
// X_V must hold a St_date_time. Any other object fails the cast with InvalidCastException.
double Result  = 0.0;//type_spec_method($TDOUBLE)
//code_type_spec.nsp:703: begin 
 //-- code of DF_spec_statement.do_code:'Result = X_V.Date_time_DT' --

	Result = ((St_date_time)X_V.Obj).f_dt;
//code_type_spec.nsp:704: DF_spec_statement(Result = X_V.Date_time_DT) 
//code_type_spec.nsp:705: end 
 return Result; 
} 
/// <summary>
/// X_DT is stored as given, in milliseconds, with no range check.
/// </summary>
public static Ref_obj M_Date_time(double X_DT)
 {
Ref_obj Result  = null;
//code_type_spec.nsp:713: begin 
 Result  = St_date_time.New();
// Result is not a TEXTLIST object 
//code_type_spec.nsp:714: create Result$Date_time 
Object_assign_hard(ref Result,   St_date_time.New().Obj);
//code_type_spec.nsp:715: Date_time@Result.DT = X_DT 
 //-- code of DF_spec_statement.do_code:'Date_time@Result.DT = X_DT' --

	((St_date_time)Result.Obj.write).f_dt = X_DT;
//code_type_spec.nsp:716: end 
 return Result; 
} 
/// <summary>
/// Invalid parts such as month 13, day 0 or 30 February make DateTime throw. The exception goes to
/// AL4_system.Any_exception, and 0.0 is returned. The longs are cast to int first, so values past
/// the int range wrap before they are checked. For example, 2000-01-01 is 36,526 days, which gives
/// 3,155,846,400,000.
/// </summary>
public static double M_get_Date (long X_Year, long X_Month, long X_Day)
 {
double Result  = 0.0;//type_spec_method($TDOUBLE)
//code_type_spec.nsp:720: begin 
//code_type_spec.nsp:721: catch exception 
	try{
 //-- code of DF_spec_statement.do_code:'Result = cast(DATE,X_Year.Long:X_Month.Long:X_Day.Long).DT*3600.0E3*24.0' --

	Result = (new DateTime(((int)X_Year),((int)X_Month),((int)X_Day))).ToOADate() * 24.0 * 3600.0E3;
//code_type_spec.nsp:723: DF_spec_statement(Result = cast(DATE,X_Year.Long:X_Month.Long:X_Day.Long).DT*3600.0E3*24.0) 
} catch (Exception ex){AL4_system.Any_exception(ex);}
//code_type_spec.nsp:725: end 
 return Result; 
} 
/// <summary>
/// The clock is read once, and the new structure holds that value.
/// </summary>
public static Ref_obj M_Now()
 {
Ref_obj Result  = null;
double D  = 0.0;//type_spec_method($TDOUBLE)
//code_type_spec.nsp:732: begin 
 Result  = St_date_time.New();
// Result is not a TEXTLIST object 
//code_type_spec.nsp:733: create Result$Date_time 
D  = M_get_Now();
//code_type_spec.nsp:735: D = get_Now() 
Object_assign_hard(ref Result,   St_date_time.New().Obj);
//code_type_spec.nsp:736: Date_time@Result.DT = D 
 //-- code of DF_spec_statement.do_code:'Date_time@Result.DT = D' --

	((St_date_time)Result.Obj.write).f_dt = D;
//code_type_spec.nsp:737: end 
 return Result; 
} 
/// <summary>
/// This is local wall-clock time on the same millisecond scale.
/// </summary>
public static double M_get_Now()
 {
double Result  = 0.0;//type_spec_method($TDOUBLE)
//code_type_spec.nsp:741: begin 
 //-- code of DF_spec_statement.do_code:'Result = cast(DATE,System_ImpRef.DateTime_ptr@Class_Globals.Now).DT' --

	Result = System.DateTime.Now.ToOADate() * 24.0 * 3600.0E3;
//code_type_spec.nsp:742: DF_spec_statement(Result = cast(DATE,System_ImpRef.DateTime_ptr@Class_Globals.Now).DT) 
//code_type_spec.nsp:743: end 
 return Result; 
} 
/// <summary>
/// This is UTC on the same scale as M_get_Now, so the two differ by the local offset and should not
/// be subtracted from each other.
/// </summary>
public static double M_get_UTC()
 {
double Result  = 0.0;//type_spec_method($TDOUBLE)
//code_type_spec.nsp:747: begin 
 //-- code of DF_spec_statement.do_code:'Result = cast(DATE,System_ImpRef.DateTime_ptr@Class_Globals.UtcNow).DT' --

	Result = System.DateTime.UtcNow.ToOADate() * 24.0 * 3600.0E3;
//code_type_spec.nsp:748: DF_spec_statement(Result = cast(DATE,System_ImpRef.DateTime_ptr@Class_Globals.UtcNow).DT) 
//code_type_spec.nsp:749: end 
 return Result; 
} 
/// <summary>
/// This gives days from B to A, positive when A is later. For example, 129,600,000 ms gives 1.5.
/// </summary>
public static double M_Difference(Ref_obj X_A, Ref_obj X_B)
 {
double Result  = 0.0;//type_spec_method($TDOUBLE)
//code_type_spec.nsp:765: begin 
 //-- code of DF_spec_statement.do_code:'Result = safe_div(Date_time_F.DT(X_A)-Date_time_F.DT(X_B),24.0*3600.0E3)' --

	Result = AL4_system.Safe_div((M_DT(X_A) - M_DT(X_B)) , (24.0 * 3600.0E3));
//code_type_spec.nsp:766: DF_spec_statement(Result = safe_div(Date_time_F.DT(X_A)-Date_time_F.DT(X_B),24.0*3600.0E3)) 
//code_type_spec.nsp:767: end 
 return Result; 
} 
/// <summary>
/// This gives seconds from B to A. For example, 2,500 ms gives 2.5.
/// </summary>
public static double M_Seconds_diff(Ref_obj X_A, Ref_obj X_B)
 {
double Result  = 0.0;//type_spec_method($TDOUBLE)
//code_type_spec.nsp:771: begin 
 //-- code of DF_spec_statement.do_code:'Result = safe_div(Date_time_F.DT(X_A)-Date_time_F.DT(X_B),1.0E3)' --

	Result = AL4_system.Safe_div((M_DT(X_A) - M_DT(X_B)) , 1.0E3);
//code_type_spec.nsp:772: DF_spec_statement(Result = safe_div(Date_time_F.DT(X_A)-Date_time_F.DT(X_B),1.0E3)) 
//code_type_spec.nsp:773: end 
 return Result; 
} 
/// <summary>
/// This gives raw milliseconds, A minus B.
/// </summary>
public static double M_Milliseconds_diff(Ref_obj X_A, Ref_obj X_B)
 {
double Result  = 0.0;//type_spec_method($TDOUBLE)
//code_type_spec.nsp:777: begin 
 //-- code of DF_spec_statement.do_code:'Result = Date_time_F.DT(X_A)-Date_time_F.DT(X_B)' --

	Result = (M_DT(X_A) - M_DT(X_B));
//code_type_spec.nsp:778: DF_spec_statement(Result = Date_time_F.DT(X_A)-Date_time_F.DT(X_B)) 
//code_type_spec.nsp:779: end 
 return Result; 
} 
/// <summary>
/// This and the getters below divide by 86,400,000 to get back to ToOADate days. FromOADate throws
/// for values outside its range, and none of them catches the exception, unlike M_get_Date.
/// </summary>
public static long M_get_Year (double X_D)
 {
long Result  = 0L;//type_spec_method($TLONG)
//code_type_spec.nsp:784: begin 
 //-- code of DF_spec_statement.do_code:'Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).Year' --

	Result = System.DateTime.FromOADate((X_D/(24.0 * 3600.0E3))).Year;
//code_type_spec.nsp:785: DF_spec_statement(Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).Year) 
//code_type_spec.nsp:786: end 
 return Result; 
} 
public static long M_get_Month (double X_D)
 {
long Result  = 0L;//type_spec_method($TLONG)
//code_type_spec.nsp:790: begin 
 //-- code of DF_spec_statement.do_code:'Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).Month' --

	Result = System.DateTime.FromOADate((X_D/(24.0 * 3600.0E3))).Month;
//code_type_spec.nsp:791: DF_spec_statement(Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).Month) 
//code_type_spec.nsp:792: end 
 return Result; 
} 
public static long M_get_Day (double X_D)
 {
long Result  = 0L;//type_spec_method($TLONG)
//code_type_spec.nsp:796: begin 
 //-- code of DF_spec_statement.do_code:'Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).Day' --

	Result = System.DateTime.FromOADate((X_D/(24.0 * 3600.0E3))).Day;
//code_type_spec.nsp:797: DF_spec_statement(Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).Day) 
//code_type_spec.nsp:798: end 
 return Result; 
} 
/// <summary>
/// The result runs from 0 for Sunday to 6 for Saturday, DayOfWeek's numbering, which matches the
/// order of Names_E_day.
/// </summary>
public static byte M_get_Week (double X_D)
 {
byte Result  = 0;//type_spec_method($TBYTE)
//code_type_spec.nsp:802: begin 
 //-- code of DF_spec_statement.do_code:'Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).DayOfWeek cast(Date_time_ptr:::enum$Abs_of_week)Result .Byte_of_enum' --

	Result = (byte)(int)System.DateTime.FromOADate((X_D/(24.0 * 3600.0E3))).DayOfWeek;
//code_type_spec.nsp:803: DF_spec_statement(Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).DayOfWeek cast(Date_time_ptr:::enum$Abs_of_week)Result .Byte_of_enum) 
//code_type_spec.nsp:804: end 
 return Result; 
} 
public static long M_get_Hour (double X_D)
 {
long Result  = 0L;//type_spec_method($TLONG)
//code_type_spec.nsp:808: begin 
 //-- code of DF_spec_statement.do_code:'Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).Hour' --

	Result = System.DateTime.FromOADate((X_D/(24.0 * 3600.0E3))).Hour;
//code_type_spec.nsp:809: DF_spec_statement(Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).Hour) 
//code_type_spec.nsp:810: end 
 return Result; 
} 
public static long M_get_Minute (double X_D)
 {
long Result  = 0L;//type_spec_method($TLONG)
//code_type_spec.nsp:814: begin 
 //-- code of DF_spec_statement.do_code:'Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).Minute' --

	Result = System.DateTime.FromOADate((X_D/(24.0 * 3600.0E3))).Minute;
//code_type_spec.nsp:815: DF_spec_statement(Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).Minute) 
//code_type_spec.nsp:816: end 
 return Result; 
} 
public static long M_get_Second (double X_D)
 {
long Result  = 0L;//type_spec_method($TLONG)
//code_type_spec.nsp:820: begin 
 //-- code of DF_spec_statement.do_code:'Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).Second' --

	Result = System.DateTime.FromOADate((X_D/(24.0 * 3600.0E3))).Second;
//code_type_spec.nsp:821: DF_spec_statement(Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).Second) 
//code_type_spec.nsp:822: end 
 return Result; 
} 
/// <summary>
/// FromOADate rounds to whole milliseconds, so the result is 0 to 999.
/// </summary>
public static long M_get_Msec (double X_D)
 {
long Result  = 0L;//type_spec_method($TLONG)
//code_type_spec.nsp:826: begin 
 //-- code of DF_spec_statement.do_code:'Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).Millisecond' --

	Result = System.DateTime.FromOADate((X_D/(24.0 * 3600.0E3))).Millisecond;
//code_type_spec.nsp:827: DF_spec_statement(Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).Millisecond) 
//code_type_spec.nsp:828: end 
 return Result; 
} 
public static long M_get_Day_of_year (double X_D)
 {
long Result  = 0L;//type_spec_method($TLONG)
//code_type_spec.nsp:832: begin 
 //-- code of DF_spec_statement.do_code:'Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).DayOfYear' --

	Result = System.DateTime.FromOADate((X_D/(24.0 * 3600.0E3))).DayOfYear;
//code_type_spec.nsp:833: DF_spec_statement(Result = cast(System_ImpRef.DateTime_ptr,System_ImpRef.DateTime_ptr@Class_Globals.FromOADate(X_D/24.0/3600.0E3)).DayOfYear) 
//code_type_spec.nsp:834: end 
 return Result; 
} 
/// <summary>
/// This gives the days in the month containing X_D. For example, any moment in February 2024 gives
/// 29.
/// </summary>
public static long M_get_Days_in_month (double X_D)
 {
long Result  = 0L;
System.DateTime dat;
//code_type_spec.nsp:838: begin 
 Result  = 0L;
// Result is not a TEXTLIST object 
dat  = System.DateTime.FromOADate((X_D/(24.0 * 3600.0E3)));
//code_type_spec.nsp:839: create dat 

	Result = System.DateTime.DaysInMonth(dat.Year, dat.Month);
//code_type_spec.nsp:841: end 
 return Result; 
} 
/// <summary>
/// This is the text of M_get_as_str with trailing spaces removed.
/// </summary>
public static string M_S(Ref_obj X_DT)
 {
string Result  = "";
//code_type_spec.nsp:859: begin 
 //-- code of DF_spec_statement.do_code:'Result = Class_Globals.Rtrim(CDate_time.get_as_str(Date_time_F.DT(X_DT)))' --

	Result = C_String_functions.M_RTrim((M_get_as_str(M_DT(X_DT))));
//code_type_spec.nsp:860: DF_spec_statement(Result = Class_Globals.Rtrim(CDate_time.get_as_str(Date_time_F.DT(X_DT)))) 
//code_type_spec.nsp:861: end 
 return Result; 
} 
/// <summary>
/// ToString uses the current culture, so the text differs between machines.
/// </summary>
public static string M_get_as_str (double X_D)
 {
string Result  = "";
//code_type_spec.nsp:865: begin 
 //-- code of DF_spec_statement.do_code:'Result = cast(DATE,X_D.DT).Text' --

	Result = (System.DateTime.FromOADate((X_D/(24.0 * 3600.0E3)))).ToString();
//code_type_spec.nsp:866: DF_spec_statement(Result = cast(DATE,X_D.DT).Text) 
//code_type_spec.nsp:867: end 
 return Result; 
} 
/// <summary>
/// This runs before the class is first used, so Names_E_day and DATA are already set when
/// init_class_C_Date_time runs.
/// </summary>
static C_Date_time()
{ // Static constructor
			First_localize_item_C_Date_time = 0;

		// The order follows DayOfWeek, so M_get_Week's result indexes this array. Keep the order
		// and the single quotes.
		Names_E_day = new string[]{"'SUNDAY'","'MONDAY'","'TUESDAY'","'WEDNESDAY'","'THURSDAY'","'FRIDAY'","'SATURDAY'"};

		DATA = new FixAStr(new string[]{""});

} 
	}
	//------------------------------------------
	//    None class of class C_Date_time
	//------------------------------------------

	public class Noneclass_C_Date_time : Methods_C_Date_time
	{	
		public Noneclass_C_Date_time(C_Date_time obj_this) : base(obj_this){}
		/// <summary>
		/// Erase does nothing, so erasing the None and Dummy objects leaves them usable.
		/// </summary>
		public override void Erase() 
		{
		}

	}
}
