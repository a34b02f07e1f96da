/*
 * Checks a set of static editor helpers in separate xUnit facts: colour naming, splitting and
 * joining lines, word boundaries for Ctrl+Backspace, culture-aware ignore-case matching, date
 * clamping and conversion, and binding-list listening with event-argument rewriting and
 * null-chaining extensions. The facts share no state and can run in any order. Each one builds
 * literal inputs and asserts on the values returned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Controls.Internal;
using DevExpress.XtraEditors.Extensions;
using DevExpress.XtraEditors.Helpers;
using Xunit;

namespace Program.Tests.Library
{
    public class HelperTests
    {
        [Fact]
        public void ColourNamesAreExactOrNearest()
        {
            Assert.Equal("Red", KnownColorsUtil.GetColorName(Color.FromArgb(255, 0, 0)));
            // A colour a few units away from pure red, (250, 10, 10), is expected to resolve to
            // the nearest known name rather than failing to match.
            Assert.Equal("Red", KnownColorsUtil.GetColorName(Color.FromArgb(250, 10, 10)));
            // The RGB channels equal red but alpha is 128, and the colour is not known, so alpha
            // takes part in the match.
            Assert.False(KnownColorsUtil.IsKnownColor(Color.FromArgb(128, 255, 0, 0)));
            Assert.Equal(Color.Empty.Name, KnownColorsUtil.GetColorName(Color.Empty));
        }

        [Fact]
        public void TextToLinesAndBack()
        {
            // "\r\n" counts as one break, but "\n\r" counts as two, which gives the empty entry
            // between "b" and "c". The trailing "\n" yields a final empty line.
            Assert.Equal(new[] { "a", "b", "", "c", "" }, LinesConverter.TextToLines("a\r\nb\n\rc\n"));
            // Empty text gives no lines at all, not a single empty line.
            Assert.Empty(LinesConverter.TextToLines(""));
            Assert.Equal("a\r\nb", LinesConverter.LinesToText(new[] { "a", "b" }));
            Assert.Equal("", LinesConverter.LinesToText(null));
        }

        [Fact]
        public void WordStartForCtrlBackspace()
        {
            // An extra Shift still counts as the shortcut. Alt in place of Control does not.
            Assert.True(RemoveWordHelper.IsShortcut(Keys.Back | Keys.Control | Keys.Shift));
            Assert.False(RemoveWordHelper.IsShortcut(Keys.Back | Keys.Alt));
            // From caret 6 in "ab, cd", the word start is 4, the 'c', so the comma and space stay
            // outside the word.
            Assert.Equal(4, RemoveWordHelper.GetWordStart("ab, cd", 6));
            // Trailing spaces are passed over and the preceding word "ab" is taken, so the start
            // is 0.
            Assert.Equal(0, RemoveWordHelper.GetWordStart("ab  ", 4));
            // "a" is at index 0, the surrogate pair at 1 and 2, and "b" at 3. From caret 4 the
            // start is 3, just after the pair.
            Assert.Equal(3, RemoveWordHelper.GetWordStart("a\uD83D\uDE00b", 4));
        }

        [Fact]
        public void IgnoreCaseFallsBackToTheInvariantCultureOnlyForPlainIgnoreCase()
        {
            // In Turkish, 'I' and 'i' are not case partners. A match of "I" against "istanbul"
            // therefore succeeds only when plain IgnoreCase uses the invariant comparison.
            CompareInfo turkish = new CultureInfo("tr-TR").CompareInfo;
            Assert.True(IgnoreCaseComparisonFunctions.GetStartsWith(turkish, CompareOptions.IgnoreCase, "I")("istanbul"));
            Assert.False(IgnoreCaseComparisonFunctions.GetStartsWith(turkish, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, "I")("istanbul"));
            // The search starts at index 1 and finds "INFO" at 3 regardless of case.
            Assert.Equal(3, IgnoreCaseComparisonFunctions.IndexOf(turkish, CompareOptions.IgnoreCase, "abcINFO", "info", 1));
            Assert.Equal(-1, IgnoreCaseComparisonFunctions.GetIndexOf(turkish, CompareOptions.None, "x")("abc"));
        }

        [Fact]
        public void DatesAreClampedAndConverted()
        {
            var min = new DateTime(2024, 1, 6, 12, 0, 0);
            // 5 Jan 10:00 is before the minimum of 6 Jan 12:00, so the minimum itself is returned.
            // DateTime.MinValue as the maximum imposes no upper limit in these calls.
            Assert.Equal(min, DateTimeHelper.FitDateTime(new DateTime(2024, 1, 5, 10, 0, 0), min, DateTime.MinValue));
            // 1 Jan 13:00 is moved to the minimum's day, and the time 13:00 is kept because it is
            // still later than 12:00.
            Assert.Equal(new DateTime(2024, 1, 6, 13, 0, 0), DateTimeHelper.FitDateTime(new DateTime(2024, 1, 1, 13, 0, 0), min, DateTime.MinValue));
            // 1 Mar 09:00 is above the maximum of 1 Feb 18:00. It takes the maximum's date and
            // keeps 09:00, which is earlier than 18:00.
            Assert.Equal(new DateTime(2024, 2, 1, 9, 0, 0), DateTimeHelper.FitDateTime(new DateTime(2024, 3, 1, 9, 0, 0), min, new DateTime(2024, 2, 1, 18, 0, 0)));
            DateOnly day = DateOnly.FromDateTime(new DateTime(2024, 5, 7, 15, 30, 0));
            Assert.Equal(new DateTime(2024, 5, 7), DateTimeHelper.ToDateTime(day, DateTime.MinValue));
            // A string that is not a date yields the fallback argument.
            Assert.Equal(DateTime.MaxValue, DateTimeHelper.ToDateTime("x", DateTime.MaxValue));
            Assert.Equal(day, DateTimeHelper.ToDateOnly(new DateTime(2024, 5, 7), default(DateOnly)));
            DateOnly lo = DateOnly.FromDateTime(new DateTime(2024, 1, 1)), hi = DateOnly.FromDateTime(new DateTime(2024, 2, 1));
            // 7 May lies above the upper bound of 1 Feb, so the upper bound is returned.
            Assert.Equal(hi, DateTimeHelper.FitDateTime(day, lo, hi));
        }

        [Fact]
        public void BindingListsAreFollowedEventIndexesRewrittenAndNullsChained()
        {
            int calls = 0;
            // The callback counts list changes that reach the listener from whatever source it
            // currently follows.
            var listener = new BindingListListener(() => calls++);
            var list = new BindingList<int>();
            listener.SourceChanged(list);
            // Passing the same list a second time must not subscribe twice, so the Add below
            // counts once.
            listener.SourceChanged(list);
            list.Add(1);
            // Switching to null detaches from the list, so the second Add is not counted and calls
            // stays 1.
            listener.SourceChanged(null);
            list.Add(2);
            Assert.Equal(1, calls);

            var moved = new ListChangedEventArgs(ListChangedType.ItemMoved, 1, 2);
            // The arguments are changed in place and the same instance is returned, with both
            // indexes set to 5.
            Assert.Same(moved, moved.WithNewAndOldIndex(5));
            Assert.Equal((5, 5), (moved.NewIndex, moved.OldIndex));
            // WithNewIndex changes only NewIndex, so OldIndex stays 5.
            Assert.Equal((7, 5), (moved.WithNewIndex(7).NewIndex, moved.OldIndex));
            Assert.Equal("x", new CollectionChangeEventArgs(CollectionChangeAction.Add, null).WithElement("x").Element);

            string none = null;
            // On a null receiver, Get returns the fallback without calling the selector.
            Assert.Equal(-1, none.Get(s => s.Length, -1));
            Assert.Equal(2, "ab".Get(s => s.Length));
            // A null receiver yields null, and the factory is not used.
            Assert.Null(none.GetOrCreate(s => s, s => "new"));
            // The getter returns null, so the factory's value "made" is returned.
            Assert.Equal("made", "".GetOrCreate(s => (string)null, s => "made"));
            string seen = null;
            // Do runs the action on the receiver and returns the receiver unchanged.
            Assert.Equal("ab", "ab".Do(s => seen = s));
            Assert.Equal("ab", seen);
        }
    }
}
