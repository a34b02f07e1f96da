/*
 * Lets code set the element carried by an existing CollectionChangeEventArgs, so one args object
 * can be reused with another element. The static constructor finds the field once and compiles a
 * small setter for it; WithElement then only calls that delegate and returns the same args.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace DevExpress.XtraEditors.Controls.Internal {
	public static class CollectionChangeEventArgsExtension {
		private static readonly Type argsType;
		private static readonly Action<CollectionChangeEventArgs, object> setElement;
		static CollectionChangeEventArgsExtension() {
			argsType = typeof(CollectionChangeEventArgs);
			// NativeField.Ensure is passed both names to try when resolving the field.
			FieldInfo elementField = DevExpress.Utils.Helpers.NativeField<CollectionChangeEventArgs>.Ensure("element", "Element");
			setElement = FieldMutator.EmitFieldMutator(elementField);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static CollectionChangeEventArgs WithElement(this CollectionChangeEventArgs args, object element) {
			setElement(args, element);
			return args;
		}
		private static class FieldMutator {
			private static readonly Type[] mutatorArgs = new Type[] { argsType, typeof(object) };
			internal static Action<CollectionChangeEventArgs, object> EmitFieldMutator(FieldInfo field) {
				// The final true argument lets the emitted IL skip visibility checks so it can
				// store into a non-public field. The IL loads the args and the value, then stores
				// with Stfld.
				DynamicMethod method = new DynamicMethod("__set_" + field.Name, MethodAttributes.Public | MethodAttributes.Static, CallingConventions.Standard, typeof(void), mutatorArgs, typeof(FieldMutator).Module, true);
				ILGenerator generator = method.GetILGenerator();
				generator.Emit(OpCodes.Ldarg_0);
				generator.Emit(OpCodes.Ldarg_1);
				generator.Emit(OpCodes.Stfld, field);
				generator.Emit(OpCodes.Ret);
				return method.CreateDelegate(typeof(Action<CollectionChangeEventArgs, object>)) as Action<CollectionChangeEventArgs, object>;
			}
		}
	}
}
