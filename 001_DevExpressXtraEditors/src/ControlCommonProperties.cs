/*
 * Exposes two internal static methods of the Windows Forms layout type CommonProperties to code in
 * this assembly: one marks a control as self auto-sizing in the default layout, the other reports
 * whether a control should size itself. Each nested class builds a small dynamic method in its
 * static field initializer, when that class is first used. Calls then go through the cached
 * delegate, so the reflection lookup and IL emission happen once per nested class.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using DevExpress.Data.Internal;
using DevExpress.XtraEditors;

namespace DevExpress.XtraEditors {
	static class ControlCommonProperties {
		private static readonly Type CommonPropertiesType = SafeTypeResolver.GetKnownType(
			typeof(System.Windows.Forms.Control).Assembly,
			"System.Windows.Forms.Layout.CommonProperties");

		public static class SelfAutoSizeInDefaultLayout {
			/// <summary>
			/// Built once, on first use of this nested class; SetTrue always passes true as the
			/// flag.
			/// </summary>
			private static readonly Action<System.Windows.Forms.Control, bool> mutator = EmitSetSelfAutoSizeInDefaultLayout();
			public static void SetTrue(System.Windows.Forms.Control control) {
				mutator(control, true);
			}

			private static Action<System.Windows.Forms.Control, bool> EmitSetSelfAutoSizeInDefaultLayout() {
				var sourceMethod = CommonPropertiesType.GetMethod("SetSelfAutoSizeInDefaultLayout", BindingFlags.NonPublic | BindingFlags.Static);

				// The final constructor argument skips visibility checks, which lets the emitted
				// IL call the non-public static method found above.
				DynamicMethod method = new DynamicMethod(
					"__call_SetSelfAutoSizeInDefaultLayout",
					MethodAttributes.Static | MethodAttributes.Public,
					CallingConventions.Standard,
					typeof(void), new Type[] { typeof(System.Windows.Forms.Control), typeof(bool) },
					typeof(ControlCommonProperties).Module, true);
				ILGenerator il = method.GetILGenerator();
				// Loads the control and then the flag in parameter order, forwards both unchanged
				// to the internal method, and returns nothing.
				il.Emit(OpCodes.Ldarg_0);
				il.Emit(OpCodes.Ldarg_1);
				il.Emit(OpCodes.Call, sourceMethod);
				il.Emit(OpCodes.Ret);
				return method.CreateDelegate(typeof(Action<System.Windows.Forms.Control, bool>)) as Action<System.Windows.Forms.Control, bool>;
			}
		}

		public static class ShouldSelfSize {
			private static readonly Func<System.Windows.Forms.Control, bool> accessor = EmitGetShouldSelfSize();

			public static bool Get(System.Windows.Forms.Control control) {
				return accessor(control);
			}

			private static Func<System.Windows.Forms.Control, bool> EmitGetShouldSelfSize() {
				var sourceMethod = CommonPropertiesType.GetMethod("ShouldSelfSize", BindingFlags.NonPublic | BindingFlags.Static);

				DynamicMethod method = new DynamicMethod(
					"__call_ShouldSelfSize",
					MethodAttributes.Static | MethodAttributes.Public,
					CallingConventions.Standard,
					typeof(bool), new Type[] { typeof(System.Windows.Forms.Control) },
					typeof(ControlCommonProperties).Module, true);
				ILGenerator il = method.GetILGenerator();
				il.Emit(OpCodes.Ldarg_0);
				il.Emit(OpCodes.Call, sourceMethod);
				il.Emit(OpCodes.Ret);
				return method.CreateDelegate(typeof(Func<System.Windows.Forms.Control, bool>)) as Func<System.Windows.Forms.Control, bool>;
			}
		}
	}
}
