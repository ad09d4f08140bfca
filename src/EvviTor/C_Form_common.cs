/*
 * Builds and initialises C_Form_common objects, and provides static helpers that forms and dialogs
 * call for hover hints, hint-strip painting, table row styling, a focus frame, wheel scrolling,
 * key handling and focus colours. New wires the hard and weak links, Write and Do, then fills
 * every field. init_class_C_Form_common builds the none and dummy placeholders that stand in for
 * absent references. Helpers receive forms and controls as Ref_obj and test control kinds by
 * casting with As_obj against a type's none object and checking Is_none. Several helpers share one
 * reactivation scheme: they store the form's sender in F_reactivate and start a lazily created
 * timer, which M_Common_timer stops before activating that control.
 */
using System;
using AL4;

namespace EvviTor
{
    /// <summary>
    /// Form subclass whose instances carry the three extra Ref_obj fields and the hint string
    /// declared below. Its behaviour lives in static M_ methods that take the form or sender as a
    /// Ref_obj, and in the Methods_C_Form_common object reached through Do.
    /// </summary>
    public class C_Form_common : C_Form
    {
        public static int First_localize_item_C_Form_common;
        /// <summary>
        /// Shared placeholder returned by NONE_obj_instance and used where a C_Form_common
        /// reference is absent. init_class_C_Form_common gives it a hard count of -1 and marks it
        /// Is_NONE_object.
        /// </summary>
        public static C_Form_common NoneObj_C_Form_common;
        /// <summary>
        /// Target of the none object's write link, so code that writes through
        /// NoneObj_C_Form_common.write changes this object and not the shared placeholder.
        /// </summary>
        public static C_Form_common DummyObj_C_Form_common;
        /// <summary>
        /// Hint text slot. The initializer and Do_init_fields_simple both set it to an empty
        /// string, so it is non-null even on objects built by New_nofields.
        /// </summary>
        public string F_Hint="";
        public Ref_obj F_on_wh;
        /// <summary>
        /// Control that the reactivation timer makes active again. M_want_reactivate and the key
        /// handlers store the form's current sender here before starting the timer.
        /// </summary>
        public Ref_obj F_reactivate;
        /// <summary>
        /// Timer created on first need by the reactivation code and reused afterwards. Until then
        /// it holds the none timer, which is what the Is_none test in that code checks.
        /// </summary>
        public Ref_obj F_timer_reactivate;
        /// <summary>
        /// Fixed string table with a single empty entry.
        /// </summary>
        public static FixAStr DATA=new FixAStr(new string[]{""});

        /// <summary>
        /// Typed view of the base write link. New and New_nofields point it at the object itself,
        /// while the none object's write points at the dummy.
        /// </summary>
        public C_Form_common Write
        {
          get
          {
            return (C_Form_common)write;
          }
          set
          {
            write = value;
          }
        }

        // Constructors

        public C_Form_common ()
        {
          // Every instance gets its own method object here. init_class_C_Form_common later
          // replaces it with a Noneclass_C_Form_common on the none and dummy objects.
          DO = new Methods_C_Form_common (this);
        }

        /// <summary>
        /// Builds a fully initialised instance and returns its hard link, which the caller then
        /// holds. The order matters: both links must exist before Do.This_obj can take the weak
        /// one, and the two field passes run last so every field has a value before the object is
        /// handed out.
        /// </summary>
        public static Ref_obj New()
        {
	  C_Form_common Result = new  C_Form_common ();
          // Two links to the same object: the hard one is returned to the caller, and the weak one
          // is given to the method object below.
          Result.hard_link = new Ref_obj(Result, IS_HARD);
          Result.weak_link = new Ref_obj(Result, IS_WEAK);
          Result.Write = Result;
	  // Do.This_obj receives the object through the weak link, not through the hard link returned
	  // to the caller.
	  Result.Do.This_obj = Result.weak_link.Obj;
	  // Scalar fields are set first, then object fields. The two passes touch disjoint sets of
	  // fields, so their relative order does not change the result.
	  Do_init_fields_simple (Result);
	  Do_init_fields_not_simple (Result);
          return Result.hard_link;
        }
        /// <summary>
        /// Resets every scalar field, most of them inherited from C_Form, to its starting value.
        /// That value is zero, false or an empty string, except for F_Can_stop_long_operation and
        /// F_Ask_app_name, which start true, and F_how_to_handle, which gets a fixed code string.
        /// </summary>
        public static void Do_init_fields_simple (C_Form_common Result)
        {
          Result.F_Alias = "";
          Result.F_Handle = 0;
          Result.F_in_construct = false;
          Result.F_local_window_handle = 0;
          Result.F_local_caption = "";
          Result.F_No_frame = false;
          Result.F_No_borders = false;
          Result.F_Custom_colors = false;
          Result.F_Custom_foreground = 0;
          Result.F_Custom_background = 0;
          Result.F_want_width = 0;
          Result.F_want_height = 0;
          Result.F_min_w = 0;
          Result.F_min_h = 0;
          Result.F_local_form_visible = false;
          Result.F_reason_closing = 0;
          Result.F_Do_not_close = false;
          Result.F_is_closed = false;
          Result.F_Closed = false;
          Result.F_menu_alias = "";
          Result.F_tracking_menu_sel = false;
          Result.F_Current_column = "";
          Result.F_r_vertical_wheel = 0;
          Result.F_count_sel_change = 0;
          Result.F_any_change_handling = false;
          Result.F_level_event = 0;
          Result.F_level_inc_on_event_kind = 0x00;
          Result.F_need_any_change = false;
          Result.F_suspended_count = 0;
          Result.F_any_change_while_suspended = false;
          Result.F_adjust_horizontal_controls = false;
          Result.F_Can_stop_long_operation = true;
          Result.F_In_long_operation = 0;
          Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
          Result.F_Current_event = 0x00;
          Result.F_Alias_current_event = "";
          Result.F_loaded_bounds = false;
          Result.F_local_form_state = 0;
          Result.F_in_process_count = 0;
          Result.F_Ready = false;
          Result.F_Answer = "";
          Result.F_total_adj = 0;
          Result.F_anchoring = 0;
          Result.F_Ask_app_name = true;
          Result.F_Ask_caption = "";
          Result.F_Hint = "";
        }
        /// <summary>
        /// Gives each object-valued field a value in place of null. Single references point at the
        /// none object of their type, dynamic arrays are created new, and point, rect and key-info
        /// structs are created fresh. Later code relies on this by testing these fields with
        /// Is_none rather than against null.
        /// </summary>
        public static void Do_init_fields_not_simple (C_Form_common Result)
        {
          Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
          Result.F_local_form_bounds = C_Geometry.St_rect.New();
          Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
          Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
          Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
          Result.F_columns = new DynAInt();
          Result.F_aliases = new DynAStr();
          Result.F_aligns = new DynABool();
          Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
          Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
          Result.F_Key = C_Form.St_key_info.New();
          Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          Result.F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          Result.F_stack_kinds = new DynAByte();
          Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
          Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
          Result.F_Ask_size = C_Geometry.St_point.New();
          // F_on_wh, F_reactivate and F_timer_reactivate start at none objects. The reactivation
          // code creates a real timer only while F_timer_reactivate is still none.
          Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
          Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
          Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
        }

        /// <summary>
        /// Creates an instance with links, Write and Do wired as in New, but with an
        /// IS_HARD_EXTERNAL hard link and no field initialisation. init_class_C_Form_common uses it
        /// for the none and dummy objects, so the three Ref_obj fields declared in this class stay
        /// null on them.
        /// </summary>
        public static Ref_obj New_nofields()
        {
          C_Form_common Result = new C_Form_common();
          Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
          Result.weak_link = new Ref_obj(Result, IS_WEAK);
          Result.Write = Result;
	  Result.Do.This_obj = Result.weak_link.Obj;
          return Result.hard_link;
        }

