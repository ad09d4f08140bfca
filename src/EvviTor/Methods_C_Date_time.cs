/*
 * Binds a methods object to its C_Date_time and resolves THIS, falling back to the NONE date-time
 * object when no owner is set.
 */
namespace EvviTor {
using AL4;




public class Methods_C_Date_time : AL4.Methods_AL4_object
   {
      public C_Date_time THIS
      {
         get
         {
             if (This_obj == null) return C_Date_time.NoneObj_C_Date_time;

            return (C_Date_time) This_obj;
         }
      }

      public Methods_C_Date_time(C_Date_time obj_this)
      {
         This_obj = obj_this;
      }

      public Methods_C_Date_time(): base () { }

   } //Methods_C_Date_time
}
