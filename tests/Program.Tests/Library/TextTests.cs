/*
 * Checks KeyPressHelper editing: typing over a selection, backspacing a surrogate pair, length
 * limits, composing a combining sequence and backspace on empty text. It also checks
 * Ctrl+Backspace word deletion in TextEdit's inner TextBox and the position containment of HTML
 * highlight elements.
 */
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.SyntaxEditor;
using Xunit;

namespace Program.Tests.Library
{
    public class TextTests
    {
        [Fact]
        public void KeyPressesEditTextAndSelectionAndHighlightElementsContainPositions()
        {
            // The selected "b" is replaced by X, the caret lands after it, and PrevText keeps the
            // text from before the key.
            var typed = new KeyPressHelper("abc", 1, 1, 0);
            typed.ProcessChar('X');
            Assert.Equal(("aXc", 2, 0), (typed.Text, typed.SelectionStart, typed.SelectionLength));
            Assert.Equal("abc", typed.PrevText);

            // One backspace is expected to remove both halves of the surrogate pair, leaving "a"
            // with the caret at 1.
            var emoji = new KeyPressHelper("a\uD83D\uDE00", 0);
            emoji.ProcessChar(KeyPressHelper.backSpaceChar);
            Assert.Equal(("a", 1), (emoji.Text, emoji.SelectionStart));

            // A sixth character is refused at this limit, but replacing a two-character selection
            // still goes through.
            var full = new KeyPressHelper("abcde", 5);
            full.ProcessChar('f');
            Assert.Equal("abcde", full.Text);
            var replace = new KeyPressHelper("abcde", 0, 2, 5);
            replace.ProcessChar('z');
            Assert.Equal("zcde", replace.Text);

            // The combining sequence is expected to be composed into a single é, so the selection
            // length shrinks from 2 to 1.
            var composed = new KeyPressHelper("e\u0301", 0, 2, 0);
            Assert.Equal(("\u00E9", 1), (composed.Text, composed.SelectionLength));
            var empty = new KeyPressHelper("", 0);
            empty.ProcessChar('\b');
            Assert.True(empty.IsNullInputAction);

            var edit = new TextEdit { Text = "ab, cd" };
            var box = (TextBox)edit.Controls[0];
            box.SelectionStart = 6;
            // OnKeyDown is protected on Control, so it is invoked by reflection. Ctrl+Backspace at
            // the end deletes the word "cd" and keeps ", ".
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Back | Keys.Control) });
            Assert.Equal(("ab, ", 4), (edit.Text, box.SelectionStart));

            var div = new HtmlHighlightElement { Type = HtmlHighlightElementType.OpenTag, LineIndex = 1, ColumnIndex = 4, Close = new HtmlHighlightElement { LineIndex = 3, ColumnIndex = 2 } };
            var result = new HtmlHighlightResult();
            result.Roots.Add(div);
            Assert.True(result.Roots[0].Contains(1, 4));
            Assert.True(div.Contains(3, 2));
            Assert.False(div.Contains(1, 3));
            Assert.False(div.Contains(3, 3));
            Assert.False(new HtmlHighlightElement { Type = HtmlHighlightElementType.CloseTag }.Contains(5, 5));
        }
    }
}
