// AL4 Windows Forms back end: columns, controls, timers, dialogs and fonts of the AL4 forms (part 2 of AL4Form).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvviTor;

namespace AL4 {
	public partial class AL4Form {
		/// <summary>
		/// The controls hidden through Do_Set_hidden. Do_Get_hidden reads this set, not Visible,
		/// because Visible also reads false while a parent column or the form is not shown.
		/// Do_Destroy_control removes a control from it before disposing it.
		/// </summary>
		static HashSet<Control> hidden_controls = new HashSet<Control>();

		// ---------------------------------------------------------------- columns
		public static void Do_Set_form_current_column_handle(int X_H, int X_Col) {
			// An unknown form or column handle gives null here, and then the current column stays
			// as it was.
			AL4Form F = Form_at(X_H);
			AL4Column C = Column_at(X_Col);
			if (F != null && C != null) F.Current_column = C;
		}
		// X_Width is the width of a LEFT/RIGHT/CENTER column and the height of a TOP/BOTTOM one (0: default)
		public static long Do_Create_column(int X_F, byte X_Layout, double X_Width, double X_Label_w, int X_Nested_in) {
			AL4Form F = Form_at(X_F);
			if (F == null) return 0;
			// The new column is a child of the form, and C_Form.M_Do_adjust_columns sets its
			// bounds later; only its height or fixed width is set here.
			AL4Column C = new AL4Column();
			C.Column_layout = X_Layout;
			C.Nested_in = X_Nested_in;
			C.Label_width = Points(X_Label_w);
			C.AutoScroll = forms_autoscroll;
			C.Margin = new Padding(Points(4));
			// Layouts 3 and 4 are TOP and BOTTOM, so X_Width is their height. With 0, the height
			// is one line of the form's font plus Points(12).
			if (X_Layout == 3 || X_Layout == 4)
				C.Height = X_Width > 0 ? Points(X_Width) : F.Font.Height + Points(12);
			else if (X_Width > 0) {
				// A positive width for a LEFT, RIGHT or CENTER column is kept in Fixed_width for
				// the layout. With 0, the column keeps its default width.
				C.Fixed_width = Points(X_Width);
				C.Width = C.Fixed_width;
			}
			F.Controls.Add(C);
			// The new column becomes current, so the controls that Add_control creates next go
			// into it.
			F.Current_column = C;
			// A click or mouse event on the column's own background reaches the form with the NONE
			// control as sender, because Tag_ref stops its walk at an AL4Column.
			F.Wire_background(C);
			return New_descriptor(C);
		}
		public static void Do_adjust_form_columns(int X_H) {
			AL4Form F = Form_at(X_H);
			// Resizes can arrive before the AL4 form object exists or after disposal; both cases
			// are skipped here.
			if (F == null || F.Form_obj == null || F.IsDisposed) return;
			Size s = F.ClientSize;
			// The client size is passed as it stands, without a Pixels conversion.
			C_Form.M_Do_adjust_columns(F.AL4Object, s.Width, s.Height);
		}
		// places the controls of the column by the AL4 layout of its form
		public static void Adjust_control_location(AL4Column X_C) {
			AL4Form F = X_C == null ? null : X_C.Parent as AL4Form;
			if (F == null || F.Form_obj == null) return;
			// Arranged_width is recorded before the layout runs. AL4Column.Check_arrangement
			// compares later inner widths against it, so a scroll bar that appears or disappears
			// schedules another pass. While it is still -1, Check_arrangement does nothing.
			X_C.Arranged_width = X_C.Inner_width;
			C_Form.M_Do_adjust_controls(F.AL4Object, Handle_of(X_C));
		}
		public static void Do_Set_column_alias(int X_C, string X_Alias) {
			AL4Column C = Column_at(X_C);
			if (C != null) C.Alias = X_Alias;
		}
		// the column holding control X_Ctrl
		static AL4Column Parent_column(long X_Ctrl) {
			Control c = Control_at(X_Ctrl);
			return c == null ? null : c.Parent as AL4Column;
		}
		public static string Parent_column_alias(Ref_obj X_C) {
			// A control placed directly on the form has no parent column, so its alias reads as
			// "".
			AL4Column col = Parent_column(((C_Control)X_C.Obj).F_Handle);
			return col == null ? "" : col.Alias;
		}
		public static double Do_Get_column_width(int X_C) {
			AL4Column C = Column_at(X_C);
			// Inner_width leaves out a vertical scroll bar that covers the client area, so this is
			// the width the controls can actually use.
			return C == null ? 0 : Pixels(C.Inner_width);
		}
		public static double Do_Get_column_height(int X_C) {
			AL4Column C = Column_at(X_C);
			return C == null ? 0 : Pixels(C.ClientSize.Height);
		}
		public static bool Do_Get_column_visible(int X_C) {
			AL4Column C = Column_at(X_C);
			// For an unknown handle, "visible" is false and "hidden" is true: both getters report
			// the column as not shown.
			return C != null && !C.Hidden;
		}
		public static bool Do_Get_column_hidden(int X_C) {
			AL4Column C = Column_at(X_C);
			return C == null || C.Hidden;
		}
		public static void Do_Set_column_visible(int X_C, bool X_V) {
			AL4Column C = Column_at(X_C);
			if (C == null) return;
			// Hidden is kept apart from Visible because Visible reads false while the form itself
			// is not shown.
			C.Hidden = !X_V;
			C.Visible = X_V;
		}
		public static bool Do_Get_parent_column_visible(int X_Ctrl) {
			AL4Column col = Parent_column(X_Ctrl);
			return col != null && !col.Hidden;
		}
		public static double Do_Get_parent_column_left(int X_Ctrl) {
			AL4Column col = Parent_column(X_Ctrl);
			return col == null ? 0 : Pixels(col.Left);
		}
		public static double Do_Get_parent_column_top(int X_Ctrl) {
			AL4Column col = Parent_column(X_Ctrl);
			return col == null ? 0 : Pixels(col.Top);
		}

