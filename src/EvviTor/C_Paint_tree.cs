/*
 * Holds the state of a tree-painting control built on C_Paint_lines and the node structure it
 * stores, plus a do-nothing method set for its placeholder instances. Nodes are St_tree_node
 * entries that point to each other through numeric ids (f_Parent, f_Child) rather than object
 * links. F_root and F_free are id lists kept beside F_all_nodes. New builds an instance by
 * creating its hard and weak links, pointing Write and the Do method object at itself, and then
 * resetting its fields in two passes. init_class_C_Paint_tree must run before NONE_obj_instance or
 * any use of the shared None object, since those statics start as null.
 */
namespace EvviTor
{
	using System.Windows.Forms;

	using AL4;

	public class C_Paint_tree : C_Paint_lines
	{
		/// <summary>
		/// Write casts the shared write slot. A normal instance points it at itself, while the None
		/// instance points it at the Dummy instance, so writes made through Write on the None
		/// object land on Dummy and leave None unchanged.
		/// </summary>
		public C_Paint_tree Write { get { return (C_Paint_tree)write; } set { write = value; }}

		public static int First_localize_item_C_Paint_tree;
		public DynAObjHard F_all_nodes;
		public long F_Current_node;
		public DynAInt F_root;
		public DynAInt F_free;
		public DynAStr F_Images;
		public static FixAStr DATA;
		public Ref_obj F_top_root;
		public bool F_click_at_node;
		public bool F_caching_nodes;
		public long F_Cache_line;
		public long F_Cache_node;
		public DynAInt F_found_node;
		public DynAInt F_found_line;
		public long F_Selected;
		public bool F_Use_get_info;
		public DynAStr F_Icons;
		public long F_Ink;
		public long F_Fill;
		public long F_State_ink;
		public long F_State_fill;
		public bool F_Allow_collapse_expand;
		/// <summary>
		/// Returns the hard link, which is the reference callers keep; the weak link's object is
		/// the same instance, and the Do method object is bound to it.
		/// </summary>
		public static Ref_obj New()
		{
			C_Paint_tree Result;
			Result = new C_Paint_tree();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			// Value fields are set before object fields; the second pass reads nothing the first
			// one writes, so the split only groups the assignments.
			C_Paint_tree.Do_init_fields_simple(Result);
			C_Paint_tree.Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_Paint_tree Result)
		{
			// Inherited fields from C_Paint_lines and its bases are reset here too, not only the
			// tree's own, so a new tree starts with the whole chain at these values.
			Result.F_Alias = "";
			Result.F_Handle = 0;
			Result.F_Parent_column = "";
			Result.F_local_caption = "";
			Result.F_local_hidden = false;
			Result.F_local_disabled = false;
			Result.F_local_foreground = 0;
			Result.F_local_background = 0;
			Result.F_local_font_face = "";
			Result.F_local_font_size = (double)0;
			Result.F_local_font_styles = "";
			Result.F_last_set_w = (double)0;
			Result.F_last_set_h = (double)0;
			Result.F_Can_anchor_bottom = false;
			Result.F_Anchor_bottom = false;
			Result.F_Wrap = false;
			Result.F_Foreground = -1;
			Result.F_Background = -2;
			Result.F_Custom_background = false;
			Result.F_stop_handling = false;
			Result.F_debug_suspend = 0;
			Result.F_Has_vertical_scroll = false;
			Result.F_Has_horizontal_scroll = false;
			Result.F_Can_focus = false;
			Result.F_options = "";
			Result.F_Handle_tab = true;
			Result.F_Invalidated = false;
			Result.F_need_repaint = false;
			Result.F_detect_if_scharp = false;
			Result.F_yes_is_c_sharp = false;
			Result.F_Content_width = (double)0;
			Result.F_Content_height = (double)0;
			Result.F_Line_height = 1;
			Result.F_h_scroll_set = (double)0;
			Result.F_v_scroll_set = (double)0;
			Result.F_Buffer_oversize_w = 0;
			Result.F_Buffer_oversize_h = 0;
			Result.F_in_paint = false;
			Result.F_Cursor = 0;
			Result.F_Pan_content = false;
			Result.F_Indicate_pan = false;
			Result.F_is_mouse_down = false;
			Result.F_is_panning = false;
			Result.F_prev_period = (double)0;
			Result.F_event_count = 0;
			Result.F_frames_rest = 0;
			Result.F_Line_width = (double)1000;
			Result.F_Lines_count = 0;
			Result.F_current_line = -1;
			Result.F_Caret_offset = (double)0;
			Result.F_Caret_width = 0.1;
			Result.F_Caret_height = (double)0;
			Result.F_caret_provided = false;
			Result.F_Current_node = 0;
			Result.F_click_at_node = false;
			Result.F_caching_nodes = false;
			Result.F_Cache_line = 0;
			Result.F_Cache_node = -1;
			Result.F_Selected = 0;
			Result.F_Use_get_info = false;
			// Each state colour starts equal to its plain counterpart, so both pairs share one
			// starting value.
			Result.F_Ink = 4278190080L;
			Result.F_Fill = 4290822336L;
			Result.F_State_ink = 4278190080L;
			Result.F_State_fill = 4290822336L;
			Result.F_Allow_collapse_expand = true;
		}
		public static void Do_init_fields_not_simple(C_Paint_tree Result)
		{
			Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_local_bounds = C_Geometry.St_rect.New();
			Result.F_invalid_rect = C_Geometry.St_rect.New();
			Result.F_buffer = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			Result.F_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
			Result.F_clip_next = C_Geometry.St_rect.New();
			Result.F_pos_start = C_Geometry.St_point.New();
			Result.F_start_loc = C_Geometry.St_point.New();
			Result.F_start = C_Date_time.St_date_time.New();
			Result.F_Pan_position = C_Geometry.St_point.New();
			Result.F_prev_time = C_Date_time.St_date_time.New();
			Result.F_prev_pos = C_Geometry.St_point.New();
			Result.F_last_time = C_Date_time.St_date_time.New();
			Result.F_last_pos = C_Geometry.St_point.New();
			Result.F_want_move = C_Geometry.St_point.New();
			Result.F_all_nodes = new DynAObjHard(C_Paint_tree.St_tree_node.NoneObj_St_tree_node.hard_link);
			Result.F_root = new DynAInt();
			Result.F_free = new DynAInt();
			Result.F_Images = new DynAStr();
			// F_top_root is a standalone node created here, separate from the entries of
			// F_all_nodes.
			Result.F_top_root = C_Paint_tree.St_tree_node.New();
			Result.F_found_node = new DynAInt();
			Result.F_found_line = new DynAInt();
			Result.F_Icons = new DynAStr();
		}
		/// <summary>
		/// Like New, but it skips both field passes, which leaves reference fields null, and it
		/// marks the hard link IS_HARD_EXTERNAL. init_class_C_Paint_tree uses it to build the None
		/// and Dummy singletons without initialising their fields.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			C_Paint_tree Result;
			Result = new C_Paint_tree();
			Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		/// <summary>
		/// Creates a normal instance and hands it to owner through Owned_by before returning the
		/// same hard link.
		/// </summary>
		public static Ref_obj New_owned(Ref_obj owner)
		{
			AL4.Ref_obj Result;
			Result = C_Paint_tree.New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		/// <summary>
		/// Sets up the two shared placeholders. None gets a hard-link count of -1 and the NONE
		/// flag, and its writes are routed to Dummy. Both get Noneclass_C_Paint_tree as their
		/// method object, so calls on them do nothing or return zero. None must exist before Dummy
		/// can be attached to it.
		/// </summary>
		public static void init_class_C_Paint_tree()
		{
			C_Paint_tree.NoneObj_C_Paint_tree = (C_Paint_tree)C_Paint_tree.New_nofields().Obj;
			C_Paint_tree.NoneObj_C_Paint_tree.hard_link.Count = -1;
			C_Paint_tree.NoneObj_C_Paint_tree.Is_NONE_object = true;
			C_Paint_tree.DummyObj_C_Paint_tree = (C_Paint_tree)C_Paint_tree.New_nofields().Obj;
			C_Paint_tree.NoneObj_C_Paint_tree.write = C_Paint_tree.DummyObj_C_Paint_tree;
			C_Paint_tree.NoneObj_C_Paint_tree.DO = new Noneclass_C_Paint_tree(C_Paint_tree.NoneObj_C_Paint_tree);
			C_Paint_tree.DummyObj_C_Paint_tree.DO = new Noneclass_C_Paint_tree(C_Paint_tree.DummyObj_C_Paint_tree);
		}
		public static C_Paint_tree NoneObj_C_Paint_tree;
		public static C_Paint_tree DummyObj_C_Paint_tree;
		/// <summary>
		/// Returns the None instance of the base class C_Paint_lines, which places this type's
		/// placeholder one level below it.
		/// </summary>
		public override AL4.AL4_object NONE_base_obj()
		{
			AL4.AL4_object ret;
			ret = C_Paint_lines.NoneObj_C_Paint_lines;
			return ret;
		}
		/// <summary>
		/// Returns the shared typed placeholder; before init_class_C_Paint_tree runs,
		/// NoneObj_C_Paint_tree is null and this throws NullReferenceException.
		/// </summary>
		public override AL4.Ref_obj NONE_obj_instance()
		{
			AL4.Ref_obj ret;
			ret = C_Paint_tree.NoneObj_C_Paint_tree.hard_link;
			return ret;
		}

		public Methods_C_Paint_tree Do { get { return (Methods_C_Paint_tree)DO; } }
		/// <summary>
		/// Binds a fresh Methods_C_Paint_tree to this instance; init_class_C_Paint_tree later
		/// replaces it on the None and Dummy instances.
		/// </summary>
		public C_Paint_tree()
		{
			DO = new Methods_C_Paint_tree(this);
		}
		/// <summary>
		/// Runs once before the class is first used, filling DATA with a one-entry string table and
		/// setting First_localize_item_C_Paint_tree to 0.
		/// </summary>
		static C_Paint_tree()
		{
			First_localize_item_C_Paint_tree = 0;
			string[] DATA_Init = new string[1];
			DATA_Init[0] = "";
			C_Paint_tree.DATA = new FixAStr(DATA_Init);
		}

		/// <summary>
		/// One tree node: links to parent and children are numeric ids, f_Data_ holds a reference
		/// to any payload object, and the f_Cache_ fields sit beside the real state.
		/// </summary>
		public class St_tree_node : Structure_any
		{
			public long f_Parent;
			public string f_Text = "";
			public bool f_Hidden;
			public long f_Icon;
			public long f_State_icon;
			public DynAInt f_Child = new DynAInt();
			public long f_Color;
			public Ref_obj f_Data_;
			public bool f_Bold;
			public bool f_Italic;
			public bool f_Expanded;
			public bool f_Is_free;
			public bool f_Cache_v;
			public bool f_Cache_e;
			public long f_Cache_count;
			public static St_tree_node NoneObj_St_tree_node;
			public static St_tree_node DummyObj_St_tree_node;
			/// <summary>
			/// Copies every field. The child id array is cloned so the copy's list can change on
			/// its own. f_Data_ is first set to the None instance of the payload's type and then
			/// weakly assigned to the same payload object, so both nodes share one payload and the
			/// clone does not hold it hard.
			/// </summary>
			public override AL4.Ref_obj Clone()
			{
				C_Paint_tree.St_tree_node Result;
				Result = new C_Paint_tree.St_tree_node();
				// Both links of a node are IS_WEAK, unlike C_Paint_tree, whose hard link is
				// IS_HARD.
				Result.hard_link = new Ref_obj(Result, IS_WEAK);
				Result.weak_link = new Ref_obj(Result, IS_WEAK);
				Result.Write = Result;
				Result.f_Parent = this.f_Parent;
				Result.f_Text = this.f_Text;
				Result.f_Hidden = this.f_Hidden;
				Result.f_Icon = this.f_Icon;
				Result.f_State_icon = this.f_State_icon;
				Result.f_Child = (DynAInt)this.f_Child.Clone_array();
				Result.f_Color = this.f_Color;
				Result.f_Data_ = this.f_Data_.Obj.NONE_obj_instance();
				Object_assign_weak(ref Result.f_Data_, this.f_Data_.Obj);
				Result.f_Bold = this.f_Bold;
				Result.f_Italic = this.f_Italic;
				Result.f_Expanded = this.f_Expanded;
				Result.f_Is_free = this.f_Is_free;
				Result.f_Cache_v = this.f_Cache_v;
				Result.f_Cache_e = this.f_Cache_e;
				Result.f_Cache_count = this.f_Cache_count;
				return Result.hard_link;
			}
			public C_Paint_tree.St_tree_node Write { get { return (C_Paint_tree.St_tree_node)write; } set { write = value; }}
			public static Ref_obj New()
			{
				C_Paint_tree.St_tree_node Result;
				Result = new C_Paint_tree.St_tree_node();
				Result.hard_link = new Ref_obj(Result, IS_WEAK);
				Result.weak_link = new Ref_obj(Result, IS_WEAK);
				Result.Write = Result;
				C_Paint_tree.St_tree_node.Do_init_fields_simple(Result);
				C_Paint_tree.St_tree_node.Do_init_fields_not_simple(Result);
				return Result.hard_link;
			}
			public static void Do_init_fields_simple(C_Paint_tree.St_tree_node Result)
			{
				Result.f_Parent = 0;
				Result.f_Text = "";
				Result.f_Hidden = false;
				Result.f_Icon = 0;
				Result.f_State_icon = 0;
				Result.f_Color = 0;
				Result.f_Bold = false;
				Result.f_Italic = false;
				Result.f_Expanded = false;
				Result.f_Is_free = false;
				Result.f_Cache_v = false;
				Result.f_Cache_e = false;
				Result.f_Cache_count = 0;
			}
			public static void Do_init_fields_not_simple(C_Paint_tree.St_tree_node Result)
			{
				Result.f_Child = new DynAInt();
				// f_Data_ starts as the generic AL4_object None link rather than null, so Clone
				// can call f_Data_.Obj.NONE_obj_instance() on a fresh node.
				Result.f_Data_ = AL4.AL4_object.NoneObj_AL4_object.hard_link;
			}
			public static Ref_obj New_nofields()
			{
				C_Paint_tree.St_tree_node Result;
				Result = new C_Paint_tree.St_tree_node();
				Result.hard_link = new Ref_obj(Result, IS_WEAK);
				Result.weak_link = new Ref_obj(Result, IS_WEAK);
				Result.Write = Result;
				return Result.hard_link;
			}
			public static Ref_obj New_owned(Ref_obj owner)
			{
				AL4.Ref_obj Result;
				Result = C_Paint_tree.St_tree_node.New();
				Result.Obj.Owned_by(owner);
				return Result;
			}
			/// <summary>
			/// Same None and Dummy setup as the outer class, without swapping in a method object.
			/// </summary>
			public static void init_class_St_tree_node()
			{
				C_Paint_tree.St_tree_node.NoneObj_St_tree_node = (C_Paint_tree.St_tree_node)C_Paint_tree.St_tree_node.New_nofields().Obj;
				C_Paint_tree.St_tree_node.NoneObj_St_tree_node.hard_link.Count = -1;
				C_Paint_tree.St_tree_node.NoneObj_St_tree_node.Is_NONE_object = true;
				C_Paint_tree.St_tree_node.DummyObj_St_tree_node = (C_Paint_tree.St_tree_node)C_Paint_tree.St_tree_node.New_nofields().Obj;
				C_Paint_tree.St_tree_node.NoneObj_St_tree_node.write = C_Paint_tree.St_tree_node.DummyObj_St_tree_node;
			}
			/// <summary>
			/// Returns null, so this structure has no base-type placeholder above its own.
			/// </summary>
			public override AL4.AL4_object NONE_base_obj()
			{
				AL4.AL4_object ret;
				ret = null;
				return ret;
			}
			public override AL4.Ref_obj NONE_obj_instance()
			{
				AL4.Ref_obj ret;
				ret = C_Paint_tree.St_tree_node.NoneObj_St_tree_node.hard_link;
				return ret;
			}
		}
	}
	/// <summary>
	/// Method set for the None and Dummy trees. Every mutating call does nothing and every query
	/// returns 0 or the None node, so code holding an unset tree reference reads an empty tree
	/// instead of failing.
	/// </summary>
	public class Noneclass_C_Paint_tree : Methods_C_Paint_tree
	{
		public Noneclass_C_Paint_tree(C_Paint_tree obj_this) : base(obj_this) {}
		public override void Erase(){}
		public override void M_Clear(){}
		public override Ref_obj M_Node(long X_Id)
		{
			return C_Paint_tree.St_tree_node.NoneObj_St_tree_node.hard_link;
		}
		public override void M_reset_cache(long X_Id){}
		public override long M_Next_sibling(long X_Id)
		{
			return 0L;
		}
		public override long M_Prev_sibling(long X_Id)
		{
			return 0L;
		}
		public override void M_Collapse(long X_Id){}
		public override void M_Expand(long X_Id){}
		public override void M_Invalidate_all(){}
		public override long M_Count()
		{
			return 0L;
		}
		public override long M_Count_children(long X_Id, bool X_Visible_only, bool X_Expanded_only)
		{
			return 0L;
		}
		public override long M_Node_at_line(long X_Line)
		{
			return 0L;
		}
		public override long M_node_at_line1(long X_Line)
		{
			return 0L;
		}
		public override long M_Line_of(long X_Id)
		{
			return 0L;
		}
		public override long M_subnode_at_line(long X_Parent, long X_Rest)
		{
			return 0L;
		}
		public override long M_Level(long X_Id)
		{
			return 0L;
		}
		public override void M_Select(long X_Id){}
		public override void M_before_paint(){}
		public override void M_draw_node(double X_Y){}
		public override void M_mouse_down(){}
		public override void M_mouse_double_click(){}
		public override void M_Handle_key(Ref_obj X_Key){}
		public override long M_Current()
		{
			return 0L;
		}
	}
}
