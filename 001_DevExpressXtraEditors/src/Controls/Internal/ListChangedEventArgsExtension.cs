/*
 * Lets code change the NewIndex and OldIndex reported by an existing ListChangedEventArgs, so one
 * args instance can be pointed at another list position. The static constructor resolves both
 * fields and compiles one setter delegate per field. The With methods call those delegates and
 * return the same args for chaining.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace DevExpress.XtraEditors.Controls.Internal {
	public static class ListChangedEventArgsExtension {
		private static readonly Type argsType;
		private static readonly Action<ListChangedEventArgs, int> setNewIndex;
		private static readonly Action<ListChangedEventArgs, int> setOldIndex;
		static ListChangedEventArgsExtension() {
			argsType = typeof(ListChangedEventArgs);
			FieldInfo newIndexField = DevExpress.Utils.Helpers.NativeField<ListChangedEventArgs>.Ensure("newIndex", "NewIndex");
			setNewIndex = FieldMutator.EmitFieldMutator(newIndexField);
			FieldInfo oldIndexField = DevExpress.Utils.Helpers.NativeField<ListChangedEventArgs>.Ensure("oldIndex", "OldIndex");
			setOldIndex = FieldMutator.EmitFieldMutator(oldIndexField);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ListChangedEventArgs WithNewIndex(this ListChangedEventArgs args, int index) {
			setNewIndex(args, index);
			return args;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ListChangedEventArgs WithNewAndOldIndex(this ListChangedEventArgs args, int index) {
			setNewIndex(args, index);
			setOldIndex(args, index);
			return args;
		}
		private static class FieldMutator {
			private static readonly Type[] mutatorArgs = new Type[] { argsType, typeof(int) };
			internal static Action<ListChangedEventArgs, int> EmitFieldMutator(FieldInfo field) {
				// Builds a static method taking (ListChangedEventArgs, int) whose IL pushes both
				// arguments and stores the int into the given field. Skipping visibility checks
				// lets it write a non-public field.
				DynamicMethod method = new DynamicMethod("__set_" + field.Name, MethodAttributes.Public | MethodAttributes.Static, CallingConventions.Standard, typeof(void), mutatorArgs, typeof(FieldMutator).Module, true);
				ILGenerator generator = method.GetILGenerator();
				generator.Emit(OpCodes.Ldarg_0);
				generator.Emit(OpCodes.Ldarg_1);
				generator.Emit(OpCodes.Stfld, field);
				generator.Emit(OpCodes.Ret);
				return method.CreateDelegate(typeof(Action<ListChangedEventArgs, int>)) as Action<ListChangedEventArgs, int>;
			}
		}
	}
}
