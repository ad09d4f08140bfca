/*
 * Converts between colours packed into a long (red in the lowest byte, then green, then blue) and
 * St_hsl values, whose hue is in degrees and whose saturation and lightness are in 0..1.
 * M_RGB_to_HSL picks the hue formula by the largest channel and uses M_mod to fold a negative hue.
 * M_HSL_to_RGB rebuilds each channel from the hue shifted by a third of a turn. St_hsv and St_hsl
 * are field holders with the usual New, Clone and NONE-object setup.
 */
namespace EvviTor
{
using AL4;
/* Class C_HSV" */
public class C_HSV : AL4_object
{
new public static int First_localize_item_C_HSV;
public static C_HSV NoneObj_C_HSV;
public static C_HSV DummyObj_C_HSV;
public static FixAStr DATA = 
new FixAStr ("" );
public C_HSV Write
{
get {
return (C_HSV) this.write;}
set {
this.write = value;
}
}

public static AL4.Ref_obj New ()
{
C_HSV Result = new C_HSV ();
Result.hard_link = new Ref_obj (Result, 0);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;

Do_init_fields_simple (Result);

Do_init_fields_not_simple (Result);

return Result.hard_link;
}

public static void Do_init_fields_simple (C_HSV Result)
{
}

public static void Do_init_fields_not_simple (C_HSV Result)
{
}

public static AL4.Ref_obj New_nofields ()
{
C_HSV Result = new C_HSV ();
Result.hard_link = new Ref_obj (Result, 2);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;

return Result.hard_link;
}

public static AL4.Ref_obj New_owned (AL4.Ref_obj owner)
{
Ref_obj Result = New ();
Result.Obj.Owned_by (owner);

return (Ref_obj) Result;
}

