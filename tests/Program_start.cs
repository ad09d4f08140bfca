// Starts the program's classes as Main in src/_projects/EvviTor.cs does before M_Main: the runtime first,
// then every class's NONE objects, then their fields.
using System;
using System.Linq;
using System.Reflection;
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
				AL4_object.init_class_AL4_object();
				Type[] types = typeof(C_Main_plasma_tides).Assembly.GetTypes();
				foreach (Type t in types) {
					MethodInfo init = t.GetMethod("init_class_" + t.Name, BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
					if (init != null) init.Invoke(null, null);
				}
				foreach (Type t in types) {
					MethodInfo fields = t.GetMethod("Do_init_fields_not_simple", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
					if (fields == null) continue;
					foreach (string kind in new[] { "NoneObj_", "DummyObj_" }) {
						FieldInfo f = t.GetField(kind + t.Name, BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
						if (f != null && f.GetValue(null) != null) fields.Invoke(null, new[] { f.GetValue(null) });
					}
				}
			}
		}
	}
}