		// ---------------------------------------------------------------- controls
		// a new control goes into the current column of the form; its Tag is the AL4 control (hard link)
		static long Add_control(int X_F, Ref_obj X_R, Control X_C) {
			AL4Form F = Form_at(X_F);
			// The Tag is set first, so Tag_ref finds the AL4 control for every event once the
			// control is wired.
			X_C.Tag = X_R;
			int h = New_descriptor(X_C);
			// Without a form, the control still gets a handle, but it is in no container and no
			// events are wired to it.
			if (F == null) return h;
			AL4Column col = F.Current_column;
			if (col != null) {
				col.Controls.Add(X_C);
				// Child_controls keeps the column's own controls in the order they were created.
				col.Child_controls.Add(X_C);
			}
			else F.Controls.Add(X_C);
			F.Wire(X_C);
			// For a column with auto_arrange, every new control triggers a full layout pass of
			// that column.
			if (col != null && col.auto_arrange) Adjust_control_location(col);
			return h;
		}
		public static long Do_Create_label(int X_F, Ref_obj X_L) {
			Label l = new Label();
			l.AutoSize = false;
			long h = Add_control(X_F, X_L, l);
			// The height is taken after the label is added, so PreferredHeight uses the font it
			// inherits from its column or form.
			l.Height = l.PreferredHeight;
			return h;
		}
		public static long Do_Create_button(int X_F, Ref_obj X_B) {
			Button b = new Button();
			b.UseVisualStyleBackColor = true;
			b.AutoSize = true;
			return Add_control(X_F, X_B, b);
		}
		public static long Do_Create_checkbox(int X_F, Ref_obj X_C) {
			CheckBox c = new CheckBox();
			return Add_control(X_F, X_C, c);
		}
		public static long Do_Create_edit(int X_F, Ref_obj X_E, string X_Password, bool X_Read) {
			TextBox t = new TextBox();
			// Only the first character of X_Password is used as the mask; "" leaves a plain edit.
			if (X_Password != "") t.PasswordChar = X_Password[0];
			t.ReadOnly = X_Read;
			return Add_control(X_F, X_E, t);
		}
		public static long Do_Create_memo(int X_F, Ref_obj X_M, bool X_Read, bool X_No_h, bool X_No_v) {
			TextBox t = new TextBox();
			t.Multiline = true;
			t.ReadOnly = X_Read;
			t.WordWrap = X_No_h;
			// X_No_h makes lines wrap and removes the horizontal bar. For example, X_No_h true and
			// X_No_v false give ScrollBars.Vertical.
			t.ScrollBars = X_No_h ? (X_No_v ? ScrollBars.None : ScrollBars.Vertical) : (X_No_v ? ScrollBars.Horizontal : ScrollBars.Both);
			return Add_control(X_F, X_M, t);
		}
		public static long Do_Create_listbox(int X_F, Ref_obj X_L, bool X_Multi) {
			ListBox l = new ListBox();
			// Without IntegralHeight, the list keeps the exact height the layout gives it instead
			// of rounding to whole items.
			l.IntegralHeight = false;
			l.SelectionMode = X_Multi ? SelectionMode.MultiExtended : SelectionMode.One;
			return Add_control(X_F, X_L, l);
		}
		public static long Do_Create_combo(int X_F, Ref_obj X_C) {
			ComboBox c = new ComboBox();
			// With DropDownList, the text can only be one of the items; Do_Set_control_caption
			// therefore selects by text for this style.
			c.DropDownStyle = ComboBoxStyle.DropDownList;
			return Add_control(X_F, X_C, c);
		}
		public static long Do_Create_datepicker(int X_F, Ref_obj X_D) {
			return Add_control(X_F, X_D, new DateTimePicker());
		}
		public static long Do_Create_progress_bar(int X_F, Ref_obj X_P) {
			return Add_control(X_F, X_P, new ProgressBar());
		}
		public static long Do_Create_paint_box(long X_F, Ref_obj X_P, bool X_V, bool X_H, bool X_Focus, bool X_Buffered) {
			return Add_control((int)X_F, X_P, new Paint_box(X_V, X_H, X_Focus, X_Buffered));
		}
		public static void Do_Destroy_control(int X_F, int X_C) {
			object o = At(X_C);
			if (o == null) return;
			// The slot is cleared first, so a second call with the same handle finds null and
			// returns at once.
			All_descriptors[X_C] = null;
			Control c = o as Control;
			Timer t = o as Timer;
			if (c != null) {
				AL4Column col = c.Parent as AL4Column;
				// The control leaves its column's list and the hidden set before it is disposed,
				// so neither keeps a disposed control.
				if (col != null) col.Child_controls.Remove(c);
				hidden_controls.Remove(c);
				if (c.Parent != null) c.Parent.Controls.Remove(c);
				c.Dispose();
			}
			else if (t != null) {
				t.Stop();
				// A timer does not record its form, so every form's Timers list is searched for
				// it.
				foreach (AL4Form F in All_descriptors.OfType<AL4Form>()) F.Timers.Remove(t);
				t.Dispose();
			}
			else if (o is IDisposable) ((IDisposable)o).Dispose();
		}
		static Ref_obj Tag_ref(Control X_C) {
			// The walk goes up through parents until it reaches a column or the form, so an inner
			// part of a composite control reports the AL4 control that owns it. Backgrounds of
			// columns and forms give null.
			for (Control c = X_C; c != null && !(c is AL4Column) && !(c is AL4Form); c = c.Parent)
				if (c.Tag is Ref_obj) return (Ref_obj)c.Tag;
			return null;
		}
		public static Ref_obj Do_Obtain_active_control(int X_H) {
			AL4Form F = Form_at(X_H);
			Ref_obj r = F == null ? None_control : F.Key_sender();
			// The caller receives a counted hard reference, even when the NONE control is returned
			// for an unknown form.
			r.Ref_inc_hard();
			return r;
		}
		public static void Do_Activate_control(int X_H, int X_C) {
			AL4Form F = Form_at(X_H);
			Control c = Control_at(X_C);
			if (F == null || c == null) return;
			// A control that cannot take focus is still made the form's active control, if the
			// form contains it.
			if (c.CanFocus) c.Focus();
			else if (F.Contains(c)) F.ActiveControl = c;
		}
		public static double Do_Get_control_left(int X_C) {
			Control c = Control_at(X_C);
			return c == null ? 0 : Pixels(c.Left);
		}
		public static double Do_Get_control_top(int X_C) {
			Control c = Control_at(X_C);
			return c == null ? 0 : Pixels(c.Top);
		}
		public static void Do_Set_control_pos(int X_C, double X_X, double X_Y) {
			Control c = Control_at(X_C);
			if (c != null) c.Location = new Point(Points(X_X), Points(X_Y));
		}
		public static double Do_Get_control_width(int X_C) {
			Control c = Control_at(X_C);
			return c == null ? 0 : Pixels(c.Width);
		}
		public static double Do_Get_control_height(int X_C) {
			Control c = Control_at(X_C);
			return c == null ? 0 : Pixels(c.Height);
		}
		public static double Do_Get_control_client_width(int X_C) {
			Control c = Control_at(X_C);
			return c == null ? 0 : Pixels(c.ClientSize.Width);
		}
		public static double Do_Get_control_client_height(int X_C) {
			Control c = Control_at(X_C);
			return c == null ? 0 : Pixels(c.ClientSize.Height);
		}
		public static double Do_Get_label_desired_width(int X_C) {
			Control c = Control_at(X_C);
			return c == null ? 0 : Pixels(c.PreferredSize.Width);
		}
		// a size not above 0 keeps that side
		public static void Do_Set_control_size(int X_C, double X_W, double X_H) {
			Control c = Control_at(X_C);
			if (c == null) return;
			// For example, Do_Set_control_size(c, 0, 20) keeps the width and sets the height to
			// Points(20).
			c.Size = new Size(X_W > 0 ? Points(X_W) : c.Width, X_H > 0 ? Points(X_H) : c.Height);
		}
		public static void Do_Set_control_caption(int X_C, string X_Text) {
			Control c = Control_at(X_C);
			ComboBox cb = c as ComboBox;
			// For a drop-down list, the caption selects the item with exactly that text.
			// FindStringExact gives -1 when there is none, which clears the selection.
			if (cb != null && cb.DropDownStyle == ComboBoxStyle.DropDownList) cb.SelectedIndex = cb.FindStringExact(X_Text);
			else if (c != null) c.Text = X_Text;
			// buttons and check boxes are autosized (C_AL4_form.M_Is_autosized_control): their text sets their width
			if (c is Button || c is CheckBox) c.Size = c.PreferredSize;
		}
		public static string Do_Get_control_caption(int X_C) {
			Control c = Control_at(X_C);
			return c == null ? "" : c.Text;
		}
		public static bool Do_Get_disabled(int X_C) {
			Control c = Control_at(X_C);
			return c != null && !c.Enabled;
		}
		public static void Do_Set_disabled(int X_C, bool X_D) {
			Control c = Control_at(X_C);
			if (c != null) c.Enabled = !X_D;
		}
		public static bool Do_Get_hidden(int X_C) {
			Control c = Control_at(X_C);
			// An unknown handle counts as hidden.
			return c == null || hidden_controls.Contains(c);
		}
		public static void Do_Set_hidden(int X_C, bool X_H) {
			Control c = Control_at(X_C);
			if (c == null) return;
			if (X_H) hidden_controls.Add(c);
			else hidden_controls.Remove(c);
			c.Visible = !X_H;
		}
		// the animation of a control: X_Count ANIMATION events every X_Interval ms
		public static void Do_begin_animation(int X_C, int X_Count, int X_Interval) {
			Control c = Control_at(X_C);
			Ref_obj r = Tag_ref(c);
			// Without an AL4 control behind it, no timer is started.
			if (r == null) return;
			Timer t = new Timer();
			t.Interval = Math.Max(1, X_Interval);
			int left = X_Count;
			t.Tick += (s, e) => {
				// One event fires on each tick, the last one included. For example, X_Count 3
				// gives events with left at 2, 1 and 0, and the timer stops on the third. A count
				// of 0 or less still gives one event. Once the control is disposed, the timer
				// stops and no event fires.
				if (--left <= 0 || c.IsDisposed) {
					t.Stop();
					t.Dispose();
				}
				AL4Form F = c.IsDisposed ? null : c.FindForm() as AL4Form;
				// The event kind is 19 with the control as sender; the handler is the control's
				// M_animation.
				if (F != null) F.Fire(19, r, () => ((C_Control)r.Obj).Do.M_animation());
			};
			t.Start();
		}