 // Static constructor
new public static void init_class_C_HSV ()
{
NoneObj_C_HSV = (C_HSV) New_nofields ().Obj;
NoneObj_C_HSV.hard_link.Count = -1;
NoneObj_C_HSV.Is_NONE_object = true;
DummyObj_C_HSV = (C_HSV) New_nofields ().Obj;
NoneObj_C_HSV.write = DummyObj_C_HSV;
NoneObj_C_HSV.DO = new Noneclass_C_HSV (NoneObj_C_HSV);
DummyObj_C_HSV.DO = new Noneclass_C_HSV (DummyObj_C_HSV);
}

public override AL4.AL4_object NONE_base_obj ()
{
return (AL4.AL4_object) null;
}
public override AL4.Ref_obj NONE_obj_instance ()
{
return (AL4.Ref_obj) C_HSV.NoneObj_C_HSV.hard_link;
}
public Methods_C_HSV Do
{
get {
return (Methods_C_HSV) this.DO;}
}
public C_HSV ()
{
this.DO = new Methods_C_HSV (this);
}
public static Ref_obj M_RGB_to_HSL (long X_RGB)
{
Ref_obj Result = (Ref_obj) (St_hsl.New ());
double R = 0;
double G = 0;
double B = 0;
double C_max = 0;
double C_min = 0;
double Delta = 0;
// Each channel is cut out by shift and mask, then scaled to 0..1. For example, 0x0080FF gives R 1,
// G 128/255 and B 0.
R = AL4_system.Safe_div ((long) ((long) ((long) ((long) X_RGB) & (long) ((long) 255))), 255);
G = AL4_system.Safe_div ((long) ((long) ((long) ((long) AL4_system.ShiftRight (X_RGB, 8)) & (long) ((long) 255))), 255);
B = AL4_system.Safe_div ((long) ((long) ((long) ((long) AL4_system.ShiftRight (X_RGB, 16)) & (long) ((long) 255))), 255);
C_max = C_Sorting.M_Maximum_of_two_values (C_Sorting.M_Maximum_of_two_values (R, G), B);
C_min = C_Sorting.M_Minimum_of_two_values (C_Sorting.M_Minimum_of_two_values (R, G), B);
Delta = C_max - C_min;
// A Delta within M_Near of 0 counts as a grey and gets hue 0, so the divisions by Delta below
// never see it.
if (C_Mathematics.M_Near (Delta, 0))
{
((St_hsl) ((Ref_obj) Result).Obj.write).f_H = (double) (0);
}
 else
{
// Red is tested first, then green, so when two channels tie for the maximum the earlier one wins.
// Red's hue can come out negative: R 1, G 0, B about 0.5 gives 60 × −0.5 = −30, which M_mod folds
// to 330.
if (C_Mathematics.M_Near (C_max, R))
{
((St_hsl) ((Ref_obj) Result).Obj.write).f_H = (double) ((double) M_mod (60 * AL4_system.Safe_div (G - B, Delta), 360));
}
 else
{
// A green maximum adds 2 sixths of a turn and a blue one adds 4, so the hue lands in 60..180 or
// 180..300. Pure green gives 60 × (0 + 2) = 120.
if (C_Mathematics.M_Near (C_max, G))
{
((St_hsl) ((Ref_obj) Result).Obj.write).f_H = (double) (60 * (AL4_system.Safe_div (B - R, Delta) + 2));
}
 else
{
((St_hsl) ((Ref_obj) Result).Obj.write).f_H = (double) (60 * (AL4_system.Safe_div (R - G, Delta) + 4));
}
}
}
((St_hsl) ((Ref_obj) Result).Obj.write).f_L = (double) (AL4_system.Safe_div (C_max + C_min, 2));
// Lightness is the midpoint of max and min. f_L is read through Obj but written through Obj.write;
// these are the same object because St_hsl.New sets Write to itself.
if (C_Mathematics.M_Near ((double) ((St_hsl) ((Ref_obj) Result).Obj).f_L, 0) || C_Mathematics.M_Near (Delta, 0))
{
((St_hsl) ((Ref_obj) Result).Obj.write).f_S = (double) (0);
}
 else
{
// Delta is divided by the spread possible at that lightness. Pure red (max 1, min 0) has L 0.5 and
// S = 1 / (2 × 0.5) = 1.
if ((double) ((St_hsl) ((Ref_obj) Result).Obj).f_L <= 0.5)
{
((St_hsl) ((Ref_obj) Result).Obj.write).f_S = (double) (AL4_system.Safe_div (Delta, 2 * (double) ((St_hsl) ((Ref_obj) Result).Obj).f_L));
}
 else
{
((St_hsl) ((Ref_obj) Result).Obj.write).f_S = (double) (AL4_system.Safe_div (Delta, 2 - (C_max + C_min)));
}
}
return (Ref_obj) Result;
}

/// <summary>
/// Needs H in 0..360 and S and L in 0..1, since nothing clamps them. For H 0, S 1, L 0.5: q is 1
/// and p is 0. T_R 1/3 gives Red 1, T_G 0 gives Green 0, and T_B −1/3 wraps to 2/3 and gives Blue
/// 0, so the result is 255.
/// </summary>
public static long M_HSL_to_RGB (Ref_obj X_HSL)
{
long return_value = 0;
double q = 0;
double p = 0;
double h_k = 0;
double T_R = 0;
double T_G = 0;
double T_B = 0;
double Red = 0;
double Green = 0;
double Blue = 0;
// q is the upper channel level and p = 2L − q the lower. Below L 0.5, q is L × (1 + S); otherwise
// q is L moved toward 1 by the fraction S.
if ((double) ((St_hsl) ((Ref_obj) X_HSL).Obj).f_L < 0.5)
{
q = (double) ((double) ((St_hsl) ((Ref_obj) X_HSL).Obj).f_L * (1 + (double) ((St_hsl) ((Ref_obj) X_HSL).Obj).f_S));
}
 else
{
q = (double) (((St_hsl) ((Ref_obj) X_HSL).Obj).f_L + (double) ((St_hsl) ((Ref_obj) X_HSL).Obj).f_S - (double) ((St_hsl) ((Ref_obj) X_HSL).Obj).f_L * (double) ((St_hsl) ((Ref_obj) X_HSL).Obj).f_S);
}
p = 2 * (double) ((St_hsl) ((Ref_obj) X_HSL).Obj).f_L - q;
h_k = AL4_system.Safe_div ((double) ((St_hsl) ((Ref_obj) X_HSL).Obj).f_H, 360);
// Red and blue sit a third of a turn either side of the hue. A single step of ±1 below is enough
// to bring each back into 0..1 for any hue in 0..360.
T_R = h_k + AL4_system.Safe_div (1, 3);
T_G = h_k;
T_B = h_k - AL4_system.Safe_div (1, 3);
if (T_R < 0)
{
T_R = (double) (T_R + 1);
}
if (T_R > 1)
{
T_R = (double) (T_R - 1);
}
if (T_G < 0)
{
T_G = (double) (T_G + 1);
}
if (T_G > 1)
{
T_G = (double) (T_G - 1);
}
if (T_B < 0)
{
T_B = (double) (T_B + 1);
}
if (T_B > 1)
{
T_B = (double) (T_B - 1);
}
// Each channel rises linearly from p to q over the first sixth of the turn and holds q until one
// half. It then falls back to p by two thirds and stays there. Green and Blue repeat the same
// test.
if (T_R < AL4_system.Safe_div (1, 6))
{
Red = (double) (p + (double) (q - p) * 6 * T_R);
}
 else
{
if (T_R < 0.5)
{
Red = (double) (q);
}
 else
{
if (T_R < AL4_system.Safe_div (2, 3))
{
Red = (double) (p + (double) (q - p) * (AL4_system.Safe_div (2, 3) - T_R) * 6);
}
 else
{
Red = (double) (p);
}
}
}
if (T_G < AL4_system.Safe_div (1, 6))
{
Green = (double) (p + (double) (q - p) * 6 * T_G);
}
 else
{
if (T_G < 0.5)
{
Green = (double) (q);
}
 else
{
if (T_G < AL4_system.Safe_div (2, 3))
{
Green = (double) (p + (double) (q - p) * (AL4_system.Safe_div (2, 3) - T_G) * 6);
}
 else
{
Green = (double) (p);
}
}
}
if (T_B < AL4_system.Safe_div (1, 6))
{
Blue = (double) (p + (double) (q - p) * 6 * T_B);
}
 else
{
if (T_B < 0.5)
{
Blue = (double) (q);
}
 else
{
if (T_B < AL4_system.Safe_div (2, 3))
{
Blue = (double) (p + (double) (q - p) * (AL4_system.Safe_div (2, 3) - T_B) * 6);
}
 else
{
Blue = (double) (p);
}
}
}
// Channels are truncated, not rounded, then packed in the layout M_RGB_to_HSL reads, so a level
// just under 1 gives 254.
return_value = (long) (System.Math.Truncate (Red * 255)) | (long) ((long) System.Math.Truncate (Green * 255) << (int) 8) | (long) ((long) System.Math.Truncate (Blue * 255) << (int) 16);
return return_value;
}

/// <summary>
/// Folds X_V into 0..X_Mod using whole quotients of its truncated size, keeping the fraction. With
/// 360, −30 gains 1 × 360 and becomes 330. −360 gains 2 × 360, and the second step then takes 360
/// off to give 0. 420 loses 360 to give 60, and 359.7 stays 359.7.
/// </summary>
public static double M_mod (double X_V, long X_Mod)
{
double T_V = 0;
long T_N = 0;
T_V = (double) (X_V);
if (X_V < 0)
{
T_N = (long) (AL4_system.Safe_div_int ((long) (System.Math.Truncate (- X_V)), X_Mod) + 1);
T_V = T_V + X_Mod * T_N;
}
T_N = (long) (AL4_system.Safe_div_int ((long) (System.Math.Truncate (T_V)), X_Mod));
T_V = T_V - T_N * X_Mod;
if (T_V < X_Mod)
{
return (double) (T_V);
}
T_V = T_V - X_Mod;
return (double) (T_V);
}

static C_HSV ()
{
First_localize_item_C_HSV = 0;
}
/* Class C_HSV.St_hsv" */
public class St_hsv : Structure_any
{
public double f_H;
public double f_S;
public double f_V;
public static C_HSV.St_hsv NoneObj_St_hsv;
public static C_HSV.St_hsv DummyObj_St_hsv;
public St_hsv ()
{
}
/// <summary>
/// Copies the three doubles into a new structure that has its own links.
/// </summary>
public override AL4.Ref_obj Clone ()
{
St_hsv Result = new C_HSV.St_hsv ();
Result.hard_link = new Ref_obj (Result, 1);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.f_H = this.f_H;
Result.f_S = this.f_S;
Result.f_V = this.f_V;
return Result.hard_link;
}

public C_HSV.St_hsv Write
{
get {
return (C_HSV.St_hsv) this.write;}
set {
this.write = value;
}
}
public static AL4.Ref_obj New ()
{
St_hsv Result = new C_HSV.St_hsv ();
Result.hard_link = new Ref_obj (Result, 1);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;

Do_init_fields_simple (Result);

Do_init_fields_not_simple (Result);

return Result.hard_link;
}

public static void Do_init_fields_simple (St_hsv Result)
{
Result.f_H = 0;
Result.f_S = 0;
Result.f_V = 0;
}

public static void Do_init_fields_not_simple (St_hsv Result)
{
}

public static AL4.Ref_obj New_nofields ()
{
St_hsv Result = new C_HSV.St_hsv ();
Result.hard_link = new Ref_obj (Result, 1);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;

return Result.hard_link;
}

public static AL4.Ref_obj New_owned (AL4.Ref_obj owner)
{
Ref_obj Result = New ();
Result.Obj.Owned_by (owner);

return (Ref_obj) Result;
}

