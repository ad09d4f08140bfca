// Starts the program's classes as Main in src/_projects/EvviTor.cs does before M_Main: the runtime first,
// then every class's NONE objects, then their fields.
using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using AL4;
using EvviTor;
using Xunit;

// the program's classes share static state, as the program does: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Main_plasma_tides.Tests {
	static class Program_start {
		static bool started;
		public static void Classes() {
			lock (typeof(Program_start)) {
				if (started) return;
				started = true;
				// the init_class_ and Do_init_fields_not_simple calls of Main, in Main's order, read from its code
				MethodInfo main = typeof(C_Main_plasma_tides).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
				byte[] il = main.GetMethodBody().GetILAsByteArray();
				var codes = typeof(OpCodes).GetFields().Select(f => (OpCode)f.GetValue(null)).ToDictionary(c => (ushort)c.Value);
				object field = null;
				for (int i = 0; i < il.Length;) {
					OpCode op = codes[il[i] == 0xFE ? (ushort)(0xFE00 | il[i + 1]) : il[i]];
					i += op.Size;
					int token = i + 4 <= il.Length ? BitConverter.ToInt32(il, i) : 0;
					if (op == OpCodes.Ldsfld) field = main.Module.ResolveField(token).GetValue(null);
					if (op == OpCodes.Call) {
						MethodBase m = main.Module.ResolveMethod(token);
						if (m.Name == "M_Main") break;
						if (m.Name.StartsWith("init_class_")) m.Invoke(null, null);
						if (m.Name == "Do_init_fields_not_simple") m.Invoke(null, new[] { field });
					}
					i += Operand_size(op.OperandType, il, i);
				}
			}
		}
		static Ref_obj main_form;
		// The screen, the main form and the parameters form, made as M_Main (src/_projects/EvviTor.cs) makes them,
		// and shown as the screen's M_Run shows them; the message loop is not run: Events() handles what is pending.
		public static C_Main_plasma_tides Forms() {
			Classes();
			lock (typeof(Program_start)) {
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
				for (int i = 0; i < ((C_Screen)screen.Obj).F_All_forms.Count; i++) ((C_Form)((C_Screen)screen.Obj).F_All_forms.get_obj(i).Obj).Do.M_Show();
				Events();
				return main;
			}
		}
		public static void Events() {
			for (int i = 0; i < 5; i++) System.Windows.Forms.Application.DoEvents();
		}
		static int Operand_size(OperandType t, byte[] il, int at) {
			switch (t) {
				case OperandType.InlineNone: return 0;
				case OperandType.ShortInlineBrTarget: case OperandType.ShortInlineI: case OperandType.ShortInlineVar: return 1;
				case OperandType.InlineVar: return 2;
				case OperandType.InlineI8: case OperandType.InlineR: return 8;
				case OperandType.InlineSwitch: return 4 + 4 * BitConverter.ToInt32(il, at);
				default: return 4;
			}
		}
	}
}
