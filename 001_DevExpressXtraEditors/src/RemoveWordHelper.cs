/*
 * Recognizes Ctrl+Backspace, with or without Shift, and finds where a backward word removal should
 * start. GetWordStart walks left from endIndex, tracking whether it last passed letters and digits
 * or other characters, and returns the index just after where it stopped.
 */
using System.Globalization;
using System.Windows.Forms;
namespace DevExpress.XtraEditors {
	internal static class RemoveWordHelper {
		enum State {
			None,
			Word,
			Other
		}
		const int SurrogateRangeStart = 0xD800;
		const int SurrogateRangeEnd = SurrogateRangeStart + 0x7FF;
		public static bool IsShortcut(Keys keyData) {
			return keyData == (Keys.Back | Keys.Control) || keyData == (Keys.Back | Keys.Control | Keys.Shift);
		}
		public static int GetWordStart(string text, int endIndex) {
			bool containsNonDelimiter = false;
			State justSkippedState = State.None;
			int index = endIndex - 1;
			for(; index >= 0; index--) {
				char ch = text[index];
				// Stops at any surrogate code unit (0xD800 to 0xDFFF), so the returned start never
				// lands inside a surrogate pair.
				if(ch >= SurrogateRangeStart && ch <= SurrogateRangeEnd)
					break;
				bool isDelimiter = char.IsLetterOrDigit(ch) || CharUnicodeInfo.GetUnicodeCategory(ch) == UnicodeCategory.NonSpacingMark;
				// Example: in "ab  cd", endIndex 6 returns 4 and endIndex 4 returns 0, because
				// leading spaces are skipped before the word. A non-word character at index 0 does
				// not stop the scan, so " ab" with endIndex 3 returns 0.
				if(isDelimiter && justSkippedState == State.Other && containsNonDelimiter || !isDelimiter && justSkippedState == State.Word && index != 0)
					break;
				containsNonDelimiter |= isDelimiter;
				justSkippedState = isDelimiter ? State.Word : State.Other;
			}
			return index + 1;
		}
	}
}
