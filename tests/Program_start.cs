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
