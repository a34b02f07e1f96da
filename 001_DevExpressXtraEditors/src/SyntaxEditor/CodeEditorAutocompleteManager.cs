/*
 * Plain data holders for autocomplete: the word being completed and where it begins, a keyword
 * with its letter-case and whitespace-quoting flags, and the input and result of one autocomplete
 * task, both keyed by line, character position and query mode.
 */
using System.Windows.Forms;
using System.Threading;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Text.Internal;
using DevExpress.Utils.Text;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Copyable;
using DevExpress.Utils.Serializing;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.About;

namespace DevExpress.XtraEditors.SyntaxEditor {
	internal class AutocompleteContext {
		public string Word { get; set; }
		public int WordStartIndex { get; set; }
	}
	internal class AutocompleteKeyword {
		public AutocompleteKeyword(string keyword) {
			Keyword = keyword;
		}
		public string Keyword { get; }
		public bool StrictLetterCase { get; set; }
		public bool QuoteWhitespace { get; set; }
	}
	internal class AutocompleteTaskInput {
		public string InputLine { get; set; }
		/// <summary>
		/// Cancellation token for this task's work; the result type has no token, only position,
		/// mode and the resolved context.
		/// </summary>
		public System.Threading.CancellationToken Token { get; set; }
		public int LineIndex { get; set; }
		public int CharIndex { get; set; }
		public AutocompleteQueryMode Mode { get; set; }
		public HighlightResult Highlight { get; set; }
	}
	internal class AutocompleteTaskResult {
		public int LineIndex { get; set; }
		public int CharIndex { get; set; }
		public AutocompleteContext Context { get; set; }
		public AutocompleteQueryMode Mode { get; set; }
	}
}
