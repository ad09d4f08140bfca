// C_Paint_turtle: a paint box drawn by a turtle command (a button picture): the data class, St_turtle_data and the turtle-command interpreter.
using System;
using System.Globalization;
using AL4;

namespace EvviTor {
	/// <summary>
	/// A paint box whose picture is a turtle command. The picture can be split into several button
	/// parts.
	/// </summary>
	public class C_Paint_turtle : C_Paintbox {
		public static int First_localize_item_C_Paint_turtle;
		public new C_Paint_turtle Write {
			get { return (C_Paint_turtle)write; }
			set { write = value; }
		}
		public static new Ref_obj New() {
			C_Paint_turtle Result = new C_Paint_turtle();
			Result.hard_link = new Ref_obj(Result, IS_HARD);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		/// <summary>
		/// C_Paintbox's initialiser runs first, so the inherited fields get their defaults before
		/// the turtle fields below.
		/// </summary>
		public static new void Do_init_fields_simple(C_Paint_turtle Result) {
			C_Paintbox.Do_init_fields_simple(Result);
			Result.F_Current = "";
			Result.F_Command = "";
			Result.F_like_button = false;
			Result.F_Border = 0;
			Result.F_Ink = 0xFF000000L;
			Result.F_Ink_disabled = 0xFF808080L;
			Result.F_Fill = 0xFF808080L;
			Result.F_Fill_disabled = 0xFFC0C0C0L;
			Result.F_Pen_width = 1.5;
		}
		/// <summary>
		/// Each object gets its own F_Subbuttons list.
		/// </summary>
		public static new void Do_init_fields_not_simple(C_Paint_turtle Result) {
			C_Paintbox.Do_init_fields_not_simple(Result);
			Result.F_Subbuttons = new DynAStr();
		}
		public static new Ref_obj New_nofields() {
			C_Paint_turtle Result = new C_Paint_turtle();
			Result.hard_link = new Ref_obj(Result, IS_HARD_EXTERNAL);
			Result.weak_link = new Ref_obj(Result, IS_WEAK);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		public static new Ref_obj New_owned(Ref_obj owner) {
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		public static C_Paint_turtle NoneObj_C_Paint_turtle;
		public static C_Paint_turtle DummyObj_C_Paint_turtle;
		/// <summary>
		/// Writes made through the NONE object's write land on the Dummy, so the shared NONE
		/// instance keeps its values. Both objects get Noneclass methods in place of the ones the
		/// constructor made.
		/// </summary>
		public static void init_class_C_Paint_turtle() {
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
		public DynAStr F_Subbuttons;
		public string F_Current;
		public string F_Command;
		public bool F_like_button;
		public long F_Border;
		public long F_Ink;
		public long F_Ink_disabled;
		public long F_Fill;
		public long F_Fill_disabled;
		public double F_Pen_width;
		public C_Paint_turtle() { DO = new Methods_C_Paint_turtle(this); }
		// A turtle button on X_Form: a paint box showing the picture X_Turtle_cmd, a button of one part named X_Alias
		// (M_Set_multi_button may split it into several parts later).
		public static Ref_obj M_New_paint_turtle_button(Ref_obj X_Form, string X_Alias, string X_Turtle_cmd) {
			// Result starts as the NONE button and is then replaced by a new object. The form is
			// held only by a weak link.
			Ref_obj Result = NoneObj_C_Paint_turtle.hard_link;
			AL4_object.Object_assign_hard(ref Result, New().Obj);
			AL4_object.Object_assign_weak(ref ((C_Paint_turtle)Result.Obj.write).F_Form_, X_Form.Obj);
			((C_Paint_turtle)Result.Obj.write).F_Alias = X_Alias;
			((C_Paint_turtle)Result.Obj.write).F_Command = X_Turtle_cmd;
			((C_Control)Result.Obj).Do.CONSTRUCT();
			((C_Paint_turtle)Result.Obj).Do.M_Set_multi_button(X_Alias);
			return Result;
		}
		// The turtle-command interpreter. Draws X_Cmd on X_Canvas within X_Data.f_Dest, through the canvas methods.
		// First a border of style f_Border (0 none, 1 flat, 2 raised, 3 sunken) around f_Dest, or around each of the
		// f_Buttons parts when f_Like_button; pressed (3), a button of several parts sinks only its part f_Current.
		// Then the picture: each part is a square of 100 x 100 units, the parts side by side, scaled to fit f_Dest and
		// centred in it. The turtle starts at the top-left corner heading down-right (45 degrees clockwise from east,
		// towards the centre of the first part), pen up. Commands (letters in any case; other characters are ignored):
		//   N (a number)  move N units forward, drawing if the pen is down; the step is measured along the heading's
		//                 major axis, so a diagonal step of N moves N units across and N units down (a grid turtle);
		//   D / U         pen down / pen up;
		//   L / R         turn left / right (anticlockwise / clockwise on the screen) by f_Angle degrees;
		//   B             turn back (180 degrees);
		//   (...)N        the group repeated N times (once without N).
		// Lines are drawn in f_Ink (f_Ink_disabled when f_Disabled), f_Pen_width wide; a line that comes back to where
		// the pen went down is a closed figure, filled with f_Fill (f_Fill_disabled).
		public static void M_Paint_turtle(Ref_obj X_Canvas, Ref_obj X_Data, string X_Cmd) {
			C_Canvas Canvas = (C_Canvas)X_Canvas.Obj;
			C_Canvas Canvas_write = (C_Canvas)X_Canvas.Obj.write;
			St_turtle_data Data = (St_turtle_data)X_Data.Obj;
			C_Geometry.St_rect Dest = (C_Geometry.St_rect)Data.f_Dest.Obj;
			double X0 = C_Geometry.M_Left(Data.f_Dest), Y0 = C_Geometry.M_Top(Data.f_Dest);
			// An f_Buttons of 0 or below counts as one part.
			long Parts = Data.f_Buttons > 1 ? Data.f_Buttons : 1;
			// Part_w is the width of one part: a Dest 300 wide with 3 buttons gives 100.
			double Part_w = Dest.f_Width / Parts;
			// Saved here and put back in the finally block, because the frame, the ink and the
			// fill all change the canvas's foreground, background, pen width and brush.
			long Fg = Canvas.F_Foreground, Bg = Canvas.F_Background;
			double Pen = Canvas.F_Pen_width;
			byte Brush = Canvas.F_Brush;
			try {
				if (Data.f_Border > 0) {
					// With f_Like_button each part gets its own frame; otherwise one frame covers
					// the whole of f_Dest.
					for (long Index = 0; Index < (Data.f_Like_button ? Parts : 1); Index++) {
						long Style = Data.f_Border;
						// Style 3 on a multi-part button sinks only part f_Current and draws the
						// others raised. A negative f_Current leaves every part sunken, and a
						// single part is always sunken.
						if (Style == 3 && Data.f_Buttons > 1 && Data.f_Current >= 0 && Index != Data.f_Current) Style = 2;
						M_turtle_frame(X_Canvas, X0 + Index * Part_w, Y0, Data.f_Like_button ? Part_w : Dest.f_Width, Dest.f_Height, Style, Fg, Bg);
					}
				}
				string Commands = M_expand_turtle(X_Cmd);
				// One unit is a hundredth of the smaller of part width and height, so the square
				// picture fits: a 100 x 40 part gives Scale 0.4.
				double Scale = Math.Min(Part_w, Dest.f_Height) / 100;
				// Centres the row of squares. Dest 300 x 40 with 3 parts and Scale 0.4 draws 120
				// wide, so Origin_x = X0 + 90 and Origin_y = Y0.
				double Origin_x = X0 + (Dest.f_Width - 100 * Parts * Scale) / 2, Origin_y = Y0 + (Dest.f_Height - 100 * Scale) / 2;
				long Fill = Data.f_Disabled ? Data.f_Fill_disabled : Data.f_Fill;
				Canvas_write.F_Foreground = Data.f_Disabled ? Data.f_Ink_disabled : Data.f_Ink;
				Canvas_write.F_Pen_width = Data.f_Pen_width;
				DynAReal Points_x = new DynAReal(), Points_y = new DynAReal();
				// The turtle position is kept in picture units from the first part's top-left
				// corner. Scale and Origin turn it into canvas points only when a point is
				// recorded.
				double Turtle_x = 0, Turtle_y = 0, Heading = 45;
				bool Down = false;
				// Runs one step past the end, where the command is U, so a line still down at the
				// end is drawn.
				for (int Index = 0; Index <= Commands.Length; Index++) {
					char Command = Index < Commands.Length ? char.ToUpperInvariant(Commands[Index]) : 'U'; // the end lifts the pen
					// A run of digits and dots is one number. A run double.Parse cannot read, such
					// as a lone '.', throws FormatException, and the finally block still restores
					// the canvas.
					if (char.IsDigit(Command) || Command == '.') {
						int End = Index;
						while (End < Commands.Length && (char.IsDigit(Commands[End]) || Commands[End] == '.')) End++;
						double Len = double.Parse(Commands.Substring(Index, End - Index), CultureInfo.InvariantCulture);
						// Minus one, because the loop increments Index.
						Index = End - 1;
						double Step_x = Math.Cos(Heading * Math.PI / 180), Step_y = Math.Sin(Heading * Math.PI / 180);
						// Dividing by the larger of |cos| and |sin| makes the major axis move
						// exactly Len. At 45 degrees, 10 moves 10 across and 10 down; at 30
						// degrees, 10 across and about 5.77 down.
						double Major = Math.Max(Math.Abs(Step_x), Math.Abs(Step_y));
						Turtle_x += Len * Step_x / Major;
						Turtle_y += Len * Step_y / Major;
						// Pen-up moves only move the turtle; with the pen down, each move adds the
						// end point of a segment.
						if (Down) { Points_x.Add(Origin_x + Turtle_x * Scale); Points_y.Add(Origin_y + Turtle_y * Scale); }
					}
					else if (Command == 'D' && !Down) {
						Down = true;
						Points_x.Clear(); Points_y.Clear();
						Points_x.Add(Origin_x + Turtle_x * Scale); Points_y.Add(Origin_y + Turtle_y * Scale);
					}
					else if (Command == 'U' && Down) {
						Down = false;
						M_turtle_path(X_Canvas, Points_x, Points_y, Fill);
					}
					else if (Command == 'L') Heading -= Data.f_Angle;
					else if (Command == 'R') Heading += Data.f_Angle;
					else if (Command == 'B') Heading += 180;
				}
			}
			finally {
				Canvas_write.F_Foreground = Fg;
				Canvas_write.F_Background = Bg;
				Canvas_write.F_Pen_width = Pen;
				Canvas_write.F_Brush = Brush;
			}
		}
		// X_Cmd with each group "(...)N" written out N times
		static string M_expand_turtle(string X_Cmd) {
			string Result = "";
			int Index = 0;
			while (Index < X_Cmd.Length) {
				// Text outside groups is copied unchanged, including a stray ')'.
				if (X_Cmd[Index] != '(') { Result += X_Cmd[Index]; Index++; continue; }
				// Close stops one past the ')' that matches this '(', counting nested groups on
				// the way.
				int Depth = 1, Close = Index + 1;
				while (Close < X_Cmd.Length && Depth > 0) {
					if (X_Cmd[Close] == '(') Depth++;
					else if (X_Cmd[Close] == ')') Depth--;
					Close++;
				}
				// Nested groups inside the body are expanded first.
				string Body = M_expand_turtle(X_Cmd.Substring(Index + 1, Close - Index - 2));
				int After_count = Close;
				while (After_count < X_Cmd.Length && char.IsDigit(X_Cmd[After_count])) After_count++;
				// Only digits count: '(R)2.5' repeats twice and leaves '.5' as a move. A count of
				// 0 drops the group; a count too large for long makes long.Parse throw
				// OverflowException.
				long Times = After_count > Close ? long.Parse(X_Cmd.Substring(Close, After_count - Close)) : 1;
				// The spaces keep the numbers of neighbouring copies apart: '(10)2' gives two
				// moves of 10, not one move of 1010.
				for (long Time = 0; Time < Times; Time++) Result += " " + Body + " ";
				Index = After_count;
			}
			return Result;
		}
		// one pen-down line of the turtle: a closed one is filled with X_Fill
		static void M_turtle_path(Ref_obj X_Canvas, DynAReal X_Px, DynAReal X_Py, long X_Fill) {
			int Last = X_Px.Count - 1;
			// A line is closed when it has at least four points and ends within 1e-6 of its start,
			// which allows for cos and sin rounding. Going out and straight back gives three
			// points and is drawn as lines. A single point draws nothing.
			if (Last >= 3 && Math.Abs(X_Px.get_real(Last) - X_Px.get_real(0)) < 1e-6 && Math.Abs(X_Py.get_real(Last) - X_Py.get_real(0)) < 1e-6) {
				DynAObjHard Points = new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
				// The last point repeats the first, so it is left out. The brush and background
				// set next are restored by M_Paint_turtle's finally block.
				for (int Index = 0; Index < Last; Index++) Points.Add(C_Geometry.M_Pt(X_Px.get_real(Index), X_Py.get_real(Index)));
				((C_Canvas)X_Canvas.Obj.write).F_Brush = 0;
				((C_Canvas)X_Canvas.Obj.write).F_Background = X_Fill;
				((C_Canvas)X_Canvas.Obj).Do.M_Poly(Points, true);
				Points.Clear();
			}
			else for (int Index = 0; Index < Last; Index++) M_turtle_line(X_Canvas, X_Px.get_real(Index), X_Py.get_real(Index), X_Px.get_real(Index + 1), X_Py.get_real(Index + 1));
		}
		// a button frame: style 1 flat (foreground), 2 raised (light top-left, dark bottom-right), 3 sunken (the reverse)
		static void M_turtle_frame(Ref_obj X_Canvas, double X_X, double X_Y, double X_W, double X_H, long X_Style, long X_Fg, long X_Bg) {
			// Light mixes the background with white; Dark mixes the background with the
			// foreground.
			long Light = C_Canvas.M_Mix(X_Bg, 0xFFFFFFFFL), Dark = C_Canvas.M_Mix(X_Bg, X_Fg);
			// Any style other than 2 or 3 draws all four sides in the foreground.
			long Top_left = X_Style == 2 ? Light : X_Style == 3 ? Dark : X_Fg;
			long Bottom_right = X_Style == 2 ? Dark : X_Style == 3 ? Light : X_Fg;
			// Inset by half of the 1-wide pen, so the lines stay inside the X_W x X_H box: X_X 0
			// and X_W 20 put the sides at 0.5 and 19.5.
			double Left = X_X + 0.5, Top = X_Y + 0.5, Right = X_X + X_W - 0.5, Bottom = X_Y + X_H - 0.5;
			((C_Canvas)X_Canvas.Obj.write).F_Pen_width = 1;
			((C_Canvas)X_Canvas.Obj.write).F_Foreground = Top_left;
			// Left and top take Top_left; right and bottom then take Bottom_right.
			M_turtle_line(X_Canvas, Left, Bottom, Left, Top);
			M_turtle_line(X_Canvas, Left, Top, Right, Top);
			((C_Canvas)X_Canvas.Obj.write).F_Foreground = Bottom_right;
			M_turtle_line(X_Canvas, Right, Top, Right, Bottom);
			M_turtle_line(X_Canvas, Right, Bottom, Left, Bottom);
		}
		static void M_turtle_line(Ref_obj X_Canvas, double X_X1, double X_Y1, double X_X2, double X_Y2) {
			((C_Canvas)X_Canvas.Obj).Do.M_Line(C_Geometry.M_Pt(X_X1, X_Y1), C_Geometry.M_Pt(X_X2, X_Y2));
		}
		/// <summary>
		/// The settings for one M_Paint_turtle call. Every number starts at 0, so f_Buttons 0 means
		/// one part and f_Angle 0 means no turning. f_Dest starts as a new rect.
		/// </summary>
		public class St_turtle_data : Structure_any {
			public double f_Angle;
			public Ref_obj f_Dest;
			public bool f_Disabled;
			public bool f_Like_button;
			public long f_Border;
			public long f_Ink;
			public long f_Ink_disabled;
			public long f_Fill;
			public long f_Fill_disabled;
			public long f_Buttons;
			public long f_Current;
			public double f_Pen_width;
			public static St_turtle_data NoneObj_St_turtle_data;
			public static St_turtle_data DummyObj_St_turtle_data;
			public override Ref_obj Clone() {
				St_turtle_data Result = new St_turtle_data();
				Result.hard_link = new Ref_obj(Result, IS_WEAK);
				Result.weak_link = new Ref_obj(Result, IS_WEAK);
				Result.Write = Result;
				Result.f_Angle = this.f_Angle;
				// f_Dest is cloned, so the copy has its own rect and does not share this one's.
				Result.f_Dest = ((Structure_any)this.f_Dest.Obj).Clone();
				Result.f_Disabled = this.f_Disabled;
				Result.f_Like_button = this.f_Like_button;
				Result.f_Border = this.f_Border;
				Result.f_Ink = this.f_Ink;
				Result.f_Ink_disabled = this.f_Ink_disabled;
				Result.f_Fill = this.f_Fill;
				Result.f_Fill_disabled = this.f_Fill_disabled;
				Result.f_Buttons = this.f_Buttons;
				Result.f_Current = this.f_Current;
				Result.f_Pen_width = this.f_Pen_width;
				return Result.hard_link;
			}
			public St_turtle_data Write {
				get { return (St_turtle_data)write; }
				set { write = value; }
			}
			public static Ref_obj New() {
				St_turtle_data Result = new St_turtle_data();
				Result.hard_link = new Ref_obj(Result, IS_WEAK);
				Result.weak_link = new Ref_obj(Result, IS_WEAK);
				Result.Write = Result;
				Do_init_fields_simple(Result);
				Do_init_fields_not_simple(Result);
				return Result.hard_link;
			}
			public static Ref_obj New_nofields() {
				St_turtle_data Result = new St_turtle_data();
				Result.hard_link = new Ref_obj(Result, IS_WEAK);
				Result.weak_link = new Ref_obj(Result, IS_WEAK);
				Result.Write = Result;
				return Result.hard_link;
			}
			public static void Do_init_fields_simple(St_turtle_data Result) {
				Result.f_Angle = 0;
				Result.f_Disabled = false;
				Result.f_Like_button = false;
				Result.f_Border = 0;
				Result.f_Ink = 0;
				Result.f_Ink_disabled = 0;
				Result.f_Fill = 0;
				Result.f_Fill_disabled = 0;
				Result.f_Buttons = 0;
				Result.f_Current = 0;
				Result.f_Pen_width = 0;
			}
			public static void Do_init_fields_not_simple(St_turtle_data Result) {
				Result.f_Dest = C_Geometry.St_rect.New();
			}
			public static void init_class_St_turtle_data() {
				NoneObj_St_turtle_data = (St_turtle_data)New_nofields().Obj;
				NoneObj_St_turtle_data.hard_link.Count = -1;
				NoneObj_St_turtle_data.Is_NONE_object = true;
				DummyObj_St_turtle_data = (St_turtle_data)New_nofields().Obj;
				NoneObj_St_turtle_data.write = DummyObj_St_turtle_data;
			}
			public override Ref_obj NONE_obj_instance() {
				return NoneObj_St_turtle_data.hard_link;
			}
		}
	}
}

