using AL4;
using System;
namespace EvviTor {
/// <summary>
/// Method set bound to one C_Paint_table through This_obj. Members read the table's fields through
/// THIS.hard_link.Obj, write through its .write view, and reach sibling methods through THIS.Do.
/// </summary>
public class Methods_C_Paint_table : Methods_C_Paint_lines {
  /// <summary>
  /// Falls back to the shared NoneObj table when nothing is bound, so callers get a placeholder
  /// object instead of a null reference.
  /// </summary>
  public C_Paint_table THIS {get{ if(This_obj==null){return C_Paint_table.NoneObj_C_Paint_table;}else return (C_Paint_table)This_obj;}}
  /// <summary>
  /// Binds this method set to the given table object. The parameterless form leaves This_obj unset,
  /// so THIS yields the placeholder.
  /// </summary>
  public Methods_C_Paint_table(C_Paint_table obj_this) : base(){This_obj = obj_this;}
  public Methods_C_Paint_table() : base(){}
  //----------
  public override  long M_Count() {
    // Depth guard shared by most overrides here. Entry raises AL4_system.Recursion_counter, or
    // throws TooDeepRecursionException once the counter passes Max_recursion_deep. The catch
    // reports the exception and rethrows it, except in the outermost guarded call (counter 1),
    // which returns the default value instead. The finally lowers the counter on every exit.
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    long Result =0;
    //body
    try{
    // Virtual tables keep no rows in F_Items, so their row count comes from the inherited line
    // count, which includes the caption line while the header is shown.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Virtual){
      Result = base.M_Count();
      // Takes the caption line out of the count. The Result>0 test keeps an empty virtual list at
      // 0 rather than -1. Example: 11 base lines with the header shown give 10 rows.
      if (((C_Paint_table)THIS.hard_link.Obj).F_Show_header &&  Result>0){
        Result--;
      }
      return Result;
    }
   
    // Stored mode has one row per F_Items entry, whatever the header setting.
    Result = ((C_Paint_table)THIS.hard_link.Obj).F_Items.Count;
    return Result;
    }
    catch(TooDeepRecursionException e9){AL4_system.Any_exception(e9);
    if(AL4_system.Recursion_counter>1){throw;}else{return 0;}}finally{AL4_system.Recursion_counter --;}
  }
  //----------
  public override  void M_Set_lines_count(long X_New_count) {
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    //body
    try{
    // The inherited list needs one extra line for the caption row, so a request for 10 table rows
    // passes 11 to the base while the header is shown.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header){
      base.M_Set_lines_count(X_New_count+1);
    }else {
      base.M_Set_lines_count(X_New_count);
    }
    // Content height depends on the row count, so the view area is recomputed after every change
    // of line count.
    THIS.Do.M_adjust_view_area();
    }
    catch(TooDeepRecursionException e10){AL4_system.Any_exception(e10);
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}finally{AL4_system.Recursion_counter --;}
  }
  //----------
  public override  void CONSTRUCT() {
    // The base constructor runs before the depth guard is entered, so its work is not counted
    // against Max_recursion_deep by this method.
    base.CONSTRUCT();
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    //body
    try{
    // Default row height for a new table. M_adjust_view_area, painting and the hit tests all scale
    // by F_Line_height, so a later change to it affects each of them.
    THIS.Do.M_Set_line_height(12);
    }
    catch(TooDeepRecursionException e11){AL4_system.Any_exception(e11);
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}finally{AL4_system.Recursion_counter --;}
  }
  //----------
  public override  String M_Get_item(long X_Row,long X_Col) {
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    String Result ="";
    //body
    try{
    // Reads stored data only: row X_Row of F_Items, then entry X_Col of that row's f_Subitems.
    // Both long indices are narrowed to int for the list accessors. Virtual tables keep nothing in
    // F_Items for this to read.
    Result = ((C_Paint_table.St_table_row)((C_Paint_table)THIS.hard_link.Obj).F_Items.get_obj((int)(X_Row)).Obj).f_Subitems.get_str((int)(X_Col));
    return Result;
    }
    catch(TooDeepRecursionException e12){AL4_system.Any_exception(e12);
    if(AL4_system.Recursion_counter>1){throw;}else{return "";}}finally{AL4_system.Recursion_counter --;}
  }
  //----------
  public virtual  String M_(long X_Item,long X_Subitem) {
    //local variables
    String Result ="";
    //body
    Result = ((C_Paint_table.St_table_row)((C_Paint_table)THIS.hard_link.Obj).F_Items.get_obj((int)(X_Item)).Obj).f_Subitems.get_str((int)(X_Subitem));
    // M_ does the same lookup as M_Get_item without the depth guard. The painting code calls it to
    // copy a stored row into F_Current_row.
    return Result;
  }
  //----------
  public virtual  void M_Set_subitem(long X_Item,long X_Subitem,String X_Value) {
    //local variables
    Ref_obj new_sti = C_Paint_table.St_column.New();
    // Scratch references for a new column and a new row. Both are discarded in the finally,
    // whichever path returns.
    Ref_obj new_str = C_Paint_table.St_table_row.New();
    long k =0;
    //body
    try{
    // Virtual tables get their cell text from the form, so writes made here are ignored.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Virtual){
      return;
    }
    // A table with no columns gets one default column first. Without it, the X_Subitem bound check
    // below would reject every write.
    if (((C_Paint_table)THIS.hard_link.Obj).F_Column.Count==0) {
      // add new column
      AL4_object.Object_assign_hard(ref new_sti,C_Paint_table.St_column.New().Obj);
      ((C_Paint_table)THIS.hard_link.Obj.write).F_Column.Add(((C_Paint_table.St_column)new_sti.Obj).Clone());
    }
    // Only an X_Item equal to the current row count appends a row. Any other X_Item must name an
    // existing row, because it is used directly as an index below.
    if (X_Item==THIS.Do.M_Count()) {
      // add new row
      AL4_object.Object_assign_hard(ref new_str,C_Paint_table.St_table_row.New().Obj);
      ((C_Paint_table)THIS.hard_link.Obj.write).F_Items.Add(((C_Paint_table.St_table_row)new_str.Obj).Clone());
    }
    // Writes to a column index past the defined columns are dropped. A row appended above stays in
    // place even then.
    if (X_Subitem>=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count){
      return;
    }
    //  repair Column empty list problem
    long _85=((C_Paint_table.St_table_row)((C_Paint_table)THIS.hard_link.Obj).F_Items.get_obj((int)(X_Item)).Obj).f_Subitems.Count;long _86=X_Subitem;_86++;for(k=_85;k<_86;k++){
      // Activity countdown used in every loop here. When it drops below zero, check_long_operation
      // is called, which gives the runtime a chance to react to a long-running loop.
      if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
      ((C_Paint_table.St_table_row)((C_Paint_table)THIS.hard_link.Obj).F_Items.get_obj((int)(X_Item)).Obj.write).f_Subitems.Add("");
    }
    ((C_Paint_table.St_table_row)((C_Paint_table)THIS.hard_link.Obj).F_Items.get_obj((int)(X_Item)).Obj.write).f_Subitems.set_str((int)(X_Subitem),X_Value);
    // Repaints the whole control rather than a single cell.
    THIS.Do.M_Invalidate_all();
    }
    catch(System.OutOfMemoryException e13){AL4_system.Any_exception(e13);
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}finally{new_sti.Discard_struct();
    new_str.Discard_struct();}
  }
  //----------
  public override  void M_Clear() {
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    //body
    try{
    ((C_Paint_table)THIS.hard_link.Obj).F_Items.Clear();
    ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
    THIS.Do.M_Set_current_line(-1);
    // A full repaint removes the cleared rows from the screen.
    THIS.Do.M_Invalidate_all();
    }
    catch(TooDeepRecursionException e14){AL4_system.Any_exception(e14);
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}finally{AL4_system.Recursion_counter --;}
  }
  //----------
  public virtual  void M_adjust_view_area() {
    //local variables
    double W =0;
    long i =0;
    double H =0;
    //body
    if(((C_Paint_table)THIS.hard_link.Obj).F_Column.Count==0){
      return;
    }
    W = 0;
    // Sums the widths of columns 0 through Count-1-F_Hidden_col, so the last F_Hidden_col columns
    // take no width. Example: widths 50, 80 and 30 with one hidden column give W = 130.
    long _87=0;long _88=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1-((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col;_88++;for(i=_87;i<_88;i++){
      if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
      W += ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i)).Obj).f_Width;
    }
    
    // Height reaches 0.9 of a line beyond the last row. Example: 10 rows at height 12 give 130.8,
    // and 142.8 once the caption row is added below.
    H = (THIS.Do.M_Count() + 0.9) * (((C_Paint_table)THIS.hard_link.Obj).F_Line_height);
    if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header){
      H +=  ((C_Paint_table)THIS.hard_link.Obj).F_Line_height;
    }
    // Content width and line width both follow the column total, so horizontal scrolling and row
    // painting span all non-hidden columns.
    THIS.Do.M_Set_content_size(W,H);
    THIS.Do.M_Set_line_width(W);
  }
  //----------
  public virtual  void M_Set_show_header(bool X_Show) {
    // An unchanged value returns early and skips the repaint.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header==X_Show){
      return;
    }          //  speed
    ((C_Paint_table)THIS.hard_link.Obj.write).F_Show_header = X_Show;
    THIS.Do.M_Invalidate_all();
  }
  //----------
  public virtual  void M_Set_hidden_col(long X_N) {
    ((C_Paint_table)THIS.hard_link.Obj.write).F_Hidden_col = X_N;
    // Negative counts are clamped to 0, so the loops bounded by Count-1-F_Hidden_col never run
    // past the last column.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col<0){
      ((C_Paint_table)THIS.hard_link.Obj.write).F_Hidden_col = 0;
    }
    THIS.Do.M_Invalidate_all();
  }
  //----------
  public override  void M_before_paint() {
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    Ref_obj Cr = C_Canvas.NoneObj_C_Canvas.hard_link;
    Ref_obj Inv = C_Geometry.St_rect.New();
    Ref_obj Invalid = C_Geometry.St_rect.New();
    double x =0;
    Ref_obj Visibl = C_Geometry.St_rect.New();
    long i =0;
    Ref_obj Visibl0 = C_Geometry.St_rect.New();
    Ref_obj p1 = C_Geometry.St_point.New();
    Ref_obj p2 = C_Geometry.St_point.New();
    Ref_obj p3 = C_Geometry.St_point.New();
    Ref_obj p4 = C_Geometry.St_point.New();
    Ref_obj p5 = C_Geometry.St_point.New();
    Ref_obj p6 = C_Geometry.St_point.New();
    double Y =0;
    double Y1 =0;
    Ref_obj Above = C_Geometry.St_rect.New();
    Ref_obj Below = C_Geometry.St_rect.New();
    Ref_obj Visibl_row = C_Geometry.St_rect.New();
    long k1 =0;
    long k2 =0;
    Ref_obj Sel_rect = C_Geometry.St_rect.New();
    Ref_obj Cr_text = C_Canvas.NoneObj_C_Canvas.hard_link;
    double x_text =0;
    Ref_obj Visibl_text = C_Geometry.St_rect.New();
    long i_text =0;
    Ref_obj Drawi_text = C_Geometry.St_rect.New();
    Ref_obj p_text1 = C_Geometry.St_point.New();
    Ref_obj p_text2 = C_Geometry.St_point.New();
    double pY_text =0;
    Ref_obj Cr_fill = C_Canvas.NoneObj_C_Canvas.hard_link;
    double x_fill =0;
    Ref_obj Visibl_fill = C_Geometry.St_rect.New();
    long i_fill =0;
    Ref_obj Drawi_fill = C_Geometry.St_rect.New();
    Ref_obj p_fill1 = C_Geometry.St_point.New();
    Ref_obj p_fill2 = C_Geometry.St_point.New();
    double pY_fill =0;
    long jj_fill =0;
    long jj_sel =0;
    double x9 =0;
    double y9 =0;
    double y0 =0;
    double x0 =0;
    Ref_obj Cr_htext = C_Canvas.NoneObj_C_Canvas.hard_link;
    double x_htext =0;
    Ref_obj Visibl_htext = C_Geometry.St_rect.New();
    long i_htext =0;
    Ref_obj Drawi_htext = C_Geometry.St_rect.New();
    Ref_obj p_htext1 = C_Geometry.St_point.New();
    Ref_obj p_htext2 = C_Geometry.St_point.New();
    double pY_htext =0;
    Ref_obj Cr_hfill = C_Canvas.NoneObj_C_Canvas.hard_link;
    double x_hfill =0;
    Ref_obj Visibl_hfill = C_Geometry.St_rect.New();
    long i_hfill =0;
    Ref_obj Drawi_hfill = C_Geometry.St_rect.New();
    Ref_obj p_hfill1 = C_Geometry.St_point.New();
    Ref_obj p_hfill2 = C_Geometry.St_point.New();
    double pY_hfill =0;
    long jj_hfill =0;
    //body
    try{
    // Base painting runs first, and everything after it draws over that.
    base.M_before_paint();
    
    // Cr holds a counted reference to the table's canvas for the rest of this call.
    AL4_object.Object_assign_hard(ref Cr,((C_Paint_table)THIS.hard_link.Obj).F_Canvas.Obj);
    ((C_Canvas)Cr.Obj).Do.M_Reset_transform();
    // When the form's custom colours are on, its custom background overrides the table's own
    // F_Background.
    if(((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors){
      ((C_Canvas)Cr.Obj.write).F_Background=(((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background);
    }else {
      ((C_Canvas)Cr.Obj.write).F_Background=(((C_Paint_table)THIS.hard_link.Obj).F_Background);
    }
    // The foreground is set to the background colour only while the invalid rectangle is filled,
    // so the outline matches the fill. The finally then restores the previous pen colour.
    long _89=((C_Canvas)Cr.Obj).F_Foreground;
    try{
    ((C_Canvas)Cr.Obj.write).F_Foreground=(((C_Canvas)Cr.Obj).F_Background);
    AL4_object.Object_assign_hard(ref Inv,THIS.Do.M_Invalid_rect().Obj);
    Inv.Ref_dec_hard() ;
    ((C_Canvas)Cr.Obj).Do.M_Rect(Inv);
    }
    finally{((C_Canvas)Cr.Obj.write).F_Foreground=(_89);}
    // Default text colour: a fixed value while custom colours are on, otherwise system colour 21.
    // The font face, size, bold and italic follow below, with bold and italic set when the font
    // style string contains B or I.
    if(((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors){
      ((C_Canvas)Cr.Obj.write).F_Foreground=(4294967295);
    }else {
      ((C_Canvas)Cr.Obj.write).F_Foreground=(C_Canvas.M_System_color(21));
    }
    ((C_Font)((C_Canvas)Cr.Obj).F_Font.Obj.write).F_Face=(THIS.Do.M_Get_font_face());
    ((C_Font)((C_Canvas)Cr.Obj).F_Font.Obj.write).F_Size=(THIS.Do.M_Get_font_size());
    ((C_Font)((C_Canvas)Cr.Obj).F_Font.Obj.write).F_Bold=("B".Length>0 && ! (THIS.Do.M_Get_font_style().IndexOf("B")<0));
    ((C_Font)((C_Canvas)Cr.Obj).F_Font.Obj.write).F_Italic=("I".Length>0 && ! (THIS.Do.M_Get_font_style().IndexOf("I")<0));
    // The invalid rectangle decides whether the caption row and each data row need repainting.
    AL4_object.Object_assign_hard(ref Invalid,THIS.Do.M_Invalid_rect().Obj);
    Invalid.Ref_dec_hard() ;
    // The caption row is repainted only when it is shown and the invalid rectangle reaches into
    // its first line height of pixels. Example: with height 12, an invalid top of 30 skips it.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header && C_Geometry.M_Top(Invalid)<((C_Paint_table)THIS.hard_link.Obj).F_Line_height){
      ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Item=(-1);
      // f_Item was set to -1 just above, which marks the caption row for M_draw_one_cell and the
      // paint handlers. x starts at minus the visible area's left edge, which turns content
      // columns into screen positions while scrolled.
      AL4_object.Object_assign_hard(ref Visibl,THIS.Do.M_Visible_area().Obj);
      Visibl.Ref_dec_hard() ;
      x = -C_Geometry.M_Left(Visibl);
      ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Clear();
      // Fills F_Current_row with the captions of the non-hidden columns, in column order.
      long _8a=0;long _8b=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1-((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col;_8b++;for(i=_8a;i<_8b;i++){
        if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
        ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_row.Add((((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i)).Obj).f_Caption));
        x +=  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i)).Obj).f_Width;
      }
      ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Erase_r=(false);
      // Header fill pass. The following steps repeat M_draw_cells for Y 0 with the fill flag on
      // and f_Erase_r off, so the caption row gets no border, no de-select shading and no clearing
      // of the area right of its last column.
      AL4_object.Object_assign_hard(ref Cr_hfill,C_Canvas.NoneObj_C_Canvas.hard_link.Obj);
      x_hfill = 0;
      AL4_object.Object_assign_hard(ref Visibl_hfill,C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj);
      AL4_object.Object_assign_hard(ref Drawi_hfill,C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj);
      AL4_object.Object_assign_hard(ref p_hfill1,C_Geometry.St_point.NoneObj_St_point.hard_link.Obj);
      AL4_object.Object_assign_hard(ref p_hfill2,C_Geometry.St_point.NoneObj_St_point.hard_link.Obj);
      pY_hfill = 0;
      ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Fill=(true);
      AL4_object.Object_assign_hard(ref Cr_hfill,((C_Paint_table)THIS.hard_link.Obj).F_Canvas.Obj);
      AL4_object.Object_assign_hard(ref Visibl_hfill,THIS.Do.M_Visible_area().Obj);
      Visibl_hfill.Ref_dec_hard() ;
      x_hfill = -C_Geometry.M_Left(Visibl_hfill);
      // F_Current_subitem is -1 while the form's M_Get_info runs, which asks for the whole row.
      // During that call the form sees this control as sender and may rewrite F_Current_row. The
      // finally restores the previous subitem.
      long _8c=((C_Paint_table)THIS.hard_link.Obj).F_Current_subitem;
      try{
      ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(-1);
      // The sender is set only around the M_Get_info call and is set back to the NoneObj control
      // right after it.
      THIS.Do.M_set_form_sender(THIS.hard_link);
      ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Get_info();
      THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
      }
      finally{((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(_8c);}
      // Trims F_Current_row from the end to at most F_Column.Count entries, in case the form added
      // more. Example: 5 entries with 3 columns delete indices 4 and 3.
      long _8d=((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count-1;long _8e=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count;_8e--;for(jj_hfill=_8d;jj_hfill>_8e;jj_hfill--){
      if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
      ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Delete((int)(jj_hfill));
      }
      // Visits columns up to whichever ends first, the row's entries or the non-hidden columns, so
      // a short row draws only the cells it has.
      long _8f=0;long _90=C_Sorting.M_Min1(((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count-1,((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1-((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col);_90++;for(i_hfill=_8f;i_hfill<_90;i_hfill++){
        if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
        ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(i_hfill);
        // Brush, colours and font are saved here and restored by the nested finally blocks below.
        // Changes made while drawing one cell, including any made by the form's paint handler,
        // therefore do not carry into the next cell.
        byte _91=((C_Canvas)Cr_hfill.Obj).F_Brush;
        try{
        long _92=((C_Canvas)Cr_hfill.Obj).F_Background;
        try{
        long _93=((C_Canvas)Cr_hfill.Obj).F_Foreground;
        try{
        string _94=((C_Font)((C_Canvas)Cr_hfill.Obj).F_Font.Obj).F_Face;
        try{
        double _95=((C_Font)((C_Canvas)Cr_hfill.Obj).F_Font.Obj).F_Size;
        try{
        bool _96=((C_Font)((C_Canvas)Cr_hfill.Obj).F_Font.Obj).F_Bold;
        try{
        bool _97=((C_Font)((C_Canvas)Cr_hfill.Obj).F_Font.Obj).F_Italic;
        try{
        AL4_object.Object_assign_hard(ref Drawi_hfill,THIS.Do.M_Visible_area().Obj);
        Drawi_hfill.Ref_dec_hard() ;
        // Cells lying wholly left of the view (right edge below 0) or starting past the visible
        // width are not drawn, but x still advances past them below.
        if(x_hfill+  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i_hfill)).Obj).f_Width>=0 && x_hfill<=((C_Geometry.St_rect)Drawi_hfill.Obj).f_Width){
          // f_Rect in the shared drawing item becomes this cell's rectangle: the cell's x, the
          // row's y, the column width and the line height.
          AL4_object.Object_assign_hard(ref ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Rect,C_Geometry.St_rect.New().Obj);
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Loc,C_Geometry.M_Pt(x_hfill,0).Obj);
          ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj).f_Loc.Ref_dec_hard() ;
          ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Width=( ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i_hfill)).Obj).f_Width);
          ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Height=(((C_Paint_table)THIS.hard_link.Obj).F_Line_height);
          // The canvas clip is saved, narrowed to a copy of the cell rectangle for the draw call,
          // and restored in the finally, so drawing stays inside the cell.
          Ref_obj _98=C_Geometry.St_rect.NoneObj_St_rect.hard_link;
          AL4_object.Object_assign_hard(ref _98,((C_Canvas)Cr_hfill.Obj).F_Clip.Obj);
          try{
          AL4_object.Object_assign_hard(ref ((C_Canvas)Cr_hfill.Obj.write).F_Clip,((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj).Clone().Obj);
          ((C_Canvas)Cr_hfill.Obj).F_Clip.Ref_dec_hard() ;
          // Fill pass for one caption cell at y 0.
          THIS.Do.M_draw_one_cell(x_hfill,0,i_hfill,true);
          }
          finally{AL4_object.Object_assign_hard(ref ((C_Canvas)Cr_hfill.Obj.write).F_Clip,(_98.Obj));}
        }
        // x now holds this column's right edge, where the grid line is drawn.
        x_hfill +=  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i_hfill)).Obj).f_Width;
        // Grid lines are vertical only. They are drawn 1 wide in pen style 0 and F_Grid_color,
        // from the row top to one pixel below the row bottom, and the pen is restored afterwards.
        if(((C_Paint_table)THIS.hard_link.Obj).F_Grids){
          double _99=((C_Canvas)Cr_hfill.Obj).F_Pen_width;
          try{
          ((C_Canvas)Cr_hfill.Obj.write).F_Pen_width=(1);
          byte _9j=((C_Canvas)Cr_hfill.Obj).F_Pen_style;
          try{
          ((C_Canvas)Cr_hfill.Obj.write).F_Pen_style=(0);
          long _9k=((C_Canvas)Cr_hfill.Obj).F_Foreground;
          try{
          ((C_Canvas)Cr_hfill.Obj.write).F_Foreground=(((C_Paint_table)THIS.hard_link.Obj).F_Grid_color);
          AL4_object.Object_assign_hard(ref p_hfill1,C_Geometry.St_point.New().Obj);
          ((C_Geometry.St_point)p_hfill1.Obj.write).f_X=(x_hfill) ;
          ((C_Geometry.St_point)p_hfill1.Obj.write).f_Y=(0) ;
          // Example: height 12 puts the end of the line at 12 plus the length returned by
          // M_Pixels(1).
          pY_hfill =(0+  ((C_Paint_table)THIS.hard_link.Obj).F_Line_height+C_AL4_form.M_Pixels(1));
          AL4_object.Object_assign_hard(ref p_hfill2,C_Geometry.St_point.New().Obj);
          ((C_Geometry.St_point)p_hfill2.Obj.write).f_X=(x_hfill) ;
          ((C_Geometry.St_point)p_hfill2.Obj.write).f_Y=(pY_hfill) ;
          ((C_Canvas)Cr_hfill.Obj).Do.M_Line(p_hfill1,p_hfill2);
          }
          finally{((C_Canvas)Cr_hfill.Obj.write).F_Foreground=(_9k);}
          }
          finally{((C_Canvas)Cr_hfill.Obj.write).F_Pen_style=(_9j);}
          }
          finally{((C_Canvas)Cr_hfill.Obj.write).F_Pen_width=(_99);}
        }
        }
        finally{((C_Font)((C_Canvas)Cr_hfill.Obj).F_Font.Obj.write).F_Italic=(_97);}
        }
        finally{((C_Font)((C_Canvas)Cr_hfill.Obj).F_Font.Obj.write).F_Bold=(_96);}
        }
        finally{((C_Font)((C_Canvas)Cr_hfill.Obj).F_Font.Obj.write).F_Size=(_95);}
        }
        finally{((C_Font)((C_Canvas)Cr_hfill.Obj).F_Font.Obj.write).F_Face=(_94);}
        }
        finally{((C_Canvas)Cr_hfill.Obj.write).F_Foreground=(_93);}
        }
        finally{((C_Canvas)Cr_hfill.Obj.write).F_Background=(_92);}
        }
        finally{((C_Canvas)Cr_hfill.Obj.write).F_Brush=(_91);}
      }
      // Header text pass. f_Erase_r is switched on for its duration and restored by the finally,
      // and f_Fill is off.
      bool _9l=((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Erase_r;
      try{
      ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Erase_r=(true);
      AL4_object.Object_assign_hard(ref Cr_htext,C_Canvas.NoneObj_C_Canvas.hard_link.Obj);
      x_htext = 0;
      AL4_object.Object_assign_hard(ref Visibl_htext,C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj);
      AL4_object.Object_assign_hard(ref Drawi_htext,C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj);
      AL4_object.Object_assign_hard(ref p_htext1,C_Geometry.St_point.NoneObj_St_point.hard_link.Obj);
      AL4_object.Object_assign_hard(ref p_htext2,C_Geometry.St_point.NoneObj_St_point.hard_link.Obj);
      pY_htext = 0;
      ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Fill=(false);
      AL4_object.Object_assign_hard(ref Cr_htext,((C_Paint_table)THIS.hard_link.Obj).F_Canvas.Obj);
      AL4_object.Object_assign_hard(ref Visibl_htext,THIS.Do.M_Visible_area().Obj);
      Visibl_htext.Ref_dec_hard() ;
      x_htext = -C_Geometry.M_Left(Visibl_htext);
      // Same column bound as the fill pass: the shorter of the row's entries and the non-hidden
      // columns.
      long _9m=0;long _9n=C_Sorting.M_Min1(((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count-1,((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1-((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col);_9n++;for(i_htext=_9m;i_htext<_9n;i_htext++){
        if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
        ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(i_htext);
        byte _9o=((C_Canvas)Cr_htext.Obj).F_Brush;
        try{
        long _9p=((C_Canvas)Cr_htext.Obj).F_Background;
        try{
        long _9q=((C_Canvas)Cr_htext.Obj).F_Foreground;
        try{
        string _9r=((C_Font)((C_Canvas)Cr_htext.Obj).F_Font.Obj).F_Face;
        try{
        double _9s=((C_Font)((C_Canvas)Cr_htext.Obj).F_Font.Obj).F_Size;
        try{
        bool _9t=((C_Font)((C_Canvas)Cr_htext.Obj).F_Font.Obj).F_Bold;
        try{
        bool _9u=((C_Font)((C_Canvas)Cr_htext.Obj).F_Font.Obj).F_Italic;
        try{
        AL4_object.Object_assign_hard(ref Drawi_htext,THIS.Do.M_Visible_area().Obj);
        Drawi_htext.Ref_dec_hard() ;
        if(x_htext+  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i_htext)).Obj).f_Width>=0 && x_htext<=((C_Geometry.St_rect)Drawi_htext.Obj).f_Width){
          AL4_object.Object_assign_hard(ref ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Rect,C_Geometry.St_rect.New().Obj);
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Loc,C_Geometry.M_Pt(x_htext,0).Obj);
          ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj).f_Loc.Ref_dec_hard() ;
          ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Width=( ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i_htext)).Obj).f_Width);
          ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Height=(((C_Paint_table)THIS.hard_link.Obj).F_Line_height);
          Ref_obj _9v=C_Geometry.St_rect.NoneObj_St_rect.hard_link;
          AL4_object.Object_assign_hard(ref _9v,((C_Canvas)Cr_htext.Obj).F_Clip.Obj);
          try{
          AL4_object.Object_assign_hard(ref ((C_Canvas)Cr_htext.Obj.write).F_Clip,((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj).Clone().Obj);
          ((C_Canvas)Cr_htext.Obj).F_Clip.Ref_dec_hard() ;
          // Text pass for one caption cell at y 0.
          THIS.Do.M_draw_one_cell(x_htext,0,i_htext,false);
          }
          finally{AL4_object.Object_assign_hard(ref ((C_Canvas)Cr_htext.Obj.write).F_Clip,(_9v.Obj));}
        }
        x_htext +=  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i_htext)).Obj).f_Width;
        if(((C_Paint_table)THIS.hard_link.Obj).F_Grids){
          double _9w=((C_Canvas)Cr_htext.Obj).F_Pen_width;
          try{
          ((C_Canvas)Cr_htext.Obj.write).F_Pen_width=(1);
          byte _9x=((C_Canvas)Cr_htext.Obj).F_Pen_style;
          try{
          ((C_Canvas)Cr_htext.Obj.write).F_Pen_style=(0);
          long _9y=((C_Canvas)Cr_htext.Obj).F_Foreground;
          try{
          ((C_Canvas)Cr_htext.Obj.write).F_Foreground=(((C_Paint_table)THIS.hard_link.Obj).F_Grid_color);
          AL4_object.Object_assign_hard(ref p_htext1,C_Geometry.St_point.New().Obj);
          ((C_Geometry.St_point)p_htext1.Obj.write).f_X=(x_htext) ;
          ((C_Geometry.St_point)p_htext1.Obj.write).f_Y=(0) ;
          pY_htext =(0+  ((C_Paint_table)THIS.hard_link.Obj).F_Line_height+C_AL4_form.M_Pixels(1));
          AL4_object.Object_assign_hard(ref p_htext2,C_Geometry.St_point.New().Obj);
          ((C_Geometry.St_point)p_htext2.Obj.write).f_X=(x_htext) ;
          ((C_Geometry.St_point)p_htext2.Obj.write).f_Y=(pY_htext) ;
          ((C_Canvas)Cr_htext.Obj).Do.M_Line(p_htext1,p_htext2);
          }
          finally{((C_Canvas)Cr_htext.Obj.write).F_Foreground=(_9y);}
          }
          finally{((C_Canvas)Cr_htext.Obj.write).F_Pen_style=(_9x);}
          }
          finally{((C_Canvas)Cr_htext.Obj.write).F_Pen_width=(_9w);}
        }
        }
        finally{((C_Font)((C_Canvas)Cr_htext.Obj).F_Font.Obj.write).F_Italic=(_9u);}
        }
        finally{((C_Font)((C_Canvas)Cr_htext.Obj).F_Font.Obj.write).F_Bold=(_9t);}
        }
        finally{((C_Font)((C_Canvas)Cr_htext.Obj).F_Font.Obj.write).F_Size=(_9s);}
        }
        finally{((C_Font)((C_Canvas)Cr_htext.Obj).F_Font.Obj.write).F_Face=(_9r);}
        }
        finally{((C_Canvas)Cr_htext.Obj.write).F_Foreground=(_9q);}
        }
        finally{((C_Canvas)Cr_htext.Obj.write).F_Background=(_9p);}
        }
        finally{((C_Canvas)Cr_htext.Obj.write).F_Brush=(_9o);}
      }
      }
      finally{((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Erase_r=(_9l);}
      // Caption decoration comes after both passes, so it is drawn over the cell contents.
      AL4_object.Object_assign_hard(ref Visibl0,THIS.Do.M_Visible_area().Obj);
      Visibl0.Ref_dec_hard() ;
      x = -C_Geometry.M_Left(Visibl0);
      // Vertical line at content x 0 spanning the height of the caption row.
      AL4_object.Object_assign_hard(ref p1,C_Geometry.St_point.New().Obj);
      ((C_Geometry.St_point)p1.Obj.write).f_X=(0) ;
      ((C_Geometry.St_point)p1.Obj.write).f_Y=(0) ;
      AL4_object.Object_assign_hard(ref p2,C_Geometry.St_point.New().Obj);
      ((C_Geometry.St_point)p2.Obj.write).f_X=(0) ;
      ((C_Geometry.St_point)p2.Obj.write).f_Y=(((C_Paint_table)THIS.hard_link.Obj).F_Line_height) ;
      ((C_Canvas)Cr.Obj).Do.M_Line(p1,p2);
      // For each non-hidden column, draws one line along the caption row's top edge and one at
      // line height minus 1, from the column's left edge to its right edge.
      long _9z=0;long _9A=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1-((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col;_9A++;for(i=_9z;i<_9A;i++){
        if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
        AL4_object.Object_assign_hard(ref p3,C_Geometry.St_point.New().Obj);
        ((C_Geometry.St_point)p3.Obj.write).f_X=(x) ;
        ((C_Geometry.St_point)p3.Obj.write).f_Y=(0) ;
        x0 =(x+  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i)).Obj).f_Width);
        AL4_object.Object_assign_hard(ref p4,C_Geometry.St_point.New().Obj);
        ((C_Geometry.St_point)p4.Obj.write).f_X=(x0) ;
        ((C_Geometry.St_point)p4.Obj.write).f_Y=(0) ;
        ((C_Canvas)Cr.Obj).Do.M_Line(p3,p4);
        // Example: height 12 puts the lower line at y 11, just inside the caption row.
        y0 =(((C_Paint_table)THIS.hard_link.Obj).F_Line_height-1);
        AL4_object.Object_assign_hard(ref p5,C_Geometry.St_point.New().Obj);
        ((C_Geometry.St_point)p5.Obj.write).f_X=(x) ;
        ((C_Geometry.St_point)p5.Obj.write).f_Y=(y0) ;
        x9 =(x+  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i)).Obj).f_Width);
        y9 =(((C_Paint_table)THIS.hard_link.Obj).F_Line_height-1);
        AL4_object.Object_assign_hard(ref p6,C_Geometry.St_point.New().Obj);
        ((C_Geometry.St_point)p6.Obj.write).f_X=(x9) ;
        ((C_Geometry.St_point)p6.Obj.write).f_Y=(y9) ;
        ((C_Canvas)Cr.Obj).Do.M_Line(p5,p6);
        
        x +=  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i)).Obj).f_Width;
      }
    }
    // Data rows start one line lower when the caption row is shown. Otherwise Y stays 0.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header){
      Y =((C_Paint_table)THIS.hard_link.Obj).F_Line_height;
    }
    // Runs one line past M_Lines_visible so a partly shown last row is painted too. The break
    // below stops the loop at the row count.
    long _9a=THIS.Do.M_Top_line();long _9b=THIS.Do.M_Top_line()+  THIS.Do.M_Lines_visible();_9b++;for(i=_9a;i<_9b;i++){
      if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
      Y1 =(Y+(i-THIS.Do.M_Top_line())*((C_Paint_table)THIS.hard_link.Obj).F_Line_height);
      if(i>=THIS.Do.M_Count()){
        break;
      }
      AL4_object.Object_assign_hard(ref Above,THIS.Do.M_Invalid_rect().Obj);
      Above.Ref_dec_hard() ;
      AL4_object.Object_assign_hard(ref Below,THIS.Do.M_Invalid_rect().Obj);
      Below.Ref_dec_hard() ;
      // Rows lying wholly above the invalid rectangle, or starting at or below its bottom plus one
      // pixel, are skipped without drawing.
      if(Y1+  ((C_Paint_table)THIS.hard_link.Obj).F_Line_height<C_Geometry.M_Top(Above) || Y1>=C_Geometry.M_Bottom(Below)+C_AL4_form.M_Pixels(1)){
        continue;
      }
      // The drawing item's f_Item points at row i while this row is drawn, and the finally
      // restores it.
      long _9B=((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Item;
      try{
      ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Item=(i);
      ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Clear();
      // F_Current_row is rebuilt for each row, and x starts at the scrolled left edge.
      AL4_object.Object_assign_hard(ref Visibl_row,THIS.Do.M_Visible_area().Obj);
      Visibl_row.Ref_dec_hard() ;
      x = -C_Geometry.M_Left(Visibl_row);
      // Stored mode copies the row's subitems through M_ and pads them with empty strings up to
      // F_Column.Count entries. Virtual mode leaves F_Current_row empty here for the form to fill
      // in M_Get_info.
      if(! (((C_Paint_table)THIS.hard_link.Obj).F_Virtual)){
        long _9C=0;long _9D=((C_Paint_table.St_table_row)((C_Paint_table)THIS.hard_link.Obj).F_Items.get_obj((int)(i)).Obj).f_Subitems.Count-1;_9D++;for(k1=_9C;k1<_9D;k1++){
          if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
          ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_row.Add(THIS.Do.M_(i,k1));
        }
        long _9E=((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count;long _9F=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1;_9F++;for(k2=_9E;k2<_9F;k2++){
          if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
          ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_row.Add("");
        }
      }
      // Canvas colours are saved for this row and restored after both passes.
      long _9G=((C_Canvas)Cr.Obj).F_Background;
      try{
      long _9H=((C_Canvas)Cr.Obj).F_Foreground;
      try{
      // Selected rows use system colours 23 and 24 for background and text. With custom colours
      // and a dark custom foreground, the background is inverted and the text colour lightened.
      if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(i)>=0){
        ((C_Canvas)Cr.Obj.write).F_Background=(C_Canvas.M_System_color(23));
        ((C_Canvas)Cr.Obj.write).F_Foreground=(C_Canvas.M_System_color(24));
        if(((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors && C_Paintbox.M_Is_dark(((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_foreground)){
          ((C_Canvas)Cr.Obj.write).F_Background=(C_Paintbox.M_Invert_back(((C_Canvas)Cr.Obj).F_Background));
          ((C_Canvas)Cr.Obj.write).F_Foreground=(C_Paintbox.M_Lighten_color(((C_Canvas)Cr.Obj).F_Foreground));
        }
        // A selected row gets a pen-style-1 rectangle, drawn after its data has been fetched and
        // trimmed.
        byte _9c=((C_Canvas)Cr.Obj).F_Pen_style;
        try{
        ((C_Canvas)Cr.Obj.write).F_Pen_style=(1);
        // The same whole-row request to the form as for the caption row.
        long _9d=((C_Paint_table)THIS.hard_link.Obj).F_Current_subitem;
        try{
        ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(-1);
        THIS.Do.M_set_form_sender(THIS.hard_link);
        ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Get_info();
        THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
        }
        finally{((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(_9d);}
        long _9e=((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count-1;long _9f=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count;_9f--;for(jj_sel=_9e;jj_sel>_9f;jj_sel--){
        if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
        ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Delete((int)(jj_sel));
        }
        // The rectangle starts at x 0 at the row's y and is one line tall.
        AL4_object.Object_assign_hard(ref Sel_rect,C_Geometry.St_rect.New().Obj);
        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Sel_rect.Obj.write).f_Loc,C_Geometry.M_Pt(0,Y1).Obj);
        ((C_Geometry.St_rect)Sel_rect.Obj).f_Loc.Ref_dec_hard() ;
        ((C_Geometry.St_rect)Sel_rect.Obj.write).f_Width=(x);
        ((C_Geometry.St_rect)Sel_rect.Obj.write).f_Height=(((C_Paint_table)THIS.hard_link.Obj).F_Line_height);
        ((C_Canvas)Cr.Obj).Do.M_Rect(Sel_rect);
        }
        finally{((C_Canvas)Cr.Obj.write).F_Pen_style=(_9c);}
      }
      ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Erase_r=(true);
      // Row fill pass. It follows the steps of M_draw_cells(Y1, true) with f_Erase_r on, so
      // borders, de-select shading and clearing of the area right of the last column are all
      // handled.
      AL4_object.Object_assign_hard(ref Cr_fill,C_Canvas.NoneObj_C_Canvas.hard_link.Obj);
      x_fill = 0;
      AL4_object.Object_assign_hard(ref Visibl_fill,C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj);
      AL4_object.Object_assign_hard(ref Drawi_fill,C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj);
      AL4_object.Object_assign_hard(ref p_fill1,C_Geometry.St_point.NoneObj_St_point.hard_link.Obj);
      AL4_object.Object_assign_hard(ref p_fill2,C_Geometry.St_point.NoneObj_St_point.hard_link.Obj);
      pY_fill = 0;
      ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Fill=(true);
      AL4_object.Object_assign_hard(ref Cr_fill,((C_Paint_table)THIS.hard_link.Obj).F_Canvas.Obj);
      AL4_object.Object_assign_hard(ref Visibl_fill,THIS.Do.M_Visible_area().Obj);
      Visibl_fill.Ref_dec_hard() ;
      x_fill = -C_Geometry.M_Left(Visibl_fill);
      // The form is asked for the row again here. For a virtual row that is not selected, this is
      // the first point where F_Current_row receives its cells.
      long _9I=((C_Paint_table)THIS.hard_link.Obj).F_Current_subitem;
      try{
      ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(-1);
      THIS.Do.M_set_form_sender(THIS.hard_link);
      ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Get_info();
      THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
      }
      finally{((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(_9I);}
      long _9J=((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count-1;long _9K=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count;_9K--;for(jj_fill=_9J;jj_fill>_9K;jj_fill--){
      if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
      ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Delete((int)(jj_fill));
      }
      // Draws only as many cells as both the row's entries and the non-hidden columns allow.
      long _9L=0;long _9M=C_Sorting.M_Min1(((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count-1,((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1-((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col);_9M++;for(i_fill=_9L;i_fill<_9M;i_fill++){
        if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
        ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(i_fill);
        byte _9N=((C_Canvas)Cr_fill.Obj).F_Brush;
        try{
        long _9O=((C_Canvas)Cr_fill.Obj).F_Background;
        try{
        long _9P=((C_Canvas)Cr_fill.Obj).F_Foreground;
        try{
        string _9Q=((C_Font)((C_Canvas)Cr_fill.Obj).F_Font.Obj).F_Face;
        try{
        double _9R=((C_Font)((C_Canvas)Cr_fill.Obj).F_Font.Obj).F_Size;
        try{
        bool _9S=((C_Font)((C_Canvas)Cr_fill.Obj).F_Font.Obj).F_Bold;
        try{
        bool _9T=((C_Font)((C_Canvas)Cr_fill.Obj).F_Font.Obj).F_Italic;
        try{
        AL4_object.Object_assign_hard(ref Drawi_fill,THIS.Do.M_Visible_area().Obj);
        Drawi_fill.Ref_dec_hard() ;
        if(x_fill+  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i_fill)).Obj).f_Width>=0 && x_fill<=((C_Geometry.St_rect)Drawi_fill.Obj).f_Width){
          AL4_object.Object_assign_hard(ref ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Rect,C_Geometry.St_rect.New().Obj);
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Loc,C_Geometry.M_Pt(x_fill,Y1).Obj);
          ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj).f_Loc.Ref_dec_hard() ;
          ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Width=( ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i_fill)).Obj).f_Width);
          ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Height=(((C_Paint_table)THIS.hard_link.Obj).F_Line_height);
          Ref_obj _9U=C_Geometry.St_rect.NoneObj_St_rect.hard_link;
          AL4_object.Object_assign_hard(ref _9U,((C_Canvas)Cr_fill.Obj).F_Clip.Obj);
          try{
          AL4_object.Object_assign_hard(ref ((C_Canvas)Cr_fill.Obj.write).F_Clip,((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj).Clone().Obj);
          ((C_Canvas)Cr_fill.Obj).F_Clip.Ref_dec_hard() ;
          // Fill pass for one data cell at the row's y.
          THIS.Do.M_draw_one_cell(x_fill,Y1,i_fill,true);
          }
          finally{AL4_object.Object_assign_hard(ref ((C_Canvas)Cr_fill.Obj.write).F_Clip,(_9U.Obj));}
        }
        x_fill +=  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i_fill)).Obj).f_Width;
        if(((C_Paint_table)THIS.hard_link.Obj).F_Grids){
          double _9V=((C_Canvas)Cr_fill.Obj).F_Pen_width;
          try{
          ((C_Canvas)Cr_fill.Obj.write).F_Pen_width=(1);
          byte _9W=((C_Canvas)Cr_fill.Obj).F_Pen_style;
          try{
          ((C_Canvas)Cr_fill.Obj.write).F_Pen_style=(0);
          long _9X=((C_Canvas)Cr_fill.Obj).F_Foreground;
          try{
          ((C_Canvas)Cr_fill.Obj.write).F_Foreground=(((C_Paint_table)THIS.hard_link.Obj).F_Grid_color);
          AL4_object.Object_assign_hard(ref p_fill1,C_Geometry.St_point.New().Obj);
          ((C_Geometry.St_point)p_fill1.Obj.write).f_X=(x_fill) ;
          ((C_Geometry.St_point)p_fill1.Obj.write).f_Y=(Y1) ;
          pY_fill =(Y1+  ((C_Paint_table)THIS.hard_link.Obj).F_Line_height+C_AL4_form.M_Pixels(1));
          AL4_object.Object_assign_hard(ref p_fill2,C_Geometry.St_point.New().Obj);
          ((C_Geometry.St_point)p_fill2.Obj.write).f_X=(x_fill) ;
          ((C_Geometry.St_point)p_fill2.Obj.write).f_Y=(pY_fill) ;
          ((C_Canvas)Cr_fill.Obj).Do.M_Line(p_fill1,p_fill2);
          }
          finally{((C_Canvas)Cr_fill.Obj.write).F_Foreground=(_9X);}
          }
          finally{((C_Canvas)Cr_fill.Obj.write).F_Pen_style=(_9W);}
          }
          finally{((C_Canvas)Cr_fill.Obj.write).F_Pen_width=(_9V);}
        }
        }
        finally{((C_Font)((C_Canvas)Cr_fill.Obj).F_Font.Obj.write).F_Italic=(_9T);}
        }
        finally{((C_Font)((C_Canvas)Cr_fill.Obj).F_Font.Obj.write).F_Bold=(_9S);}
        }
        finally{((C_Font)((C_Canvas)Cr_fill.Obj).F_Font.Obj.write).F_Size=(_9R);}
        }
        finally{((C_Font)((C_Canvas)Cr_fill.Obj).F_Font.Obj.write).F_Face=(_9Q);}
        }
        finally{((C_Canvas)Cr_fill.Obj.write).F_Foreground=(_9P);}
        }
        finally{((C_Canvas)Cr_fill.Obj.write).F_Background=(_9O);}
        }
        finally{((C_Canvas)Cr_fill.Obj.write).F_Brush=(_9N);}
      }
      // Row text pass. Unlike the fill pass, it does not ask the form again and reuses the
      // F_Current_row that the fill pass left.
      bool _9Y=((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Erase_r;
      try{
      AL4_object.Object_assign_hard(ref Cr_text,C_Canvas.NoneObj_C_Canvas.hard_link.Obj);
      x_text = 0;
      AL4_object.Object_assign_hard(ref Visibl_text,C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj);
      AL4_object.Object_assign_hard(ref Drawi_text,C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj);
      AL4_object.Object_assign_hard(ref p_text1,C_Geometry.St_point.NoneObj_St_point.hard_link.Obj);
      AL4_object.Object_assign_hard(ref p_text2,C_Geometry.St_point.NoneObj_St_point.hard_link.Obj);
      pY_text = 0;
      ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Fill=(false);
      AL4_object.Object_assign_hard(ref Cr_text,((C_Paint_table)THIS.hard_link.Obj).F_Canvas.Obj);
      AL4_object.Object_assign_hard(ref Visibl_text,THIS.Do.M_Visible_area().Obj);
      Visibl_text.Ref_dec_hard() ;
      x_text = -C_Geometry.M_Left(Visibl_text);
      long _aa=0;long _ab=C_Sorting.M_Min1(((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count-1,((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1-((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col);_ab++;for(i_text=_aa;i_text<_ab;i_text++){
        if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
        ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(i_text);
        byte _ac=((C_Canvas)Cr_text.Obj).F_Brush;
        try{
        long _ad=((C_Canvas)Cr_text.Obj).F_Background;
        try{
        long _ae=((C_Canvas)Cr_text.Obj).F_Foreground;
        try{
        string _af=((C_Font)((C_Canvas)Cr_text.Obj).F_Font.Obj).F_Face;
        try{
        double _ag=((C_Font)((C_Canvas)Cr_text.Obj).F_Font.Obj).F_Size;
        try{
        bool _ah=((C_Font)((C_Canvas)Cr_text.Obj).F_Font.Obj).F_Bold;
        try{
        bool _ai=((C_Font)((C_Canvas)Cr_text.Obj).F_Font.Obj).F_Italic;
        try{
        AL4_object.Object_assign_hard(ref Drawi_text,THIS.Do.M_Visible_area().Obj);
        Drawi_text.Ref_dec_hard() ;
        if(x_text+  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i_text)).Obj).f_Width>=0 && x_text<=((C_Geometry.St_rect)Drawi_text.Obj).f_Width){
          AL4_object.Object_assign_hard(ref ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Rect,C_Geometry.St_rect.New().Obj);
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Loc,C_Geometry.M_Pt(x_text,Y1).Obj);
          ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj).f_Loc.Ref_dec_hard() ;
          ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Width=( ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i_text)).Obj).f_Width);
          ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Height=(((C_Paint_table)THIS.hard_link.Obj).F_Line_height);
          Ref_obj _aj=C_Geometry.St_rect.NoneObj_St_rect.hard_link;
          AL4_object.Object_assign_hard(ref _aj,((C_Canvas)Cr_text.Obj).F_Clip.Obj);
          try{
          AL4_object.Object_assign_hard(ref ((C_Canvas)Cr_text.Obj.write).F_Clip,((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj).Clone().Obj);
          ((C_Canvas)Cr_text.Obj).F_Clip.Ref_dec_hard() ;
          // Text pass for one data cell at the row's y.
          THIS.Do.M_draw_one_cell(x_text,Y1,i_text,false);
          }
          finally{AL4_object.Object_assign_hard(ref ((C_Canvas)Cr_text.Obj.write).F_Clip,(_aj.Obj));}
        }
        x_text +=  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i_text)).Obj).f_Width;
        if(((C_Paint_table)THIS.hard_link.Obj).F_Grids){
          double _ak=((C_Canvas)Cr_text.Obj).F_Pen_width;
          try{
          ((C_Canvas)Cr_text.Obj.write).F_Pen_width=(1);
          byte _al=((C_Canvas)Cr_text.Obj).F_Pen_style;
          try{
          ((C_Canvas)Cr_text.Obj.write).F_Pen_style=(0);
          long _am=((C_Canvas)Cr_text.Obj).F_Foreground;
          try{
          ((C_Canvas)Cr_text.Obj.write).F_Foreground=(((C_Paint_table)THIS.hard_link.Obj).F_Grid_color);
          AL4_object.Object_assign_hard(ref p_text1,C_Geometry.St_point.New().Obj);
          ((C_Geometry.St_point)p_text1.Obj.write).f_X=(x_text) ;
          ((C_Geometry.St_point)p_text1.Obj.write).f_Y=(Y1) ;
          pY_text =(Y1+  ((C_Paint_table)THIS.hard_link.Obj).F_Line_height+C_AL4_form.M_Pixels(1));
          AL4_object.Object_assign_hard(ref p_text2,C_Geometry.St_point.New().Obj);
          ((C_Geometry.St_point)p_text2.Obj.write).f_X=(x_text) ;
          ((C_Geometry.St_point)p_text2.Obj.write).f_Y=(pY_text) ;
          ((C_Canvas)Cr_text.Obj).Do.M_Line(p_text1,p_text2);
          }
          finally{((C_Canvas)Cr_text.Obj.write).F_Foreground=(_am);}
          }
          finally{((C_Canvas)Cr_text.Obj.write).F_Pen_style=(_al);}
          }
          finally{((C_Canvas)Cr_text.Obj.write).F_Pen_width=(_ak);}
        }
        }
        finally{((C_Font)((C_Canvas)Cr_text.Obj).F_Font.Obj.write).F_Italic=(_ai);}
        }
        finally{((C_Font)((C_Canvas)Cr_text.Obj).F_Font.Obj.write).F_Bold=(_ah);}
        }
        finally{((C_Font)((C_Canvas)Cr_text.Obj).F_Font.Obj.write).F_Size=(_ag);}
        }
        finally{((C_Font)((C_Canvas)Cr_text.Obj).F_Font.Obj.write).F_Face=(_af);}
        }
        finally{((C_Canvas)Cr_text.Obj.write).F_Foreground=(_ae);}
        }
        finally{((C_Canvas)Cr_text.Obj.write).F_Background=(_ad);}
        }
        finally{((C_Canvas)Cr_text.Obj.write).F_Brush=(_ac);}
      }
      }
      finally{((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Erase_r=(_9Y);}
      }
      finally{((C_Canvas)Cr.Obj.write).F_Foreground=(_9H);}
      }
      finally{((C_Canvas)Cr.Obj.write).F_Background=(_9G);}
      }
      finally{((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Item=(_9B);}
    }
    }
    catch(System.OutOfMemoryException e15){AL4_system.Any_exception(e15);
    // Out-of-memory and depth errors are reported. Only the outermost guarded call swallows them;
    // deeper calls rethrow.
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}
    catch(TooDeepRecursionException e16){AL4_system.Any_exception(e16);
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}
    finally{AL4_system.Recursion_counter --;Cr.Ref_dec_hard() ;Inv.Discard_struct();Invalid.Discard_struct();
    Visibl.Discard_struct();Visibl0.Discard_struct();
    p1.Discard_struct();p2.Discard_struct();p3.Discard_struct();p4.Discard_struct();p5.Discard_struct();p6.Discard_struct();
    Above.Discard_struct();Below.Discard_struct();Visibl_row.Discard_struct();Sel_rect.Discard_struct();
    Cr_text.Ref_dec_hard() ;Visibl_text.Discard_struct();Drawi_text.Discard_struct();p_text1.Discard_struct();p_text2.Discard_struct();
    Cr_fill.Ref_dec_hard() ;Visibl_fill.Discard_struct();Drawi_fill.Discard_struct();p_fill1.Discard_struct();p_fill2.Discard_struct();
    Cr_htext.Ref_dec_hard() ;Visibl_htext.Discard_struct();Drawi_htext.Discard_struct();p_htext1.Discard_struct();p_htext2.Discard_struct();
    Cr_hfill.Ref_dec_hard() ;Visibl_hfill.Discard_struct();Drawi_hfill.Discard_struct();p_hfill1.Discard_struct();p_hfill2.Discard_struct();
  }
  }
  //----------
  public virtual  void M_do_get_info(long X_subitem) {
    //local variables
    long i =0;
    //body
    long _ao=((C_Paint_table)THIS.hard_link.Obj).F_Current_subitem;
    // Asks the form about column X_subitem of the row, with this control as sender, and restores
    // F_Current_subitem afterwards.
    try{
    ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=((X_subitem));
    THIS.Do.M_set_form_sender(THIS.hard_link);
    ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Get_info();
    THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
    }
    finally{((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(_ao);}
    // Trims F_Current_row from the end down to F_Column.Count entries, counting from the last
    // index.
    long _ap=((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count-1;long _aq=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count;_aq--;for(i=_ap;i>_aq;i--){
      if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
      ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Delete((int)(i));
      
    }
  }
  //----------
  public virtual  void M_draw_cells(double X_Y,bool X_Is_fill) {
    //local variables
    Ref_obj cr = C_Canvas.NoneObj_C_Canvas.hard_link;
    double x =0;
    Ref_obj Visibl = C_Geometry.St_rect.New();
    long i =0;
    Ref_obj Drawi = C_Geometry.St_rect.New();
    Ref_obj p1 = C_Geometry.St_point.New();
    Ref_obj p2 = C_Geometry.St_point.New();
    double Y2 =0;
    long jj22 =0;
    //body
    try{
    ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Fill=(X_Is_fill);
    // Sets f_Fill for this pass, takes the canvas, and starts x at minus the visible area's left
    // edge.
    AL4_object.Object_assign_hard(ref cr,((C_Paint_table)THIS.hard_link.Obj).F_Canvas.Obj);
    AL4_object.Object_assign_hard(ref Visibl,THIS.Do.M_Visible_area().Obj);
    Visibl.Ref_dec_hard() ;
    x = -C_Geometry.M_Left(Visibl);
    // Only the fill pass asks the form for the row. The text pass that should follow reuses what
    // that request left in F_Current_row.
    if(X_Is_fill){
      long _ar=((C_Paint_table)THIS.hard_link.Obj).F_Current_subitem;
      try{
      ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(-1);
      THIS.Do.M_set_form_sender(THIS.hard_link);
      ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Get_info();
      THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
      }
      finally{((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(_ar);}
      long _as=((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count-1;long _at=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count;_at--;for(jj22=_as;jj22>_at;jj22--){
      if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
      ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Delete((int)(jj22));
      
      }
    }
    // Visits columns up to the shorter of the row's entries and the non-hidden columns.
    long _au=0;long _av=C_Sorting.M_Min1(((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count-1,((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1-((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col);_av++;for(i=_au;i<_av;i++){
    if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
      ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(i);
      // Brush, colours and font are saved per cell and restored by the nested finally blocks, so
      // cell drawing and the form's paint handler cannot change the state the next cell starts
      // from.
      byte _aw=((C_Canvas)cr.Obj).F_Brush;
      try{
      long _ax=((C_Canvas)cr.Obj).F_Background;
      try{
      long _ay=((C_Canvas)cr.Obj).F_Foreground;
      try{
      string _az=((C_Font)((C_Canvas)cr.Obj).F_Font.Obj).F_Face;
      try{
      double _b0=((C_Font)((C_Canvas)cr.Obj).F_Font.Obj).F_Size;
      try{
      bool _b1=((C_Font)((C_Canvas)cr.Obj).F_Font.Obj).F_Bold;
      try{
      bool _b2=((C_Font)((C_Canvas)cr.Obj).F_Font.Obj).F_Italic;
      try{
      AL4_object.Object_assign_hard(ref Drawi,THIS.Do.M_Visible_area().Obj);
      Drawi.Ref_dec_hard() ;
      // On-screen test. Example: scrolled by 40, x starts at -40, so a 30-wide first column ends
      // at -10 and is skipped, while a 50-wide one ends at 10 and is drawn.
      if(x+  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i)).Obj).f_Width>=0 && x<=((C_Geometry.St_rect)Drawi.Obj).f_Width){
        AL4_object.Object_assign_hard(ref ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Rect,C_Geometry.St_rect.New().Obj);
        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Loc,C_Geometry.M_Pt(x,X_Y).Obj);
        ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj).f_Loc.Ref_dec_hard() ;
        ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Width=( ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i)).Obj).f_Width);
        ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Height=(((C_Paint_table)THIS.hard_link.Obj).F_Line_height);
        // The clip is narrowed to a copy of the cell rectangle for the draw call and restored in
        // the finally.
        Ref_obj _b3=C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        AL4_object.Object_assign_hard(ref _b3,((C_Canvas)cr.Obj).F_Clip.Obj);
        try{
        AL4_object.Object_assign_hard(ref ((C_Canvas)cr.Obj.write).F_Clip,((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj).Clone().Obj);
        ((C_Canvas)cr.Obj).F_Clip.Ref_dec_hard() ;
        // M_draw_one_cell receives the cell's left x, the row's y, the column index and the pass
        // kind.
        THIS.Do.M_draw_one_cell(x,X_Y,i,X_Is_fill);
        }
        finally{AL4_object.Object_assign_hard(ref ((C_Canvas)cr.Obj.write).F_Clip,(_b3.Obj));}
      }
      x +=  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i)).Obj).f_Width;
      // After x has moved to the column's right edge, an optional grid line is drawn there in
      // F_Grid_color with pen width 1 and style 0.
      if(((C_Paint_table)THIS.hard_link.Obj).F_Grids){
        double _b4=((C_Canvas)cr.Obj).F_Pen_width;
        try{
        ((C_Canvas)cr.Obj.write).F_Pen_width=(1);
        byte _b5=((C_Canvas)cr.Obj).F_Pen_style;
        try{
        ((C_Canvas)cr.Obj.write).F_Pen_style=(0);
        long _b6=((C_Canvas)cr.Obj).F_Foreground;
        try{
        ((C_Canvas)cr.Obj.write).F_Foreground=(((C_Paint_table)THIS.hard_link.Obj).F_Grid_color);
        AL4_object.Object_assign_hard(ref p1,C_Geometry.St_point.New().Obj);
        ((C_Geometry.St_point)p1.Obj.write).f_X=(x) ;
        ((C_Geometry.St_point)p1.Obj.write).f_Y=(X_Y) ;
        // The grid line ends one pixel below the row's bottom edge.
        Y2 =(X_Y+  ((C_Paint_table)THIS.hard_link.Obj).F_Line_height+C_AL4_form.M_Pixels(1));
        AL4_object.Object_assign_hard(ref p2,C_Geometry.St_point.New().Obj);
        ((C_Geometry.St_point)p2.Obj.write).f_X=(x) ;
        ((C_Geometry.St_point)p2.Obj.write).f_Y=(Y2) ;
        ((C_Canvas)cr.Obj).Do.M_Line(p1,p2);
        }
        finally{((C_Canvas)cr.Obj.write).F_Foreground=(_b6);}
        }
        finally{((C_Canvas)cr.Obj.write).F_Pen_style=(_b5);}
        }
        finally{((C_Canvas)cr.Obj.write).F_Pen_width=(_b4);}
      }
      }
      finally{((C_Font)((C_Canvas)cr.Obj).F_Font.Obj.write).F_Italic=(_b2);}
      }
      finally{((C_Font)((C_Canvas)cr.Obj).F_Font.Obj.write).F_Bold=(_b1);}
      }
      finally{((C_Font)((C_Canvas)cr.Obj).F_Font.Obj.write).F_Size=(_b0);}
      }
      finally{((C_Font)((C_Canvas)cr.Obj).F_Font.Obj.write).F_Face=(_az);}
      }
      finally{((C_Canvas)cr.Obj.write).F_Foreground=(_ay);}
      }
      finally{((C_Canvas)cr.Obj.write).F_Background=(_ax);}
      }
      finally{((C_Canvas)cr.Obj.write).F_Brush=(_aw);}
    }
    }
    finally{cr.Ref_dec_hard() ;Visibl.Discard_struct();Drawi.Discard_struct();p1.Discard_struct();p2.Discard_struct();}
  }
  //----------
  public virtual  void M_draw_one_cell(double X_x,double X_Y,long X_i,bool X_Is_fill) {
    //local variables
    Ref_obj cr = C_Canvas.NoneObj_C_Canvas.hard_link;
    bool De_select =false;
    Ref_obj r1 = C_Geometry.St_rect.New();
    Ref_obj r2 = C_Geometry.St_rect.New();
    Ref_obj r = C_Geometry.St_rect.New();
    long i =0;
    Ref_obj p1 = C_Geometry.St_point.New();
    Ref_obj p2 = C_Geometry.St_point.New();
    Ref_obj r7 = C_Geometry.St_rect.New();
    double x =0;
    Ref_obj p3 = C_Geometry.St_point.New();
    Ref_obj p4 = C_Geometry.St_point.New();
    Ref_obj r9 = C_Geometry.St_rect.New();
    double x0 =0;
    double y1 =0;
    double x4 =0;
    double y4 =0;
    double x2 =0;
    double y2 =0;
    double x3 =0;
    double y3 =0;
    long jj =0;
    //body
    try{
    // Records the column, and the fill flag the caller set (as f_Before), in the shared drawing
    // item before the form's paint handler sees it.
    AL4_object.Object_assign_hard(ref cr,((C_Paint_table)THIS.hard_link.Obj).F_Canvas.Obj);
    ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Column=(X_i);
    ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Before=(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Fill);
    // Virtual tables fetch their row once per pass at column 0: the form is asked with
    // F_Current_subitem 0, and F_Current_row is then trimmed to the column count.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Virtual && X_i==0){
      long _b7=((C_Paint_table)THIS.hard_link.Obj).F_Current_subitem;
      try{
      ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=((X_i));
      THIS.Do.M_set_form_sender(THIS.hard_link);
      ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Get_info();
      THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
      }
      finally{((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem=(_b7);}
      long _b8=((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count-1;long _b9=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count;_b9--;for(jj=_b8;jj>_b9;jj--){
      if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
      ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Delete((int)(jj));
      
      }
    }
    // f_Fill is set to this pass's kind for the paint handler and restored afterwards. Any canvas
    // changes the handler makes are undone by the callers' save and restore.
    bool _ba=((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Fill;
    try{
    ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Fill=(X_Is_fill);
    THIS.Do.M_call_paint_item();
    }
    finally{((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Fill=(_ba);}
    // De_select is true in a fill pass with erasing on when the row being drawn is the current row
    // but is not selected. It then draws with brush 4 and a foreground derived by bit arithmetic
    // from system colour 20, and it also suppresses the trailing-area clear below.
    if(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Erase_r){
      De_select = X_Is_fill && ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Item==THIS.Do.M_Current() && ((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(THIS.Do.M_Current())<0;
      if(De_select){
        ((C_Canvas)cr.Obj.write).F_Brush=(4);
        ((C_Canvas)cr.Obj.write).F_Foreground=(AL4_system.ShiftRight((C_Canvas.M_System_color(20) & 16711422L)+16711422L,1) | (((AL4_system.ShiftRight(C_Canvas.M_System_color(20),24)+AL4_system.ShiftRight(4294967295L,24))<<23) & -16777216L));
      }
    }
    // Brush 1 is in effect only while the shadow bars are drawn, then the previous brush is
    // restored.
    byte _bb=((C_Canvas)cr.Obj).F_Brush;
    try{
    ((C_Canvas)cr.Obj.write).F_Brush=((1));
    // A negative F_Offset_shadow draws two bars in F_Shadow at y 0 during the erasing fill pass.
    // Example: offset -2 gives one bar at x+2 that is w-6 wide and 2 high, and one bar 2 wide and
    // line height minus 4 high.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow<0){
      if(X_Is_fill && ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Fill && ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Erase_r){
        long _bc=((C_Canvas)cr.Obj).F_Foreground;
        try{
        ((C_Canvas)cr.Obj.write).F_Foreground=((((C_Paint_table)THIS.hard_link.Obj).F_Shadow));
        long _bd=((C_Canvas)cr.Obj).F_Background;
        try{
        ((C_Canvas)cr.Obj.write).F_Background=((((C_Paint_table)THIS.hard_link.Obj).F_Shadow));
        AL4_object.Object_assign_hard(ref r1,C_Geometry.St_rect.New().Obj);
        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r1.Obj.write).f_Loc,C_Geometry.M_Pt(X_x-((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow,0).Obj);
        ((C_Geometry.St_rect)r1.Obj).f_Loc.Ref_dec_hard() ;
        ((C_Geometry.St_rect)r1.Obj.write).f_Width=(((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(X_i)).Obj).f_Width+  ((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow*3);
        ((C_Geometry.St_rect)r1.Obj.write).f_Height=((-((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow));
        ((C_Canvas)cr.Obj).Do.M_Rect(r1);
        AL4_object.Object_assign_hard(ref r2,C_Geometry.St_rect.New().Obj);
        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r2.Obj.write).f_Loc,C_Geometry.M_Pt(X_x-((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow,0).Obj);
        ((C_Geometry.St_rect)r2.Obj).f_Loc.Ref_dec_hard() ;
        ((C_Geometry.St_rect)r2.Obj.write).f_Width=((-((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow));
        ((C_Geometry.St_rect)r2.Obj.write).f_Height=(((C_Paint_table)THIS.hard_link.Obj).F_Line_height+  ((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow*2);
        ((C_Canvas)cr.Obj).Do.M_Rect(r2);
        }
        finally{((C_Canvas)cr.Obj.write).F_Background=(_bd);}
        }
        finally{((C_Canvas)cr.Obj.write).F_Foreground=(_bc);}
      }
    }
    }
    finally{((C_Canvas)cr.Obj.write).F_Brush=(_bb);}
    // The fill pass draws a border and possibly a gradient. The text pass draws the text.
    if(X_Is_fill){
      AL4_object.Object_assign_hard(ref r,C_Geometry.St_rect.New().Obj);
      Ref_obj Border=C_Geometry.St_rect.New();
      try{
      AL4_object.Object_assign_hard(ref Border,C_Geometry.St_rect.New().Obj);
      // The border uses pen style 1 and brush 0. It starts one unit above the row and is two units
      // taller than a line, and both pen settings are restored afterwards.
      if(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Erase_r){
        byte _be=((C_Canvas)cr.Obj).F_Pen_style;
        try{
        ((C_Canvas)cr.Obj.write).F_Pen_style=((1));
        byte _bf=((C_Canvas)cr.Obj).F_Brush;
        try{
        ((C_Canvas)cr.Obj.write).F_Brush=((0));
        AL4_object.Object_assign_hard(ref Border,C_Geometry.St_rect.New().Obj);
        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Border.Obj.write).f_Loc,C_Geometry.M_Pt(X_x,X_Y-1).Obj);
        ((C_Geometry.St_rect)Border.Obj).f_Loc.Ref_dec_hard() ;
        ((C_Geometry.St_rect)Border.Obj.write).f_Width=(((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(X_i)).Obj).f_Width);
        ((C_Geometry.St_rect)Border.Obj.write).f_Height=(((C_Paint_table)THIS.hard_link.Obj).F_Line_height+2);
        ((C_Canvas)cr.Obj).Do.M_Rect(Border);
        }
        finally{((C_Canvas)cr.Obj.write).F_Brush=(_bf);}
        }
        finally{((C_Canvas)cr.Obj.write).F_Pen_style=(_be);}
        // Text wider than its column gets a gradient strip at the column's right edge when
        // F_Gradient is on and the drawing item's fill flag is set.
        AL4_object.Object_assign_hard(ref r,((C_Canvas)cr.Obj).Do.M_Measure(((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)(X_i))).Obj);
        r.Ref_dec_hard() ;
        if(((C_Geometry.St_rect)r.Obj).f_Width>  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(X_i)).Obj).f_Width && ((C_Paint_table)THIS.hard_link.Obj).F_Gradient && ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Fill){
          THIS.Do.M_gradient_ending(X_x,X_i,X_Y);
        }
      }
      }
      finally{Border.Discard_struct();}
    }else {
      // Columns with f_Align 0 take this path: text 2 units in from the left edge, with optional
      // shadow copies drawn first.
      if(((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(X_i)).Obj).f_Align==0){
      AL4_object.Object_assign_hard(ref r,((C_Canvas)cr.Obj).Do.M_Measure(((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)(X_i))).Obj);
      r.Ref_dec_hard() ;
      // Shadow copies are skipped when F_Offset_shadow is near 0.
      if(! (C_Mathematics.M_Near(((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow,0))){
        long _bg=((C_Canvas)cr.Obj).F_Foreground;
        try{
        ((C_Canvas)cr.Obj.write).F_Foreground=((((C_Paint_table)THIS.hard_link.Obj).F_Shadow));
        // The loop visits i = 1, 0 and -1 and skips 0. i = 1 draws in F_Shadow, shifted by
        // +offset. i = -1 runs only when F_Shadow_both_sides is set and draws in the background
        // colour, shifted by -offset.
        long _bj=1;long _bk=-1;_bk--;for(i=_bj;i>_bk;i--){if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
          if(i!=0){
            if(i==-1 && ! (((C_Paint_table)THIS.hard_link.Obj).F_Shadow_both_sides)){
              break;
            }
            if(i==-1){
              ((C_Canvas)cr.Obj.write).F_Foreground=(((C_Canvas)cr.Obj).F_Background);
            }
            x3 = ((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow*i+X_x+2;
            // Centres the text vertically. Example: line height 12 and text height 8 put it 2
            // below the row top, before the shadow shift is added.
            y3 = X_Y+((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow*i+AL4_system.Safe_div(((C_Paint_table)THIS.hard_link.Obj).F_Line_height-((C_Geometry.St_rect)r.Obj).f_Height,2);
            AL4_object.Object_assign_hard(ref p1,C_Geometry.St_point.New().Obj);
            ((C_Geometry.St_point)p1.Obj.write).f_X=(x3) ;
            ((C_Geometry.St_point)p1.Obj.write).f_Y=(y3) ;
            ((C_Canvas)cr.Obj).Do.M_Text(p1,((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)(X_i)));
          }
        }
        }
        finally{((C_Canvas)cr.Obj.write).F_Foreground=(_bg);}
      }
      // The main text goes on top of the shadow copies, 2 units in from the cell's left edge.
      x2 = X_x+2;
      y2 = X_Y+AL4_system.Safe_div(((C_Paint_table)THIS.hard_link.Obj).F_Line_height-((C_Geometry.St_rect)r.Obj).f_Height,2);
      AL4_object.Object_assign_hard(ref p2,C_Geometry.St_point.New().Obj);
      ((C_Geometry.St_point)p2.Obj.write).f_X=(x2) ;
      ((C_Geometry.St_point)p2.Obj.write).f_Y=(y2) ;
      ((C_Canvas)cr.Obj).Do.M_Text(p2,((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)(X_i)));
      // After the last non-hidden column, when f_Fill matches this pass, erasing is on and
      // De_select is false, the area from the cell's right edge to the control width is filled.
      // The fill uses the background, or f_Background_right when that is nonzero.
      if(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Fill==X_Is_fill && ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Erase_r && X_i>=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1-((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col && ! (De_select)){
        long _bh=((C_Canvas)cr.Obj).F_Background;
        try{
        if(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Background_right!=0){
          ((C_Canvas)cr.Obj.write).F_Background=(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Background_right);
        }
        long _bi=((C_Canvas)cr.Obj).F_Foreground;
        try{
        ((C_Canvas)cr.Obj.write).F_Foreground=(((C_Canvas)cr.Obj).F_Background);
        AL4_object.Object_assign_hard(ref r7,C_Geometry.St_rect.New().Obj);
        // Example: control width 400 and a 100-wide cell at x 250 give a cleared area that starts
        // at 350 and is 50 wide.
        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r7.Obj.write).f_Loc,C_Geometry.M_Pt(X_x+((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(X_i)).Obj).f_Width,X_Y).Obj);
        ((C_Geometry.St_rect)r7.Obj).f_Loc.Ref_dec_hard() ;
        ((C_Geometry.St_rect)r7.Obj.write).f_Width=(THIS.Do.M_Width()-X_x-  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(X_i)).Obj).f_Width);
        ((C_Geometry.St_rect)r7.Obj.write).f_Height=(((C_Paint_table)THIS.hard_link.Obj).F_Line_height);
        ((C_Canvas)cr.Obj).Do.M_Rect(r7);
        }
        finally{((C_Canvas)cr.Obj.write).F_Foreground=(_bi);}
        }
        finally{((C_Canvas)cr.Obj.write).F_Background=(_bh);}
      }
    }else {
      AL4_object.Object_assign_hard(ref r,((C_Canvas)cr.Obj).Do.M_Measure(((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)(X_i))).Obj);
      r.Ref_dec_hard() ;
      // Horizontal position by f_Align: 2 right-aligns with a 2-unit margin, 1 centres. Example: a
      // 100-wide column and 40-wide text give x+58 for right and x+30 for centre, and the text is
      // then drawn 2 units further right.
      switch((int)(((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(X_i)).Obj).f_Align)){case(0):
        x = X_x+2;break;case(2):
        x = X_x+((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(X_i)).Obj).f_Width-((C_Geometry.St_rect)r.Obj).f_Width-2;break;case(1):
        x = X_x+AL4_system.Safe_div(((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(X_i)).Obj).f_Width-((C_Geometry.St_rect)r.Obj).f_Width,2);break;}
      // Text wider than the column would start left of the cell, so its position is clamped to the
      // cell's left edge.
      if(x<X_x){
        x = X_x;
      }
      // Measures the text again for the vertical centring below.
      AL4_object.Object_assign_hard(ref r,((C_Canvas)cr.Obj).Do.M_Measure(((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)(X_i))).Obj);
      r.Ref_dec_hard() ;
      if(! (C_Mathematics.M_Near(((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow,0))){
        long _cj=((C_Canvas)cr.Obj).F_Foreground;
        try{
        ((C_Canvas)cr.Obj.write).F_Foreground=((((C_Paint_table)THIS.hard_link.Obj).F_Shadow));
        // Same shadow loop as the left-aligned path, but offset from the aligned position x.
        long _bl=1;long _bm=-1;_bm--;for(i=_bl;i>_bm;i--){if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
          if(i!=0){
            if(i==-1 && ! (((C_Paint_table)THIS.hard_link.Obj).F_Shadow_both_sides)){
              break;
            }
            if(i==-1){
              ((C_Canvas)cr.Obj.write).F_Foreground=(((C_Canvas)cr.Obj).F_Background);
            }
            x4 = ((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow*i+x+2;
            y4 = X_Y+((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow*i+AL4_system.Safe_div(((C_Paint_table)THIS.hard_link.Obj).F_Line_height-((C_Geometry.St_rect)r.Obj).f_Height,2);
            AL4_object.Object_assign_hard(ref p3,C_Geometry.St_point.New().Obj);
            ((C_Geometry.St_point)p3.Obj.write).f_X=(x4) ;
            ((C_Geometry.St_point)p3.Obj.write).f_Y=(y4) ;
            ((C_Canvas)cr.Obj).Do.M_Text(p3,((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)(X_i)));
          }
        }
        }
        finally{((C_Canvas)cr.Obj.write).F_Foreground=(_cj);}
      }
      // Draws the main text 2 units right of the aligned position, vertically centred.
      x0 = x+2;
      y1 = X_Y+AL4_system.Safe_div(((C_Paint_table)THIS.hard_link.Obj).F_Line_height-((C_Geometry.St_rect)r.Obj).f_Height,2);
      AL4_object.Object_assign_hard(ref p4,C_Geometry.St_point.New().Obj);
      ((C_Geometry.St_point)p4.Obj.write).f_X=(x0) ;
      ((C_Geometry.St_point)p4.Obj.write).f_Y=(y1) ;
      ((C_Canvas)cr.Obj).Do.M_Text(p4,((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)(X_i)));
      
      // Same trailing-area clear as the left-aligned path, using f_Background_right when it is
      // nonzero.
      if(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Fill==X_Is_fill && ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Erase_r && X_i>=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1-((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col && ! (De_select)){
        long _ck=((C_Canvas)cr.Obj).F_Background;
        try{
        if(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Background_right!=0){
          ((C_Canvas)cr.Obj.write).F_Background=(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Background_right);
        }
        long _cl=((C_Canvas)cr.Obj).F_Foreground;
        try{
        ((C_Canvas)cr.Obj.write).F_Foreground=(((C_Canvas)cr.Obj).F_Background);
        AL4_object.Object_assign_hard(ref r9,C_Geometry.St_rect.New().Obj);
        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r9.Obj.write).f_Loc,C_Geometry.M_Pt(X_x+((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(X_i)).Obj).f_Width,X_Y).Obj);
        ((C_Geometry.St_rect)r9.Obj).f_Loc.Ref_dec_hard() ;
        ((C_Geometry.St_rect)r9.Obj.write).f_Width=(THIS.Do.M_Width()-X_x-  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(X_i)).Obj).f_Width);
        ((C_Geometry.St_rect)r9.Obj.write).f_Height=(((C_Paint_table)THIS.hard_link.Obj).F_Line_height);
        ((C_Canvas)cr.Obj).Do.M_Rect(r9);
        }
        finally{((C_Canvas)cr.Obj.write).F_Foreground=(_cl);}
        }
        finally{((C_Canvas)cr.Obj.write).F_Background=(_ck);}
      }
      }
    }
    }
    finally{cr.Ref_dec_hard() ;r1.Discard_struct();r2.Discard_struct();r.Discard_struct();p1.Discard_struct();p2.Discard_struct();r7.Discard_struct();p3.Discard_struct();p4.Discard_struct();r9.Discard_struct();}
  }
  //----------
  public virtual  void M_gradient_ending(double X_x,long X_i,double X_Y) {
    //local variables
    Ref_obj cr = C_Canvas.NoneObj_C_Canvas.hard_link;
    long o =0;
    long j1 =0;
    Ref_obj r = C_Geometry.St_rect.New();
    //body
    try{
    // cr holds the table's canvas until the finally.
    AL4_object.Object_assign_hard(ref cr,((C_Paint_table)THIS.hard_link.Obj).F_Canvas.Obj);
    // o keeps the starting background. The first strip colour mixes F_Grid_color with it.
    o = ((C_Canvas)cr.Obj).F_Background;
    long _cm=((C_Canvas)cr.Obj).F_Background;
    try{
    ((C_Canvas)cr.Obj.write).F_Background=((C_Canvas.M_Mix(((C_Paint_table)THIS.hard_link.Obj).F_Grid_color,o)));
    // Six strips, each 3 wide, step leftward from the column's right edge: j1 = 1 covers the last
    // 3 units, and j1 = 6 starts 18 units in. Each later strip mixes the previous colour with o
    // again, and the finally restores the starting background.
    long _cn=1;long _co=6;_co++;for(j1=_cn;j1<_co;j1++){
      if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
      long _cp=((C_Canvas)cr.Obj).F_Foreground;
      try{
      ((C_Canvas)cr.Obj.write).F_Foreground=(((C_Canvas)cr.Obj).F_Background);
      AL4_object.Object_assign_hard(ref r,C_Geometry.St_rect.New().Obj);
      // Strips sit one pixel below the row top and are two pixels shorter than the line.
      // Foreground equals the background while each is drawn, so the outline matches the fill.
      AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc,C_Geometry.M_Pt(X_x+  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(X_i)).Obj).f_Width-j1*3,X_Y+C_AL4_form.M_Pixels(1)).Obj);
      ((C_Geometry.St_rect)r.Obj).f_Loc.Ref_dec_hard() ;
      ((C_Geometry.St_rect)r.Obj.write).f_Width=(3);
      ((C_Geometry.St_rect)r.Obj.write).f_Height=(((C_Paint_table)THIS.hard_link.Obj).F_Line_height-C_AL4_form.M_Pixels(2));
      ((C_Canvas)cr.Obj).Do.M_Rect(r);
      }
      finally{((C_Canvas)cr.Obj.write).F_Foreground=(_cp);}
      ((C_Canvas)cr.Obj.write).F_Background=(C_Canvas.M_Mix(((C_Canvas)cr.Obj).F_Background,o) & 16777215 | -16777216);
    }
    }
    finally{((C_Canvas)cr.Obj.write).F_Background=(_cm);}
    }
    finally{cr.Ref_dec_hard() ;r.Discard_struct();}
  }
  //----------
  public virtual  void M_Select(long X_Row,bool X_Do_select) {
    //local variables
    //body
    try{
    // Returns when the row is already in the requested state, so a repeated call does not repaint.
    if((((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(X_Row)>=0)==X_Do_select){
      return;
    }
    if(X_Do_select){
      // Single-select tables drop every selected row, counting down from the last, before the new
      // one is added.
      if( ! (((C_Paint_table)THIS.hard_link.Obj).F_Multiselect)){
        int _cq=(int)(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count-1);
        int _cr=0;_cr--;for(int n=_cq;n>_cr;n--){
          ((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(n);
          if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
          ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Delete(n);
        }
        
      }
      // Negative rows are never added, so M_Select(-1, true) on a single-select table only clears
      // the selection.
      if(X_Row>=0){
        ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(X_Row);
      }
    }else {
      ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Remove(X_Row);
    }
    // Repaints only when the row lies between the top line and the top line plus M_Lines_visible,
    // both ends included.
    if(X_Row>=THIS.Do.M_Top_line() && X_Row<=THIS.Do.M_Top_line()+  THIS.Do.M_Lines_visible()){
      THIS.Do.M_Invalidate_all();
    }
    }
    catch(System.OutOfMemoryException e17){AL4_system.Any_exception(e17);
    if(AL4_system.Recursion_counter>1){throw;}else{}}
  }
  //----------
  public virtual  void M_Reset_sel() {
    ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
    // Also drops the current row.
    THIS.Do.M_Set_current_line(-1);
  }
  //----------
  public override  void M_mouse_down() {
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    Ref_obj p = C_Geometry.St_point.New();
    Ref_obj p1 = C_Geometry.St_point.New();
    long i =0;
    long i2 =0;
    Ref_obj p12 = C_Geometry.St_point.New();
    Ref_obj p2 = C_Geometry.St_point.New();
    long jj =0;
    long jj2 =0;
    AL4.DynAInt his = new AL4.DynAInt();
    long j9 =0;
    //body
    try{
    // Other buttons, or tables with F_Can_select off, get only the inherited handling.
    if(THIS.Do.M_mouse_button()!=1 || ! (((C_Paint_table)THIS.hard_link.Obj).F_Can_select)){
      base.M_mouse_down();
      return;
    }
    // F_last_y, F_down_pos and F_last_x record the press point for the drag steps in M_mouse_move.
    AL4_object.Object_assign_hard(ref p,THIS.Do.M_mouse().Obj);
    p.Ref_dec_hard() ;
    
    
    ((C_Paint_table)THIS.hard_link.Obj.write).F_last_y = ((C_Geometry.St_point)p.Obj).f_Y;
    AL4_object.Object_assign_hard(ref p1,THIS.Do.M_mouse().Obj);
    p1.Ref_dec_hard() ;
    
    
    AL4_object.Object_assign_hard(ref ((C_Paint_table)THIS.hard_link.Obj.write).F_down_pos,THIS.Do.M_mouse().Obj);
    ((C_Paint_table)THIS.hard_link.Obj).F_down_pos.Ref_dec_hard() ;
    i = (long)System.Math.Truncate(AL4_system.Safe_div(((C_Geometry.St_point)p1.Obj).f_Y,((C_Paint_table)THIS.hard_link.Obj).F_Line_height));
    i2 = i+  THIS.Do.M_Top_line();
    if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header){
      i2--;
    }
    ((C_Paint_table)THIS.hard_link.Obj.write).F_down_y = i2;
    AL4_object.Object_assign_hard(ref p12,THIS.Do.M_mouse().Obj);
    p12.Ref_dec_hard() ;
    
    
    ((C_Paint_table)THIS.hard_link.Obj.write).F_last_y = ((C_Geometry.St_point)p12.Obj).f_Y;
    // F_last_x starts horizontal step replay from the press point.
    AL4_object.Object_assign_hard(ref p2,THIS.Do.M_mouse().Obj);
    p2.Ref_dec_hard() ;
    
    
    ((C_Paint_table)THIS.hard_link.Obj.write).F_last_x = ((C_Geometry.St_point)p2.Obj).f_X;
    // A press on the first screen line while the header is shown and column resizing is on arms a
    // resize. M_do_mouse_move then picks the column edge, and F_resizing_col stays -1 until it
    // does.
    if(i<=0 && ((C_Paint_table)THIS.hard_link.Obj).F_Resize_columns && ((C_Paint_table)THIS.hard_link.Obj).F_Show_header){
      ((C_Paint_table)THIS.hard_link.Obj.write).F_want_resize_col = true;
      ((C_Paint_table)THIS.hard_link.Obj.write).F_resizing_col = -1;
      base.M_mouse_down();
      return;
    }
    //  allow deselect
    if(i<0 || i2>=THIS.Do.M_Count()){
      base.M_mouse_down();
      return;
    }
    //  click on blank space
    if(i2>=THIS.Do.M_Count()){
      ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
      THIS.Do.M_Set_current_line(-1);
      base.M_mouse_down();
    }else {
      
      // Ctrl without Shift on a multiselect table toggles the row. It also sets F_want_unsel or
      // F_want_sel, so rows the drag passes over get the same toggle.
      if(((C_Paint_table)THIS.hard_link.Obj).F_Multiselect && ((C_Form.St_key_info)((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Key.Obj).f_Ctrl && ! (((C_Form.St_key_info)((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Key.Obj).f_Shift)){
        if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(i2)>=0){
          ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Remove(i2);
          ((C_Paint_table)THIS.hard_link.Obj.write).F_want_unsel = true;
        }else {
          ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(i2);
          ((C_Paint_table)THIS.hard_link.Obj.write).F_want_sel = true;
        }
      }else {
        // Shift without Ctrl extends from the last added row to i2 through M_Select, in either
        // direction. Clicking that same row falls back to the base handling.
        if(((C_Paint_table)THIS.hard_link.Obj).F_Multiselect && ((C_Form.St_key_info)((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Key.Obj).f_Shift && ! (((C_Form.St_key_info)((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Key.Obj).f_Ctrl)){
          if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count==0){
            ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(i2);
          }else if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count-1)<i2){
            // Example: last added row 3 and a click on 6 select 4, 5 and 6, each through M_Select.
            long _cs=((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count-1)+1;long _ct=i2;_ct++;for(jj=_cs;jj<_ct;jj++){
            if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
              THIS.Do.M_Select(jj,true);
            }
            
          }else if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count-1)>i2){
            long _cu=((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count-1)-1;long _cv=i2;_cv--;for(jj2=_cu;jj2>_cv;jj2--){
            if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
              THIS.Do.M_Select(jj2,true);
            }
            
          }else {base.M_mouse_down();
            return;}
        }else {
          ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
          ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(i2);
          ((C_Paint_table)THIS.hard_link.Obj.write).F_want_sel = true;
        }
      }
      // The selection is copied aside because M_Set_cur_line can replace it. It is then put back
      // row for row, in the same order.
      int _cw=((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count;for(int k=0;k<_cw;k++){
        j9 =(((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(k));if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
        his.Add(j9);
      }
      // Moves the current row to the clicked row. The false argument is passed through unchanged.
      THIS.Do.M_Set_cur_line(i2,false);
      ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
      int _cx=his.Count;for(int k=0;k<_cx;k++){
        j9 =(his.get_int(k));if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
        ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(j9);
      }
      // Reports the change to the form: this control as sender, F_count_sel_change raised by one,
      // then M_selection_change and M_Any_change, and the sender reset.
      THIS.Do.M_set_form_sender(THIS.hard_link);
      ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj.write).F_count_sel_change = ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change+1;
      ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_selection_change();
      ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
      THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
      // A full repaint shows the new selection and the new current row.
      THIS.Do.M_Invalidate_all();
    }
    }
    catch(System.OutOfMemoryException e18){AL4_system.Any_exception(e18);
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}
    catch(TooDeepRecursionException e19){AL4_system.Any_exception(e19);
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}
    finally{AL4_system.Recursion_counter --;p.Discard_struct();p1.Discard_struct();
    p12.Discard_struct();
    p2.Discard_struct();
    // his is emptied on every exit.
    his.Clear();}
  }
  //----------
  public override  void M_mouse_up() {
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    //body
    try{
    ((C_Paint_table)THIS.hard_link.Obj.write).F_resizing_col = -1;
    ((C_Paint_table)THIS.hard_link.Obj.write).F_want_resize_col = false;
    ((C_Paint_table)THIS.hard_link.Obj.write).F_want_sel = false;
    ((C_Paint_table)THIS.hard_link.Obj.write).F_want_unsel = false;
    // Clears every drag flag and the resizing column, so the next move is treated as plain
    // hovering, then repaints.
    THIS.Do.M_Invalidate_all();
    }
    catch(TooDeepRecursionException e20){AL4_system.Any_exception(e20);
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}finally{AL4_system.Recursion_counter --;}
  }
  //----------
  public override  void M_mouse_double_click() {
    // Clears the same drag flags as M_mouse_up but does not repaint.
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    //body
    try{
    ((C_Paint_table)THIS.hard_link.Obj.write).F_resizing_col = -1;
    ((C_Paint_table)THIS.hard_link.Obj.write).F_want_resize_col = false;
    ((C_Paint_table)THIS.hard_link.Obj.write).F_want_sel = false;
    ((C_Paint_table)THIS.hard_link.Obj.write).F_want_unsel = false;
    }
    catch(TooDeepRecursionException e21){AL4_system.Any_exception(e21);
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}finally{AL4_system.Recursion_counter --;}
  }
  //----------
  public override  void M_mouse_move() {
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    Ref_obj p = C_Geometry.St_point.New();
    long i =0;
    Ref_obj p1 = C_Geometry.St_point.New();
    double y =0;
    Ref_obj p2 = C_Geometry.St_point.New();
    long i2 =0;
    Ref_obj p3 = C_Geometry.St_point.New();
    Ref_obj p4 = C_Geometry.St_point.New();
    Ref_obj p5 = C_Geometry.St_point.New();
    Ref_obj p6 = C_Geometry.St_point.New();
    Ref_obj p7 = C_Geometry.St_point.New();
    Ref_obj p8 = C_Geometry.St_point.New();
    Ref_obj p9 = C_Geometry.St_point.New();
    Ref_obj p0 = C_Geometry.St_point.New();
    //body
    try{
    AL4_object.Object_assign_hard(ref p,THIS.Do.M_mouse().Obj);
    p.Ref_dec_hard() ;
    
    
    // On multiselect tables, a vertical move of more than half a line since F_last_y is split into
    // half-line steps, each passed to M_do_mouse_move, so a fast drag does not skip rows.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Multiselect && C_Mathematics.M_abs(((C_Geometry.St_point)p.Obj).f_Y-((C_Paint_table)THIS.hard_link.Obj).F_last_y)>AL4_system.Safe_div(((C_Paint_table)THIS.hard_link.Obj).F_Line_height,2)){
      AL4_object.Object_assign_hard(ref p1,THIS.Do.M_mouse().Obj);
      p1.Ref_dec_hard() ;
      
      
      // Example: height 12 and a 20-unit move give i = 3 steps of about 6.67 each.
      i = (long)System.Math.Truncate(AL4_system.Safe_div(C_Mathematics.M_abs(((C_Geometry.St_point)p1.Obj).f_Y-((C_Paint_table)THIS.hard_link.Obj).F_last_y),AL4_system.Safe_div(((C_Paint_table)THIS.hard_link.Obj).F_Line_height,2)));
      AL4_object.Object_assign_hard(ref p2,THIS.Do.M_mouse().Obj);
      p2.Ref_dec_hard() ;
      
      
      y =AL4_system.Safe_div(((C_Geometry.St_point)p2.Obj).f_Y-((C_Paint_table)THIS.hard_link.Obj).F_last_y,i);
      long _cy=1;long _cz=i;_cz++;for(i2=_cy;i2<_cz;i2++){
      if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
        ((C_Paint_table)THIS.hard_link.Obj.write).F_last_y = ((C_Paint_table)THIS.hard_link.Obj).F_last_y+y;
        AL4_object.Object_assign_hard(ref p3,THIS.Do.M_mouse().Obj);
        p3.Ref_dec_hard() ;
        
        
        AL4_object.Object_assign_hard(ref p4,C_Geometry.St_point.New().Obj);
        ((C_Geometry.St_point)p4.Obj.write).f_X=(((C_Geometry.St_point)p3.Obj).f_X) ;
        ((C_Geometry.St_point)p4.Obj.write).f_Y=(((C_Paint_table)THIS.hard_link.Obj).F_last_y) ;
        THIS.Do.M_do_mouse_move(p4);
      }
      
    }else {
      // When the press missed the rows (F_down_y negative, as on the caption row), horizontal
      // moves are replayed in steps of about 5 units from F_last_x while y stays at F_last_y. This
      // path returns before F_last_y is updated.
      if(((C_Paint_table)THIS.hard_link.Obj).F_down_y<0){
        AL4_object.Object_assign_hard(ref p5,THIS.Do.M_mouse().Obj);
        p5.Ref_dec_hard() ;
        
        
        // Example: a 23-unit move gives i = 4 steps of 5.75, after a first call at the old point.
        i = (long)System.Math.Truncate(AL4_system.Safe_div(C_Mathematics.M_abs(((C_Geometry.St_point)p5.Obj).f_X-((C_Paint_table)THIS.hard_link.Obj).F_last_x),5));
        AL4_object.Object_assign_hard(ref p6,THIS.Do.M_mouse().Obj);
        p6.Ref_dec_hard() ;
        
        
        y =AL4_system.Safe_div(((C_Geometry.St_point)p6.Obj).f_X-((C_Paint_table)THIS.hard_link.Obj).F_last_x,i);
        AL4_object.Object_assign_hard(ref p7,C_Geometry.St_point.New().Obj);
        ((C_Geometry.St_point)p7.Obj.write).f_X=(((C_Paint_table)THIS.hard_link.Obj).F_last_x) ;
        ((C_Geometry.St_point)p7.Obj.write).f_Y=(((C_Paint_table)THIS.hard_link.Obj).F_last_y) ;
        THIS.Do.M_do_mouse_move(p7);
        long _cA=1;long _cB=i;_cB++;for(i2=_cA;i2<_cB;i2++){
      if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
          ((C_Paint_table)THIS.hard_link.Obj.write).F_last_x = ((C_Paint_table)THIS.hard_link.Obj).F_last_x+y;
          AL4_object.Object_assign_hard(ref p8,C_Geometry.St_point.New().Obj);
          ((C_Geometry.St_point)p8.Obj.write).f_X=(((C_Paint_table)THIS.hard_link.Obj).F_last_x) ;
          ((C_Geometry.St_point)p8.Obj.write).f_Y=(((C_Paint_table)THIS.hard_link.Obj).F_last_y) ;
          THIS.Do.M_do_mouse_move(p8);
        }
        AL4_object.Object_assign_hard(ref p9,THIS.Do.M_mouse().Obj);
        p9.Ref_dec_hard() ;
        
        
        ((C_Paint_table)THIS.hard_link.Obj.write).F_last_x = ((C_Geometry.St_point)p9.Obj).f_X;
        return;
      }else {
        
        // Any other move goes straight to M_do_mouse_move at the current pointer.
        AL4_object.Object_assign_hard(ref p0,THIS.Do.M_mouse().Obj);
        p0.Ref_dec_hard() ;
        
        
        THIS.Do.M_do_mouse_move(p0);
      }
    }
    // F_last_y follows the pointer so the next move measures from here.
    AL4_object.Object_assign_hard(ref p3,THIS.Do.M_mouse().Obj);
    p3.Ref_dec_hard() ;
    
    
    ((C_Paint_table)THIS.hard_link.Obj.write).F_last_y = ((C_Geometry.St_point)p3.Obj).f_Y;
    }
    catch(TooDeepRecursionException e22){AL4_system.Any_exception(e22);
    if(AL4_system.Recursion_counter>1){throw;}else{}}finally{AL4_system.Recursion_counter --;p.Discard_struct();p1.Discard_struct();
    p2.Discard_struct();
    p3.Discard_struct();p4.Discard_struct();p5.Discard_struct();p6.Discard_struct();p7.Discard_struct();p8.Discard_struct();p9.Discard_struct();
    p0.Discard_struct();}
  }
  //----------
  public virtual  void M_do_mouse_move(Ref_obj X_mouse_pos) {
    //local variables
    Ref_obj p = C_Geometry.St_point.New();
    double x =0;
    long i =0;
    long j =0;
    double W =0;
    Ref_obj Visibl = C_Geometry.St_rect.New();
    long jj =0;
    bool notTopBottom =false;
    Ref_obj Visibl1 = C_Geometry.St_rect.New();
    Ref_obj Visibl2 = C_Geometry.St_rect.New();
    //body
    try{
    // Works on a copy of the given point.
    AL4_object.Object_assign_hard(ref p,((C_Geometry.St_point)X_mouse_pos.Obj).Clone().Obj);
    p.Ref_dec_hard() ;
    
    
    x = ((C_Geometry.St_point)p.Obj).f_X;
    // Same line-to-row mapping as M_mouse_down: screen line, plus top line, minus one for the
    // caption row.
    i = (long)System.Math.Truncate(AL4_system.Safe_div(((C_Geometry.St_point)p.Obj).f_Y,((C_Paint_table)THIS.hard_link.Obj).F_Line_height));
    j = i+  THIS.Do.M_Top_line();
    if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header){
      j--;
    }
    // Over the caption row with resizing on, a right edge within 4 units of x switches the cursor
    // to 9 once. F_cursor_we records that the cursor has been changed.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Resize_columns && ((C_Paint_table)THIS.hard_link.Obj).F_Show_header && j<0){
      AL4_object.Object_assign_hard(ref Visibl,THIS.Do.M_Visible_area().Obj);
      Visibl.Ref_dec_hard() ;
      // Edges are scanned over every column, hidden ones included, starting from the scrolled left
      // edge.
      W = -C_Geometry.M_Left(Visibl);
      long _cC=0;long _cD=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1;_cD++;for(jj=_cC;jj<_cD;jj++){if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
        W +=  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(jj)).Obj).f_Width;
        if(C_Mathematics.M_abs(W-x)<4){
          notTopBottom=true;
          if(((C_Paint_table)THIS.hard_link.Obj).F_cursor_we){
            break;
          }
          THIS.Do.M_Set_cursor(9);
          ((C_Paint_table)THIS.hard_link.Obj.write).F_cursor_we = true;
          break;
        }
      }
    }
    // Moving off an edge restores cursor 0.
    if( ! (notTopBottom) && ((C_Paint_table)THIS.hard_link.Obj).F_cursor_we){
      ((C_Paint_table)THIS.hard_link.Obj.write).F_cursor_we = false;
      THIS.Do.M_Set_cursor(0);
    }
    // Over a row, an armed unselect or select drag is applied to row j, the form is notified, the
    // control repaints, and the call returns before any resize.
    if(j>=0 && j<THIS.Do.M_Count()){
      if(((C_Paint_table)THIS.hard_link.Obj).F_want_unsel){
        if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(j)>=0){
          ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Remove(j);
          THIS.Do.M_set_form_sender(THIS.hard_link);
          ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj.write).F_count_sel_change = ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change+1;
          ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_selection_change();
          ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
          THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
        }
        THIS.Do.M_Invalidate_all();
        return;
      }
      if(((C_Paint_table)THIS.hard_link.Obj).F_want_sel){
        if( ! (((C_Paint_table)THIS.hard_link.Obj).F_Multiselect)){
          ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
        }
        if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(j)<0){
          ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(j);
        }
        THIS.Do.M_set_form_sender(THIS.hard_link);
        ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj.write).F_count_sel_change = ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change+1;
        ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_selection_change();
        ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
        THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
        THIS.Do.M_Invalidate_all();
        return;
      }
    }
    // An armed resize picks the column whose right edge is within 3 units of x. If several edges
    // match, the last one wins.
    if(((C_Paint_table)THIS.hard_link.Obj).F_want_resize_col){
      AL4_object.Object_assign_hard(ref Visibl1,THIS.Do.M_Visible_area().Obj);
      Visibl1.Ref_dec_hard() ;
      W = -C_Geometry.M_Left(Visibl1);
      long _cE=0;long _cF=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1;_cF++;for(jj=_cE;jj<_cF;jj++){if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
        W +=  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(jj)).Obj).f_Width;
        if(C_Mathematics.M_abs(W-x)<=3){
          ((C_Paint_table)THIS.hard_link.Obj.write).F_resizing_col = jj;
          ((C_Paint_table)THIS.hard_link.Obj.write).F_want_resize_col = false;
        }
      }
    }
    // With no column chosen, a move does nothing more.
    if(((C_Paint_table)THIS.hard_link.Obj).F_resizing_col<0){
      return;
    }
    AL4_object.Object_assign_hard(ref Visibl2,THIS.Do.M_Visible_area().Obj);
    Visibl2.Ref_dec_hard() ;
    W = -C_Geometry.M_Left(Visibl2);
    // Walks to the resizing column's left edge W and sets the column's width to x - W, never below
    // 0. Example: a left edge at 100 and x 160 give width 60.
    long _cG=0;long _cH=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1;_cH++;for(jj=_cG;jj<_cH;jj++){if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
      if(jj==((C_Paint_table)THIS.hard_link.Obj).F_resizing_col){
        ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(jj)).Obj.write).f_Width = C_Sorting.M_Maximum_of_two_values(x-W,0);
        THIS.Do.M_adjust_view_area();
        THIS.Do.M_Invalidate_all();
        return;
      }
      W += ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(jj)).Obj).f_Width;
    }
    }
    catch(System.OutOfMemoryException e24){AL4_system.Any_exception(e24);
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}finally{p.Discard_struct();Visibl.Discard_struct();Visibl1.Discard_struct();Visibl2.Discard_struct();}
  }
  //----------
  public override  long M_Lines_visible() {
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    long Result =0;
    //body
    try{
    // A zero or negative line height yields 0 before the inherited count is consulted.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Line_height<=0){
      return Result;
    }
    if(!((C_Paint_table)THIS.hard_link.Obj).F_Show_header){
      Result = base.M_Lines_visible();
      return Result;
    }
    // The caption row uses one of the visible lines.
    Result = base.M_Lines_visible() - 1;
    return Result;
    }
    catch(TooDeepRecursionException e25){AL4_system.Any_exception(e25);
    if(AL4_system.Recursion_counter>1){throw;}else{return 0;}}finally{AL4_system.Recursion_counter --;}
  }
  //----------
  public override  long M_Current() {
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    long Result =0;
    //body
    try{
    Result = base.M_Current();
    if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header){Result -= 1;}
    return Result;
    }
    catch(TooDeepRecursionException e26){AL4_system.Any_exception(e26);
    if(AL4_system.Recursion_counter>1){throw;}else{return 0;}}finally{AL4_system.Recursion_counter --;}
  }
  //----------
  public override  void M_Set_current_line(long X_New_line) {
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    //body
    try{
    // An unchanged line returns without repainting.
    if(X_New_line==THIS.Do.M_Current())
      return;
    THIS.Do.M_Invalidate_all();
    if(!((C_Paint_table)THIS.hard_link.Obj).F_Show_header){
      base.M_Set_current_line((X_New_line));
      return;
    }
    // The inherited index counts the caption line, so the table row is passed as line X+1.
    base.M_Set_current_line(X_New_line+1);
    // A line that is already selected keeps the existing multi-row selection. Otherwise the
    // selection becomes that line alone, or stays empty for a negative line.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(X_New_line)>=0){
      return;
    }
    ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
    if(X_New_line<0){
      return;
    }
    ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(X_New_line);
    }
    catch(System.OutOfMemoryException e27){AL4_system.Any_exception(e27);
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}
    catch(TooDeepRecursionException e28){AL4_system.Any_exception(e28);
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}finally{AL4_system.Recursion_counter --;}
  }
  //----------
  public virtual  void M_Set_cur_line(long X_New_line,bool X_Clear_sel) {
    if(X_New_line==THIS.Do.M_Current())
      return;
    // Repaints, then forwards the line to M_Set_current_line through the object's C_Paint_lines
    // view.
    THIS.Do.M_Invalidate_all();
    ((C_Paint_lines)AL4_system.As_obj(THIS.hard_link,C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj).Do.M_Set_current_line(X_New_line);
  }
  //----------
  public override  double M_Position_current_line() {
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    double Result =0;
    //body
    try{
    Result = base.M_Position_current_line();
    // Adds one line height so the position accounts for the caption row.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header){Result += ((C_Paint_table)THIS.hard_link.Obj).F_Line_height;}
    return Result;
    }
    catch(TooDeepRecursionException e29){AL4_system.Any_exception(e29);
    if(AL4_system.Recursion_counter>1){throw;}else{return 0;}}finally{AL4_system.Recursion_counter --;}
  }
  //----------
  public override  long M_Line_at(double X_Y) {
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    long Result =0;
    //body
    try{
    // Hit testing delegates to M_Row_at.
    Result = THIS.Do.M_Row_at(X_Y);
    return Result;
    }
    catch(TooDeepRecursionException e30){AL4_system.Any_exception(e30);
    if(AL4_system.Recursion_counter>1){throw;}else{return 0;}}finally{AL4_system.Recursion_counter --;}
  }
  //----------
  public virtual  long M_Row_at(double X_Y) {
    //local variables
    long Result =0;
    //body
    Result = (long)System.Math.Truncate(AL4_system.Safe_div(X_Y,((C_Paint_table)THIS.hard_link.Obj).F_Line_height));
    // The first screen line is the caption row whatever the scroll position, so it maps to -1
    // before the top line is added.
    if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header && Result==0){
      Result = -1;
      return Result;
    }
    Result +=  THIS.Do.M_Top_line();
    if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header && Result>=0){
      Result -= 1;
    }
    return Result;
  }
  //----------
  public virtual  long M_Column_at(double X_X) {
    //local variables
    long Result =0;
    double W =0;
    long i =0;
    //body
    W = 0;
    // Returns the first non-hidden column whose running right edge is greater than X_X, and -1
    // past the last one. X_X is not adjusted for scrolling here. Example: widths 50 and 80 map X
    // 50 to column 1 (strict test) and X 140 to -1.
    long _cI=0;long _cJ=((C_Paint_table)THIS.hard_link.Obj).F_Column.Count-1-((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col;_cJ++;for(i=_cI;i<_cJ;i++){
      if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
      W +=  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)(i)).Obj).f_Width;
      if(W>X_X){
        Result = i;
        return Result;
      }
    }
    Result = -1;
    return Result;
  }
  //----------
  public override  void M_Handle_key(Ref_obj X_Key) {
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw (new TooDeepRecursionException());}else{AL4_system.Recursion_counter ++;}
    //local variables
    long orig =0;
    bool Shift =false;
    bool Ctrl =false;
    long i =0;
    bool Known_key =false;
    //body
    try{
    // An empty table ignores keys.
    if(THIS.Do.M_Count()<=0){
      return;
    }
    // Without a header, the inherited key handling is used unchanged.
    if(!((C_Paint_table)THIS.hard_link.Obj).F_Show_header){
      base.M_Handle_key(X_Key);
      return;
    }
    // orig is the first selected row and anchors Shift ranges. With nothing selected it is -1, and
    // Shift and Ctrl are then ignored.
    orig = ((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(0);
    if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count==0){orig = -1;}
    Shift = ((C_Form.St_key_info)X_Key.Obj).f_Shift;
    Ctrl = ((C_Form.St_key_info)X_Key.Obj).f_Ctrl;
    if(orig<0){
      Shift = false;
      Ctrl = false;
    }
    // Only f_Special values 33 to 40 are handled, with the case number being the value minus 33.
    // Case 3 goes to row 0, 2 to the last row, 5 up one but not below 0, and 7 down one but not
    // past the last row (from no current row it goes to row 0). Cases 0 and 1 move back or forward
    // by M_Lines_visible, clamped to the row range.
    long _7e=((C_Form.St_key_info)X_Key.Obj).f_Special;if(_7e<=40 &&  _7e>=33){switch((int)((_7e-33))){
      case 3:
        THIS.Do.M_Set_current_line(0);
        Known_key = true;
        break;
      case 2:
        THIS.Do.M_Set_current_line(THIS.Do.M_Count()-1);
        Known_key = true;
        break;
      case 5:
        if(THIS.Do.M_Current()<=0){
          THIS.Do.M_Set_current_line(0);
        }else {
          THIS.Do.M_Set_current_line(THIS.Do.M_Current()-1);
        }
        Known_key = true;
        break;
      case 7:
        if(THIS.Do.M_Current()<0){
          THIS.Do.M_Set_current_line(0);
        }else if(THIS.Do.M_Current()<THIS.Do.M_Count()-1){
          THIS.Do.M_Set_current_line(THIS.Do.M_Current()+1);
        }
        Known_key = true;
        break;
      case 0:
        // Example: current 12 with 10 visible lines moves to 2, and current 5 moves to 0.
        THIS.Do.M_Set_current_line(C_Sorting.M_Max1(THIS.Do.M_Current()-THIS.Do.M_Lines_visible(),0));
        Known_key = true;
        break;
      case 1:
        THIS.Do.M_Set_current_line(C_Sorting.M_Min1(THIS.Do.M_Current()+THIS.Do.M_Lines_visible(),THIS.Do.M_Count()-1));
        Known_key = true;
        break;
      }}
    if(!Known_key){
      return;
    }
    if(Shift){
      ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
      // When the current row is at or after orig, rows orig through current are selected
      // inclusive, orig first, so it stays at index 0 as the anchor for the next key.
      if(THIS.Do.M_Current()>=orig){
        long _cK=orig;long _cL=THIS.Do.M_Current();_cL++;for(i=_cK;i<_cL;i++){
          if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
          ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(i);
        }
        
      }else {
        ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(orig);
        long _cN=THIS.Do.M_Current();long _cM=orig-1;_cM--;for(i=_cN;i>_cM;i--){
          if((--AL4_system.global_activity_counter)<0){AL4_system.check_long_operation();}
          ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(i);
        }
        
      }
    }else if(Ctrl){
      // Ctrl toggles the new current row in the selection.
      if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(THIS.Do.M_Current())>=0){
        ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Remove(THIS.Do.M_Current());
      }else {
        ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(THIS.Do.M_Current());
      }
    }else {
      ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
      // Plain keys leave only the current row selected.
      if(THIS.Do.M_Current()>=0){
        ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(THIS.Do.M_Current());
      }
    }
    // Reports the selection change to the form with this control as sender, then clears the
    // sender.
    THIS.Do.M_set_form_sender(THIS.hard_link);
    ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj.write).F_count_sel_change = ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change+1;
    ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_selection_change();
    ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
    THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
    // Scrolls the current row into view. Above the top line, the top line becomes current minus 1.
    // At or past the last visible line, the top line becomes current minus M_Lines_visible, never
    // below 0.
    if(THIS.Do.M_Current()<THIS.Do.M_Top_line()){
      THIS.Do.M_Set_top_line(THIS.Do.M_Current()-1);
    }else if(THIS.Do.M_Current()>=THIS.Do.M_Top_line()+  THIS.Do.M_Lines_visible()){
      // Example: current 25 with 10 visible lines sets the top line to 15.
      THIS.Do.M_Set_top_line(C_Sorting.M_Max1(THIS.Do.M_Current()-THIS.Do.M_Lines_visible(),0));
    }
    THIS.Do.M_Invalidate_all();
    }
    catch(System.OutOfMemoryException e31){AL4_system.Any_exception(e31);
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}
    catch(TooDeepRecursionException e32){AL4_system.Any_exception(e32);
    if(AL4_system.Recursion_counter>1){throw;}else{return;}}finally{AL4_system.Recursion_counter --;}
  }
  //----------
  public override  void DESTRUCT() {
    // Clears the table's lists and releases its structs in the finally, then runs the base
    // destructor last, after the table's own fields are gone.
    try{
    }
    finally{THIS.F_Items.Clear();
    THIS.F_Column.Clear();
    THIS.F_Drawing.Discard_struct();
    THIS.F_Current_row.Clear();
    THIS.F_Selection.Clear();
    THIS.F_down_pos.Discard_struct();
    base.DESTRUCT() ;}
  }
}}
