// Stand-in for the editor suite's "maybe" extension that the library's accessible objects use to
// read a member of an object that may be null.
using System;

namespace DevExpress.Utils.Extensions {
    public static partial class MayBeExtensions {
        /// <summary>The evaluator's result for the object, or the failure value (default when none) for null.</summary>
        public static TResult Return<TInput, TResult>(this TInput input, Func<TInput, TResult> evaluator, Func<TResult> failureValue) where TInput : class {
            return input != null ? evaluator(input) : failureValue == null ? default(TResult) : failureValue();
        }
    }
}
