// A form of the first commit's classes on the Windows Forms back end under Xvfb: controls, their texts, a timer, a click.
using System.Diagnostics;
using AL4;
using EvviTor;
using Xunit;

namespace Main_plasma_tides.Tests {
	public class FormsTests {
		// the form's events, counted by its Methods object as an AL4 form's own class would handle them
		class Counting_form : Methods_C_Form {
			public int Timers, Clicks;
			public string Sender = "";
			public Counting_form(C_Form X_F) : base(X_F) { }
			public override void M_timer() { Timers++; Sender = M_sender_alias(); }
			public override void M_click() { Clicks++; Sender = M_sender_alias(); }
		}

		static C_Form New_form(out Counting_form events) {
			C_Main_plasma_tides main = Program_start.Forms();
			Ref_obj form = C_Form.NoneObj_C_Form.hard_link;
			AL4_object.Object_assign_hard(ref form, C_Form.New().Obj);
			C_Form f = (C_Form)form.Obj;
			AL4_object.Object_assign_weak(ref f.Write.F_Screen_, main.F_Screen_.Obj);
			f.DO = events = new Counting_form(f);
			f.Do.CONSTRUCT();
			return f;
		}

		[Fact]
		public void Controls_show_the_texts_set_and_a_timer_and_a_button_reach_the_form() {
			Counting_form events;
			C_Form f = New_form(out events);
			C_Label label = (C_Label)C_Label.M_New_label(f.hard_link, "Label:").Obj;
			C_Edit edit = (C_Edit)C_Edit.M_New_edit(f.hard_link, "EDIT").Obj;
			C_Combo combo = (C_Combo)C_Combo.M_New_combo(f.hard_link, "COMBO", "one\r\ntwo\r\nthree").Obj;
			C_Button button = (C_Button)C_Button.M_New_button(f.hard_link, "BUTTON", "Press").Obj;
			Ref_obj timer = C_Timer.M_New_timer(f.hard_link, "TIMER", 50);
			f.Do.M_Show();
			edit.Do.M_Set_text("typed");
			combo.Do.M_Select(2);
			Assert.Equal("Label:", label.Do.M_Text());
			Assert.Equal("typed", edit.Do.M_Text());
			Assert.Equal(3L, combo.Do.M_Count());
			Assert.Equal("three", combo.Do.M_Text());

			Stopwatch w = Stopwatch.StartNew();
			while (events.Timers == 0 && w.ElapsedMilliseconds < 3000) Program_start.Events();
			Assert.Equal("TIMER", events.Sender);
			((C_Timer)timer.Obj).Do.M_Set_active(false);

			C_AL4_form.M_Control_click(button.hard_link);
			Program_start.Events();
			Assert.Equal(1, events.Clicks);
			Assert.Equal("BUTTON", events.Sender);
			f.Do.M_Close();
		}
	}
}