 // Static constructor
public static void init_class_St_hsv ()
{
// Structures get no Do object, so only the −1 count, the NONE flag and the write redirection to
// the dummy are set up here.
NoneObj_St_hsv = (C_HSV.St_hsv) New_nofields ().Obj;
NoneObj_St_hsv.hard_link.Count = -1;
NoneObj_St_hsv.Is_NONE_object = true;
DummyObj_St_hsv = (C_HSV.St_hsv) New_nofields ().Obj;
NoneObj_St_hsv.write = DummyObj_St_hsv;
}

public override AL4.AL4_object NONE_base_obj ()
{
return (AL4.AL4_object) null;
}
public override AL4.Ref_obj NONE_obj_instance ()
{
return (AL4.Ref_obj) C_HSV.St_hsv.NoneObj_St_hsv.hard_link;
}
} /* End of class C_HSV.St_hsv */

/* Class C_HSV.St_hsl" */
public class St_hsl : Structure_any
{
public double f_H;
public double f_S;
public double f_L;
public static C_HSV.St_hsl NoneObj_St_hsl;
public static C_HSV.St_hsl DummyObj_St_hsl;
public St_hsl ()
{
}
public override AL4.Ref_obj Clone ()
{
St_hsl Result = new C_HSV.St_hsl ();
Result.hard_link = new Ref_obj (Result, 1);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.f_H = this.f_H;
Result.f_S = this.f_S;
Result.f_L = this.f_L;
return Result.hard_link;
}

public C_HSV.St_hsl Write
{
get {
return (C_HSV.St_hsl) this.write;}
set {
this.write = value;
}
}
public static AL4.Ref_obj New ()
{
St_hsl Result = new C_HSV.St_hsl ();
Result.hard_link = new Ref_obj (Result, 1);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;

Do_init_fields_simple (Result);

Do_init_fields_not_simple (Result);

return Result.hard_link;
}

public static void Do_init_fields_simple (St_hsl Result)
{
Result.f_H = 0;
Result.f_S = 0;
Result.f_L = 0;
}

public static void Do_init_fields_not_simple (St_hsl Result)
{
}

public static AL4.Ref_obj New_nofields ()
{
St_hsl Result = new C_HSV.St_hsl ();
Result.hard_link = new Ref_obj (Result, 1);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;

return Result.hard_link;
}

public static AL4.Ref_obj New_owned (AL4.Ref_obj owner)
{
Ref_obj Result = New ();
Result.Obj.Owned_by (owner);

return (Ref_obj) Result;
}

 // Static constructor
public static void init_class_St_hsl ()
{
NoneObj_St_hsl = (C_HSV.St_hsl) New_nofields ().Obj;
NoneObj_St_hsl.hard_link.Count = -1;
NoneObj_St_hsl.Is_NONE_object = true;
DummyObj_St_hsl = (C_HSV.St_hsl) New_nofields ().Obj;
NoneObj_St_hsl.write = DummyObj_St_hsl;
}

public override AL4.AL4_object NONE_base_obj ()
{
return (AL4.AL4_object) null;
}
public override AL4.Ref_obj NONE_obj_instance ()
{
return (AL4.Ref_obj) C_HSV.St_hsl.NoneObj_St_hsl.hard_link;
}
} /* End of class C_HSV.St_hsl */
} /* End of class C_HSV */
} /* End of namespace EvviTor */
