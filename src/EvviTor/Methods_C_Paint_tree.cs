// Methods_C_Paint_tree: a tree of St_tree_node shown as the lines of a C_Paint_lines (data class in C_Paint_tree.cs).
using System;
using AL4;

namespace EvviTor {
	// Node ids: a node is F_all_nodes[id - 1]; id 0 is the top root (F_top_root), whose children are F_root.
	// A node's line is its place in the list of the shown nodes: the not hidden, not free nodes whose ancestors are all
	// expanded, in tree order. Counts of shown lines below a node are cached in the node (f_Cache_v: valid, f_Cache_e:
	// counted with expanded-only); M_reset_cache(id) drops the caches of id and its ancestors after a change.
	// Line -> node lookups are remembered in F_Cache_line/F_Cache_node, and in F_found_line/F_found_node while
	// F_caching_nodes (during painting).
	public class Methods_C_Paint_tree : Methods_C_Paint_lines {
		public new C_Paint_tree THIS {
			get { return This_obj == null ? C_Paint_tree.NoneObj_C_Paint_tree : (C_Paint_tree)This_obj; }
		}
		public Methods_C_Paint_tree(C_Paint_tree obj_this) { This_obj = obj_this; }
		public Methods_C_Paint_tree() { }
		C_Paint_tree.St_tree_node node(long X_Id) {
			return (C_Paint_tree.St_tree_node)THIS.Do.M_Node(X_Id).Obj;
		}
		DynAInt children(long X_Id) {
			return X_Id == 0 ? THIS.F_root : node(X_Id).f_Child;
		}
		bool shown(long X_Id) {
			return !node(X_Id).f_Is_free && !node(X_Id).f_Hidden;
		}
		// shown lines below X_Id (its subtree when expanded)
		long lines_below(long X_Id) {
			// A closed node has no lines below it, whatever its children.
			return node(X_Id).f_Expanded ? THIS.Do.M_Count_children(X_Id, true, true) : 0;
		}
		bool has_children(long X_Id) {
			return children(X_Id).Count > 0;
		}
		void toggle(long X_Id) {
			if (node(X_Id).f_Expanded) THIS.Do.M_Collapse(X_Id);
			else THIS.Do.M_Expand(X_Id);
		}
		public virtual Ref_obj M_Node(long X_Id) {
			if (X_Id == 0) return THIS.F_top_root;
			return THIS.F_all_nodes.get_obj((int)X_Id - 1);
		}
		public virtual void M_reset_cache(long X_Id) {
			long Node_id = X_Id;
			while (Node_id > 0) {
				node(Node_id).Write.f_Cache_v = false;
				Node_id = node(Node_id).f_Parent;
			}
			((C_Paint_tree.St_tree_node)THIS.F_top_root.Obj.write).f_Cache_v = false;
			THIS.Write.F_Cache_node = -1;
			THIS.F_found_line.Clear();
			THIS.F_found_node.Clear();
		}
		public virtual long M_Next_sibling(long X_Id) {
			DynAInt Siblings = children(node(X_Id).f_Parent);
			int Index = Siblings.IndexOf(X_Id);
			return Index < 0 ? 0 : Siblings.get_int(Index + 1);
		}
		public virtual long M_Prev_sibling(long X_Id) {
			DynAInt Siblings = children(node(X_Id).f_Parent);
			int Index = Siblings.IndexOf(X_Id);
			return Index < 1 ? 0 : Siblings.get_int(Index - 1);
		}
		public virtual void M_Collapse(long X_Id) {
			node(X_Id).Write.f_Expanded = false;
			THIS.Do.M_reset_cache(X_Id);
			// Starts at the current node's parent, so only a strict descendant of X_Id counts.
			// That node is no longer shown, so the selection moves up to X_Id.
			for (long Ancestor = node(THIS.F_Current_node).f_Parent; Ancestor > 0; Ancestor = node(Ancestor).f_Parent)
				if (Ancestor == X_Id) { THIS.Do.M_Select(X_Id); break; }
			THIS.Do.M_Invalidate_all();
		}
		public virtual void M_Expand(long X_Id) {
			node(X_Id).Write.f_Expanded = true;
			THIS.Do.M_reset_cache(X_Id);
			THIS.Do.M_Invalidate_all();
		}
		public virtual long M_Count_children(long X_Id, bool X_Visible_only, bool X_Expanded_only) {
			C_Paint_tree.St_tree_node Node = node(X_Id);
			// Only visible-only counts are cached, and f_Cache_e records which expanded-only flag
			// the count was made with. A count made with the other flag is never reused.
			if (X_Visible_only && Node.f_Cache_v && Node.f_Cache_e == X_Expanded_only) return Node.f_Cache_count;
			long Result = 0;
			DynAInt Children = children(X_Id);
			for (int Index = 0; Index < Children.Count; Index++) {
				C_Paint_tree.St_tree_node Child = node(Children.get_int(Index));
				if (Child.f_Is_free || X_Visible_only && Child.f_Hidden) continue;
				Result++;
				if (!X_Expanded_only || Child.f_Expanded) Result += THIS.Do.M_Count_children(Children.get_int(Index), X_Visible_only, X_Expanded_only);
			}
			if (X_Visible_only) {
				Node.Write.f_Cache_v = true;
				Node.Write.f_Cache_e = X_Expanded_only;
				Node.Write.f_Cache_count = Result;
			}
			return Result;
		}
		// the node shown at line X_Line (0: none)
		public virtual long M_Node_at_line(long X_Line) {
			if (THIS.F_Cache_node >= 0 && THIS.F_Cache_line == X_Line) return THIS.F_Cache_node;
			int Index = THIS.F_found_line.IndexOf(X_Line);
			long Result = Index >= 0 ? THIS.F_found_node.get_int(Index) : THIS.Do.M_node_at_line1(X_Line);
			// Lookups are only remembered while painting. M_reset_cache clears these lists, so
			// they never outlive a change to the tree.
			if (Index < 0 && THIS.F_caching_nodes) {
				THIS.F_found_line.Add(X_Line);
				THIS.F_found_node.Add(Result);
			}
			THIS.Write.F_Cache_line = X_Line;
			THIS.Write.F_Cache_node = Result;
			return Result;
		}
		public virtual long M_node_at_line1(long X_Line) {
			return X_Line < 0 ? 0 : THIS.Do.M_subnode_at_line(0, X_Line);
		}
		// the line of node X_Id (-1 when not shown)
		public virtual long M_Line_of(long X_Id) {
			long Result = 0;
			for (long Node_id = X_Id; Node_id > 0; Node_id = node(Node_id).f_Parent) {
				long Parent = node(Node_id).f_Parent;
				// A hidden or free node, or a closed ancestor, on the way up makes the node not
				// shown.
				if (!shown(Node_id) || Parent > 0 && !node(Parent).f_Expanded) return -1;
				DynAInt Siblings = children(Parent);
				for (int Index = 0; Index < Siblings.Count && Siblings.get_int(Index) != Node_id; Index++)
					if (shown(Siblings.get_int(Index))) Result += 1 + lines_below(Siblings.get_int(Index));
				if (Parent > 0) Result++;
			}
			return X_Id > 0 ? Result : -1;
		}
		// the node at line X_Rest of the lines below X_Parent (0: none)
		public virtual long M_subnode_at_line(long X_Parent, long X_Rest) {
			long Rest = X_Rest;
			DynAInt Children = children(X_Parent);
			for (int Index = 0; Index < Children.Count; Index++) {
				long Child = Children.get_int(Index);
				if (!shown(Child)) continue;
				// Rest counts lines left to skip. Each child takes one line for itself, then
				// lines_below for its open subtree, which is searched by recursion.
				if (Rest == 0) return Child;
				Rest--;
				long Lines = lines_below(Child);
				if (Rest < Lines) return THIS.Do.M_subnode_at_line(Child, Rest);
				Rest -= Lines;
			}
			return 0;
		}
		// 0 for the nodes of the top level
		public virtual long M_Level(long X_Id) {
			long Result = 0;
			for (long Ancestor = node(X_Id).f_Parent; Ancestor > 0; Ancestor = node(Ancestor).f_Parent) Result++;
			return Result;
		}
		public virtual void M_Select(long X_Id) {
			THIS.Write.F_Selected = X_Id;
			THIS.Write.F_Current_node = X_Id;
			long Line = THIS.Do.M_Line_of(X_Id);
			THIS.Do.M_Set_current_line(Line);
			if (Line >= 0 && Line < THIS.Do.M_Top_line()) THIS.Do.M_Set_top_line(Line);
			else if (Line >= THIS.Do.M_Top_line() + THIS.Do.M_Lines_visible()) THIS.Do.M_Set_top_line(C_Sorting.M_Max1(Line - THIS.Do.M_Lines_visible() + 1, 0));
			THIS.Do.M_Invalidate_all();
		}
		// draws the node of the line at X_Y (canvas coordinates): expander box, text; the selected one on F_Fill
		public virtual void M_draw_node(double X_Y) {
			double Height = THIS.F_Line_height;
			// X_Y is a whole number of line heights from the top line; rounding absorbs the
			// floating point error of the division.
			long Id = THIS.Do.M_Node_at_line(THIS.Do.M_Top_line() + (long)Math.Round(AL4_system.Safe_div(X_Y, Height)));
			if (Id <= 0) return;
			C_Paint_tree.St_tree_node Node = node(Id);
			Ref_obj Canvas_ref = THIS.F_Canvas;
			C_Canvas Canvas = (C_Canvas)Canvas_ref.Obj;
			C_Canvas Canvas_write = (C_Canvas)Canvas_ref.Obj.write;
			Ref_obj Vis = THIS.Do.M_Visible_area();
			// Level times line height, shifted by the horizontal scroll. The first Height of width
			// holds the expander box, and the text starts after it.
			double Indent = THIS.Do.M_Level(Id) * Height - C_Geometry.M_Left(Vis);
			long Fg = Canvas.F_Foreground, Bg = Canvas.F_Background;
			C_Font Font = (C_Font)Canvas.F_Font.Obj.write;
			bool Bold = Font.F_Bold, Italic = Font.F_Italic;
			try {
				Ref_obj Rect = C_Geometry.St_rect.New();
				if (Id == THIS.F_Selected) {
					Canvas_write.F_Background = THIS.F_Fill;
					Canvas_write.F_Foreground = THIS.F_Fill;
					((C_Geometry.St_rect)Rect.Obj.write).f_Loc = C_Geometry.M_Pt(0, X_Y);
					((C_Geometry.St_rect)Rect.Obj.write).f_Width = ((C_Geometry.St_rect)Vis.Obj).f_Width;
					((C_Geometry.St_rect)Rect.Obj.write).f_Height = Height;
					Canvas.Do.M_Rect(Rect);
				}
				if (THIS.F_Allow_collapse_expand && has_children(Id)) {
					Canvas_write.F_Background = THIS.F_State_fill;
					Canvas_write.F_Foreground = THIS.F_State_ink;
					((C_Geometry.St_rect)Rect.Obj.write).f_Loc = C_Geometry.M_Pt(Indent + Height / 4, X_Y + Height / 4);
					((C_Geometry.St_rect)Rect.Obj.write).f_Width = Height / 2;
					((C_Geometry.St_rect)Rect.Obj.write).f_Height = Height / 2;
					Canvas.Do.M_Rect(Rect);
					Canvas.Do.M_Line(C_Geometry.M_Pt(Indent + Height * 3 / 8, X_Y + Height / 2), C_Geometry.M_Pt(Indent + Height * 5 / 8, X_Y + Height / 2));
					// The minus sign is always drawn; the vertical bar that makes it a plus only
					// when the node is closed.
					if (!Node.f_Expanded) Canvas.Do.M_Line(C_Geometry.M_Pt(Indent + Height / 2, X_Y + Height * 3 / 8), C_Geometry.M_Pt(Indent + Height / 2, X_Y + Height * 5 / 8));
				}
				Canvas_write.F_Background = Bg;
				Canvas_write.F_Foreground = Id == THIS.F_Selected ? THIS.F_Ink : Node.f_Color != 0 ? Node.f_Color : Fg;
				Font.F_Bold = Node.f_Bold;
				Font.F_Italic = Node.f_Italic;
				Canvas.Do.M_Text(C_Geometry.M_Pt(Indent + Height, X_Y), Node.f_Text);
			}
			finally {
				Canvas_write.F_Foreground = Fg;
				Canvas_write.F_Background = Bg;
				Font.F_Bold = Bold;
				Font.F_Italic = Italic;
			}
		}
		public override void M_Clear() {
			THIS.F_all_nodes.Clear();
			THIS.F_root.Clear();
			THIS.F_free.Clear();
			THIS.Write.F_Selected = 0;
			THIS.Write.F_Current_node = 0;
			THIS.Write.F_current_line = -1;
			THIS.Do.M_Invalidate_all();
			base.M_Clear();
		}
		// drops every cache and brings the lines count up to date
		public override void M_Invalidate_all() {
			for (int Index = 0; Index < THIS.F_all_nodes.Count; Index++) ((C_Paint_tree.St_tree_node)THIS.F_all_nodes.get_obj(Index).Obj.write).f_Cache_v = false;
			THIS.Do.M_reset_cache(0);
			if (THIS.F_Lines_count != THIS.Do.M_Count()) THIS.Do.M_Set_lines_count(THIS.Do.M_Count());
			base.M_Invalidate_all();
		}
		public override long M_Count() {
			return THIS.Do.M_Count_children(0, true, true);
		}
		// the line of the current node
		public override long M_Current() {
			return THIS.Do.M_Line_of(THIS.F_Current_node);
		}
		// clears the invalid area and draws the shown nodes of the visible lines
		public override void M_before_paint() {
			base.M_before_paint();
			C_Canvas Canvas = (C_Canvas)THIS.F_Canvas.Obj;
			C_Canvas Canvas_write = (C_Canvas)THIS.F_Canvas.Obj.write;
			C_Form Form = (C_Form)THIS.F_Form_.Obj;
			Canvas_write.F_Background = THIS.F_Custom_background ? THIS.F_Background : Form.F_Custom_colors ? Form.F_Custom_background : C_Canvas.M_System_color(20);
			// The outline colour equals the fill, so the invalid area is cleared to one solid
			// colour.
			Canvas_write.F_Foreground = Canvas.F_Background;
			Canvas.Do.M_Rect(THIS.Do.M_Invalid_rect());
			Canvas_write.F_Foreground = Form.F_Custom_colors ? Form.F_Custom_foreground : C_Canvas.M_System_color(21);
			((C_Font)Canvas.F_Font.Obj.write).F_Face = THIS.Do.M_Get_font_face();
			((C_Font)Canvas.F_Font.Obj.write).F_Size = THIS.Do.M_Get_font_size();
			THIS.Write.F_caching_nodes = true;
			try {
				long Top = THIS.Do.M_Top_line();
				// The line at Top + M_Lines_visible is also drawn, which covers a partly visible
				// last line; M_Count bounds the loop.
				for (long Line = Top; Line <= Top + THIS.Do.M_Lines_visible() && Line < THIS.Do.M_Count(); Line++)
					THIS.Do.M_draw_node((Line - Top) * THIS.F_Line_height);
			}
			finally {
				THIS.Write.F_caching_nodes = false;
			}
		}
		// a click on the expander box opens or closes the node; any click selects it
		public override void M_mouse_down() {
			base.M_mouse_down();
			Ref_obj Mouse = THIS.Do.M_mouse();
			long Id = THIS.Do.M_Node_at_line(THIS.Do.M_Line_at(((C_Geometry.St_point)Mouse.Obj).f_Y));
			if (Id <= 0) return;
			double Height = THIS.F_Line_height;
			double Offset = ((C_Geometry.St_point)Mouse.Obj).f_X + C_Geometry.M_Left(THIS.Do.M_Visible_area()) - THIS.Do.M_Level(Id) * Height;
			// Offset is measured from the node's indent: [0, Height) is the expander box, Height
			// and beyond is the text. The double click handler toggles only on the text, so one
			// click never toggles twice.
			THIS.Write.F_click_at_node = Offset >= Height;
			if (Offset >= 0 && Offset < Height && THIS.F_Allow_collapse_expand && has_children(Id)) toggle(Id);
			THIS.Do.M_Select(Id);
		}
		// a double click on a node opens or closes it
		public override void M_mouse_double_click() {
			base.M_mouse_double_click();
			if (THIS.F_click_at_node && THIS.F_Current_node > 0 && THIS.F_Allow_collapse_expand && has_children(THIS.F_Current_node)) toggle(THIS.F_Current_node);
		}
		// Left: close, or go to the parent; Backspace: go to the parent; Right: open, or go to the first child;
		// Space, Enter: open/close; Up, Down, Home, End, Page up/down move along the lines.
		public override void M_Handle_key(Ref_obj X_Key) {
			long Key = ((C_Form.St_key_info)X_Key.Obj).f_Special;
			long Id = THIS.F_Current_node;
			bool Openable = Id > 0 && THIS.F_Allow_collapse_expand && has_children(Id);
			if (Key == 37 && Openable && node(Id).f_Expanded) THIS.Do.M_Collapse(Id);
			else if (Key == 37 || Key == 8) { if (node(Id).f_Parent > 0) THIS.Do.M_Select(node(Id).f_Parent); }
			else if (Key == 39 && Openable && !node(Id).f_Expanded) THIS.Do.M_Expand(Id);
			else if (Key == 39) { if (lines_below(Id) > 0) THIS.Do.M_Select(THIS.Do.M_Node_at_line(THIS.Do.M_Line_of(Id) + 1)); }
			else if (Key == 32 || Key == 13) { if (Openable) toggle(Id); }
			else {
				// The base class moves along F_current_line, so it is set to the current node's
				// line first and mapped back to a node afterwards.
				THIS.Write.F_current_line = THIS.Do.M_Line_of(Id);
				base.M_Handle_key(X_Key);
				long Node_id = THIS.Do.M_Node_at_line(THIS.F_current_line);
				if (Node_id > 0 && Node_id != Id) THIS.Do.M_Select(Node_id);
			}
		}
	}
}