	/// <summary>
	/// Same as New, then passes ownership to owner through Owned_by. The returned hard link is
	/// still the one New created.
	/// </summary>
	public static Ref_obj New_owned( Ref_obj owner )
        {
          Ref_obj Result = New ();
          Result.Obj.Owned_by(owner);
          return Result;
        }

        // Constants and variables initialisation
        public static void init_class_C_Form_common()
        {
          // Must run before any code reads NoneObj_C_Form_common or DummyObj_C_Form_common,
          // because both stay null until this point.
          NoneObj_C_Form_common = (C_Form_common)New_nofields().Obj;
          // The none object gets a hard count of -1 and the NONE flag. These two settings set it
          // apart from an ordinary instance built by New_nofields.
          NoneObj_C_Form_common.hard_link.Count = (int)(-1);
          NoneObj_C_Form_common.Is_NONE_object = true;
          // The dummy is built before the next line redirects the none object's write link to it.
          // Swapping these two lines would store null in write.
          DummyObj_C_Form_common = (C_Form_common)New_nofields().Obj;
          NoneObj_C_Form_common.write = DummyObj_C_Form_common;
	  // Both placeholders swap their ordinary method object for Noneclass_C_Form_common, so calls
	  // made through Do on them reach that class instead of Methods_C_Form_common.
	  NoneObj_C_Form_common.DO = new Noneclass_C_Form_common(NoneObj_C_Form_common);
	  DummyObj_C_Form_common.DO = new Noneclass_C_Form_common(DummyObj_C_Form_common);
        }

        /// <summary>
        /// Returns the C_Form none object rather than this class's own. NONE_obj_instance below
        /// returns the C_Form_common none link instead.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {
          return C_Form.NoneObj_C_Form;
        }

        public override  Ref_obj NONE_obj_instance()
        {
          return NoneObj_C_Form_common.hard_link;
        }

        /// <summary>
        /// Typed view of DO. It works for ordinary instances because the constructor stores a
        /// Methods_C_Form_common there. On the none and dummy objects DO holds a
        /// Noneclass_C_Form_common, so the cast there depends on that class deriving from
        /// Methods_C_Form_common.
        /// </summary>
        public Methods_C_Form_common Do
        {
          get
          {
	    return (Methods_C_Form_common)DO;
          }
        }

        // Methods

        public static void M_Specify_custom_colors( Ref_obj X_This )
        {
	    // Applies form colours from global settings, passing foreground first and background
	    // second. Each side whose Set_ global is non-zero takes its custom value. A side that is
	    // not set falls back to system colour 5 for foreground or 4 for background, but only when
	    // the other side is set. If neither flag is non-zero, M_Set_colors is never called and the
	    // form keeps its colours.
	    if (C_Global_var.M_Get("Set_form_background") != 0)  {
	      if (C_Global_var.M_Get("Set_form_foreground") != 0)  {
	          ((C_Form)X_This.Obj).Do.M_Set_colors(C_Global_var.M_Get("Custom_form_foreground"), C_Global_var.M_Get("Custom_form_background"));
	      } else {
	          ((C_Form)X_This.Obj).Do.M_Set_colors(C_Canvas.M_System_color(5), C_Global_var.M_Get("Custom_form_background"));
	      }
	    } else if (C_Global_var.M_Get("Set_form_foreground") != 0)  {
	      ((C_Form)X_This.Obj).Do.M_Set_colors(C_Global_var.M_Get("Custom_form_foreground"), C_Canvas.M_System_color(4));
	    }
	  
        }