		// check box, edit, memo
		public static bool Do_Get_checkbox_checked(int X_C) {
			// A handle of another type gives null here, so the getter reads false and the setter
			// does nothing.
			CheckBox c = At(X_C) as CheckBox;
			return c != null && c.Checked;
		}
		public static void Do_Set_checkbox_checked(int X_C, bool X_V) {
			CheckBox c = At(X_C) as CheckBox;
			if (c != null) c.Checked = X_V;
		}
		public static string Do_Get_edit_selection(int X_E) {
			TextBox t = At(X_E) as TextBox;
			return t == null ? "" : t.SelectedText;
		}
		public static void Do_Set_edit_selection(int X_E, string X_Text) {
			TextBox t = At(X_E) as TextBox;
			if (t != null) t.SelectedText = X_Text;
		}
		public static void Do_Set_edit_max_len(int X_E, int X_V) {
			TextBox t = At(X_E) as TextBox;
			if (t != null) t.MaxLength = Math.Max(0, X_V);
		}
		public static string Do_Get_memo_item(int X_M, int X_Row) {
			TextBox t = At(X_M) as TextBox;
			if (t == null) return "";
			string[] l = t.Lines;
			// A row outside the lines gives "".
			return X_Row >= 0 && X_Row < l.Length ? l[X_Row] : "";
		}
		// replaces line X_Row; the line after the last one is appended
		public static void Do_Set_memo_item(int X_M, int X_Row, string X_V) {
			TextBox t = At(X_M) as TextBox;
			if (t == null) return;
			List<string> l = t.Lines.ToList();
			// For example, with 3 lines X_Row 3 appends a fourth line and X_Row 4 is ignored.
			// Setting Lines rewrites the whole text, which raises TextChanged and so
			// Value_changed.
			if (X_Row < 0 || X_Row > l.Count) return;
			if (X_Row == l.Count) l.Add(X_V);
			else l[X_Row] = X_V;
			t.Lines = l.ToArray();
		}
		public static string Do_Get_memo_selection(int X_M) { return Do_Get_edit_selection(X_M); }
		public static void Do_Set_memo_selection(int X_M, string X_Text) { Do_Set_edit_selection(X_M, X_Text); }
		public static long Do_Get_memo_count_lines(int X_M) {
			TextBox t = At(X_M) as TextBox;
			return t == null ? 0 : t.Lines.Length;
		}
		public static void Do_Set_memo_max_len(int X_M, int X_V) { Do_Set_edit_max_len(X_M, X_V); }
		public static int char_index_from_pos(TextBox X_T, int X_Line, int X_Col) {
			string[] l = X_T.Lines;
			if (X_Line < 0) return 0;
			if (X_Line >= l.Length) return X_T.TextLength;
			int first = X_T.GetFirstCharIndexFromLine(X_Line);
			if (first < 0) return X_T.TextLength;
			return first + Math.Max(0, Math.Min(X_Col, l[X_Line].Length));
		}

