/*
 * NONE-object companion for C_NATIVE_Date_time whose Erase override does nothing.
 */
using AL4;using System;
namespace EvviTor {
     public class Noneclass_C_NATIVE_Date_time   : Methods_C_NATIVE_Date_time {
              public Noneclass_C_NATIVE_Date_time (C_NATIVE_Date_time obj_this):base(obj_this) {}
              public override void  Erase ( ){}
    }
}
