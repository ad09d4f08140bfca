/*
 * Decodes GIF image data compressed with LZW and returns the decoded bytes in a memory stream. The
 * static M_Decode_gif_data checks the initial code size and fills a fresh C_Lzw with the
 * code-width state and image geometry. It then calls CONSTRUCT and M_decode_gif_data1 on that
 * instance's Do methods object and returns the resulting stream. Shared NONE and Dummy instances,
 * set up by init_class_C_Lzw, stand in for a missing decoder.
 */
using System;
using AL4;
namespace EvviTor
{ // Start of namespace EvviTor............................................

public class C_Lzw : AL4.AL4_object
{
// Localizations
public static int First_localize_item_C_Lzw = 0;

// Constants
public static FixAStr DATA = new FixAStr(new String[]
{
  "",
});

// Fields
public static C_Lzw NoneObj_C_Lzw = null;
public static C_Lzw DummyObj_C_Lzw = null;
/// <summary>
/// Write casts the generic write link. For the NONE instance this points to the Dummy instance, so
/// writes made through it never change NONE itself.
/// </summary>
public C_Lzw Write { get { return (C_Lzw)write; } set { write = value;}}

public AL4.Ref_obj F_In = null;
public long F_in_pos = (long)0;
public long F_in_size = (long)0;
public AL4.Ref_obj F_Out = null;
/// <summary>
/// The fields from here to F_Read_mask hold the LZW code width: the minimum code size, the current
/// code size, and a mask covering the low code-size bits.
/// </summary>
public long F_Min_code_size = (long)0;
public long F_Inx = (long)0;
public long F_Size = (long)0;
public AL4.FixAByte F_Buf;
public long F_Code_size = (long)0;
public long F_Read_mask = (long)0;
public long F_W = (long)0;
public long F_H = (long)0;
public long F_X = (long)0;
public long F_Y = (long)0;
public long F_Bpp = (long)0;
public bool F_Interlace = false;
public long F_Pass = (long)0;
/// <summary>
/// Holds the byte length of one output row, padded to a multiple of 4 bytes.
/// </summary>
public long F_Line_ident = (long)0;
public long F_Curr_line_data = (long)0;
public bool F_Corrupted = false;
public long F_read_count = (long)0;

// Constructors
public static AL4.Ref_obj New()
{
  var result = new C_Lzw();

  // The hard link is what callers receive. Do.This_obj is set from the weak link's object.
  result.hard_link = new AL4.Ref_obj(result, IS_HARD);
  result.weak_link = new AL4.Ref_obj(result, IS_WEAK);

  result.Write = result;
  result.Do.This_obj = result.weak_link.Obj;

  Do_init_fields_simple(result);
  // This points F_In and F_Out at the shared NONE stream and allocates the 260-byte F_Buf.
  Do_init_fields_not_simple(result);
  return result.hard_link;
}


public static void Do_init_fields_simple(C_Lzw Result)
{
  Result.F_in_pos = (long)0;
  Result.F_in_size = (long)0;
  Result.F_Min_code_size = (long)0;
  Result.F_Inx = (long)0;    
  Result.F_Size = (long)0;
  Result.F_Code_size = (long)0;
  Result.F_Read_mask = (long)0;
  Result.F_W = (long)0;
  Result.F_H = (long)0;
  Result.F_X = (long)0;
  Result.F_Y = (long)0;
  Result.F_Bpp = (long)0;
  Result.F_Interlace = false;
  Result.F_Pass = (long)0;
  Result.F_Line_ident = (long)0;
  Result.F_Curr_line_data = (long)0;
  Result.F_Corrupted = false;
  Result.F_read_count = (long)0;
}


public static void Do_init_fields_not_simple(C_Lzw Result)
{
  Result.F_In = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
  Result.F_Out = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
  Result.F_Buf = new AL4.FixAByte(260);
}


/// <summary>
/// Builds a bare instance with an IS_HARD_EXTERNAL link and skips field initialisation.
/// init_class_C_Lzw uses it for the NONE and Dummy instances.
/// </summary>
public static AL4.Ref_obj New_nofields()
{
  var result = new C_Lzw();
  result.hard_link = new AL4.Ref_obj(result, IS_HARD_EXTERNAL);
  result.weak_link = new AL4.Ref_obj(result, IS_WEAK);

  result.Write = result;
  result.Do.This_obj = result.weak_link.Obj;
  return result.hard_link;
}


public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
  Ref_obj result = New();
  result.Obj.Owned_by(owner);
  return result;
}


public static void init_class_C_Lzw()
{
  NoneObj_C_Lzw = (C_Lzw) New_nofields().Obj;
  // The NONE instance's hard count is set to -1.
  NoneObj_C_Lzw.hard_link.Count = (long)-1;
  NoneObj_C_Lzw.Is_NONE_object = true;
  DummyObj_C_Lzw = (C_Lzw) New_nofields().Obj;
  NoneObj_C_Lzw.write = DummyObj_C_Lzw;

  // Noneclass_C_Lzw methods do nothing and return zero or the NONE stream.
  NoneObj_C_Lzw.DO = new Noneclass_C_Lzw(NoneObj_C_Lzw);
  DummyObj_C_Lzw.DO = new Noneclass_C_Lzw(DummyObj_C_Lzw);
}

public override AL4.AL4_object NONE_base_obj()
{
  return null;
}
public override AL4.Ref_obj NONE_obj_instance()
{
  return NoneObj_C_Lzw.hard_link;
}

public Methods_C_Lzw Do { get { return (Methods_C_Lzw) DO; } }  //type-cast DO-link in AL4_object

public C_Lzw()
{
  DO = new Methods_C_Lzw(this);
}

public static AL4.Ref_obj M_Decode_gif_data(AL4.Ref_obj X_In, long X_Width, long X_Height, long X_Bpp, bool X_Interlace, long X_Initial_code_size)
{
  var result = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
  long v_tmp = (long)0;

  var v_this_tmp = C_Lzw.NoneObj_C_Lzw.hard_link;
  
try  {
    v_tmp = X_Initial_code_size;
    // Only sizes 2 to 9 are accepted. Any other size returns the NONE stream before a decoder is
    // created.
    if (v_tmp < 2 || v_tmp > 9)
    {
      return result;
    }
  
    AL4.AL4_object.Object_assign_hard(ref v_this_tmp, C_Lzw.New().Obj);
    ((C_Lzw) (v_this_tmp.Obj.write)).F_Min_code_size = v_tmp;
    ((C_Lzw) (v_this_tmp.Obj.write)).F_Code_size = v_tmp + (long)1;
    ((C_Lzw) (v_this_tmp.Obj.write)).F_Read_mask = (1 << (int)(v_tmp + (long)1)) - 1;
    ((C_Lzw) (v_this_tmp.Obj.write)).F_W = X_Width;
    ((C_Lzw) (v_this_tmp.Obj.write)).F_H = X_Height;
    ((C_Lzw) (v_this_tmp.Obj.write)).F_Bpp = X_Bpp;
    ((C_Lzw) (v_this_tmp.Obj.write)).F_Interlace = X_Interlace;
    ((C_Lzw) (v_this_tmp.Obj.write)).F_Line_ident = AL4_system.Safe_div_int(X_Width * X_Bpp + (long)31, (long)32) * (long)4;
    AL4.AL4_object.Object_assign_hard(ref ((C_Lzw) (v_this_tmp.Obj.write)).F_In, X_In.Obj);
    ((C_Lzw) v_this_tmp.Obj).Do.CONSTRUCT();
    AL4.AL4_object.Object_assign_hard(ref result, ((C_Lzw) v_this_tmp.Obj).Do.M_decode_gif_data1().Obj);
    result.Ref_dec_hard();
    return result;
  }
finally {
    // Runs on every exit path, releasing the temporary decoder's hard reference.
    v_this_tmp.Ref_dec_hard();
  }
}

} // End of class C_Lzw
public class Noneclass_C_Lzw : Methods_C_Lzw
{
  public Noneclass_C_Lzw(C_Lzw obj_this) : base(obj_this){}

  //Methods
  public override void Erase()
  {
  }
  public override  AL4.Ref_obj M_decode_gif_data1()
  {
    return C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
  }
  //Virtual Methods
  public override byte M_read_byte()
  {
    return (byte) 0;
  }
  public override long M_read_code()
  {
    return 0;
  }
  public override void M_output(long X_Value)
  {
  }
  public override long M_interlace_step(long X_Y_prev)
  {
    return 0;
  }
}
} // End of namespace EvviTor
