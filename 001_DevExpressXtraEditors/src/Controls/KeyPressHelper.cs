/*
 * Works out the effect of one key press on an editor's text and selection, so callers can read the
 * resulting text, caret and selection. The constructor records the starting text and selection
 * length as PrevText and PrevSelectionLength. ProcessChar then applies either a backspace or a
 * typed character to the working copy. Afterwards callers read Text, SearchText and the corrected
 * caret. An optional callback set through PrepareAutoSearchOrAutoSuggestAction is fired once with
 * the new text.
 */
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls {
	public class KeyPressHelper {
		private string text;
		private string prevText;
		private int selectionStart;
		private int selectionLength;
		private int maxLength;
		private int prevSelectionLength;
		private char _char;
		public const char backSpaceChar = '\u0008';
		public KeyPressHelper(string text, int maxLength)
			: this(text, text.Length, 0, maxLength)
		{ }
		public KeyPressHelper(string text, int selectionStart, int selectionLength, int maxLength) {
			this.text = RepositoryItem.Normalize(text == null ? string.Empty : text);
			this.selectionStart = selectionStart;
			this.selectionLength = selectionLength;
			// If normalization shortened the text and the selection ran to the end of the raw
			// text, the selection is trimmed to end where the normalized text ends.
			if (this.text.Length < selectionStart + selectionLength && selectionLength == text.Length - selectionStart) {
				this.selectionLength = this.text.Length - selectionStart;
			}
			this.maxLength = maxLength;
			// Until ProcessChar runs, CharValue reports the last character of the starting text,
			// or '\0' when that text is empty.
			_char = (text.Length > 0) ? text[text.Length - 1] : '\x0';
			prevText = this.text;
			prevSelectionLength = this.selectionLength;
			return;
		}
		public char CharValue { get { return _char; } }
		/// <summary>
		/// True for a backspace when the starting text was null or empty.
		/// </summary>
		public bool IsNullInputAction { get { return _char == '\x08' && string.IsNullOrEmpty(prevText); } }
		public void ProcessChar(char charCode) {
			_char = charCode;
			string newText = text;
			if (charCode == '\x08') {
				int deletedCharCount = 1;
				// With no selection, backspace deletes the character before the caret; at position
				// 0 there is nothing to delete and the text is left unchanged.
				if(SelectionLength == 0) {
					if(selectionStart == 0)
						return;
					selectionStart = Math.Max(0, SelectionStart - 1);
					if(selectionStart > 0 && selectionStart < text.Length) {
						char current = text[selectionStart];
						char prev = text[selectionStart - 1];
						// If the caret now sits between a surrogate pair, it steps back once more
						// so both halves are removed together.
						if (char.IsLowSurrogate(current) && char.IsHighSurrogate(prev)) {
							selectionStart--;
							deletedCharCount = 2;
						}
					}
				}
				if(SelectionStart <= text.Length) {
					// Deletes the selection, or at least one character, clamped to what remains
					// after the caret. Example: "abcd" with start 1 and length 2 gives min(3,
					// max(1, 2)) = 2, leaving "ad" with the caret at 1.
					int deleteCount = Math.Max(0, Math.Min(text.Length - SelectionStart, Math.Max(deletedCharCount, SelectionLength)));
					newText = text.Remove(SelectionStart, deleteCount);
					if (selectionLength != 0 && newText != text)
						selectionLength = 0;
				}
			} else {
				// A maxLength of zero or less means no limit. Otherwise the character is accepted
				// only while the text without the selection is shorter than maxLength; if not, the
				// text stays as it was.
				if (maxLength <= 0 || text.Length - SelectionLength < maxLength) {
					string prevText = (text.Length >= SelectionStart ? text.Substring(0, SelectionStart) : text);
					int restLength = Math.Max(0, text.Length - (SelectionStart + SelectionLength));
					string restText = text.Substring(SelectionStart + SelectionLength, restLength);
					// The typed character replaces the selection: "abcd" with start 1, length 2
					// and 'x' gives "axd", and the caret moves to 2.
					newText = prevText + charCode + restText;
					if (selectionStart < text.Length && selectionLength != 0)
						selectionLength = 0;
					selectionStart++;
				}
			}
			text = newText;
		}
		public string Text { get { return text; } }
		public string PrevText { get { return prevText; } }
		public string SearchText {
			get {
				// Returns the text from the start set by EnsureSearchText, or an empty string when
				// that start equals the text length. The whole text is returned when no start was
				// set or the start lies past the end.
				int searchPrefixStart = this.searchPrefixStart.GetValueOrDefault(-1);
				if (searchPrefixStart >= 0) {
					if (searchPrefixStart < text.Length)
						return text.Substring(searchPrefixStart);
					else if (searchPrefixStart == text.Length)
						return string.Empty;
				}
				return text;
			}
		}
		internal void EnsureSearchText(int start) {
			this.searchPrefixStart = start;
		}
		internal void SuppressAutoSearchCharProcessing() {
			this.suppressAutoSearchCharProcessingCore = true;
		}
		int? searchPrefixStart;
		bool? suppressAutoSearchCharProcessingCore;
		public bool IsAutoSearchCharProcessingSuppressed {
			get { return suppressAutoSearchCharProcessingCore.GetValueOrDefault(); }
		}
		public bool IsAllTextSelected { get { return selectionStart == 0 && selectionLength == text.Length; } }
		public int PrevSelectionLength { get { return prevSelectionLength; } }
		public int SelectionStart { get { return selectionStart; } }
		public int SelectionLength { get { return selectionLength; } }
		public int GetCorrectedAutoSearchSelectionStart(string currentText, char pressedChar) {
			if (pressedChar != backSpaceChar)
				return this.SelectionStart;
			// After a backspace that began with a selection, the caret is moved back one place,
			// but never below 0.
			if (this.PrevSelectionLength > 0)
				return Math.Max(0, this.SelectionStart - 1);
			return this.SelectionStart;
		}
		internal Action<string> PrepareAutoSearchOrAutoSuggestAction;
		/// <summary>
		/// The callback runs at most once per assignment because it is cleared after each call.
		/// </summary>
		public void PrepareAutoSearchOrAutoSuggest() {
			if (PrepareAutoSearchOrAutoSuggestAction != null)
				PrepareAutoSearchOrAutoSuggestAction(Text);
			PrepareAutoSearchOrAutoSuggestAction = null;
		}
	}
}
