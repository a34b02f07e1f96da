/*
 * Provides extension helpers that mostly call a delegate only when both the target and the
 * delegate are non-null, and otherwise fall back to a default value.
 */
using System;

namespace DevExpress.XtraEditors.Extensions {
	static class MayBe {
		[System.Diagnostics.DebuggerStepThroughAttribute]
		internal static TResult GetOrDo<T, TResult>(this T @this, Func<T, TResult> @get, Action<T> defaultAction = null, TResult defaultValue = default(TResult)) {
			// Returns defaultValue when the target or getter is null; when the getter returns
			// null, defaultAction runs but that null is still returned.
			TResult result = defaultValue;
			if(@this != null && @get != null) {
				result = @get(@this);
				if(result == null && defaultAction != null)
					defaultAction(@this);
			}
			return result;
		}
		[System.Diagnostics.DebuggerStepThroughAttribute]
		internal static TResult Get<T, TResult>(this T @this, Func<T, TResult> @get, TResult defaultValue = default(TResult)) {
			if(@this == null || @get == null)
				return defaultValue;
			return @get(@this);
		}
		[System.Diagnostics.DebuggerStepThroughAttribute]
		internal static TResult GetOrCreate<T, TResult>(this T @this, Func<T, TResult> @get, Func<T, TResult> defaultGet) {
			TResult result = default(TResult);
			if(@this != null && @get != null) {
				result = @get(@this);
				// Unlike GetOrDo, a null result is replaced by defaultGet's value; a null target
				// or getter yields default(TResult).
				if(result == null && defaultGet != null)
					return defaultGet(@this);
			}
			return result;
		}
		[System.Diagnostics.DebuggerStepThroughAttribute]
		internal static T Do<T>(this T @this, Action<T> @do) {
			if(@this != null && @do != null)
				@do(@this);
			// Returns the target unchanged so calls can be chained.
			return @this;
		}
		[System.Diagnostics.DebuggerStepThroughAttribute]
		internal static void Else<T>(this T @this, Action @else) {
			@else();
		}
	}
}
