/*
 * Methods object for drawing sentinels; the constructor forwards the object to the base, and Erase
 * does nothing.
 */
using System.Windows.Forms;
using AL4;
namespace EvviTor {
////AL4(name=Noneclass_C_AL4_drawing,kind=class,level=2)

////AL4(name=C_AL4_drawing,namesp=AL4,kind=class,level=1)

public class Noneclass_C_AL4_drawing : Methods_C_AL4_drawing {
public Noneclass_C_AL4_drawing(C_AL4_drawing obj_this): base(obj_this){}
public override void Erase(){}
}

}
