// Starts the program's classes as Main in src/EvviTor/C_Main_plasma_tides.cs does before M_Main: the runtime first,
// then every class's NONE objects, then their fields; and the helpers the tests share.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using AL4;
using EvviTor;
using Xunit;

// the program's classes share static state, as the program does: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Main_plasma_tides.Tests {
	/// <summary>
	/// Helpers shared by every test class. Each test class calls Classes() or Forms() first; both
	/// do their work once per process and keep the result in static fields.
	/// </summary>
	static class Program_start {
		static bool started;
		public static void Classes() {
			// Runs once per process. The lock and the flag let every test class's constructor call
			// this.
			lock (typeof(Program_start)) {
				if (started) return;
				started = true;
				// the settings store (window bounds, language) of the tests' own, not the user's
				string config = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Main_plasma_tides.Tests-config");
				// The folder is deleted so that settings a previous test run saved cannot carry
				// over into this one.
				if (System.IO.Directory.Exists(config)) System.IO.Directory.Delete(config, true);
				// Set before the init calls below, so nothing has read the settings location yet.
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
				// and Mono's file dialog settings (its last folder) of their own, not those in the user's home
				System.IO.Directory.CreateDirectory(config);
				// MWFConfig's members are non-public, so they are reached through reflection. The
				// cached class settings are cleared so that values already loaded from the user's
				// home are dropped.
				object dialogs = typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetField("Instance", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
				dialogs.GetType().GetField("full_file_name", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, System.IO.Path.Combine(config, "mwf_config"));
				((System.Collections.Hashtable)dialogs.GetType().GetField("classes_hashtable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogs)).Clear();
				// the init_class_ and Do_init_fields_not_simple calls of Main, in Main's order, read from its code
				MethodInfo main = typeof(C_Main_plasma_tides).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
				byte[] il = main.GetMethodBody().GetILAsByteArray();
				var codes = typeof(OpCodes).GetFields().Select(f => (OpCode)f.GetValue(null)).ToDictionary(c => (ushort)c.Value);
				object field = null;
				for (int i = 0; i < il.Length;) {
					// Two-byte opcodes begin with 0xFE. The key 0xFE00 | second byte matches
					// OpCode.Value cast to ushort, the same key the dictionary above uses.
					OpCode op = codes[il[i] == 0xFE ? (ushort)(0xFE00 | il[i + 1]) : il[i]];
					// op.Size is 1 or 2. This steps past the opcode so that i points at the
					// operand.
					i += op.Size;
					// The last instruction may have fewer than 4 bytes after it, so no read goes
					// past the end. The token is only used for ldsfld and call, whose operands are
					// 4 bytes.
					int token = i + 4 <= il.Length ? BitConverter.ToInt32(il, i) : 0;
					// The most recent static field loaded is the argument Main passes to the next
					// Do_init_fields_not_simple.
					if (op == OpCodes.Ldsfld) field = main.Module.ResolveField(token).GetValue(null);
					if (op == OpCodes.Call) {
						MethodBase m = main.Module.ResolveMethod(token);
						// The walk stops here so the program itself is never run.
						if (m.Name == "M_Main") break;
						if (m.Name.StartsWith("init_class_")) m.Invoke(null, null);
						if (m.Name == "Do_init_fields_not_simple") m.Invoke(null, new[] { field });
					}
					// Skipping the operand keeps i on an opcode boundary. A wrong size would
					// misread every instruction after it.
					i += Operand_size(op.OperandType, il, i);
				}
			}
		}
		/// <summary>
		/// Holds a hard reference to the main form for the whole process, so every test shares the
		/// same forms.
		/// </summary>
		static Ref_obj main_form;
		// The screen, the main form and the parameters form, made as M_Main (src/EvviTor/C_Main_plasma_tides.cs) makes them,
		// and the main form shown as the screen's M_Run shows it; the message loop is not run: Events() handles what is pending.
		public static C_Main_plasma_tides Forms() {
			Classes();
			lock (typeof(Program_start)) {
				// Every call after the first returns the forms already made.
				if (main_form != null) return (C_Main_plasma_tides)main_form.Obj;
				Ref_obj screen = C_Screen.NoneObj_C_Screen.hard_link;
				AL4_object.Object_assign_hard(ref screen, C_Screen.New().Obj);
				((C_Screen)screen.Obj).Do.CONSTRUCT();
				((C_Screen)screen.Obj.write).F_Default_font_face = "Arial";
				((C_Screen)screen.Obj.write).F_Default_font_size = 12;
				AL4_object.Object_assign_hard(ref main_form, C_Main_plasma_tides.New().Obj);
				C_Main_plasma_tides main = (C_Main_plasma_tides)main_form.Obj;
				AL4_object.Object_assign_weak(ref main.Write.F_Screen_, screen.Obj);
				main.Do.CONSTRUCT();
				AL4_object.Object_assign_hard(ref main.Write.F_Satellite_param, C_Satellite_param.New().Obj);
				C_Satellite_param param = (C_Satellite_param)main.F_Satellite_param.Obj;
				AL4_object.Object_assign_weak(ref param.Write.F_Screen_, screen.Obj);
				AL4_object.Object_assign_weak(ref param.Write.F_Main_, main_form.Obj);
				param.Do.CONSTRUCT();
				main.Do.M_after_CONSTRUCT();
				main.Do.M_Show();
				Events();
				return main;
			}
		}
		public static void Events() {
			// Handling one message can queue more, so the queue is pumped several times.
			for (int i = 0; i < 5; i++) System.Windows.Forms.Application.DoEvents();
		}

		// ---------------------------------------------------------------- helpers of the tests
		public static C_Edit Edit(Ref_obj X_E) { return (C_Edit)X_E.Obj; }
		public static C_Combo Combo(Ref_obj X_C) { return (C_Combo)X_C.Obj; }
		// satellite X_I of the parameters window
		public static C_Satellite_param.St_satellite_param Sat(int X_I) {
			return (C_Satellite_param.St_satellite_param)((C_Satellite_param)Forms().F_Satellite_param.Obj).F_All_satellites.get_obj(X_I).Obj;
		}
		// the native control or window of an AL4 control or form
		public static Control Native(Ref_obj X_C) { return (Control)AL4Form.All_descriptors[(int)((C_Control)X_C.Obj).F_Handle]; }
		public static AL4Form Native_form(C_Form X_F) { return (AL4Form)AL4Form.All_descriptors[(int)X_F.F_Handle]; }
		// a native event of a control, as the window system raises it
		public static void Raise(Control X_C, string X_On, EventArgs X_E) {
			typeof(Control).GetMethod(X_On, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { X_E.GetType() }, null).Invoke(X_C, new object[] { X_E });
		}
		// a left click on part X_Part of a turtle multi-button (or on a label): down, click, up, as the window system sends them
		public static void Click(Ref_obj X_C, int X_Part = 0, int X_Parts = 1) {
			Control c = Native(X_C);
			// The x of the centre of part X_Part. For example, width 90 with 3 parts gives 15, 45
			// and 75; this is integer division.
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, (2 * X_Part + 1) * c.Width / (2 * X_Parts), c.Height / 2, 0);
			Raise(c, "OnMouseDown", e);
			Raise(c, "OnClick", e);
			Raise(c, "OnMouseUp", e);
		}
		public static Ref_obj New_bitmap(long X_W, long X_H) {
			Ref_obj bmp = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			AL4_object.Object_assign_hard(ref bmp, C_Bitmap.M_New_bitmap(X_W, X_H, 32).Obj);
			// Drops the count the function result carries, as generated code does. This leaves the
			// caller's single hard reference.
			bmp.Ref_dec_hard();
			return bmp;
		}
		public static Bitmap Native_bitmap(Ref_obj X_Bmp) { return AL4Form.All_bitmaps[(int)((C_Bitmap)X_Bmp.Obj).F_Handle].Bmp; }
		public static Color Pixel(Ref_obj X_Bmp, int X_X, int X_Y) { return Native_bitmap(X_Bmp).GetPixel(X_X, X_Y); }
		// the galaxy view drawn into a bitmap of the paint box's size, as the screenshot job does
		public static Ref_obj Picture() {
			C_Main_plasma_tides main = Forms();
			C_Paintbox pbox = (C_Paintbox)main.F_PBox.Obj;
			// Converts the paint box size from points to pixels, so the bitmap matches the view
			// pixel for pixel.
			Ref_obj bmp = New_bitmap(C_Canvas.M_Points_to_pixels(pbox.Do.M_Width()), C_Canvas.M_Points_to_pixels(pbox.Do.M_Height()));
			main.Do.M_Paint_to(((C_Bitmap)bmp.Obj).Do.M_Canvas(), true);
			return bmp;
		}
		static int Operand_size(OperandType t, byte[] il, int at) {
			switch (t) {
				case OperandType.InlineNone: return 0;
				case OperandType.ShortInlineBrTarget: case OperandType.ShortInlineI: case OperandType.ShortInlineVar: return 1;
				case OperandType.InlineVar: return 2;
				case OperandType.InlineI8: case OperandType.InlineR: return 8;
				// A 4-byte count n followed by n 4-byte targets. For example, n = 3 gives 16
				// bytes.
				case OperandType.InlineSwitch: return 4 + 4 * BitConverter.ToInt32(il, at);
				default: return 4;
			}
		}
	}
}
