/*
 * Gives the NONE and dummy geometry objects a method set whose Erase does nothing.
 */
using AL4;

namespace EvviTor
{
    public class Noneclass_C_Geometry : Methods_C_Geometry
    {
        public Noneclass_C_Geometry(C_Geometry obj_this)
            : base(obj_this)
        {
        }

        public override void Erase()
        {
        }
    }
}
