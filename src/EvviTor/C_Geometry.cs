/*
 * Models points and axis-aligned rectangles as reference-counted AL4 structures and computes their
 * edges, containment, intersection, offset and inflation. Each object comes from a New factory
 * that wires its hard and weak links, points write back at the object itself and fills default
 * fields; New_nofields skips the defaults. The init_class methods must run before the NoneObj or
 * DummyObj instances are read, because NONE_obj_instance and the THIS fallback dereference them.
 * The geometry helpers take Ref_obj handles and cast them to St_rect or St_point. Their results
 * are new or cloned objects, so the inputs are only read.
 */
using AL4;

namespace EvviTor
{
    public class C_Geometry : AL4.AL4_object
    {
        public static int First_localize_item_C_Geometry;
     public static C_Geometry NoneObj_C_Geometry; 
        public static C_Geometry DummyObj_C_Geometry; 
        /// <summary>
        /// Filled once by the static constructor from a one-element string array.
        /// </summary>
        public static AL4.FixAStr DATA;
        public C_Geometry Write { get { return ((C_Geometry)(write)); } set { write = value; } }
        /// <summary>
        /// Builds a fully initialised geometry object and returns its hard link. The weak link
        /// feeds Do.This_obj, and Write starts as the object itself, so writes go straight to it.
        /// Field initialisers run only after the links exist.
        /// </summary>
        public static AL4.Ref_obj New() { 
            C_Geometry Result = new C_Geometry();
            Result.hard_link = new AL4.Ref_obj(Result, IS_HARD);
            Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link; 
        } 
        public static void Do_init_fields_simple(C_Geometry Result) {
        }
        public static void Do_init_fields_not_simple(C_Geometry Result) {
        }
        /// <summary>
        /// Works like New but gives an IS_HARD_EXTERNAL hard link and runs no field initialisers;
        /// init_class_C_Geometry uses it to build the NONE and dummy objects.
        /// </summary>
        public static AL4.Ref_obj New_nofields() { 
            C_Geometry Result = new C_Geometry();
            Result.hard_link = new AL4.Ref_obj(Result, IS_HARD_EXTERNAL);
            Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link; 
        } 
        /// <summary>
        /// Creates the object through New, attaches it to owner, and returns the same hard link.
        /// </summary>
        public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) { AL4.Ref_obj Result = New(); ((AL4.AL4_object)Result.Obj).Owned_by(owner); return Result; }
        /// <summary>
        /// Must run once before NoneObj_C_Geometry is read. The NONE object gets hard count -1 and
        /// the NONE flag, and its write target points at a separate dummy, so writes made through
        /// Write on NONE land on the dummy and leave NONE unchanged. Both objects get Noneclass
        /// method sets whose Erase does nothing.
        /// </summary>
        public static void init_class_C_Geometry() { 
            NoneObj_C_Geometry = ((C_Geometry)New_nofields().Obj);
            NoneObj_C_Geometry.hard_link.Count = -1;
            NoneObj_C_Geometry.Is_NONE_object = true;
            DummyObj_C_Geometry = ((C_Geometry)New_nofields().Obj);
            NoneObj_C_Geometry.write = DummyObj_C_Geometry;
            NoneObj_C_Geometry.DO = new Noneclass_C_Geometry(NoneObj_C_Geometry);
            DummyObj_C_Geometry.DO = new Noneclass_C_Geometry(DummyObj_C_Geometry);
        } 
        public override AL4.AL4_object NONE_base_obj() { return null; }
        public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Geometry.hard_link; }
        /// <summary>
        /// The cast also succeeds for the NONE and dummy objects, because Noneclass_C_Geometry
        /// derives from Methods_C_Geometry.
        /// </summary>
        public Methods_C_Geometry Do { get { return ((Methods_C_Geometry)DO); } }
        /// <summary>
        /// New sets This_obj again afterwards, this time from the weak link.
        /// </summary>
        public C_Geometry() { DO = new Methods_C_Geometry(this); }
        /// <summary>
        /// A mutable 2D point. Unlike C_Geometry, its hard link is created IS_WEAK in every factory
        /// and in Clone.
        /// </summary>
        public class St_point : AL4.Structure_any
        {
            public double f_X;
            public double f_Y;
            public static C_Geometry.St_point NoneObj_St_point;
            public static C_Geometry.St_point DummyObj_St_point;
            /// <summary>
            /// Copies both coordinates into a new point with its own links, so changes to the copy
            /// don't touch this point.
            /// </summary>
            public override AL4.Ref_obj Clone() { C_Geometry.St_point Result = new C_Geometry.St_point(); Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK); Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK); Result.Write = Result; Result.f_X = f_X; Result.f_Y = f_Y; return Result.hard_link; }
            public St_point() { }
            public C_Geometry.St_point Write { get { return ((C_Geometry.St_point)(write)); } set { write = value; } }
        public static AL4.Ref_obj New() { 
            C_Geometry.St_point Result = new St_point();
            Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
            Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
            Result.Write = Result;
            // Points from New start at (0,0).
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link; 
        } 
        public static void Do_init_fields_simple(C_Geometry.St_point Result) {
            Result.f_X = 0.0;
            Result.f_Y = 0.0;
        }
        public static void Do_init_fields_not_simple(C_Geometry.St_point Result) {
        }
        public static AL4.Ref_obj New_nofields() { 
            C_Geometry.St_point Result = new C_Geometry.St_point();
            Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
            Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
            Result.Write = Result;
            return Result.hard_link; 
        } 
        public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) { AL4.Ref_obj Result = New(); ((AL4.AL4_object)Result.Obj).Owned_by(owner); return Result; }
        /// <summary>
        /// The NONE point's coordinates keep the double default of 0, so it reads as (0,0). Writes
        /// through its Write land on the dummy point.
        /// </summary>
        public static void init_class_St_point() { 
            NoneObj_St_point = ((C_Geometry.St_point)New_nofields().Obj);
            NoneObj_St_point.hard_link.Count = -1;
            NoneObj_St_point.Is_NONE_object = true;
            DummyObj_St_point = ((C_Geometry.St_point)New_nofields().Obj);
            NoneObj_St_point.write = DummyObj_St_point;
        } 
        public override AL4.AL4_object NONE_base_obj() { return null; }
        public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_point.hard_link; }
        }
        /// <summary>
        /// A rectangle given by a top-left point f_Loc, a width and a height. Its right edge is
        /// f_Loc.X + width and its bottom is f_Loc.Y + height.
        /// </summary>
        public class St_rect : AL4.Structure_any
        {
            public AL4.Ref_obj f_Loc;
            public double f_Width;
            public double f_Height;
            public static C_Geometry.St_rect NoneObj_St_rect;
            public static C_Geometry.St_rect DummyObj_St_rect;
            /// <summary>
            /// Makes a deep copy: f_Loc is cloned too, so the copy owns its own point instead of
            /// sharing this one. f_Loc must be set, which New guarantees and New_nofields does not.
            /// </summary>
            public override AL4.Ref_obj Clone() { C_Geometry.St_rect Result = new C_Geometry.St_rect(); Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK); Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK); Result.Write = Result; Result.f_Loc = ((AL4.Structure_any)f_Loc.Obj).Clone(); Result.f_Width = f_Width; Result.f_Height = f_Height; return Result.hard_link; }
            public St_rect() { }
            public C_Geometry.St_rect Write { get { return ((C_Geometry.St_rect)(write)); } set { write = value; } }
        public static AL4.Ref_obj New() { 
            C_Geometry.St_rect Result = new St_rect();
            Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
            Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
            Result.Write = Result;
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link; 
        } 
        public static void Do_init_fields_simple(C_Geometry.St_rect Result) {
            Result.f_Width = 0.0;
            Result.f_Height = 0.0;
        }
        public static void Do_init_fields_not_simple(C_Geometry.St_rect Result) {
            // Each rectangle gets its own point at (0,0), so a rectangle from New starts as
            // (0,0,0,0).
            Result.f_Loc = C_Geometry.St_point.New();
        }
        /// <summary>
        /// f_Loc stays null here, so the edge accessors and Clone can't read objects made this way,
        /// NoneObj_St_rect included.
        /// </summary>
        public static AL4.Ref_obj New_nofields() { 
            C_Geometry.St_rect Result = new C_Geometry.St_rect();
            Result.hard_link = new AL4.Ref_obj(Result, IS_WEAK);
            Result.weak_link = new AL4.Ref_obj(Result, IS_WEAK);
            Result.Write = Result;
            return Result.hard_link; 
        } 
        public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) { AL4.Ref_obj Result = New(); ((AL4.AL4_object)Result.Obj).Owned_by(owner); return Result; }
        public static void init_class_St_rect() { 
            NoneObj_St_rect = ((C_Geometry.St_rect)New_nofields().Obj);
            NoneObj_St_rect.hard_link.Count = -1;
            NoneObj_St_rect.Is_NONE_object = true;
            DummyObj_St_rect = ((C_Geometry.St_rect)New_nofields().Obj);
            NoneObj_St_rect.write = DummyObj_St_rect;
        } 
        public override AL4.AL4_object NONE_base_obj() { return null; }
        public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_rect.hard_link; }
        }
        /// <summary>
        /// The edge accessors read through f_Loc. With f_Loc (10,20), width 30 and height 40 they
        /// give left 10, top 20, right 40 and bottom 60.
        /// </summary>
        public static double M_Left(AL4.Ref_obj X_R)
        {
            double X_Result = 0;
            X_Result = (((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_X);
            return X_Result;
        }
        public static double M_Top(AL4.Ref_obj X_R)
        {
            double X_Result = 0;
            X_Result = (((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_Y);
            return X_Result;
        }
        public static double M_Right(AL4.Ref_obj X_R)
        {
            double X_Result = 0;
            X_Result = (((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_X + ((C_Geometry.St_rect)X_R.Obj).f_Width);
            return X_Result;
        }
        public static double M_Bottom(AL4.Ref_obj X_R)
        {
            double X_Result = 0;
            X_Result = (((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_Y + ((C_Geometry.St_rect)X_R.Obj).f_Height);
            return X_Result;
        }
        /// <summary>
        /// Returns a new point holding the given coordinates. The first New is replaced by a second
        /// fresh point before the coordinates are written through write, which on a fresh object is
        /// the object itself.
        /// </summary>
        public static AL4.Ref_obj M_Pt(double X_X, double X_Y)
        {
            AL4.Ref_obj X_Result = C_Geometry.St_point.New();
            AL4.AL4_object.Object_assign_hard(ref X_Result, C_Geometry.St_point.New().Obj);
            ((C_Geometry.St_point)X_Result.Obj.write).f_X = X_X;
            ((C_Geometry.St_point)X_Result.Obj.write).f_Y = X_Y;
            return X_Result;
        }
        /// <summary>
        /// Every bound is inclusive, so a point on an edge counts as inside. For rectangle
        /// (10,20,30,40), point (40,60) is contained and (40.1,60) is not. A negative width or
        /// height leaves no point contained.
        /// </summary>
        public static bool M_Contains(AL4.Ref_obj X_R, AL4.Ref_obj X_P)
        {
            bool X_Result = false;
            X_Result = ((C_Geometry.St_point)X_P.Obj).f_X >= (((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_X) && ((C_Geometry.St_point)X_P.Obj).f_Y >= (((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_Y) && ((C_Geometry.St_point)X_P.Obj).f_X <= (((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_X + ((C_Geometry.St_rect)X_R.Obj).f_Width) && ((C_Geometry.St_point)X_P.Obj).f_Y <= (((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_Y + ((C_Geometry.St_rect)X_R.Obj).f_Height) ? true : false;
            return X_Result;
        }
        public static bool M_Intersect(AL4.Ref_obj X_A, AL4.Ref_obj X_B)
        {
            bool X_Result = false;
            // Compares edges on both axes with inclusive tests, so rectangles that share only an
            // edge or a corner count as intersecting. For (0,0,10,10) and (10,10,5,5): left of A 0
            // <= right of B 15, right of A 10 >= left of B 10, and the same holds vertically,
            // giving true.
            X_Result = M_Left(X_A) <= M_Right(X_B) && M_Right(X_A) >= M_Left(X_B) && M_Top(X_A) <= M_Bottom(X_B) && M_Bottom(X_A) >= M_Top(X_B) ? true : false;
            return X_Result;
        }
        /// <summary>
        /// Uses the same computation as M_Offset_pt: it returns a new point moved by (Dx, Dy) and
        /// leaves X_A unchanged. For example, (2,3) offset by (1,-4) gives (3,-1).
        /// </summary>
        public static AL4.Ref_obj M_Offset(AL4.Ref_obj X_A, double X_Dx, double X_Dy)
        {
            AL4.Ref_obj X_Result = C_Geometry.St_point.New();
            double Lvar_x1 = (double)0;
            double Lvar_y1 = (double)0;
            Lvar_x1 = 0.0;
            Lvar_y1 = 0.0;
            // X_Result holds the NONE point until the coordinates are computed into locals; then a
            // fresh point replaces it and receives them.
            AL4.AL4_object.Object_assign_hard(ref X_Result, C_Geometry.St_point.NoneObj_St_point.hard_link.Obj);
            Lvar_x1 = ((C_Geometry.St_point)X_A.Obj).f_X + X_Dx;
            Lvar_y1 = ((C_Geometry.St_point)X_A.Obj).f_Y + X_Dy;
            AL4.AL4_object.Object_assign_hard(ref X_Result, C_Geometry.St_point.New().Obj);
            ((C_Geometry.St_point)X_Result.Obj.write).f_X = Lvar_x1;
            ((C_Geometry.St_point)X_Result.Obj.write).f_Y = Lvar_y1;
            return X_Result;
        }
        /// <summary>
        /// Delegates to M_Offset_rect. The Ref_dec_hard after the assignment is the same pairing
        /// this file uses wherever it assigns an object returned by another method.
        /// </summary>
        public static AL4.Ref_obj M_Offset_rectangle_or_point(AL4.Ref_obj X_A, double X_Dx, double X_Dy)
        {
            AL4.Ref_obj X_Result = C_Geometry.St_rect.New();
            AL4.AL4_object.Object_assign_hard(ref X_Result, M_Offset_rect(X_A, X_Dx, X_Dy).Obj);
            X_Result.Ref_dec_hard();
            return X_Result;
        }
        public static bool M_Offset1(bool X_A, double X_Dx, double X_Dy)
        {
            bool X_Result = false;
            X_Result = false;
            return X_Result;
        }
        /// <summary>
        /// Moves a rectangle without changing its size. X_R is cloned, then the clone's f_Loc is
        /// replaced by an offset copy of X_R's point, so X_R is only read. For example, rectangle
        /// (10,20,30,40) offset by (3,-5) becomes (13,15,30,40).
        /// </summary>
        public static AL4.Ref_obj M_Offset_rect(AL4.Ref_obj X_R, double X_Dx, double X_Dy)
        {
            AL4.Ref_obj X_Result = C_Geometry.St_rect.New();
            AL4.AL4_object.Object_assign_hard(ref X_Result, ((AL4.Structure_any)X_R.Obj).Clone().Obj);
            X_Result.Ref_dec_hard();
            // Offsetting from X_R's f_Loc gives the same coordinates as the clone's, because the
            // clone copied them.
            AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)X_Result.Obj.write).f_Loc, M_Offset_pt(((C_Geometry.St_rect)X_R.Obj).f_Loc, X_Dx, X_Dy).Obj);
            ((C_Geometry.St_rect)X_Result.Obj).f_Loc.Ref_dec_hard();
            return X_Result;
        }
        public static AL4.Ref_obj M_Offset_pt(AL4.Ref_obj X_P, double X_Dx, double X_Dy)
        {
            AL4.Ref_obj X_Result = C_Geometry.St_point.New();
            double Lvar_x1 = (double)0;
            double Lvar_y1 = (double)0;
            AL4.AL4_object.Object_assign_hard(ref X_Result, C_Geometry.St_point.NoneObj_St_point.hard_link.Obj);
            Lvar_x1 = ((C_Geometry.St_point)X_P.Obj).f_X + X_Dx;
            Lvar_y1 = ((C_Geometry.St_point)X_P.Obj).f_Y + X_Dy;
            AL4.AL4_object.Object_assign_hard(ref X_Result, C_Geometry.St_point.New().Obj);
            ((C_Geometry.St_point)X_Result.Obj.write).f_X = Lvar_x1;
            ((C_Geometry.St_point)X_Result.Obj.write).f_Y = Lvar_y1;
            return X_Result;
        }
        /// <summary>
        /// Grows a rectangle by Dx on the left and right and by Dy on the top and bottom: the
        /// location moves by (-Dx,-Dy) and each size grows by twice its amount. For example,
        /// (10,20,30,40) inflated by (5,2) gives (5,18,40,44). Negative amounts shrink it, and
        /// nothing stops the width or height from going below zero.
        /// </summary>
        public static AL4.Ref_obj M_Inflate(AL4.Ref_obj X_R, double X_Dx, double X_Dy)
        {
            AL4.Ref_obj X_Result = C_Geometry.St_rect.New();
            AL4.AL4_object.Object_assign_hard(ref X_Result, C_Geometry.St_rect.New().Obj);
            AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)X_Result.Obj.write).f_Loc, M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_X - X_Dx, ((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_Y - X_Dy).Obj);
            ((C_Geometry.St_rect)X_Result.Obj).f_Loc.Ref_dec_hard();
            ((C_Geometry.St_rect)X_Result.Obj.write).f_Width = ((C_Geometry.St_rect)X_R.Obj).f_Width + X_Dx * 2;
            ((C_Geometry.St_rect)X_Result.Obj.write).f_Height = ((C_Geometry.St_rect)X_R.Obj).f_Height + X_Dy * 2;
            return X_Result;
        }
        public static string M_S(AL4.Ref_obj X_V)
        {
            string X_Result = "";
            return X_Result;
        }
        public static string M_Str(AL4.Ref_obj X_V)
        {
            string X_Result = "";
            return X_Result;
        }
        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        public static string M_String_from_rect_or_point(string X_V)
        {
            string X_Result = "";
            X_Result = X_V;
            return X_Result;
        }
     /// <summary>
     /// Runs once before the first use of any static member. It sets the localisation index to 0
     /// and builds DATA.
     /// </summary>
     static C_Geometry()
     {
         First_localize_item_C_Geometry = 0;
         string[] Local_s = { "" };
         DATA = new AL4.FixAStr(Local_s);
     }
    }
}