		// combo box: items are lines separated by CR LF
		public static void Do_Set_combo_items(int X_C, string X_V) {
			ComboBox c = At(X_C) as ComboBox;
			if (c == null) return;
			// EndUpdate runs in the finally block, so redrawing resumes even if adding the items
			// throws.
			c.BeginUpdate();
			try {
				c.Items.Clear();
				// CR LF is normalized before the split on LF. For example, "a\r\nb" gives the
				// items "a" and "b", "" leaves the list empty, and a trailing line break adds an
				// empty item.
				if (X_V != "") c.Items.AddRange(X_V.Replace("\r\n", "\n").Split('\n'));
			} finally { c.EndUpdate(); }
		}
		public static long Do_Get_combo_count_items(int X_C) {
			ComboBox c = At(X_C) as ComboBox;
			return c == null ? 0 : c.Items.Count;
		}
		public static string Do_Get_combo_item(int X_C, int X_Row) {
			ComboBox c = At(X_C) as ComboBox;
			return c == null || X_Row < 0 || X_Row >= c.Items.Count ? "" : c.Items[X_Row].ToString();
		}
		public static void Do_Set_combo_item(int X_C, int X_Row, string X_V) {
			ComboBox c = At(X_C) as ComboBox;
			// This follows the memo rule: X_Row equal to the count appends, and rows beyond it are
			// ignored.
			if (c == null || X_Row < 0 || X_Row > c.Items.Count) return;
			if (X_Row == c.Items.Count) c.Items.Add(X_V);
			else c.Items[X_Row] = X_V;
		}
		public static long Do_Find_combo_item(int X_C, string X_F) {
			ComboBox c = At(X_C) as ComboBox;
			return c == null ? -1 : c.FindStringExact(X_F);
		}
		public static long Do_Add_combo_item(int X_C, string X_A) {
			ComboBox c = At(X_C) as ComboBox;
			// Items.Add returns the new item's index; an unknown handle gives -1.
			return c == null ? -1 : c.Items.Add(X_A);
		}
		public static void Do_Insert_combo_item(int X_C, int X_I, string X_A) {
			ComboBox c = At(X_C) as ComboBox;
			if (c != null && X_I >= 0 && X_I <= c.Items.Count) c.Items.Insert(X_I, X_A);
		}
		public static long Do_Get_combo_current_index(int X_C) {
			ComboBox c = At(X_C) as ComboBox;
			return c == null ? -1 : c.SelectedIndex;
		}
		public static void Do_Set_combo_current_index(int X_C, int X_I) {
			ComboBox c = At(X_C) as ComboBox;
			// An out-of-range index clears the selection instead of throwing.
			if (c != null) c.SelectedIndex = X_I >= 0 && X_I < c.Items.Count ? X_I : -1;
		}