        /// <summary>
        /// Returns the hint for whatever the mouse is over, and invalidates the P_HINTS strip only
        /// when that hint differs from X_Old_hint. Children are scanned in F_Child order, and the
        /// first visible one whose bounds contain the mouse point decides. If no child matches, or
        /// the match yields an empty hint, the hint is computed for the none control instead.
        /// </summary>
        public static string M_Hint_on_control_under_mouse( Ref_obj X_F, string X_Old_hint )
        {
            string Result = "";
            Ref_obj c = C_Control.NoneObj_C_Control.hard_link;
            Ref_obj cb = C_Geometry.St_rect.New();
            Ref_obj mp = C_Geometry.St_point.New();
                try {
                    // for_limit is read once, so the loop walks the child count seen at its start.
                    int for_limit = ((C_Form)X_F.Obj).F_Child.Count;
                    for (int i = 0; i < for_limit; i++)
                    {
                        Object_assign_hard(ref c, ((C_Form)X_F.Obj).F_Child.get_obj(i).Obj);
                        // Each iteration decrements the global activity counter and calls
                        // check_long_operation once it drops below zero. The same step appears in
                        // every child loop in this file.
                        if ( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
                        Object_assign_hard(ref cb, ((C_Control)c.Obj).Do.M_Bounds().Obj);
                        cb.Ref_dec_hard();
                        // The mouse position is fetched again for every child and compared with
                        // that child's bounds by M_Contains.
                        Object_assign_hard(ref mp, ((C_Form)X_F.Obj).Do.M_mouse().Obj);
                        mp.Ref_dec_hard();
                        // First match wins. A visible child under the mouse ends the scan even
                        // when its own hint comes back empty, in which case the fallback below
                        // replaces that hint.
                        if (((C_Control)c.Obj).Do.M_Visible() && C_Geometry.M_Contains(cb, mp) )
                        {
                            Result = M_text_hint(X_F, c);
                            break;
                        };
                    }
                    // An empty hint falls back to M_text_hint with the none control, which still
                    // goes through the prefix step at the end of M_text_hint.
                    if ("".Equals(Result))
                    {
                        Result = M_text_hint(X_F, C_Control.NoneObj_C_Control.hard_link);
                    }
                    // An unchanged hint returns before the hint strip is touched, so the strip is
                    // not invalidated on every mouse move.
                    if (Result.Equals(X_Old_hint))
                    {
                        return Result;
                    };
                    int for_limit_ = ((C_Form)X_F.Obj).F_Child.Count;
                    for (int i_ = 0; i_ < for_limit_; i_++)
                    {
                        Object_assign_hard(ref c, ((C_Form)X_F.Obj).F_Child.get_obj(i_).Obj);
                        if ( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
                        // The hint strip is found by its alias, not by its type, then cast to
                        // C_Paintbox and fully invalidated. If no child has that alias, the hint
                        // is still returned.
                        if ("P_HINTS".Equals(((C_Control)c.Obj).F_Alias))
                        {
                            ((C_Paintbox)AL4_system.As_obj(c, C_Paintbox.NoneObj_C_Paintbox.hard_link).Obj).Do.M_Invalidate_all();
                            return Result;
                        };
                    }
                    return Result;
                } finally {
                    // Runs on every return above: the control reference is released and the two
                    // geometry structs are discarded.
                    c.Ref_dec_hard();
                    cb.Discard_struct();
                    mp.Discard_struct();
                }
        }

        /// <summary>
        /// Builds the hint for control X_c at the current mouse position, then prefixes it with the
        /// form's M_prefix_text_hint. A C_Paint_table yields a header caption or cell text, and a
        /// C_Paint_tree yields the text of the node on the hovered line. Any other control that is
        /// not a C_Paint_lines yields its own non-empty text. A C_Paint_lines that is neither table
        /// nor tree adds nothing, leaving only the prefix.
        /// </summary>
        public static string M_text_hint( Ref_obj X_F, Ref_obj X_c )
        {
            string Result = "";
            long item = 0;
            Ref_obj p = C_Geometry.St_point.New();
            Ref_obj r = C_Geometry.St_rect.New();
            long j = 0;
            Ref_obj mp_ = C_Geometry.St_point.New();
            Ref_obj pb = C_Geometry.St_rect.New();
            Ref_obj mp = C_Geometry.St_point.New();
            Ref_obj cb = C_Geometry.St_rect.New();
            long l = 0;
            Ref_obj nd = C_Paint_tree.St_tree_node.New();
            Ref_obj f = C_Form_common.NoneObj_C_Form_common.hard_link;
                try {
                    if (!AL4_system.Is_none(AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link)) )
                    {
                        Object_assign_hard(ref p, ((C_Form)X_F.Obj).Do.M_mouse().Obj);
                        p.Ref_dec_hard();
                        Object_assign_hard(ref r, ((C_Control)X_c.Obj).Do.M_Bounds().Obj);
                        r.Ref_dec_hard();
                        // Row and column come from the mouse point made relative to the control's
                        // top-left corner. For example, a mouse Y of 130 over a table whose bounds
                        // start at Y 100 asks M_Row_at for the row at offset 30.
                        item = ((C_Paint_table)AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj).
                            Do.M_Row_at(((C_Geometry.St_point)p.Obj).f_Y - C_Geometry.M_Top(r));
                        Object_assign_hard(ref mp_, ((C_Form)X_F.Obj).Do.M_mouse().Obj);
                        mp_.Ref_dec_hard();
                        Object_assign_hard(ref pb, ((C_Control)X_c.Obj).Do.M_Bounds().Obj);
                        pb.Ref_dec_hard();
                        j = ((C_Paint_table)AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj).
                            Do.M_Column_at(((C_Geometry.St_point)mp_.Obj).f_X - C_Geometry.M_Left(pb));
                        // A negative row is taken as the header, so the hint is the caption of
                        // column j. j is used directly as an F_Column index, exactly as
                        // M_Column_at returned it.
                        if (item < 0)
                        {
                            Result = ((C_Paint_table.St_column)((C_Paint_table)AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj).F_Column.get_obj((int)(j)).Obj).f_Caption;
                        }
                        else if (!((C_Paint_table)AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj).F_Virtual)
                        {
                            // Non-virtual tables give the cell text directly through M_(row,
                            // column).
                            Result = ((C_Paint_table)AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj).Do.M_(item, j);
                        }
                        else
                        {
                            // Virtual tables get their cell text through the form. The drawing
                            // item is set to the hovered row and the form's sender to this table,
                            // F_Current_row is cleared, and M_Get_info is asked to fill it, after
                            // which column j is read. The previous row and sender are saved first
                            // and restored in nested finally blocks, so a failing M_Get_info still
                            // leaves both as they were.
                            long holded = ((C_Paint_table.St_drawing_item)((C_Paint_table)AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj).F_Drawing.Obj).f_Item;
                            try {
                            ((C_Paint_table.St_drawing_item)((C_Paint_table)AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj).F_Drawing.Obj.write).f_Item = item;
                            Ref_obj holded_ = C_Control.NoneObj_C_Control.hard_link;
                            // holded_ keeps a hard reference to the previous sender for the
                            // restore in the inner finally.
                            Object_assign_hard(ref holded_, ((C_Form)X_F.Obj).F_sender_.Obj);
                            try {
                            // The sender is assigned through a weak reference, the same way it is
                            // restored in the finally below.
                            Object_assign_weak(ref ((C_Form)X_F.Obj.write).F_sender_, X_c.Obj);
                            ((C_Paint_table)AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj).F_Current_row.Clear();
                            ((C_Form)X_F.Obj).Do.M_Get_info();
                            // F_Current_row was cleared just before M_Get_info, so the value read
                            // here can only be what M_Get_info put there for this row.
                            Result = ((C_Paint_table)AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj).F_Current_row.get_str((int)(j));
                            } finally {
                            Object_assign_weak(ref ((C_Form)X_F.Obj.write).F_sender_, holded_.Obj);
                            }
                            } finally {
                            ((C_Paint_table.St_drawing_item)((C_Paint_table)AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj).F_Drawing.Obj.write).f_Item = holded;
                            }
                        }
                    }
                    else if (!AL4_system.Is_none(AL4_system.As_obj(X_c, C_Paint_tree.NoneObj_C_Paint_tree.hard_link)) )
                    {
                        // Tree branch. The hovered line is found through the C_Paint_lines view of
                        // the control, because M_Line_at is called through that cast.
                        // M_Node_at_line then maps the line to a node index, and that node's text
                        // becomes the hint.
                        Object_assign_hard(ref mp, ((C_Form)X_F.Obj).Do.M_mouse().Obj);
                        mp.Ref_dec_hard();
                        Object_assign_hard(ref cb, ((C_Control)X_c.Obj).Do.M_Bounds().Obj);
                        cb.Ref_dec_hard();
                        item = ((C_Paint_lines)AL4_system.As_obj(X_c, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj).
                            Do.M_Line_at(((C_Geometry.St_point)mp.Obj).f_Y - C_Geometry.M_Top(cb));
                        l = ((C_Paint_tree)AL4_system.As_obj(X_c, C_Paint_tree.NoneObj_C_Paint_tree.hard_link).Obj).
                            Do.M_Node_at_line(item);
                        Object_assign_hard(ref nd, ((C_Paint_tree)AL4_system.As_obj(X_c, C_Paint_tree.NoneObj_C_Paint_tree.hard_link).Obj).Do.M_Node(l).Obj);
                        nd.Ref_dec_hard();
                        Result = ((C_Paint_tree.St_tree_node)nd.Obj).f_Text;
                    }
                    else if (AL4_system.Is_none(AL4_system.As_obj(X_c, C_Paint_lines.NoneObj_C_Paint_lines.hard_link)) && !"".Equals(((C_Control)X_c.Obj).Do.M_Text()) )
                    {
                        // Reached only when X_c is not any kind of C_Paint_lines and its text is
                        // non-empty. Otherwise Result stays empty until the prefix is added.
                        Result = ((C_Control)X_c.Obj).Do.M_Text();
                    };
                    // The prefix comes from a C_Form_common. That is X_F itself when it is one;
                    // for a C_Dialog_common it is the dialog's parent form cast to C_Form_common.
                    // If neither applies, f stays the C_Form_common none object, and the prefix
                    // call goes through its Noneclass method object.
                    Object_assign_hard(ref f, AL4_system.As_obj(X_F, 
                        C_Form_common.NoneObj_C_Form_common.hard_link).Obj);
                    if (AL4_system.Is_none(f) && !AL4_system.Is_none(AL4_system.As_obj(X_F, 
                        C_Dialog_common.NoneObj_C_Dialog_common.hard_link)) )
                        {
                        Object_assign_hard(ref f, AL4_system.As_obj(((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).Do.M_Parent_form(), 
                            C_Form_common.NoneObj_C_Form_common.hard_link).Obj);
                        }
                    // The prefix is prepended even when Result is empty, so the returned hint can
                    // consist of the prefix alone.
                    Result = ((C_Form_common)(f.Obj)).Do.M_prefix_text_hint(X_c) + Result;
                    return Result;
                } finally {
                    p.Discard_struct();
                    r.Discard_struct();
                    mp_.Discard_struct();
                    pb.Discard_struct();
                    mp.Discard_struct();
                    cb.Discard_struct();
                    nd.Discard_struct();
                    // f holds a hard reference taken by Object_assign_hard above, so it is
                    // released rather than discarded like the structs.
                    f.Ref_dec_hard();
                }
    }

        /// <summary>
        /// Draws a rectangle just inside the visible area of a C_Paint_lines sender, using the
        /// sender's canvas. Afterwards it puts back the canvas foreground, pen width and brush it
        /// changed. Nothing is drawn when the sender, read as a C_Paint_table, shows its header.
        /// </summary>
        public static void M_Draw_focus_frame( Ref_obj X_Sender )
        {
        Ref_obj c = C_Canvas.NoneObj_C_Canvas.hard_link;
        Ref_obj rp = C_Geometry.St_rect.New();
        Ref_obj rp_ = C_Geometry.St_rect.New();
        Ref_obj r = C_Geometry.St_rect.New();
        double p = 0;
        double p_ = 0;
        try {
            // The header check comes before anything is taken from the sender's canvas, so the
            // early return leaves the canvas untouched.
            if (((C_Paint_table)AL4_system.As_obj(X_Sender, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj).F_Show_header) {return;};
            Object_assign_hard(ref c, ((C_Paint_lines)X_Sender.Obj).F_Canvas.Obj);
            ((C_Canvas)c.Obj).Do.M_Reset_transform();
            // Foreground, pen width and brush are saved in that order and restored in reverse
            // order by nested finally blocks. The canvas state therefore survives an exception
            // from M_Rect or the geometry calls.
            long holded = ((C_Canvas)c.Obj).F_Foreground;
            try {
            ((C_Canvas)c.Obj.write).F_Foreground = C_Canvas.M_System_color(23) & -1056964609L;
            double holded_ = ((C_Canvas)c.Obj).F_Pen_width;
            try {
            ((C_Canvas)c.Obj.write).F_Pen_width = 3;
            byte holded__ = ((C_Canvas)c.Obj).F_Brush;
            try {
            ((C_Canvas)c.Obj.write).F_Brush = 1;
            // rp is a fresh rect whose location is left as St_rect.New sets it. Only its width and
            // height are copied from the visible area.
            Object_assign_hard(ref rp, C_Geometry.St_rect.New().Obj);
            Object_assign_hard(ref rp_, ((C_Paint_lines)X_Sender.Obj).Do.M_Visible_area().Obj);
            rp_.Ref_dec_hard();
            ((C_Geometry.St_rect)rp.Obj.write).f_Width = ((C_Geometry.St_rect)rp_.Obj).f_Width;
            ((C_Geometry.St_rect)rp.Obj.write).f_Height = ((C_Geometry.St_rect)rp_.Obj).f_Height;
            // p and p_ are minus one pixel as converted by M_Pixels, so the rectangle moves one
            // pixel right and down and shrinks by two on each axis. With M_Pixels(1) = 1 and a 200
            // by 100 visible area, r is 198 by 98 and starts at rp's location plus (1, 1).
            p = -C_AL4_form.M_Pixels(1);
            p_ = -C_AL4_form.M_Pixels(1);
            Object_assign_hard(ref r, C_Geometry.St_rect.New().Obj);
            // M_Pt builds the location, which is hard-assigned into r's f_Loc, and the next line
            // drops one count. This is the same assign-then-decrement pairing this file uses for
            // other values returned by calls.
            Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)rp.Obj).f_Loc.Obj).f_X - p,
                ((C_Geometry.St_point)((C_Geometry.St_rect)rp.Obj).f_Loc.Obj).f_Y - p_).Obj);
            ((C_Geometry.St_rect)r.Obj).f_Loc.Ref_dec_hard();
            ((C_Geometry.St_rect)r.Obj.write).f_Width = ((C_Geometry.St_rect)rp.Obj).f_Width + p * 2;
            ((C_Geometry.St_rect)r.Obj.write).f_Height = ((C_Geometry.St_rect)rp.Obj).f_Height + p_ * 2;
            ((C_Canvas)c.Obj).Do.M_Rect(r);
            } finally {
            ((C_Canvas)c.Obj.write).F_Brush = holded__;
            }
            } finally {
            ((C_Canvas)c.Obj.write).F_Pen_width = holded_;
            }
            } finally {
            ((C_Canvas)c.Obj.write).F_Foreground = holded;
            }
        } finally {
            // Only c holds a hard reference; the three rect structs are discarded instead.
            c.Ref_dec_hard();
            rp.Discard_struct();
            rp_.Discard_struct();
            r.Discard_struct();
        }
    }

        /// <summary>
        /// Sets the canvas background used while painting one item of a C_Paint_table sender. It
        /// acts only when three conditions hold: the table shows its header, the item being drawn
        /// has a negative row, and the table is its form's active control. In every other case it
        /// returns before taking the canvas.
        /// </summary>
        public static void M_Common_paint_item( Ref_obj X_Sender )
        {
        Ref_obj t_ = C_Paint_table.NoneObj_C_Paint_table.hard_link;
        Ref_obj c = C_Canvas.NoneObj_C_Canvas.hard_link;
        long v = 0;
        try {
            Object_assign_hard(ref t_, AL4_system.As_obj(X_Sender, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj);
            if (!((C_Paint_table)t_.Obj).F_Show_header || 0 <= ((C_Paint_table.St_drawing_item)((C_Paint_table)t_.Obj).F_Drawing.Obj).f_Item || !ReferenceEquals(((C_Form)((C_Paint_table)t_.Obj).F_Form_.Obj).Do.M_Get_active().Obj, t_.Obj) ) {return;};
            Object_assign_hard(ref c, ((C_Paint_table)t_.Obj).F_Canvas.Obj);
            // Blends system colour 23 toward a fixed value byte by byte. Masking with 16711422
            // clears the low bit of each of the lower three bytes, so after adding 12632256 a
            // carry out of one byte lands in the cleared bit of the next. The shift by one then
            // gives each byte the floor of the average of its two inputs. The top bytes are added,
            // shifted left 23 and masked to bits 24 and up, which averages them too. For example,
            // 0xFF204060 becomes 0xFF708090.
            v = C_Canvas.M_System_color(23);
            ((C_Canvas)c.Obj.write).F_Background = AL4_system.ShiftRight(( v & 16711422L ) + 12632256L ,1)
                | (AL4_system.ShiftRight(v,24) + AL4_system.ShiftRight(4290822336L,24)<<23) & -16777216L;
        } finally {
            t_.Ref_dec_hard();
            c.Ref_dec_hard();
        }
    }

        /// <summary>
        /// Paints string X_S into the child aliased P_HINTS one symbol at a time, after erasing the
        /// strip with the hint background. Symbols that have distinct lower- and upper-case forms,
        /// but whose lower-case form is not one of a to z, are drawn in red; all others use gray.
        /// If the form has no P_HINTS child, nothing is painted.
        /// </summary>
        public static void M_Paint_hints( Ref_obj X_F, string X_S )
        {
            long col = 0;
            long gray = 0;
            long red = 0;
            Ref_obj c = C_Control.NoneObj_C_Control.hard_link;
            Ref_obj cn = C_Canvas.NoneObj_C_Canvas.hard_link;
            double x = 0;
            long i = 0;
            Ref_obj rp = C_Geometry.St_rect.New();
            Ref_obj p = C_Geometry.St_point.New();
                try {
                    // Hint colours come from globals when Hint_colors is non-zero. Otherwise they
                    // are derived from system colours 10 and 11.
                    if (C_Global_var.M_Get("Hint_colors") != 0)
                    {
                        col = C_Global_var.M_Get("Hint_background");
                        gray = C_Global_var.M_Get("Hint_foreground");
                        red = C_Global_var.M_Get("Hint_non_latins");
                    }
                    else
                    {
                        col = C_Canvas.M_System_color(10);
                        gray = C_Canvas.M_System_color(11);
                        // red averages system colour 11 byte by byte with 4278190335, using the
                        // same mask-add-shift scheme as M_Common_paint_item. The lowest byte is
                        // averaged with 254, the next two bytes are halved, and the top byte is
                        // averaged with 255. For example, 0xFF404040 gives 0xFF20209F.
                        red = AL4_system.ShiftRight(( C_Canvas.M_System_color(11) & 16711422L ) + 254L ,1)
                    | (AL4_system.ShiftRight(C_Canvas.M_System_color(11),24) + AL4_system.ShiftRight(4278190335L,24)<<23) & -16777216L;
                    };
                    // The first child aliased P_HINTS gets a bold font whose size is the smaller
                    // of its height and 18, minus 4. A 30-high strip gets size 14 and a 12-high
                    // strip gets size 8; the loop stops at that child.
                    int for_limit = ((C_Form)X_F.Obj).F_Child.Count;
                    for (int i_ = 0; i_ < for_limit; i_++)
                    {
                        Object_assign_hard(ref c, ((C_Form)X_F.Obj).F_Child.get_obj(i_).Obj);
                        if ( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
                        if ("P_HINTS".Equals(((C_Control)c.Obj).F_Alias) )
                        {
                            Object_assign_hard(ref cn, ((C_Paintbox)AL4_system.As_obj(c, C_Paintbox.NoneObj_C_Paintbox.hard_link).Obj).F_Canvas.Obj);
                            ((C_Canvas)cn.Obj).Do.M_Set_font(((C_Font)C_Font.M_New_font("Arial", 
                                C_Sorting.M_Minimum_of_two_values(((C_Control)c.Obj).Do.M_Height(), 18) - 4).Obj).Do.M_Bolded());
                            break;
                        };
                    }
                    // cn is still the none canvas when no child had the P_HINTS alias, so nothing
                    // is erased or drawn.
                    if (AL4_system.Is_none(cn) )
                    {
                        return;
                    };
                    ((C_Canvas)cn.Obj.write).F_Foreground = gray;
                    ((C_Canvas)cn.Obj.write).F_Background = col;
                    ((C_Canvas)cn.Obj).Do.M_Erase();
                    // x is the running left edge. Each symbol is measured, drawn at (x, 1), then x
                    // grows by the measured width, so symbols sit side by side.
                    x = 0;
                    // stop ends up equal to X_S.Length, so the loop covers indices 0 to Length - 1
                    // and does nothing for an empty string.
                    long stop = X_S.Length - 1;
                    stop++;
                    for (i = 0; i < stop; i++)
                    {
                        if ( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
                        Object_assign_hard(ref rp, ((C_Canvas)cn.Obj).Do.M_Measure(AL4_system.Single_symbol(X_S, (int)(i))).Obj);
                        rp.Ref_dec_hard();
                        // The foreground is saved per symbol and restored in the finally block, so
                        // red applies only to the symbol that triggered it.
                        long holded = ((C_Canvas)cn.Obj).F_Foreground;
                        try {
                        // 'Ж' lowers to 'ж', which differs from its upper form and is not in a to
                        // z, so it is drawn red. 'a' is found by IndexOf and stays gray. '7' has
                        // equal lower and upper forms and also stays gray. An empty lower-case
                        // form that differs from the upper form also counts as red.
                        if (!C_String_functions.M_Lower(AL4_system.Single_symbol(X_S, (int)(i))).Equals(C_String_functions.M_Upper(AL4_system.Single_symbol(X_S, (int)(i))))
                        && (C_String_functions.M_Lower(AL4_system.Single_symbol(X_S, (int)(i))).Length <= 0 || "abcdefghijklmnopqrstuvwxyz".IndexOf(C_String_functions.M_Lower(AL4_system.Single_symbol(X_S, (int)(i)))) < 0 )){
                        ((C_Canvas)cn.Obj.write).F_Foreground = red;
                        };
                        Object_assign_hard(ref p, C_Geometry.St_point.New().Obj);
                        ((C_Geometry.St_point)p.Obj.write).f_X = x;
                        ((C_Geometry.St_point)p.Obj.write).f_Y = 1;
                        ((C_Canvas)cn.Obj).Do.M_Text(p, AL4_system.Single_symbol(X_S, (int)(i)));
                        } finally {
                        ((C_Canvas)cn.Obj.write).F_Foreground = holded;
                        }
                        x += ((C_Geometry.St_rect)rp.Obj).f_Width;
                    }
                } finally {
                    c.Ref_dec_hard();
                    cn.Ref_dec_hard();
                    rp.Discard_struct();
                    p.Discard_struct();
                }
        }

    /// <summary>
    /// Scrolls the first visible C_Paint_lines child under the mouse and returns true, or returns
    /// false when there is no such child. A child that is under the mouse but is not a
    /// C_Paint_lines does not stop the scan, so a later overlapping C_Paint_lines child can still
    /// be scrolled.
    /// </summary>
    public static bool M_Do_mouse_wheel( Ref_obj X_F )
    {
        bool Result = false;
        Ref_obj c = C_Control.NoneObj_C_Control.hard_link;
        Ref_obj cb = C_Geometry.St_rect.New();
        Ref_obj mp = C_Geometry.St_point.New();
            try {
                int for_limit = ((C_Form)X_F.Obj).F_Child.Count;
                for (int i = 0; i < for_limit; i++)
                {
                    Object_assign_hard(ref c, ((C_Form)X_F.Obj).F_Child.get_obj(i).Obj);
                    if ( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
                    Object_assign_hard(ref cb, ((C_Control)c.Obj).Do.M_Bounds().Obj);
                    cb.Ref_dec_hard();
                    Object_assign_hard(ref mp, ((C_Form)X_F.Obj).Do.M_mouse().Obj);
                    mp.Ref_dec_hard();
                    // The scroll amount is the form's vertical wheel value times 3, clamped by
                    // M_Restrict to the range -1 to 1. A value of -2 gives -6 and then -1, and 0
                    // stays 0, so one call scrolls at most one step either way.
                    if (((C_Control)c.Obj).Do.M_Visible() && C_Geometry.M_Contains(cb, mp) && !AL4_system.Is_none(AL4_system.As_obj(c, C_Paint_lines.NoneObj_C_Paint_lines.hard_link)) )
                    {
                        ((C_Paint_lines)AL4_system.As_obj(c, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj).Do
                            .M_Scroll_lines(C_Sorting.M_Restrict(((C_Form)X_F.Obj).Do.M_vertical_wheel() * 3, -1, 1));
                        Result = true;
                        return Result;
                    };
                }
                return Result;
            } finally {
                c.Ref_dec_hard();
                cb.Discard_struct();
                mp.Discard_struct();
            }
    }

    /// <summary>
    /// Sets colours and font for the row the table is about to draw, read from F_Drawing.f_Item.
    /// Row -1 gets the fixed header style and returns. Any other row is first reset to the plain
    /// style, then selection and current-row styling override it in that order, so the current-row
    /// style wins when a row is both.
    /// </summary>
    public static void M_Table_header_style( Ref_obj X_Table )
    {
        long col = 0;
        long gray = 0;
            // Only -1 is treated as the header here. Other negative row values fall through to the
            // plain row style.
            if (((C_Paint_table.St_drawing_item)((C_Paint_table)X_Table.Obj).F_Drawing.Obj).f_Item == -1 )
            {
                ((C_Paint_table)X_Table.Obj.write).F_Grid_color = 4278190080;
                ((C_Paint_table)X_Table.Obj.write).F_Shadow = 4294967295;
                ((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj.write).F_Foreground = 4278190080;
                ((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj.write).F_Background = 4286611584;
                ((C_Font)((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Italic = true;
                ((C_Font)((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold = true;
                ((C_Font)((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size = ((C_Paint_table)X_Table.Obj).F_Line_height - 3;
                ((C_Paint_table)X_Table.Obj.write).F_Offset_shadow = -C_AL4_form.M_Pixels(1);
                // Returning here keeps the header row out of the selection and current-row checks
                // below.
                return;
            };
            ((C_Paint_table)X_Table.Obj.write).F_Offset_shadow = 0;
            ((C_Font)((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Italic = false;
            ((C_Font)((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold = false;
            ((C_Font)((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size = ((C_Paint_table)X_Table.Obj).F_Line_height - 2;
            ((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(21);
            ((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj.write).F_Background = ((C_Paint_table)X_Table.Obj).F_Background;
            // A selected row takes system colour 24 as foreground. Its background is the same
            // byte-wise blend of system colour 23 that M_Common_paint_item computes.
            if (0 <= ((C_Paint_table)X_Table.Obj).F_Selection.IndexOf( ((C_Paint_table.St_drawing_item)((C_Paint_table)X_Table.Obj).F_Drawing.Obj).f_Item ) )
            {
                ((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(24);
                ((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj.write).F_Background = AL4_system.ShiftRight(( C_Canvas.M_System_color(23) & 16711422L ) + 12632256L ,1)
                    | (AL4_system.ShiftRight(C_Canvas.M_System_color(23),24) + AL4_system.ShiftRight(4290822336L,24)<<23) & -16777216L;
            };
            // The current row takes system colours 24 and 23, with the background softened to the
            // blend when the table is not its form's active control.
            if (((C_Paint_table.St_drawing_item)((C_Paint_table)X_Table.Obj).F_Drawing.Obj).f_Item == ((C_Paint_table)X_Table.Obj).Do.M_Current() )
            {
                ((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(24);
                ((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj.write).F_Background = C_Canvas.M_System_color(23);
                if (!ReferenceEquals(((C_Form)((C_Paint_table)X_Table.Obj).F_Form_.Obj).Do.M_Get_active().Obj, X_Table.Obj) )
                {
                    ((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj.write).F_Background = AL4_system.ShiftRight(( C_Canvas.M_System_color(23) & 16711422L ) + 12632256L ,1)
                        | (AL4_system.ShiftRight(C_Canvas.M_System_color(23),24) + AL4_system.ShiftRight(4290822336L,24)<<23) & -16777216L;
                };
                // A current row that is not also selected has its foreground and background
                // swapped and its font bolded; col and gray are only temporaries for the swap. For
                // an active table, foreground 24 and background 23 become foreground 23 and
                // background 24.
                if (((C_Paint_table)X_Table.Obj).F_Selection.IndexOf( ((C_Paint_table.St_drawing_item)((C_Paint_table)X_Table.Obj).F_Drawing.Obj).f_Item ) < 0 )
                {
                    col = ((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj).F_Background;
                    gray = ((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj).F_Foreground;
                    ((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj.write).F_Background = gray;
                    ((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj.write).F_Foreground = col;
                    ((C_Font)((C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold = true;
                };
            };
    }

    /// <summary>
    /// Schedules X_F to make its current sender active again. The sender is stored in F_reactivate,
    /// and on the first call the reactivation timer is created inactive from X_F, an empty string
    /// and 20. The timer is then switched on. Both C_Form_common and C_Dialog_common forms carry
    /// these fields; for any other form nothing happens. Repeat calls reuse the timer and only
    /// overwrite F_reactivate.
    /// </summary>
    public static void M_want_reactivate( Ref_obj X_F )
    {
            if (!AL4_system.Is_none(AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link)) )
            {
                  // The hard assignment takes a count on the sender and the next line drops one,
                  // the pairing used throughout this file for values returned by calls.
                  Object_assign_hard(ref ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj.write).F_reactivate , ((C_Form)X_F.Obj).Do.M_sender().Obj);
                ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_reactivate.Ref_dec_hard();
                // The timer is created only while the field still holds the none timer set by
                // Do_init_fields_not_simple, so later calls reuse the same timer.
                if (AL4_system.Is_none(((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate) )
                {
                      Object_assign_hard(ref ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj.write).F_timer_reactivate , C_Timer.M_New_inactive_timer(X_F,
                        "", 20).Obj);
                    ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate.Ref_dec_hard();
                };
                ((C_Timer)((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate.Obj).Do.M_Set_active(true);
            } else if (!AL4_system.Is_none(AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link)) )
            {
                  // The dialog branch repeats the same three steps on the C_Dialog_common fields.
                  Object_assign_hard(ref ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj.write).F_reactivate , ((C_Form)X_F.Obj).Do.M_sender().Obj);
                ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_reactivate.Ref_dec_hard();
                if (AL4_system.Is_none(((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate) )
                {
                      Object_assign_hard(ref ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj.write).F_timer_reactivate , C_Timer.M_New_inactive_timer(X_F,
                        "", 20).Obj);
                    ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate.Ref_dec_hard();
                };
                ((C_Timer)((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate.Obj).Do.M_Set_active(true);
            };
    }

        /// <summary>
        /// Key handler keyed on the form's sender. A C_Paint_lines that is not a tree schedules
        /// reactivation for keys in the first code list but returns false. A C_Paint_tree schedules
        /// reactivation for keys in the longer list and returns true. Any other sender or key
        /// leaves everything unchanged and returns false.
        /// </summary>
        public static bool M_Handle_key( Ref_obj X_F )
        {
        bool Result = false;
            if (!AL4_system.Is_none(AL4_system.As_obj(((C_Form)X_F.Obj).Do.M_sender(), C_Paint_lines.NoneObj_C_Paint_lines.hard_link)) && AL4_system.Is_none(AL4_system.As_obj(((C_Form)X_F.Obj).Do.M_sender(), C_Paint_tree.NoneObj_C_Paint_tree.hard_link)) )
            {
                // f_Special is matched against the listed codes. The C_Paint_tree branch below
                // uses a longer list that contains all of these.
                if (AL4_system.ArrayContains(new long[]{36,35,38,40,33,34}, 
                    ((C_Form.St_key_info)((C_Form)X_F.Obj).F_Key.Obj).f_Special) )
                {
                    // Same reactivation steps as M_want_reactivate, written out for the
                    // C_Form_common and C_Dialog_common cases.
                    if (!AL4_system.Is_none(AL4_system.As_obj(X_F, 
                        C_Form_common.NoneObj_C_Form_common.hard_link)) )
                        {
                          Object_assign_hard(ref ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj.write).F_reactivate , ((C_Form)X_F.Obj).Do.M_sender().Obj);
                        ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_reactivate.Ref_dec_hard();
                        if (AL4_system.Is_none(((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate) )
                        {
                              Object_assign_hard(ref ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj.write).F_timer_reactivate , C_Timer.M_New_inactive_timer(X_F,
                            "", 20).Obj);
                        ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate.Ref_dec_hard();
                    };
                    ((C_Timer)((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate.Obj).Do.M_Set_active(true);
                        } else if (!AL4_system.Is_none(AL4_system.As_obj(X_F, 
                        C_Dialog_common.NoneObj_C_Dialog_common.hard_link)) )
                        {
                          Object_assign_hard(ref ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj.write).F_reactivate , ((C_Form)X_F.Obj).Do.M_sender().Obj);
                        ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_reactivate.Ref_dec_hard();
                        if (AL4_system.Is_none(((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate) )
                        {
                              Object_assign_hard(ref ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj.write).F_timer_reactivate , C_Timer.M_New_inactive_timer(X_F,
                            "", 20).Obj);
                        ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate.Ref_dec_hard();
                    };
                    ((C_Timer)((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate.Obj).Do.M_Set_active(true);
                        };
                };
            } else if (!AL4_system.Is_none(AL4_system.As_obj(((C_Form)X_F.Obj).Do.M_sender(), 
            C_Paint_tree.NoneObj_C_Paint_tree.hard_link)) && AL4_system.ArrayContains(new long[]{38,40,37,8,39,
             32,13,36,35,34,33}, ((C_Form.St_key_info)((C_Form)X_F.Obj).F_Key.Obj).f_Special) )
            {
                // True is returned for any listed key on a tree, even when X_F is neither a
                // C_Form_common nor a C_Dialog_common and no reactivation is scheduled.
                Result = true;
                if (!AL4_system.Is_none(AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link)) )
                    {
                      Object_assign_hard(ref ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj.write).F_reactivate , ((C_Form)X_F.Obj).Do.M_sender().Obj);
                    ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_reactivate.Ref_dec_hard();
                    if (AL4_system.Is_none(((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate) )
                    {
                          Object_assign_hard(ref ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj.write).F_timer_reactivate , C_Timer.M_New_inactive_timer(X_F,
                        "", 20).Obj);
                    ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate.Ref_dec_hard();
                };
                ((C_Timer)((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate.Obj).Do.M_Set_active(true);
                    } else if (!AL4_system.Is_none(AL4_system.As_obj(X_F, 
                    C_Dialog_common.NoneObj_C_Dialog_common.hard_link)) )
                    {
                      Object_assign_hard(ref ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj.write).F_reactivate , ((C_Form)X_F.Obj).Do.M_sender().Obj);
                    ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_reactivate.Ref_dec_hard();
                    if (AL4_system.Is_none(((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate) )
                    {
                          Object_assign_hard(ref ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj.write).F_timer_reactivate , C_Timer.M_New_inactive_timer(X_F,
                        "", 20).Obj);
                    ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate.Ref_dec_hard();
                };
                ((C_Timer)((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate.Obj).Do.M_Set_active(true);
                    };
            };
        return Result;
    }

    /// <summary>
    /// Passes the key to the sender's own M_Handle_key and schedules reactivation, or clicks a
    /// button-like sender. The tree test comes first because a C_Paint_tree also casts to
    /// C_Paint_lines, as M_text_hint shows when it calls M_Line_at through that cast. Swapping the
    /// branches would send tree keys down the lines branch with its shorter list. Result is never
    /// assigned, so the method returns false on every path.
    /// </summary>
    public static bool M_Handle_after_key( Ref_obj X_F )
    {
        bool Result = false;
            if (!AL4_system.Is_none(AL4_system.As_obj(((C_Form)X_F.Obj).Do.M_sender(), C_Paint_tree.NoneObj_C_Paint_tree.hard_link)) )
            {
                if (AL4_system.ArrayContains(new long[]{38,40,37,8,39,
                     32,13,36,35,34,33}, ((C_Form.St_key_info)((C_Form)X_F.Obj).F_Key.Obj).f_Special) )
                {
                    ((C_Paint_tree)AL4_system.As_obj(((C_Form)X_F.Obj).Do.M_sender(), C_Paint_tree.NoneObj_C_Paint_tree.hard_link).Obj).Do.M_Handle_key(((C_Form)X_F.Obj).F_Key);
                    // After the tree handles the key, the sender is queued for reactivation the
                    // same way as in M_want_reactivate.
                    if (!AL4_system.Is_none(AL4_system.As_obj(X_F, 
                        C_Form_common.NoneObj_C_Form_common.hard_link)) )
                        {
                          Object_assign_hard(ref ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj.write).F_reactivate , ((C_Form)X_F.Obj).Do.M_sender().Obj);
                        ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_reactivate.Ref_dec_hard();
                        if (AL4_system.Is_none(((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate) )
                        {
                              Object_assign_hard(ref ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj.write).F_timer_reactivate , C_Timer.M_New_inactive_timer(X_F,
                            "", 20).Obj);
                        ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate.Ref_dec_hard();
                    };
                    ((C_Timer)((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate.Obj).Do.M_Set_active(true);
                        } else if (!AL4_system.Is_none(AL4_system.As_obj(X_F, 
                        C_Dialog_common.NoneObj_C_Dialog_common.hard_link)) )
                        {
                          Object_assign_hard(ref ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj.write).F_reactivate , ((C_Form)X_F.Obj).Do.M_sender().Obj);
                        ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_reactivate.Ref_dec_hard();
                        if (AL4_system.Is_none(((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate) )
                        {
                              Object_assign_hard(ref ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj.write).F_timer_reactivate , C_Timer.M_New_inactive_timer(X_F,
                            "", 20).Obj);
                        ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate.Ref_dec_hard();
                    };
                    ((C_Timer)((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate.Obj).Do.M_Set_active(true);
                        };
                };
            } else if (!AL4_system.Is_none(AL4_system.As_obj(((C_Form)X_F.Obj).Do.M_sender(), 
            C_Paint_lines.NoneObj_C_Paint_lines.hard_link)) )
            {
                // The lines branch uses the same six codes as the first branch of M_Handle_key.
                if (AL4_system.ArrayContains(new long[]{36,35,38,40,33,34}, 
                    ((C_Form.St_key_info)((C_Form)X_F.Obj).F_Key.Obj).f_Special) )
                {
                    ((C_Paint_lines)AL4_system.As_obj(((C_Form)X_F.Obj).Do.M_sender(), C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj).Do.M_Handle_key(((C_Form)X_F.Obj).F_Key);
                    if (!AL4_system.Is_none(AL4_system.As_obj(X_F, 
                        C_Form_common.NoneObj_C_Form_common.hard_link)) )
                        {
                          Object_assign_hard(ref ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj.write).F_reactivate , ((C_Form)X_F.Obj).Do.M_sender().Obj);
                        ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_reactivate.Ref_dec_hard();
                        if (AL4_system.Is_none(((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate) )
                        {
                              Object_assign_hard(ref ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj.write).F_timer_reactivate , C_Timer.M_New_inactive_timer(X_F,
                            "", 20).Obj);
                        ((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate.Ref_dec_hard();
                    };
                    ((C_Timer)((C_Form_common)AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj).F_timer_reactivate.Obj).Do.M_Set_active(true);
                        } else if (!AL4_system.Is_none(AL4_system.As_obj(X_F, 
                        C_Dialog_common.NoneObj_C_Dialog_common.hard_link)) )
                        {
                          Object_assign_hard(ref ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj.write).F_reactivate , ((C_Form)X_F.Obj).Do.M_sender().Obj);
                        ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_reactivate.Ref_dec_hard();
                        if (AL4_system.Is_none(((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate) )
                        {
                              Object_assign_hard(ref ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj.write).F_timer_reactivate , C_Timer.M_New_inactive_timer(X_F,
                            "", 20).Obj);
                        ((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate.Ref_dec_hard();
                    };
                    ((C_Timer)((C_Dialog_common)AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj).F_timer_reactivate.Obj).Do.M_Set_active(true);
                        };
                };
            } else if (!AL4_system.Is_none(AL4_system.As_obj(((C_Form)X_F.Obj).Do.M_sender(), 
                C_Button.NoneObj_C_Button.hard_link)) || !AL4_system.Is_none(AL4_system.As_obj(((C_Form)X_F.Obj).Do.M_sender(), 
                C_Checkbox.NoneObj_C_Checkbox.hard_link)) || 
                !AL4_system.Is_none(AL4_system.As_obj(((C_Form)X_F.Obj).Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link)) )
            {
                // && binds tighter than ||, so code 32 always clicks the sender. Code 13 clicks
                // only when the form has no default button, or when that button is hidden or
                // disabled.
                if (((C_Form.St_key_info)((C_Form)X_F.Obj).F_Key.Obj).f_Special == 32 || 
                    ((C_Form.St_key_info)((C_Form)X_F.Obj).F_Key.Obj).f_Special == 13
                     && (AL4_system.Is_none(((C_Form)X_F.Obj).F_Default_button )
                     || !((C_Button)((C_Form)X_F.Obj).F_Default_button.Obj).Do.M_Visible()
                     || !((C_Button)((C_Form)X_F.Obj).F_Default_button.Obj).Do.M_Enabled()) )
                {
                    ((C_Control)((C_Form)X_F.Obj).Do.M_sender().Obj).Do.M_Click();
                };
            };
        return Result;
    }

    /// <summary>
    /// Handles a timer event: it acts only when the event's sender is X_Timer itself. It switches
    /// the timer off, so one activation leads to one reactivation, then makes X_Reactivate the
    /// active control of X_Reactivate's own form.
    /// </summary>
    public static void M_Common_timer( Ref_obj X_Reactivate, Ref_obj X_Timer, Ref_obj X_Sender )
    {
            if (ReferenceEquals(X_Sender.Obj, X_Timer.Obj) )
            {
                ((C_Timer)X_Timer.Obj).Do.M_Set_active(false);
                ((C_Form)((C_Control)X_Reactivate.Obj).F_Form_.Obj).Do.M_Set_active(X_Reactivate);
            };
    }

        /// <summary>
        /// For a C_Paint_lines sender, forces a full repaint and re-applies its stored caret
        /// height. Other controls are ignored.
        /// </summary>
        public static void M_enter_leave( Ref_obj X_sender )
        {
        if (!AL4_system.Is_none(AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link)) )
        {
            ((C_Paint_lines)AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj).Do.M_Invalidate_all();
            ((C_Paint_lines)AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj).Do
                .M_Set_caret_height(((C_Paint_lines)AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj).F_Caret_height);
        };
    }

    /// <summary>
    /// Styles focus entry in three steps. It refreshes a C_Paint_lines sender, gives a button or
    /// checkbox mixed colours, and highlights the label just before the sender in its form's child
    /// list. M_leave_focus reverses these colour and font changes.
    /// </summary>
    public static void M_enter_focus( Ref_obj X_sender )
    {
        long i = 0;
        Ref_obj p = C_Control.NoneObj_C_Control.hard_link;
            try {
                if (!AL4_system.Is_none(AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link)) )
                {
                    ((C_Paint_lines)AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj).Do.M_Invalidate_all();
                    ((C_Paint_lines)AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj).Do
                        .M_Set_caret_height(((C_Paint_lines)AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj).F_Caret_height);
                };
                if (!AL4_system.Is_none(AL4_system.As_obj(X_sender, 
                    C_Button.NoneObj_C_Button.hard_link)) || !AL4_system.Is_none(AL4_system.As_obj(X_sender, 
                    C_Checkbox.NoneObj_C_Checkbox.hard_link)) )
                    {
                        // Button and checkbox colours are system colours 5 and 4, each mixed with
                        // a fixed value through M_Mix_percents at 70.
                        C_AL4_form.M_Set_control_foreground(X_sender, 
                            C_Canvas.M_Mix_percents(C_Canvas.M_System_color(5), 4278190335, 70));
                        C_AL4_form.M_Set_control_background(X_sender, 
                            C_Canvas.M_Mix_percents(C_Canvas.M_System_color(4), 4294901760, 70));
                    };
                // The label is found by position: it must be the child directly before the sender
                // in F_Child. Index 0 has no predecessor and a negative index means the sender is
                // not listed, so both cases return. For children [label, edit], focusing the edit
                // at index 1 picks the label at index 0.
                i = ((C_Form)((C_Control)X_sender.Obj).F_Form_.Obj).F_Child.IndexOf(X_sender);
                if (i < (int)(1))
                {
                    return;
                };
                Object_assign_hard(ref p, ((C_Form)((C_Control)X_sender.Obj).F_Form_.Obj).F_Child.get_obj((int)(i - 1)).Obj);
                // Only a visible C_Label is restyled; any other predecessor ends the method.
                if (AL4_system.Is_none(AL4_system.As_obj(p, C_Label.NoneObj_C_Label.hard_link)) || !((C_Control)p.Obj).Do.M_Visible())
                {
                    return;
                };
                    // With custom form colours, the label takes F_Custom_foreground mixed through
                    // M_Mix with a fixed value; otherwise it takes system colour 23. The label is
                    // then set bold and its current text is assigned back to it.
                    if (((C_Form)((C_Control)X_sender.Obj).F_Form_.Obj).F_Custom_colors)
                    {
                        C_AL4_form.M_Set_control_foreground(p, 
                            C_Canvas.M_Mix(((C_Form)((C_Control)X_sender.Obj).F_Form_.Obj).F_Custom_foreground, 
                            4294901760));
                    }
                    else
                    {
                        C_AL4_form.M_Set_control_foreground(p, 
                            C_Canvas.M_System_color(23));
                    };
                    ((C_Control)p.Obj).Do.M_Set_font_style("Bold");
                    ((C_Control)p.Obj).Do.M_Set_text(((C_Control)p.Obj).Do.M_Text());
            } finally {
                p.Ref_dec_hard();
            }
    }

    /// <summary>
    /// Undoes M_enter_focus styling. It refreshes a C_Paint_lines sender and restores button and
    /// checkbox colours from the form's custom colours or from system colours 4 and 5. It then
    /// returns the preceding visible label to the plain foreground and an empty font style.
    /// </summary>
    public static void M_leave_focus( Ref_obj X_sender )
    {
        long i = 0;
        Ref_obj p = C_Control.NoneObj_C_Control.hard_link;
            try {
                if (!AL4_system.Is_none(AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link)) )
                {
                    ((C_Paint_lines)AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj).Do.M_Invalidate_all();
                    ((C_Paint_lines)AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj).Do
                        .M_Set_caret_height(((C_Paint_lines)AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj).F_Caret_height);
                };
                if (!AL4_system.Is_none(AL4_system.As_obj(X_sender, 
                    C_Button.NoneObj_C_Button.hard_link)) || !AL4_system.Is_none(AL4_system.As_obj(X_sender, 
                    C_Checkbox.NoneObj_C_Checkbox.hard_link)) )
                    {
                    // Custom colours restore both sides from the form's stored custom pair.
                    // Otherwise both sides return to system colours 4 and 5.
                    if (((C_Form)((C_Control)X_sender.Obj).F_Form_.Obj).F_Custom_colors)
                    {
                        C_AL4_form.M_Set_control_background(X_sender, 
                            ((C_Form)((C_Control)X_sender.Obj).F_Form_.Obj).F_Custom_background);
                        C_AL4_form.M_Set_control_foreground(X_sender, 
                            ((C_Form)((C_Control)X_sender.Obj).F_Form_.Obj).F_Custom_foreground);
                    }
                    else
                    {
                        C_AL4_form.M_Set_control_background(X_sender, 
                            C_Canvas.M_System_color(4));
                        C_AL4_form.M_Set_control_foreground(X_sender, 
                            C_Canvas.M_System_color(5));
                    };
                    };
                // Same position rule as M_enter_focus: only the child directly before the sender
                // is considered, and index 0 or a negative index ends here.
                i = ((C_Form)((C_Control)X_sender.Obj).F_Form_.Obj).F_Child.IndexOf(X_sender);
                if (i < (int)(1))
                {
                    return;
                };
                Object_assign_hard(ref p, ((C_Form)((C_Control)X_sender.Obj).F_Form_.Obj).F_Child.get_obj((int)(i - 1)).Obj);
                if (AL4_system.Is_none(AL4_system.As_obj(p, C_Label.NoneObj_C_Label.hard_link)) || !((C_Control)p.Obj).Do.M_Visible())
                {
                    return;
                };
                    // The label foreground goes back to F_Custom_foreground or system colour 5.
                    // Unlike M_enter_focus, the text is not re-assigned after the font style is
                    // cleared.
                    if (((C_Form)((C_Control)X_sender.Obj).F_Form_.Obj).F_Custom_colors)
                    {
                        C_AL4_form.M_Set_control_foreground(p, 
                            ((C_Form)((C_Control)X_sender.Obj).F_Form_.Obj).F_Custom_foreground);
                    }
                    else
                    {
                        C_AL4_form.M_Set_control_foreground(p, 
                            C_Canvas.M_System_color(5));
                    };
                    ((C_Control)p.Obj).Do.M_Set_font_style("");
            } finally {
                p.Ref_dec_hard();
            }
    }


    }
}
