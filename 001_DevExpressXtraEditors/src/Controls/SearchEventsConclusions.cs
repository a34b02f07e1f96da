/*
 * Event argument types that let a lookup editor's handler decide how typed search text is
 * highlighted in display text. For auto-suggest and auto-search, the handler also decides which
 * suggestions task or filter criteria the editor uses. The shared base holds one highlighter
 * delegate, (display text, field name) to an array of ranges or null. It starts as an
 * every-occurrence, case-insensitive match and is replaced by the Highlight*, SetHighlightRange*
 * and ClearHighlight calls, with the last call winning. Setting Cancel clears the highlighter and,
 * in the derived classes, marks the suggestion or search result as cancelled. The two Complete
 * types are read-only views over an args instance that was already raised.
 */
namespace DevExpress.XtraEditors.Controls {
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Globalization;
    using DevExpress.Data.Filtering;
    using DevExpress.Data.Helpers;
    using DevExpress.Data;
    using System.Linq;
    /// <summary>
    /// Base for the search event args. The highlighter field is the only state the highlight
    /// methods share, and GetHighlighter hands the current delegate to the editor.
    /// </summary>
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class LookUpEditSearchHighlightEventArgs : EventArgs {
        /// <summary>
        /// Null means no highlighting. A non-null delegate returns null for display text it does
        /// not match.
        /// </summary>
        protected Func<string, string, DisplayTextHighlightRange[]> highlighter;
        protected LookUpEditSearchHighlightEventArgs(string text, string editorText) {
            EditorText = editorText;
            Text = text;
            // With text "ab", the default highlighter turns display text "abXab" into ranges (0,2)
            // and (3,2) via GetAny, so a handler that does nothing still highlights every
            // occurrence.
            highlighter = GetDefaultHighlighter(Text);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string EditorText { get; private set; }
        public string Text { get; private set; }
        /// <summary>
        /// Write-only. Assigning false does nothing, so a cancellation cannot be undone through
        /// this property.
        /// </summary>
        public bool Cancel {
            set {
                if(value)
                    CancelCore();
            }
        }
        /// <summary>
        /// Overrides must call the base so the highlighter is cleared along with their own result.
        /// </summary>
        protected virtual void CancelCore() {
            highlighter = null;
        }
        #region GetHighlighter
        /// <summary>
        /// Returns whatever delegate is current after the handler ran, which is null after Cancel,
        /// ClearHighlight or an empty search text.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Func<string, string, DisplayTextHighlightRange[]> GetHighlighter() {
            return highlighter;
        }
        public void HighlightFromStart(CompareOptions compareOptions = CompareOptions.IgnoreCase) {
            HighlightFromStart(Text, compareOptions);
        }
        /// <summary>
        /// Empty or null text clears highlighting instead of matching. Otherwise a prefix match
        /// always yields the range (0, text.Length), so searching "Jo" on "John" highlights (0,2).
        /// The culture's CompareInfo is captured now, not when the delegate runs.
        /// </summary>
        public void HighlightFromStart(string text, CompareOptions compareOptions = CompareOptions.IgnoreCase) {
            if(SetNoHighlight(text))
                return;
            var compareInfo = CultureInfo.CurrentCulture.CompareInfo;
            var length = text.Length;
            var startsWith = IgnoreCaseComparisonFunctions.GetStartsWith(compareInfo, compareOptions, text);
            SetHighlightRanges((displayText, _) => GetStartsWith(displayText, startsWith, length));
        }
        /// <summary>
        /// A null or empty field name applies the match to every field. Otherwise any other field
        /// gets null, compared with ordinal string equality.
        /// </summary>
        public void HighlightFromStart(string fieldName, string text, CompareOptions compareOptions = CompareOptions.IgnoreCase) {
            if(SetNoHighlight(text))
                return;
            var compareInfo = CultureInfo.CurrentCulture.CompareInfo;
            var length = text.Length;
            var startsWith = IgnoreCaseComparisonFunctions.GetStartsWith(compareInfo, compareOptions, text);
            if(string.IsNullOrEmpty(fieldName)) {
                SetHighlightRanges((displayText, _) => GetStartsWith(displayText, startsWith, length));
            }
            else {
                SetHighlightRanges((displayText, field) => {
                    if(field != fieldName)
                        return null;
                    return GetStartsWith(displayText, startsWith, length);
                });
            }
        }
        /// <summary>
        /// A null or empty array means all fields. The names go into a HashSet so each per-cell
        /// check is a set lookup.
        /// </summary>
        public void HighlightFromStart(string[] fieldNames, string text, CompareOptions compareOptions = CompareOptions.IgnoreCase) {
            if(SetNoHighlight(text))
                return;
            var compareInfo = CultureInfo.CurrentCulture.CompareInfo;
            var length = text.Length;
            var startsWith = IgnoreCaseComparisonFunctions.GetStartsWith(compareInfo, compareOptions, text);
            if(fieldNames == null || fieldNames.Length == 0) {
                SetHighlightRanges((displayText, _) => GetStartsWith(displayText, startsWith, length));
                return;
            }
            var fields = new HashSet<string>(fieldNames);
            SetHighlightRanges((displayText, field) => {
                if(!fields.Contains(field))
                    return null;
                return GetStartsWith(displayText, startsWith, length);
            });
        }
        public void HighlightFirst(CompareOptions compareOptions = CompareOptions.IgnoreCase) {
            HighlightFirst(Text, compareOptions);
        }
        /// <summary>
        /// Highlights only the first occurrence found by the index-of predicate, which searches
        /// from 0; a result of -1 means no range. For "oh" in "John" the range is (1,2).
        /// </summary>
        public void HighlightFirst(string text, CompareOptions compareOptions = CompareOptions.IgnoreCase) {
            if(SetNoHighlight(text))
                return;
            var compareInfo = CultureInfo.CurrentCulture.CompareInfo;
            var length = text.Length;
            // The predicate is built once here and reused for every display text the editor passes
            // in.
            var indexOf = IgnoreCaseComparisonFunctions.GetIndexOf(compareInfo, compareOptions, text, 0);
            SetHighlightRanges((displayText, _) => GetContains(displayText, indexOf, length));
        }
        public void HighlightFirst(string fieldName, string text, CompareOptions compareOptions = CompareOptions.IgnoreCase) {
            if(SetNoHighlight(text))
                return;
            var compareInfo = CultureInfo.CurrentCulture.CompareInfo;
            var length = text.Length;
            var indexOf = IgnoreCaseComparisonFunctions.GetIndexOf(compareInfo, compareOptions, text, 0);
            if(string.IsNullOrEmpty(fieldName)) {
                SetHighlightRanges((displayText, _) => GetContains(displayText, indexOf, length));
            }
            else {
                SetHighlightRanges((displayText, field) => {
                    if(field != fieldName)
                        return null;
                    return GetContains(displayText, indexOf, length);
                });
            }
        }
        public void HighlightFirst(string[] fieldNames, string text, CompareOptions compareOptions = CompareOptions.IgnoreCase) {
            if(SetNoHighlight(text))
                return;
            var compareInfo = CultureInfo.CurrentCulture.CompareInfo;
            var length = text.Length;
            var indexOf = IgnoreCaseComparisonFunctions.GetIndexOf(compareInfo, compareOptions, text, 0);
            if(fieldNames == null || fieldNames.Length == 0) {
                SetHighlightRanges((displayText, _) => GetContains(displayText, indexOf, length));
                return;
            }
            var fields = new HashSet<string>(fieldNames);
            SetHighlightRanges((displayText, field) => {
                if(!fields.Contains(field))
                    return null;
                return GetContains(displayText, indexOf, length);
            });
        }
        public void HighlightAny(CompareOptions compareOptions = CompareOptions.IgnoreCase) {
            HighlightAny(Text, compareOptions);
        }
        /// <summary>
        /// Highlights every non-overlapping occurrence through GetAny, with text, compareInfo and
        /// options captured by the lambda.
        /// </summary>
        public void HighlightAny(string text, CompareOptions compareOptions = CompareOptions.IgnoreCase) {
            if(SetNoHighlight(text))
                return;
            var compareInfo = CultureInfo.CurrentCulture.CompareInfo;
            SetHighlightRanges((displayText, _) => GetAny(text, displayText, compareInfo, compareOptions));
        }
        public void HighlightAny(string fieldName, string text, CompareOptions compareOptions = CompareOptions.IgnoreCase) {
            if(SetNoHighlight(text))
                return;
            var compareInfo = CultureInfo.CurrentCulture.CompareInfo;
            if(string.IsNullOrEmpty(fieldName)) {
                SetHighlightRanges((displayText, _) => GetAny(text, displayText, compareInfo, compareOptions));
            }
            else {
                SetHighlightRanges((displayText, field) => {
                    if(field != fieldName)
                        return null;
                    return GetAny(text, displayText, compareInfo, compareOptions);
                });
            }
        }
        public void HighlightAny(string[] fieldNames, string text, CompareOptions compareOptions = CompareOptions.IgnoreCase) {
            if(SetNoHighlight(text))
                return;
            var compareInfo = CultureInfo.CurrentCulture.CompareInfo;
            if(fieldNames == null || fieldNames.Length == 0) {
                SetHighlightRanges((displayText, _) => GetAny(text, displayText, compareInfo, compareOptions));
                return;
            }
            var fields = new HashSet<string>(fieldNames);
            SetHighlightRanges((displayText, field) => {
                if(!fields.Contains(field))
                    return null;
                return GetAny(text, displayText, compareInfo, compareOptions);
            });
        }
        /// <summary>
        /// A null callback clears highlighting. Otherwise the single optional range is wrapped in a
        /// one-element array, and a null result means no highlight.
        /// </summary>
        public void SetHighlightRange(Func<string, DisplayTextHighlightRange?> getRangeFromDisplayText) {
            if(SetNoHighlight(getRangeFromDisplayText))
                return;
            SetHighlightRanges((displayText, fieldName) => Ranges(getRangeFromDisplayText(displayText)));
        }
        public void SetHighlightRange(Func<string, string, DisplayTextHighlightRange?> getRangeFromDisplayTextAndFieldName) {
            if(SetNoHighlight(getRangeFromDisplayTextAndFieldName))
                return;
            // The callback receives the field name first and the display text second, the reverse
            // of the stored highlighter's order.
            SetHighlightRanges((displayText, fieldName) => Ranges(getRangeFromDisplayTextAndFieldName(fieldName, displayText)));
        }
        /// <summary>
        /// Replaces any earlier highlighter, including the default and the result of a previous
        /// Highlight* call; null disables highlighting.
        /// </summary>
        public void SetHighlightRanges(Func<string, string, DisplayTextHighlightRange[]> getRangesFromDisplayTextAndFieldName) {
            highlighter = getRangesFromDisplayTextAndFieldName;
        }
        public void ClearHighlight() {
            SetHighlightRanges(null);
        }
        /// <summary>
        /// Clears highlighting and returns true when there is nothing to match with, so each public
        /// overload can exit early.
        /// </summary>
        bool SetNoHighlight(Delegate getter) {
            if(getter == null)
                SetHighlightRanges(null);
            return getter == null;
        }
        bool SetNoHighlight(string text) {
            var isEmpty = string.IsNullOrEmpty(text);
            if(isEmpty)
                SetHighlightRanges(null);
            return isEmpty;
        }
        /// <summary>
        /// Returns null for empty text, so GetAny is never run with an empty pattern.
        /// </summary>
        static Func<string, string, DisplayTextHighlightRange[]> GetDefaultHighlighter(string text) {
            if(string.IsNullOrEmpty(text))
                return null;
            var compareInfo = CultureInfo.CurrentCulture.CompareInfo;
            return (displayText, fieldName) => GetAny(text, displayText, compareInfo, CompareOptions.IgnoreCase);
        }
        /// <summary>
        /// The highlighted length is the search text's length, not the length of whatever the
        /// culture-aware comparison matched.
        /// </summary>
        static DisplayTextHighlightRange[] GetStartsWith(string displayText, Func<string, bool> startsWith, int length) {
            if(!startsWith(displayText))
                return null;
            return new DisplayTextHighlightRange[] { new DisplayTextHighlightRange(0, length) };
        }
        static DisplayTextHighlightRange[] GetContains(string displayText, Func<string, int> indexOf, int length) {
            var index = indexOf(displayText);
            if(index == -1)
                return null;
            return new DisplayTextHighlightRange[] { new DisplayTextHighlightRange(index, length) };
        }
        /// <summary>
        /// Text must be non-empty, which every caller checks, so each match moves startIndex past
        /// itself and the loop ends. For "aa" in "aaa", the search at 0 finds 0, resumes at 2 and
        /// finds nothing, giving one range (0,2).
        /// </summary>
        static DisplayTextHighlightRange[] GetAny(string text, string displayText, CompareInfo compareInfo, CompareOptions compareOptions) {
            var startIndex = 0;
            int index;
            var ranges = new List<DisplayTextHighlightRange>();
            while(startIndex < displayText.Length) {
                index = IgnoreCaseComparisonFunctions.IndexOf(compareInfo, compareOptions, displayText, text, startIndex);
                if(index < 0)
                    break;
                startIndex = index + text.Length;
                ranges.Add(new DisplayTextHighlightRange(index, text.Length));
            }
            // Returns null rather than an empty array when nothing matched, in line with the other
            // range builders.
            if(ranges.Count <= 0)
                return null;
            return ranges.ToArray();
        }
        static DisplayTextHighlightRange[] Ranges(DisplayTextHighlightRange? range) {
            if(!range.HasValue)
                return null;
            return new DisplayTextHighlightRange[] { range.Value };
        }
        #endregion
    }
    /// <summary>
    /// Adds an asynchronous suggestions query: the handler supplies a task and may observe
    /// CancellationToken. The editor then reads IsAutoSuggestCancelled and GetAnimationDelay when
    /// it handles the result.
    /// </summary>
    public class LookUpEditAutoSuggestEventArgs : LookUpEditSearchHighlightEventArgs {
        /// <summary>
        /// Shared, already-completed sentinel that Cancel assigns; IsAutoSuggestCancelled
        /// recognises it by reference.
        /// </summary>
        static readonly Task<ICollection> NoSuggestions = Task.FromResult<ICollection>(null);
        TimeSpan minimumAnimationDuration;
        /// <summary>
        /// Creation time in ticks, the reference point for GetAnimationDelay.
        /// </summary>
        readonly long timestamp = DateTime.Now.Ticks;
        internal LookUpEditAutoSuggestEventArgs(string text, string editorText, CancellationToken cancellationToken)
            : base(text, editorText) {
            CancellationToken = cancellationToken;
        }
        public CancellationToken CancellationToken { get; private set; }
        public Task<ICollection> QuerySuggestions { get; set; }
        /// <summary>
        /// Adapts a typed list task into Task&lt;ICollection&gt;. Reading Result on a faulted or
        /// cancelled source task throws, so the continuation ends faulted. A null task leaves no
        /// query.
        /// </summary>
        public void SetQuerySuggestionsTask<T>(Task<List<T>> querySuggestionsAsAsyncList) {
            if(querySuggestionsAsAsyncList != null)
                QuerySuggestions = querySuggestionsAsAsyncList.ContinueWith(q => (ICollection)q.Result);
            else
                QuerySuggestions = null;
        }
        #region AutoSuggest
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool ClearSuggestions { get; set; }
        /// <summary>
        /// Clears the highlighter through the base, then replaces the query with the sentinel.
        /// </summary>
        protected override void CancelCore() {
            base.CancelCore();
            QuerySuggestions = NoSuggestions;
        }
        /// <summary>
        /// True both after Cancel and when no task was assigned, since QuerySuggestions starts as
        /// null.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        protected internal bool IsAutoSuggestCancelled {
            get {
                return object.ReferenceEquals(QuerySuggestions, NoSuggestions) || QuerySuggestions == null;
            }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        protected internal TimeSpan GetAnimationDelay() {
            // Remaining time is the minimum duration minus the time since creation. With a 300 ms
            // minimum and 120 ms elapsed, the delay is 180 ms; anything under 25 ms, including
            // negative values, becomes zero.
            var timespan = minimumAnimationDuration - new TimeSpan(DateTime.Now.Ticks - timestamp);
            return timespan < TimeSpan.FromMilliseconds(25d) ? TimeSpan.Zero : timespan;
        }
        public void SetMinimumAnimationDuration(int milliseconds) {
            SetMinimumAnimationDuration(TimeSpan.FromMilliseconds(milliseconds));
        }
        public void SetMinimumAnimationDuration(TimeSpan duration) {
            minimumAnimationDuration = duration;
        }
        #endregion
    }
    /// <summary>
    /// Turns search text into filter criteria and a matching highlighter through the find-panel
    /// tools, using the client's columns and mode.
    /// </summary>
    public class LookUpEditAutoSearchEventArgs : LookUpEditSearchHighlightEventArgs {
        readonly IAutoSearchClient autoSearchClient;
        /// <summary>
        /// Null means cancelled or never set. The weak reference does not keep the criteria alive,
        /// so GetAutoSearchCriteria can return null even when not cancelled.
        /// </summary>
        WeakReference<CriteriaOperator> criteriaRef;
        internal LookUpEditAutoSearchEventArgs(IAutoSearchClient autoSearchClient, string text, string editorText)
            : base(text, editorText) {
            this.autoSearchClient = autoSearchClient;
            // Without a client no criteria are built, so the args start cancelled and keep the
            // default highlighter.
            if(autoSearchClient != null)
                SetParametersCore(null, text, FindPanelParserKind.Default, FilterCondition.Default);
        }
        #region AutoSearchCriteria
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        protected internal CriteriaOperator GetAutoSearchCriteria() {
            return criteriaRef != null && criteriaRef.TryGetTarget(out var criteria) ? criteria : null;
        }
        /// <summary>
        /// Checks only the reference field, so it stays false after the target is collected or when
        /// the built criteria was null.
        /// </summary>
        protected internal bool IsAutoSearchCancelled { get { return criteriaRef == null; } }
        protected override void CancelCore() {
            base.CancelCore();
            criteriaRef = null;
        }
        public void SetParameters(
            FindPanelParserKind kind = FindPanelParserKind.Default,
            FilterCondition condition = FilterCondition.Default) {
            SetParametersCore(null, Text, kind, condition);
        }
        public void SetParameters(string text,
            FindPanelParserKind kind = FindPanelParserKind.Default,
            FilterCondition condition = FilterCondition.Default) {
            SetParametersCore(null, text, kind, condition);
        }
        public void SetParameters(string fieldName, string text,
            FindPanelParserKind kind = FindPanelParserKind.Default,
            FilterCondition condition = FilterCondition.Default) {
            SetParametersCore(x => x == fieldName, text, kind, condition);
        }
        public void SetParameters(string[] fieldNames, string text,
            FindPanelParserKind kind = FindPanelParserKind.Default,
            FilterCondition condition = FilterCondition.Default) {
            // Unlike the highlight overloads, a null array is not treated as all fields. The
            // HashSet constructor throws on null, and an empty array selects no columns.
            var fields = new HashSet<string>(fieldNames);
            SetParametersCore(x => fields.Contains(x), text, kind, condition);
        }
        /// <summary>
        /// Needs the client the constructor checks for, since it reads its Columns and ClientMode.
        /// Each call replaces both the highlighter and the criteria, so the last SetParameters call
        /// wins.
        /// </summary>
        void SetParametersCore(
            Func<string, bool> columnFilter,
            string text,
            FindPanelParserKind kind,
            FilterCondition condition) {
            // Kind and condition are passed through the global settings before use, and the
            // resolved values replace the arguments.
            kind = WindowsFormsSettings.GetFindPanelParserKind(kind);
            condition = WindowsFormsSettings.GetFindPanelCondition(condition);
            // Columns are filtered by FieldName, so criteria and highlighting cover the same set
            // of fields.
            var columns = columnFilter == null
                ? autoSearchClient.Columns
                : autoSearchClient.Columns.Where(x => columnFilter(x.FieldName));
            FindSearchTools.WinFormsGetFindCriteriaAndHighlightedTextGetter(
                kind, text, columns, condition, autoSearchClient.ClientMode, out var criteria, out var findHighlighter);
            highlighter = findHighlighter;
            // The finder's highlighter is wrapped so fields outside the filter get null, matching
            // the columns used for the criteria.
            if(findHighlighter != null && columnFilter != null)
                highlighter = (displayText, field) => columnFilter(field) ? findHighlighter(displayText, field) : null;
            // Wrapped even when criteria is null, so the args then count as not cancelled yet
            // still yield null criteria.
            criteriaRef = new WeakReference<CriteriaOperator>(criteria);
        }
        #endregion
    }
    /// <summary>
    /// Read-only view that reads through to the original args on each access, so it shows whatever
    /// the handler left there.
    /// </summary>
    public class LookUpEditAutoSuggestCompleteEventArgs : EventArgs {
        readonly LookUpEditAutoSuggestEventArgs args;
        internal LookUpEditAutoSuggestCompleteEventArgs(LookUpEditAutoSuggestEventArgs args) {
            this.args = args;
        }
        public string Text { get { return args.Text; } }
        public Task<ICollection> QuerySuggestions { get { return args.QuerySuggestions; } }
    }
    /// <summary>
    /// Same read-through view for auto-search; the criteria are resolved again on each read.
    /// </summary>
    public class LookUpEditAutoSearchCompleteEventArgs : EventArgs {
        readonly LookUpEditAutoSearchEventArgs args;
        internal LookUpEditAutoSearchCompleteEventArgs(LookUpEditAutoSearchEventArgs args) {
            this.args = args;
        }
        public string Text { get { return args.Text; } }
        /// <summary>
        /// Goes through the weak reference, so this is null after cancellation or once the criteria
        /// has been collected.
        /// </summary>
        public CriteriaOperator AutoSearchCriteria { get { return args.GetAutoSearchCriteria(); } }
    }
}
