// Stand-in for the editor suite's text-editing parts that the library's text files use: paint
// event arguments with the graphics cache, the label control and its native calls, the
// repository item's text normalization, and the syntax editor's highlight tree base types.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils.Drawing {
    public partial class GraphicsCache {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
    }
}

namespace DevExpress.Utils {
    public partial class BasePaintEventArgs : EventArgs, IDisposable {
        public BasePaintEventArgs(GraphicsCache cache, PaintEventArgs e) { Cache = cache; PaintArgs = e; }
        public GraphicsCache Cache { get; private set; }
        public PaintEventArgs PaintArgs { get; private set; }
        protected void ClearEventArgs() { Cache = null; PaintArgs = null; }
        public virtual void Dispose() { }
    }
}

namespace DevExpress.XtraEditors {
    public partial class LabelControl : BaseStyleControl { }
}

namespace DevExpress.XtraEditors.Native {
    static partial class EditorsNativeMethods {
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLongPtr32(HandleRef hWnd, int nIndex, HandleRef dwNewLong);
        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")]
        public static extern IntPtr SetWindowLongPtr64(HandleRef hWnd, int nIndex, HandleRef dwNewLong);
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}

namespace DevExpress.XtraEditors.Repository {
    public partial class RepositoryItem {
        /// <summary>The text in Unicode composed form (a letter and its combining mark become one character).</summary>
        public static string Normalize(string text) { return text.Normalize(NormalizationForm.FormC); }
    }
}

namespace DevExpress.XtraEditors.SyntaxEditor {
    public enum AutocompleteQueryMode { Auto, Manual }
    public enum HtmlHighlightElementType { OpenTag, CloseTag }
    public enum HtmlHighlightTagState { None }

    public partial class HighlightResult { }

    /// <summary>An element of the highlight tree at a line and column; Close is the element that ends it.</summary>
    public partial class HighlightElement {
        public int LineIndex { get; set; }
        public int ColumnIndex { get; set; }
        public HighlightElement Close { get; set; }
    }
}

