// SCAFFOLD (temporary declarations, to be replaced by the real classes of this area)
using System;
using AL4;

namespace EvviTor {
	public class C_Paint_turtle : C_Paintbox {
		public static new int First_localize_item_C_Paint_turtle;
		public new C_Paint_turtle Write {
			get { return (C_Paint_turtle)write; }
			set { write = value; }
		}
		public static new Ref_obj New() {
			C_Paint_turtle Result = new C_Paint_turtle();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static new void Do_init_fields_simple(C_Paint_turtle Result) {
			C_Paintbox.Do_init_fields_simple(Result);
		}
		public static new void Do_init_fields_not_simple(C_Paint_turtle Result) {
			C_Paintbox.Do_init_fields_not_simple(Result);
		}
		public static new Ref_obj New_nofields() {
			C_Paint_turtle Result = new C_Paint_turtle();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		public static new Ref_obj New_owned(Ref_obj owner) {
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		public static new C_Paint_turtle NoneObj_C_Paint_turtle;
		public static new C_Paint_turtle DummyObj_C_Paint_turtle;
		public static new void init_class_C_Paint_turtle() {
			NoneObj_C_Paint_turtle = (C_Paint_turtle)New_nofields().Obj;
			NoneObj_C_Paint_turtle.hard_link.Count = -1;
			NoneObj_C_Paint_turtle.Is_NONE_object = true;
			DummyObj_C_Paint_turtle = (C_Paint_turtle)New_nofields().Obj;
			NoneObj_C_Paint_turtle.write = DummyObj_C_Paint_turtle;
			NoneObj_C_Paint_turtle.DO = new Noneclass_C_Paint_turtle(NoneObj_C_Paint_turtle);
			DummyObj_C_Paint_turtle.DO = new Noneclass_C_Paint_turtle(DummyObj_C_Paint_turtle);
		}
		public override AL4_object NONE_base_obj() {
			return C_Paintbox.NoneObj_C_Paintbox;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Paint_turtle.hard_link;
		}
		public new Methods_C_Paint_turtle Do {
			get { return (Methods_C_Paint_turtle)DO; }
		}
		public static new FixAStr DATA = new FixAStr(new string[]{""});
		public C_Paint_turtle() { DO = new Methods_C_Paint_turtle(this); }
	}
	public class Methods_C_Paint_tree : Methods_C_Paint_lines {
		public new C_Paint_tree THIS {
			get { return This_obj == null ? C_Paint_tree.NoneObj_C_Paint_tree : (C_Paint_tree)This_obj; }
		}
		public Methods_C_Paint_tree(C_Paint_tree obj_this) { This_obj = obj_this; }
		public Methods_C_Paint_tree() { }
		public virtual Ref_obj M_Node(long X_Id) { throw new NotImplementedException(); }
		public virtual void M_reset_cache(long X_Id) { throw new NotImplementedException(); }
		public virtual long M_Next_sibling(long X_Id) { throw new NotImplementedException(); }
		public virtual long M_Prev_sibling(long X_Id) { throw new NotImplementedException(); }
		public virtual void M_Collapse(long X_Id) { throw new NotImplementedException(); }
		public virtual void M_Expand(long X_Id) { throw new NotImplementedException(); }
		public virtual long M_Count_children(long X_Id, bool X_Visible_only, bool X_Expanded_only) { throw new NotImplementedException(); }
		public virtual long M_Node_at_line(long X_Line) { throw new NotImplementedException(); }
		public virtual long M_node_at_line1(long X_Line) { throw new NotImplementedException(); }
		public virtual long M_Line_of(long X_Id) { throw new NotImplementedException(); }
		public virtual long M_subnode_at_line(long X_Parent, long X_Rest) { throw new NotImplementedException(); }
		public virtual long M_Level(long X_Id) { throw new NotImplementedException(); }
		public virtual void M_Select(long X_Id) { throw new NotImplementedException(); }
		public virtual void M_draw_node(double X_Y) { throw new NotImplementedException(); }
	}
}