		// date picker, progress bar
		public static string Do_Get_datepicker_text(int X_D) {
			DateTimePicker d = At(X_D) as DateTimePicker;
			return d == null ? "" : d.Text;
		}
		public static long Do_Get_progress_bar_progress(int X_P) {
			ProgressBar p = At(X_P) as ProgressBar;
			return p == null ? 0 : p.Value;
		}
		public static void Do_Set_progress_bar_progress(int X_P, int X_V) {
			ProgressBar p = At(X_P) as ProgressBar;
			// The value is clamped into Minimum..Maximum, since ProgressBar.Value throws outside
			// that range.
			if (p != null) p.Value = Math.Max(p.Minimum, Math.Min(p.Maximum, X_V));
		}
		public static double Do_Get_progress_bar_maximum(int X_P) {
			ProgressBar p = At(X_P) as ProgressBar;
			return p == null ? 0 : p.Maximum;
		}
		public static void Do_Set_progress_bar_maximum(int X_P, int X_V) {
			ProgressBar p = At(X_P) as ProgressBar;
			// Only a maximum above Minimum is accepted.
			if (p != null && X_V > p.Minimum) p.Maximum = X_V;
		}

		// ---------------------------------------------------------------- timers
		// a timer of a form: its ticks are TIMER events of the form with the AL4 timer as sender
		public static long Do_Create_timer(int X_F, Ref_obj X_T) {
			AL4Form F = Form_at(X_F);
			Timer t = new Timer();
			// The Tag holds the AL4 timer. Without a form, the timer gets a handle, but its ticks
			// trigger nothing.
			t.Tag = X_T;
			if (F != null) {
				F.Timers.Add(t);
				// Each tick is event kind 18, with the AL4 timer as sender and the form's M_timer
				// as handler. Keeping the timer in F.Timers lets Do_Destroy_control take it out.
				t.Tick += (s, e) => F.Fire(18, X_T, () => ((C_Form)F.AL4Object.Obj).Do.M_timer());
			}
			return New_descriptor(t);
		}
		public static void Do_Set_timer_interval(int X_T, int X_V) {
			Timer t = At(X_T) as Timer;
			if (t != null) t.Interval = Math.Max(1, X_V);
		}
		public static void Do_Set_timer_active(int X_T, bool X_A) {
			Timer t = At(X_T) as Timer;
			if (t != null) t.Enabled = X_A;
		}

