/*
 * Provides a linear congruential pseudo-random generator and a per-object seed holder. M_get_Next
 * rebuilds a 64-bit state from two halves, advances it by one step and reduces it modulo X_Max.
 * The new state stays in the static fSeed, and M_get_Seed_low and M_get_Seed_high read its halves
 * back from there. Those getters must therefore be called after M_get_Next and before any further
 * call to it. Each object keeps its own halves in an St_seed structure held in F_Seed; M_Set_seed
 * replaces that structure with a clone, and DESTRUCT discards it.
 */
namespace EvviTor
{
	public class Methods_C_Random_soft 
	:
	AL4.Methods_AL4_object
	{
		public EvviTor.C_Random_soft THIS
		{
			get
			{
				if (this.This_obj == null) return C_Random_soft.NoneObj_C_Random_soft;
				return (EvviTor.C_Random_soft) this.This_obj;
			}
		}
		public
		Methods_C_Random_soft(
			EvviTor.C_Random_soft obj_this
			)
		{
			this.This_obj = obj_this;
		}
		public 
		Methods_C_Random_soft():base(){}
		public virtual void
		M_Set_seed(
			AL4.Ref_obj X_Value
			)
		{
			// The seed is taken as a clone. For an St_seed, Clone copies f_Low and f_High into a
			// new structure, so later changes to the caller's value do not reach F_Seed. X_Value
			// must hold a Structure_any, or the cast throws.
			AL4.AL4_object.Object_assign_hard(
				ref ((EvviTor.C_Random_soft)this.THIS.hard_link.Obj.write).F_Seed,
				((AL4.Structure_any)X_Value.Obj)
					.Clone().Obj);
			
			((EvviTor.C_Random_soft)this.THIS.hard_link.Obj).F_Seed.Ref_dec_hard();
		}
		public override void
		CONSTRUCT(
			)
		{
			base.CONSTRUCT();
			AL4.Ref_obj M_d = EvviTor.C_Date_time.St_date_time.New();
			AL4.Ref_obj M_seed = EvviTor.C_Random_soft.St_seed.New();
			try{
			}finally{
			M_d.Discard_struct();
			M_seed.Discard_struct();
			}
		}
		public override void
		DESTRUCT(
			)
		{
			try{
			}finally{
				// The seed structure is discarded first, then base destruction runs.
				this.THIS.F_Seed.Discard_struct();
				base.DESTRUCT();
			}
		}
	}
	public class C_Random_soft 
	:
	AL4.AL4_object{
	public static int First_localize_item_C_Random_soft;

	/// <summary>
	/// Generator state shared by every caller: M_get_Next overwrites it and the two getters read
	/// it. Sequences of different objects interleave unless each one saves and restores its own
	/// halves.
	/// </summary>
	public static long 
		fSeed;
		
	public static EvviTor.C_Random_soft
	NoneObj_C_Random_soft;
	public static EvviTor.C_Random_soft
	DummyObj_C_Random_soft;
	/// <summary>
	/// This object's seed halves, starting as a fresh St_seed with both halves 0.
	/// </summary>
	public AL4.Ref_obj F_Seed;
	public static AL4.FixAStr DATA = new AL4.FixAStr(
		"");
	public new EvviTor.C_Random_soft Write
	{
		get
		{
			return (EvviTor.C_Random_soft) this.write;
		}
		set
		{
			this.write = value;
		}
	}
	public static new AL4.Ref_obj 
	New()
	{
		EvviTor.C_Random_soft Result
		= new EvviTor.C_Random_soft();
		Result.hard_link = new AL4.Ref_obj(Result, 0x0);
		Result.weak_link = new AL4.Ref_obj(Result, 0x1);
		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;
		Do_init_fields_simple(Result);
		Do_init_fields_not_simple(Result);
		return Result.hard_link;
	}
	public static
	void
	Do_init_fields_simple(
		EvviTor.C_Random_soft Result
		)
	{}
	public static
	void
	Do_init_fields_not_simple(
		EvviTor.C_Random_soft Result
		)
	{
		Result.F_Seed
	= EvviTor.C_Random_soft.St_seed.New();
	}
	public static new AL4.Ref_obj 
	New_nofields()
	{
		EvviTor.C_Random_soft Result
		= new EvviTor.C_Random_soft();
		Result.hard_link = new AL4.Ref_obj(Result, 0x2);
		Result.weak_link = 
			new AL4.Ref_obj(Result, 0x1);
		Result.Write = Result;
		Result.Do.This_obj = 
			Result.weak_link.Obj;
		return Result.hard_link;
	}
	public static new AL4.Ref_obj 
	New_owned(
		AL4.Ref_obj owner
		)
		{
			AL4.Ref_obj Result = EvviTor.C_Random_soft.New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
	public static
	void
	init_class_C_Random_soft()
	{
		EvviTor.C_Random_soft
		.NoneObj_C_Random_soft
		= (EvviTor.C_Random_soft)
		EvviTor.C_Random_soft
		.New_nofields().Obj;
		EvviTor.C_Random_soft
		.NoneObj_C_Random_soft
		.hard_link.Count = -1;
		EvviTor.C_Random_soft
		.NoneObj_C_Random_soft
		.Is_NONE_object
		= true;
		EvviTor.C_Random_soft
		.DummyObj_C_Random_soft
		= (EvviTor.C_Random_soft)
		EvviTor.C_Random_soft
		.New_nofields().Obj;
		EvviTor.C_Random_soft
		.NoneObj_C_Random_soft
		.write
		= EvviTor.C_Random_soft
		.DummyObj_C_Random_soft;
		EvviTor.C_Random_soft
		.NoneObj_C_Random_soft
		.DO = new EvviTor.Noneclass_C_Random_soft(
			EvviTor.C_Random_soft.NoneObj_C_Random_soft);
		EvviTor.C_Random_soft
		.DummyObj_C_Random_soft
		.DO = new EvviTor.Noneclass_C_Random_soft(
			EvviTor.C_Random_soft.DummyObj_C_Random_soft);
	}
	public override AL4.AL4_object NONE_base_obj()
	{
		return null;
	}
	public override AL4.Ref_obj NONE_obj_instance()
	{
		return EvviTor.C_Random_soft.NoneObj_C_Random_soft.hard_link;
	}
	public new EvviTor.Methods_C_Random_soft Do
	{
		get
		{
			return (EvviTor.Methods_C_Random_soft)
			this.DO;
		}
	}
	public
	C_Random_soft():base()
	{
		this.DO = new EvviTor.
		Methods_C_Random_soft(this);
	}
	/// <summary>
	/// Static: it works only on its arguments and the shared fSeed, never on an object's F_Seed.
	/// </summary>
	public static long
	M_get_Next(
		long X_Seed_low,
		long X_Seed_high,
		long X_Max)
		{
		long Result = 0;
		// The mask keeps only the low 32 bits of X_Seed_low, dropping the sign extension that
		// M_get_Seed_low produces. The shift places X_Seed_high above those bits, and its own
		// upper bits fall off the top. Passing back the values of the two getters therefore
		// restores fSeed exactly.
		fSeed =  (X_Seed_low & 0xFFFFFFFFL) | (X_Seed_high << 32);
		// One step of the linear congruential recurrence; in the default unchecked context the
		// product wraps around on overflow.
		fSeed = fSeed*1103515245 + 12345;
		// Dividing by 65536 (signed, rounding toward zero) discards the low 16 bits of a
		// non-negative state. The uint cast keeps 32 bits as an unsigned value, and the modulo
		// brings it below X_Max. Example: low 1 and high 0 give fSeed 1103527590; divided by 65536
		// that is 16838, and with X_Max 100 the result is 38. For X_Max up to int.MaxValue the
		// result lies in 0 to X_Max - 1. An X_Max of 0 or below returns 0, although fSeed has
		// still advanced.
		if (X_Max >0){
			Result = (int) ((uint)(fSeed/65536) % X_Max);
		}else {
			Result = 0;
		}
		return Result;
		}
		public static long
		M_get_Seed_low()
		{
			long Result = 0;
			// Truncates to the low 32 bits and returns them sign-extended; in the example above
			// this is 1103527590.
			Result = (int) fSeed;
			return Result;
		}
		public static long
		M_get_Seed_high()
		{
			long Result = 0;
			// Returns the upper 32 bits sign-extended; in the example above this is 0.
			Result = (int) (fSeed >> 32);
			return Result;
		}
		/// <summary>
		/// Holds a seed as two halves, f_Low and f_High, in the same long form the getters return
		/// and M_get_Next accepts.
		/// </summary>
		public class St_seed
			: 
			AL4.Structure_any{
			public long f_Low;
			public long f_High;
			public static 
			EvviTor.C_Random_soft.St_seed
				NoneObj_St_seed;
			public static 
			EvviTor.C_Random_soft.St_seed
				DummyObj_St_seed;
			public St_seed():base(){
			}
			public override  AL4.Ref_obj
			Clone()
			{
				// Copies both halves into a new structure with its own links, so the copy and the
				// original change independently.
				EvviTor.C_Random_soft.St_seed
				Result = 
				new EvviTor.C_Random_soft.St_seed();
				Result.hard_link = new AL4.Ref_obj(Result, 0x1);
				Result.weak_link = new AL4.Ref_obj(Result, 0x1);
				Result.Write = Result;
				Result.f_Low = f_Low;
				Result.f_High = f_High;
				return Result.hard_link;
			}
			public new EvviTor.C_Random_soft.St_seed  Write
			{
				get
				{
					return (EvviTor.C_Random_soft.St_seed) this.write;
				}
				set
				{
					this.write = value;
				}
			}
			public static new AL4.Ref_obj 
			New()
			{
				EvviTor.C_Random_soft.St_seed
				Result = 
				new EvviTor.C_Random_soft.St_seed();
				// Structures use flag 0x1 for both links, whereas C_Random_soft objects use 0x0 or
				// 0x2 for the hard link.
				Result.hard_link = new AL4.Ref_obj(Result, 0x1);
				Result.weak_link = new AL4.Ref_obj(Result, 0x1);
				Result.Write = Result;
				Do_init_fields_simple(Result);
				Do_init_fields_not_simple(Result);
				return Result.hard_link;
			}
			public static
			void
			Do_init_fields_simple(
				EvviTor.C_Random_soft.St_seed Result
				)
			{
				Result.f_Low
				= 0;
				Result.f_High
				= 0;
			}
			public static
			void
			Do_init_fields_not_simple(
				EvviTor.C_Random_soft.St_seed Result
				)
			{}
			public static new AL4.Ref_obj 
			New_nofields()
			{
				EvviTor.C_Random_soft.St_seed
				Result = 
				new EvviTor.C_Random_soft.St_seed();
				Result.hard_link = new AL4.Ref_obj(Result, 0x1);
				Result.weak_link = new AL4.Ref_obj(Result, 0x1);
				Result.Write = Result;
				return Result.hard_link;
			}
			public static new AL4.Ref_obj 
			New_owned(
				AL4.Ref_obj owner
				)
				{
					AL4.Ref_obj Result = EvviTor.C_Random_soft.St_seed.New();
					Result.Obj.Owned_by(owner);
					return Result;
				}
			public static
			void
			init_class_St_seed()
			{
				// Unlike the class initialisers, this attaches no method object to the None and
				// Dummy structures. Only the -1 hard count, the None flag and the redirect of
				// write are set.
				EvviTor.C_Random_soft.St_seed
				.NoneObj_St_seed
				= (EvviTor.C_Random_soft.St_seed)
				EvviTor.C_Random_soft.St_seed
				.New_nofields().Obj;
				EvviTor.C_Random_soft.St_seed
				.NoneObj_St_seed
				.hard_link.Count = -1;
				EvviTor.C_Random_soft.St_seed
				.NoneObj_St_seed
				.Is_NONE_object
				= true;
				EvviTor.C_Random_soft.St_seed
				.DummyObj_St_seed
				= (EvviTor.C_Random_soft.St_seed)
				EvviTor.C_Random_soft.St_seed
				.New_nofields().Obj;
				EvviTor.C_Random_soft.St_seed
				.NoneObj_St_seed
				.write
				= EvviTor.C_Random_soft.St_seed
				.DummyObj_St_seed;
				
			}
			public override AL4.AL4_object NONE_base_obj()
			{
				return null;
			}
			public override AL4.Ref_obj NONE_obj_instance()
			{
				return EvviTor.C_Random_soft.St_seed.NoneObj_St_seed.hard_link;
			}
		}
	}
	/// <summary>
	/// Erase and M_Set_seed are empty, so seeding the None or Dummy object changes nothing.
	/// </summary>
	public class Noneclass_C_Random_soft 
	:
	Methods_C_Random_soft
	{
		public Noneclass_C_Random_soft(
			EvviTor.C_Random_soft obj_this
			): base(obj_this) 
		{
		}
		public override void Erase()
		{}
		public override void
		M_Set_seed(
			AL4.Ref_obj X_Value
			)
		{}
	}
}
