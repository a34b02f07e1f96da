/*
 * Builds string matchers over a CompareInfo for prefix, substring and position checks. When the
 * options are exactly CompareOptions.IgnoreCase, each check first uses the supplied culture's
 * comparer. If that finds nothing, it retries with the invariant culture's comparer, so a match
 * under either culture counts. Any other options value, including IgnoreCase combined with other
 * flags, uses only the supplied comparer. The Get* methods return delegates that capture the
 * comparer, the options and, where given, the search text and start index, so the delegate can be
 * called repeatedly.
 */
using System;
using System.Globalization;

namespace DevExpress.XtraEditors.Controls {
	public static class IgnoreCaseComparisonFunctions {
		public static Func<string, bool> GetStartsWith(CompareInfo compareInfo, CompareOptions compareOptions, string text) {
			if(compareOptions == CompareOptions.IgnoreCase)
				return (source) => compareInfo.IsPrefix(source, text, CompareOptions.IgnoreCase) || InvariantCultureCompareInfo.IsPrefix(source, text, CompareOptions.IgnoreCase);
			return (source) => compareInfo.IsPrefix(source, text, compareOptions);
		}
		public static Func<string, bool> GetContains(CompareInfo compareInfo, CompareOptions compareOptions, string text) {
			if(compareOptions == CompareOptions.IgnoreCase)
				return (source) => compareInfo.IndexOf(source, text, CompareOptions.IgnoreCase) != -1 || InvariantCultureCompareInfo.IndexOf(source, text, CompareOptions.IgnoreCase) != -1;
			return (source) => compareInfo.IndexOf(source, text, compareOptions) != -1;
		}
		public static Func<string, string, bool> GetContains(CompareInfo compareInfo, CompareOptions compareOptions) {
			if(compareOptions == CompareOptions.IgnoreCase)
				return (source, text) => compareInfo.IndexOf(source, text, CompareOptions.IgnoreCase) != -1 || InvariantCultureCompareInfo.IndexOf(source, text, CompareOptions.IgnoreCase) != -1;
			return (source, text) => compareInfo.IndexOf(source, text, compareOptions) != -1;
		}
		/// <summary>
		/// Returns the first match position at or after beginIndex, or -1. In the ignore-case path
		/// the invariant result is returned as it is when the culture search fails, so -1 means
		/// neither culture found the text.
		/// </summary>
		public static int IndexOf(CompareInfo compareInfo, CompareOptions compareOptions, string source, string text, int beginIndex = 0) {
			if(compareOptions == CompareOptions.IgnoreCase) {
				int result = compareInfo.IndexOf(source, text, beginIndex, compareOptions);
				if(result < 0) return InvariantCultureCompareInfo.IndexOf(source, text, beginIndex, compareOptions);
				return result;
			}
			return compareInfo.IndexOf(source, text, beginIndex, compareOptions);
		}
		public static Func<string, int> GetIndexOf(CompareInfo compareInfo, CompareOptions compareOptions, string text, int beginIndex = 0) {
			if(compareOptions == CompareOptions.IgnoreCase)
				return (source) => {
					int result = compareInfo.IndexOf(source, text, beginIndex, compareOptions);
					if(result < 0) return InvariantCultureCompareInfo.IndexOf(source, text, beginIndex, compareOptions);
					return result;
				};
			return (source) => compareInfo.IndexOf(source, text, beginIndex, compareOptions);
		}
		/// <summary>
		/// Unlike the overload above, the search text is passed on each call, so one delegate can
		/// test many patterns.
		/// </summary>
		public static Func<string, string, int> GetIndexOf(CompareInfo compareInfo, CompareOptions compareOptions, int beginIndex = 0) {
			if(compareOptions == CompareOptions.IgnoreCase)
				return (source, text) => {
					int result = compareInfo.IndexOf(source, text, beginIndex, compareOptions);
					if(result < 0) return InvariantCultureCompareInfo.IndexOf(source, text, beginIndex, compareOptions);
					return result;
				};
			return (source, text) => compareInfo.IndexOf(source, text, beginIndex, compareOptions);
		}
		/// <summary>
		/// Shared invariant comparer used as the fallback in every ignore-case path.
		/// </summary>
		static readonly CompareInfo InvariantCultureCompareInfo = CultureInfo.InvariantCulture.CompareInfo;
	}
}