		// ---------------------------------------------------------------- dialogs
		public static long Do_Create_dialog_file(int X_H, Ref_obj X_D, bool X_Save) {
			// Only the native dialog is made here. Do_Show_file_dialog copies the settings from
			// C_Dialog_file at each show, so changes between shows take effect.
			FileDialog d = X_Save ? (FileDialog)new SaveFileDialog() : new OpenFileDialog();
			d.Tag = X_D;
			return New_descriptor(d);
		}
		// shows the dialog with the settings of its C_Dialog_file; the chosen file goes to F_Filename
		public static bool Do_Show_file_dialog(int X_H) {
			FileDialog d = At(X_H) as FileDialog;
			Ref_obj r = d == null ? null : d.Tag as Ref_obj;
			if (r == null) return false;
			C_Dialog_file df = (C_Dialog_file)r.Obj;
			d.Title = df.F_Title;
			d.Filter = df.F_Filter;
			d.DefaultExt = df.F_Default_ext;
			d.InitialDirectory = df.F_Initial_path;
			d.FileName = df.F_Filename;
			OpenFileDialog o = d as OpenFileDialog;
			if (o != null) o.Multiselect = df.F_Multiselect;
			AL4Form owner = Form_at(((C_Form)df.F_Form_.Obj).F_Handle);
			// The dialog is owned by the form only while that form is visible; otherwise it is
			// shown without an owner.
			bool ok = (owner != null && owner.Visible ? d.ShowDialog(owner) : d.ShowDialog()) == DialogResult.OK;
			// With Multiselect, the chosen names are joined with CR LF into F_Filename.
			if (ok) ((C_Dialog_file)r.Obj.write).F_Filename = o != null && o.Multiselect ? string.Join("\r\n", d.FileNames) : d.FileName;
			return ok;
		}
		public static long Do_Create_dir_dialog(int X_F, Ref_obj X_D) {
			FolderBrowserDialog d = new FolderBrowserDialog();
			d.Tag = X_D;
			return New_descriptor(d);
		}
		public static bool Do_Show_dir_dialog(int X_Id, int X_Window) {
			FolderBrowserDialog d = At(X_Id) as FolderBrowserDialog;
			Ref_obj r = d == null ? null : d.Tag as Ref_obj;
			if (r == null) return false;
			C_Dialog_dir dd = (C_Dialog_dir)r.Obj;
			d.Description = dd.F_Title;
			d.SelectedPath = dd.F_Initial_path;
			AL4Form owner = Form_at(X_Window);
			bool ok = (owner != null && owner.Visible ? d.ShowDialog(owner) : d.ShowDialog()) == DialogResult.OK;
			// On OK, the chosen folder is written back into the C_Dialog_dir through its write
			// reference.
			if (ok) ((C_Dialog_dir)r.Obj.write).F_Path = d.SelectedPath;
			return ok;
		}

