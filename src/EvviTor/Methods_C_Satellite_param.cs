/*
 * Wraps a C_Satellite_param stored in the inherited This_obj and exposes it, typed, through THIS.
 */
namespace EvviTor
{
	public partial class Methods_C_Satellite_param : Methods_C_Form_common
	{
		public C_Satellite_param THIS
		{
			get
			{
				// With no object set, THIS gives the shared NoneObj_C_Satellite_param rather than
				// null.
				if (null == This_obj) 
					return C_Satellite_param.NoneObj_C_Satellite_param;
				return (C_Satellite_param)This_obj;
			}
		}
		
		/// <summary>
		/// Runs base setup via the parameterless constructor before storing the wrapped object.
		/// </summary>
		public Methods_C_Satellite_param (C_Satellite_param obj_this) : this()
		{
			This_obj = obj_this;
		}
		public Methods_C_Satellite_param () : base()
		{
		}
		
		/* ---- interface type 22 fctns M_ ------------ */
		public virtual void M_before_CONSTRUCT ()
		{
		}
	}
}
