// Stand-in for the editor suite's criteria language as the library's search files use it: the
// find-panel parser that splits a search text into words, and the full-text "contains" helper that
// builds a criteria from those words over given columns, e.g. Contains([Name], 'ab') And
// Contains([Name], 'cd').
using System.Linq;
using DevExpress.Data.Helpers;

namespace DevExpress.Data.Helpers {
    public partial class FindSearchParserResults {
        public FindSearchParserResults(string[] words) { Words = words; }
        public string[] Words { get; }
    }

    /// <summary>Splits a search text into its words.</summary>
    public partial class FindSearchParser {
        public FindSearchParserResults Parse(string text) {
            return new FindSearchParserResults((text ?? string.Empty).Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries));
        }
    }
}

namespace DevExpress.Data.Filtering {
    public static partial class DxFtsContainsHelper {
        /// <summary>Each word must match in one of the columns (by the condition); null when there are no words.</summary>
        public static CriteriaOperator Create(string[] columns, FindSearchParserResults result, FilterCondition condition) {
            if(result == null || result.Words.Length == 0 || columns.Length == 0) return null;
            string function = condition == FilterCondition.StartsWith ? "StartsWith" : "Contains";
            CriteriaOperator[] perWord = result.Words.Select(word => {
                CriteriaOperator[] parts = columns.Select(c => (CriteriaOperator)new FunctionOperator(function, new OperandProperty(c), new OperandValue(word))).ToArray();
                return parts.Length == 1 ? parts[0] : new GroupOperator(GroupOperatorType.Or, parts);
            }).ToArray();
            return perWord.Length == 1 ? perWord[0] : new GroupOperator(GroupOperatorType.And, perWord);
        }
    }
}