		// ---------------------------------------------------------------- fonts: a System.Drawing.Font per handle
		// the styles of C_Font X_F
		internal static FontStyle Style_of(C_Font X_F) {
			// The style flags are OR-ed together; no flags gives FontStyle.Regular.
			return (X_F.F_Bold ? FontStyle.Bold : 0) | (X_F.F_Italic ? FontStyle.Italic : 0)
				| (X_F.F_Underline ? FontStyle.Underline : 0) | (X_F.F_Strikeout ? FontStyle.Strikeout : 0);
		}
		public static long Do_Create_font(Ref_obj X_F, string X_Face, double X_Size) {
			// An empty face falls back to the generic sans-serif family, and a size of 0 or less
			// becomes 8. The size is in points, the unit this Font constructor uses.
			Font f = new Font(X_Face == "" ? FontFamily.GenericSansSerif.Name : X_Face, X_Size > 0 ? (float)X_Size : 8f, Style_of((C_Font)X_F.Obj));
			return New_descriptor(f);
		}
		public static void Do_Destroy_font(int X_F) {
			Font f = At(X_F) as Font;
			if (f == null) return;
			// As in Do_Destroy_control, the slot is cleared before the font is disposed.
			All_descriptors[X_F] = null;
			f.Dispose();
		}
	}
}
