/*
 * Defines bitmap objects for the AL4 runtime. C_Bitmap keeps a handle, size, pixel depth, lock
 * flag and two canvas references. C_Bitmap_direct adds a byte buffer of pixels that is filled by
 * locking and released by unlocking, and C_Bmp offers static loaders that read a file or stream
 * into a C_Bitmap. Each class builds objects through New, which wires the object to its method
 * table (Do) and sets field defaults. init_class sets up a shared NONE object whose writes go to a
 * separate dummy and whose method table gives neutral results, and it must run before any factory,
 * because factories start from NONE's hard link.
 */
using AL4;
using System;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Windows.Forms;
namespace EvviTor
{
// Generated CLASS C_Bitmap.
public class C_Bitmap : AL4_object
{
    /// <summary>
    /// Builds the class's NONE object and its dummy; until this runs NoneObj_C_Bitmap is null. NONE
    /// gets a hard_link count of -1 and Is_NONE_object set. Its write points to the dummy, so field
    /// writes made through write on NONE land on the dummy and leave NONE's own fields untouched.
    /// Both objects get a Noneclass method table. Both come from New_nofields, so their fields keep
    /// C# defaults, such as width 0 rather than 1.
    /// </summary>
    public static void init_class_C_Bitmap(){
        C_Bitmap.NoneObj_C_Bitmap=(C_Bitmap)New_nofields().Obj;
        C_Bitmap.NoneObj_C_Bitmap.hard_link.Count=-(1+ 0);
        C_Bitmap.NoneObj_C_Bitmap.Is_NONE_object=true;
        C_Bitmap.DummyObj_C_Bitmap=(C_Bitmap)(C_Bitmap.New_nofields().Obj);
        C_Bitmap.NoneObj_C_Bitmap.write=C_Bitmap.DummyObj_C_Bitmap;
        C_Bitmap.NoneObj_C_Bitmap.DO=new Noneclass_C_Bitmap(C_Bitmap.NoneObj_C_Bitmap);
        C_Bitmap.DummyObj_C_Bitmap.DO=new Noneclass_C_Bitmap(C_Bitmap.DummyObj_C_Bitmap);
    }
    public C_Bitmap Write{get{return (C_Bitmap)this.write;}set{this.write=value;}}
    /// <summary>
    /// Returns the hard link of a fully initialised bitmap: 1x1 size, handle 0, depth 0, unlocked,
    /// both canvases NONE. The method table's This_obj is set to the weak link's object before the
    /// field initialisers run.
    /// </summary>
    public static Ref_obj New(){
        C_Bitmap THIS=new C_Bitmap();
        THIS.hard_link=new Ref_obj((AL4_object)THIS,0);
        THIS.weak_link=new Ref_obj((AL4_object)THIS,1);
        THIS.Write=THIS;
        THIS.Do.This_obj=THIS.weak_link.Obj;
        C_Bitmap.Do_init_fields_simple(THIS);
        C_Bitmap.Do_init_fields_not_simple(THIS);
        return THIS.hard_link;
    }
    public static void Do_init_fields_simple(C_Bitmap Result){
        Result.F_Handle=(long)(0);
        Result.F_Width=(long)(1);
        Result.F_Height=(long)(1);
        Result.F_initial_bits_per_pixel=(long)(0);
        Result.F_Locked=(bool)(false);
    }
    public static void Do_init_fields_not_simple(C_Bitmap Result){
        // Canvas fields start as the C_Canvas NONE reference rather than null, so C_Canvas's class
        // setup has to run before any C_Bitmap is created.
        Result.F_draw_canvas=C_Canvas.NoneObj_C_Canvas.hard_link;
        Result.F_saved_canvas=C_Canvas.NoneObj_C_Canvas.hard_link;
    }
    /// <summary>
    /// Wires the object like New but skips field initialisation and passes 2 instead of 0 to the
    /// hard link. Here it is called only from init_class, for the NONE and dummy objects.
    /// </summary>
    public static Ref_obj New_nofields(){
        C_Bitmap THIS=new C_Bitmap();
        THIS.hard_link=new Ref_obj((AL4_object)THIS,2);
        THIS.weak_link=new Ref_obj((AL4_object)THIS,1);
        THIS.Write=THIS;
        THIS.Do.This_obj=THIS.weak_link.Obj;
        return THIS.hard_link;
    }
    /// <summary>
    /// Creates the bitmap exactly as New does, then registers it with owner through Owned_by.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner){
        Ref_obj New_ref=C_Bitmap.New();
        New_ref.Obj.Owned_by(owner);
        return New_ref;
    }
    public static int First_localize_item_C_Bitmap=0;
    public static C_Bitmap NoneObj_C_Bitmap;
    public static C_Bitmap DummyObj_C_Bitmap;
    public static string[] Names_E_reduce_size=new string[]{"'FULL'","'HALF'","'QUAR'","'EIGH'"};
    public static FixAStr DATA=new FixAStr(new string[]{""});
    /// <summary>
    /// Returns null here, while C_Bitmap_direct overrides it to return this class's NONE object.
    /// </summary>
    public override AL4_object NONE_base_obj(){
        return null;
    }
    public override Ref_obj NONE_obj_instance(){
        return NoneObj_C_Bitmap.hard_link;
    }
    public Methods_C_Bitmap Do{get{return (Methods_C_Bitmap)this.DO;}}
    public C_Bitmap(){
        this.DO=new Methods_C_Bitmap(this);
    }
    public long F_Handle;
    public long F_Width;
    public long F_Height;
    public long F_initial_bits_per_pixel;
    public Ref_obj F_draw_canvas;
    public Ref_obj F_saved_canvas;
    public bool F_Locked;
    /// <summary>
    /// Maps the requested bits per pixel to a stored depth. 1, 4, 8, 15, 16, 24 and 32 are kept as
    /// given. For 0, the depth stays 0 unless the platform description contains "linux", where it
    /// becomes 24. Any other value becomes 32, so 12 gives 32. Depth, width and height are written
    /// through write before CONSTRUCT is called.
    /// </summary>
    public static Ref_obj M_New_bitmap(long X_Pixels_w,long X_Pixels_h,long X_Bpp){
        Ref_obj Result=C_Bitmap.NoneObj_C_Bitmap.hard_link;
        long fbf=(long)(0);
        switch((int)(((long)(X_Bpp))) - ((long)(0))) {
        case (int)(0):
            // Builds a lowercased description from the .NET and Windows version strings and
            // searches it for "linux"; if it is not found, fbf keeps its initial 0.
            if(C_String_functions.M_Lower("C#;.Net("+C_System_functions.M_Dot_net_version()+");Windows("+C_System_functions.M_Windows_ver()+")").IndexOf("linux")>=0)fbf=(long)(24);
            break;
        case (int)(1):
        case (int)(4):
        case (int)(8):
            fbf=(long)(X_Bpp);
            break;
        case (int)(15):
        case (int)(16):
            fbf=(long)(X_Bpp);
            break;
        case (int)(24):
        case (int)(32):
            fbf=(long)(X_Bpp);
            break;
        default: 
            fbf=(long)(32);
            break;
        }
        // Result starts as NONE's hard link, so it stays NONE if creating the object throws before
        // this assignment completes.
        AL4_object.Object_assign_hard(ref Result,C_Bitmap.New().Obj);
        ((C_Bitmap)Result.Obj.write).F_initial_bits_per_pixel=(long)(fbf);
        ((C_Bitmap)Result.Obj.write).F_Width=(long)(X_Pixels_w);
        ((C_Bitmap)Result.Obj.write).F_Height=(long)(X_Pixels_h);
        ((C_Bitmap)Result.Obj).Do.CONSTRUCT();
        return Result;
    }
}
/// <summary>
/// Method table for the NONE and dummy bitmaps. Each override here does nothing or returns 0,
/// false, or a NONE rect, canvas or bitmap, so these calls on a NONE bitmap produce neutral
/// results.
/// </summary>
public class Noneclass_C_Bitmap : Methods_C_Bitmap
{
    public Noneclass_C_Bitmap(C_Bitmap obj_this):base(obj_this){}
    public override void Erase()
    {
    }
    public override Ref_obj M_Bounds()
    {
        return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
    }
    public override long M_Bits_per_pixel()
    {
        return (long)(0);
    }
    public override void M_Set_size(long X_New_w,long X_New_h)
    {
    }
    public override double M_PtWidth()
    {
        return (double)(0);
    }
    public override double M_PtHeight()
    {
        return (double)(0);
    }
    public override bool M_Save(string X_Path)
    {
        return (bool)(false);
    }
    public override bool M_Save_bmp(string X_Path)
    {
        return (bool)(false);
    }
    public override bool M_Save_jpg(string X_Path)
    {
        return (bool)(false);
    }
    public override bool M_Save_jpg_q(string X_Path,double X_Quality)
    {
        return (bool)(false);
    }
    public override bool M_Save_gif(string X_Path)
    {
        return (bool)(false);
    }
    public override bool M_Save_png(string X_Path)
    {
        return (bool)(false);
    }
    public override Ref_obj M_Canvas()
    {
        return C_Canvas.NoneObj_C_Canvas.hard_link;
    }
    public override void M_Draw(Ref_obj X_Dest,Ref_obj X_Point_dest)
    {
    }
    public override void M_Stretch_draw(Ref_obj X_Dest,Ref_obj X_Rect)
    {
    }
    public override void M_set_locked(bool X_Set)
    {
    }
    public override void M_Unlock(bool X_Write)
    {
    }
    public override void M_Capture_screen(Ref_obj X_P)
    {
    }
    public override bool M_To_clipboard()
    {
        return (bool)(false);
    }
    /// <summary>
    /// Rotating or inverting the NONE bitmap yields the NONE bitmap again rather than a new object.
    /// </summary>
    public override Ref_obj M_Rotate_flip(long X_Angle,bool X_Flip_w,bool X_Flip_h)
    {
        return C_Bitmap.NoneObj_C_Bitmap.hard_link;
    }
    public override Ref_obj M_Inverse_colors()
    {
        return C_Bitmap.NoneObj_C_Bitmap.hard_link;
    }
}
}
namespace EvviTor
{
    using AL4;
    using System;
    using System.Drawing.Imaging;
    using System.IO.Compression;
    using System.Windows.Forms;
    /// <summary>
    /// Class Methods_C_Bitmap_direct.
    /// </summary>
    public class Methods_C_Bitmap_direct : Methods_C_Bitmap
    {
        /// <summary>
        /// Property THIS
        /// </summary>
       public C_Bitmap_direct THIS{
          // Falls back to the direct NONE object when This_obj is unset, so calls never
          // dereference a null owner.
          get{ if(This_obj==null) return C_Bitmap_direct.NoneObj_C_Bitmap_direct; return (C_Bitmap_direct)This_obj;}
        }
        /// <summary>
        /// Constructor with This_obj
        /// </summary>
        /// <param > obj_this obj_this </param>
        public Methods_C_Bitmap_direct(C_Bitmap_direct obj_this)
        {
           This_obj = obj_this;
        }
        /// <summary>
        /// Empty constructor
        /// </summary>
        public Methods_C_Bitmap_direct() {}
        /// <summary>
        /// If pixels are still locked, unlocks them with X_Write false before base destruction.
        /// base.DESTRUCT sits in finally, so it runs even when unlocking throws. The recursion
        /// counter check throws before incrementing once the depth limit is passed.
        /// </summary>
        public override void DESTRUCT(){
            if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            try{
            try{
            if(((C_Bitmap_direct)THIS.hard_link.Obj).F_Locked)THIS.Do.M_Unlock(false);
            }
            catch(TooDeepRecursionException _rex){AL4_system.Any_exception(_rex);if(AL4_system.Recursion_counter>1)throw;else return;}   
            }
            finally{AL4_system.Recursion_counter--;
            base.DESTRUCT();
            }
        }
    /// <summary>
    /// Does nothing if already locked. Otherwise it records a locked window starting at row 0 and
    /// covering the full height, then asks C_AL4_drawing to lock rows 0 to Height with X_Read. The
    /// lock flag is set only if F_Pixels holds bytes afterwards. For example, if Count is still 0,
    /// F_Locked stays false even though F_Locked_h equals Height.
    /// </summary>
    public virtual void M_Lock(bool X_Read){
    if(((C_Bitmap_direct)THIS.hard_link.Obj).F_Locked)return ;
    ((C_Bitmap_direct)THIS.hard_link.Obj.write).F_Locked_Y=0;
    ((C_Bitmap_direct)THIS.hard_link.Obj.write).F_Locked_h=((C_Bitmap_direct)THIS.hard_link.Obj).F_Height;
    C_AL4_drawing.M_LockBitmapPixels(THIS.hard_link,0,((C_Bitmap_direct)THIS.hard_link.Obj).F_Height,X_Read);
    THIS.Do.M_set_locked(((C_Bitmap_direct)THIS.hard_link.Obj).F_Pixels.Count>0);
    }
    /// <summary>
    /// The early return for an unlocked bitmap is inside the try, so finally still restores the
    /// recursion counter. After unlocking it clears the flag and F_Locked_h but leaves F_Locked_Y
    /// as it was.
    /// </summary>
    public override void M_Unlock(bool X_Write){
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
        ++AL4_system.Recursion_counter;
    try{
    if(!((C_Bitmap_direct)THIS.hard_link.Obj).F_Locked)return ;
    C_AL4_drawing.M_UnlockBitmapPixels(THIS.hard_link,X_Write);
    THIS.Do.M_set_locked(false);
    ((C_Bitmap_direct)THIS.hard_link.Obj.write).F_Locked_h=0;
    }
    catch(TooDeepRecursionException _rex){AL4_system.Any_exception(_rex);if(AL4_system.Recursion_counter>1)throw;else return;}
        finally{--AL4_system.Recursion_counter;}
    }
    }
    /// <summary>
    /// Bitmap variant that keeps its pixels in F_Pixels. F_Bpp, F_Row_width and the F_Locked_Y /
    /// F_Locked_h window describe that buffer.
    /// </summary>
    public class C_Bitmap_direct : C_Bitmap
    {
        /// <summary>
        /// Same NONE and dummy setup as C_Bitmap, using Noneclass_C_Bitmap_direct, whose Lock and
        /// Unlock do nothing.
        /// </summary>
        public static void init_class_C_Bitmap_direct(){
            C_Bitmap_direct.NoneObj_C_Bitmap_direct=(C_Bitmap_direct)New_nofields().Obj;
            C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link.Count=-(1+ 0);
            C_Bitmap_direct.NoneObj_C_Bitmap_direct.Is_NONE_object=true;
            C_Bitmap_direct.DummyObj_C_Bitmap_direct=(C_Bitmap_direct)(C_Bitmap_direct.New_nofields().Obj);
            C_Bitmap_direct.NoneObj_C_Bitmap_direct.write=C_Bitmap_direct.DummyObj_C_Bitmap_direct;
            C_Bitmap_direct.NoneObj_C_Bitmap_direct.DO=new Noneclass_C_Bitmap_direct(C_Bitmap_direct.NoneObj_C_Bitmap_direct);
            C_Bitmap_direct.DummyObj_C_Bitmap_direct.DO=new Noneclass_C_Bitmap_direct(C_Bitmap_direct.DummyObj_C_Bitmap_direct);
        }
        public C_Bitmap_direct Write{get{return (C_Bitmap_direct)this.write;}set{this.write=value;}}
        public static Ref_obj New(){
            C_Bitmap_direct THIS=new C_Bitmap_direct();
            THIS.hard_link=new Ref_obj((AL4_object)THIS,0);
            THIS.weak_link=new Ref_obj((AL4_object)THIS,1);
            THIS.Write=THIS;
            THIS.Do.This_obj=THIS.weak_link.Obj;
            C_Bitmap_direct.Do_init_fields_simple(THIS);
            C_Bitmap_direct.Do_init_fields_not_simple(THIS);
            return THIS.hard_link;
        }
        public static void Do_init_fields_simple(C_Bitmap_direct Result){
            Result.F_Handle=(long)(0);
            Result.F_Width=(long)(1);
            Result.F_Height=(long)(1);
            Result.F_initial_bits_per_pixel=(long)(0);
            Result.F_Locked=(bool)(false);
            Result.F_Row_width=(long)(0);
            Result.F_Bpp=(long)(0);
            Result.F_Locked_Y=(long)(0);
            Result.F_Locked_h=(long)(0);
        }
        public static void Do_init_fields_not_simple(C_Bitmap_direct Result){
            Result.F_draw_canvas=C_Canvas.NoneObj_C_Canvas.hard_link;
            Result.F_saved_canvas=C_Canvas.NoneObj_C_Canvas.hard_link;
            // Pixels start as an empty buffer, so Count is 0 until a lock fills it.
            Result.F_Pixels=new FixAByte(0);
        }
        public static Ref_obj New_nofields(){
            C_Bitmap_direct THIS=new C_Bitmap_direct();
            THIS.hard_link=new Ref_obj((AL4_object)THIS,2);
            THIS.weak_link=new Ref_obj((AL4_object)THIS,1);
            THIS.Write=THIS;
            THIS.Do.This_obj=THIS.weak_link.Obj;
            return THIS.hard_link;
        }
        public static Ref_obj New_owned(Ref_obj owner){
            Ref_obj New_ref=C_Bitmap_direct.New();
            New_ref.Obj.Owned_by(owner);
            return New_ref;
        }
        public static int First_localize_item_C_Bitmap_direct=0;
        public static C_Bitmap_direct NoneObj_C_Bitmap_direct;
        public static C_Bitmap_direct DummyObj_C_Bitmap_direct;
        public static string[] Names_E_rgb=new string[]{"'R'","'G'","'B'","'A'"};
        public static FixAStr DATA=new FixAStr(new string[]{""});
        /// <summary>
        /// Links the direct NONE object to C_Bitmap's NONE object as its base counterpart.
        /// </summary>
        public override AL4_object NONE_base_obj(){
            return C_Bitmap.NoneObj_C_Bitmap;
        }
        public override Ref_obj NONE_obj_instance(){
            return NoneObj_C_Bitmap_direct.hard_link;
        }
        public Methods_C_Bitmap_direct Do{get{return (Methods_C_Bitmap_direct)this.DO;}}
        public C_Bitmap_direct(){
            this.DO=new Methods_C_Bitmap_direct(this);
        }
        public FixAByte F_Pixels;
        public long F_Row_width;
        public long F_Bpp;
        public long F_Locked_Y;
        public long F_Locked_h;
        /// <summary>
        /// Uses the same depth mapping as M_New_bitmap except that 0 has no case, so 0 becomes 32
        /// through default. The depth is stored in both F_initial_bits_per_pixel and F_Bpp. The
        /// size is applied by M_Set_size after CONSTRUCT instead of being written to fields first,
        /// so CONSTRUCT runs while width and height are still the 1x1 defaults.
        /// </summary>
        public static Ref_obj M_New_bitmap_direct(long X_Pixels_w,long X_Pixels_h,long X_Bpp){
            Ref_obj Result=C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link;
            long fbf=(long)(0);
            switch((int)(((long)(X_Bpp))) - ((long)(0))) {
            case (int)(1):
            case (int)(4):
            case (int)(8):
                fbf=(long)(X_Bpp);
                break;
            case (int)(15):
            case (int)(16):
                fbf=(long)(X_Bpp);
                break;
            case (int)(24):
            case (int)(32):
                fbf=(long)(X_Bpp);
                break;
            default: 
                fbf=(long)(32);
                break;
            }
            AL4_object.Object_assign_hard(ref Result,C_Bitmap_direct.New().Obj);
            ((C_Bitmap_direct)Result.Obj.write).F_initial_bits_per_pixel=(long)(fbf);
            ((C_Bitmap_direct)Result.Obj.write).F_Bpp=(long)(fbf);
            ((C_Bitmap)Result.Obj).Do.CONSTRUCT();
            ((C_Bitmap_direct)Result.Obj).Do.M_Set_size(X_Pixels_w,X_Pixels_h);
            return Result;
        }
    }
    /// <summary>
    /// Class Noneclass_C_Bitmap_direct - NONE Class.
    /// </summary>
    public class Noneclass_C_Bitmap_direct : Methods_C_Bitmap_direct
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="obj_this">This object</param>
        public Noneclass_C_Bitmap_direct(C_Bitmap_direct obj_this):base(obj_this)
        {
        }
        public override void Erase()
        {
        }
        public override void M_Lock(bool X_Read)
        {
        }
        public override void M_Unlock(bool X_Write)
        {
        }
    }
}
namespace EvviTor
{
    using AL4;
    using System;
    using System.Drawing.Imaging;
    using System.IO.Compression;
    using System.Windows.Forms;
    /// <summary>
    /// Class Methods_C_Bmp.
    /// </summary>
    public class Methods_C_Bmp : Methods_AL4_object
    {
        /// <summary>
        /// Property THIS
        /// </summary>
       public C_Bmp THIS{
          get{ if(This_obj==null) return C_Bmp.NoneObj_C_Bmp; return (C_Bmp)This_obj;}
        }
        /// <summary>
        /// Constructor with This_obj
        /// </summary>
        /// <param > obj_this obj_this </param>
        public Methods_C_Bmp(C_Bmp obj_this)
        {
           This_obj = obj_this;
        }
        /// <summary>
        /// Empty constructor
        /// </summary>
        public Methods_C_Bmp() {}
    }
    /// <summary>
    /// Holds no fields; it only groups the static loaders that return C_Bitmap references.
    /// </summary>
    public class C_Bmp : AL4_object
    {
        public static void init_class_C_Bmp(){
            C_Bmp.NoneObj_C_Bmp=(C_Bmp)New_nofields().Obj;
            C_Bmp.NoneObj_C_Bmp.hard_link.Count=-(1+ 0);
            C_Bmp.NoneObj_C_Bmp.Is_NONE_object=true;
            C_Bmp.DummyObj_C_Bmp=(C_Bmp)(C_Bmp.New_nofields().Obj);
            C_Bmp.NoneObj_C_Bmp.write=C_Bmp.DummyObj_C_Bmp;
            C_Bmp.NoneObj_C_Bmp.DO=new Noneclass_C_Bmp(C_Bmp.NoneObj_C_Bmp);
            C_Bmp.DummyObj_C_Bmp.DO=new Noneclass_C_Bmp(C_Bmp.DummyObj_C_Bmp);
        }
        public C_Bmp Write{get{return (C_Bmp)this.write;}set{this.write=value;}}
        public static Ref_obj New(){
            C_Bmp THIS=new C_Bmp();
            THIS.hard_link=new Ref_obj((AL4_object)THIS,0);
            THIS.weak_link=new Ref_obj((AL4_object)THIS,1);
            THIS.Write=THIS;
            THIS.Do.This_obj=THIS.weak_link.Obj;
            C_Bmp.Do_init_fields_simple(THIS);
            C_Bmp.Do_init_fields_not_simple(THIS);
            return THIS.hard_link;
        }
        public static int First_localize_item_C_Bmp=0;
        public static C_Bmp NoneObj_C_Bmp;
        public static C_Bmp DummyObj_C_Bmp;
        public static FixAStr DATA=new FixAStr(new string[]{""});
        public static void Do_init_fields_simple(C_Bmp Result){
        }
        public static void Do_init_fields_not_simple(C_Bmp Result){
        }
        public static Ref_obj New_nofields(){
            C_Bmp THIS=new C_Bmp();
            THIS.hard_link=new Ref_obj((AL4_object)THIS,2);
            THIS.weak_link=new Ref_obj((AL4_object)THIS,1);
            THIS.Write=THIS;
            THIS.Do.This_obj=THIS.weak_link.Obj;
            return THIS.hard_link;
        }
        public static Ref_obj New_owned(Ref_obj owner){
            Ref_obj New_ref=C_Bmp.New();
            New_ref.Obj.Owned_by(owner);
            return New_ref;
        }
        public override AL4_object NONE_base_obj(){
            return null;
        }
        public override Ref_obj NONE_obj_instance(){
            return NoneObj_C_Bmp.hard_link;
        }
        public Methods_C_Bmp Do{get{return (Methods_C_Bmp)this.DO;}}
        public C_Bmp(){
            this.DO=new Methods_C_Bmp(this);
        }
        /// <summary>
        /// Opens the file as a stream and passes it to M_From_stream. Each temporary reference
        /// returned by a call is assigned to a local and then released with Ref_dec_hard. Editor is
        /// released in finally, even if loading throws. When decoding fails, the C_Bitmap NONE
        /// reference comes back.
        /// </summary>
        public static Ref_obj M_From_file(string X_Path){
            Ref_obj Result=C_Bitmap.NoneObj_C_Bitmap.hard_link;
            Ref_obj Editor=C_File_stream.NoneObj_C_File_stream.hard_link;
            try{
            {
                Ref_obj X__editor80=(Ref_obj)(C_File_stream.M_Read_file_stream(X_Path));
                AL4_object.Object_assign_hard(ref Editor,X__editor80.Obj);
                X__editor80.Ref_dec_hard();
            }
            {
                Ref_obj X__editor76=(Ref_obj)(C_Bmp.M_From_stream(Editor));
                AL4_object.Object_assign_hard(ref Result,X__editor76.Obj);
                X__editor76.Ref_dec_hard();
            }
            {
                return Result;
            }
            }
            finally{Editor.Ref_dec_hard();}
        }
        /// <summary>
        /// Creates a 1x1 bitmap as a container and passes its handle to M_Get_bitmap_from_stream.
        /// Result takes Bm only when that call returns true, otherwise it stays the C_Bitmap NONE
        /// reference. Bm's local reference is released in finally after Result has been assigned.
        /// </summary>
        public static Ref_obj M_From_stream(Ref_obj X_S){
            Ref_obj Result=C_Bitmap.NoneObj_C_Bitmap.hard_link;
            Ref_obj Bm=C_Bitmap.NoneObj_C_Bitmap.hard_link;
            try{
            {
                // Depth 0 follows M_New_bitmap's rule: it stays 0, or becomes 24 on a platform
                // whose description contains "linux".
                Ref_obj X__editor81=(Ref_obj)(C_Bitmap.M_New_bitmap(1,1,0));
                AL4_object.Object_assign_hard(ref Bm,X__editor81.Obj);
                X__editor81.Ref_dec_hard();
            }
            if((bool)(C_AL4_drawing.M_Get_bitmap_from_stream(X_S,((C_Bitmap)Bm.Obj).F_Handle))){
                AL4_object.Object_assign_hard(ref Result,Bm.Obj);
            }
            return Result;
            }
            finally{Bm.Ref_dec_hard();}
        }
    }
    /// <summary>
    /// Class Noneclass_C_Bmp - NONE Class.
    /// </summary>
    public class Noneclass_C_Bmp : Methods_C_Bmp
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="obj_this">This object</param>
        public Noneclass_C_Bmp(C_Bmp obj_this):base(obj_this)
        {
        }
        public override void Erase()
        {
        }
    }
}
