/*
 * Holds the output of HTML syntax highlighting: a result keeps root elements, current elements,
 * per-array element lists and two tag states, while each element stores position, indent, type and
 * attribute pieces. Contains answers whether a caret lies within an open tag's span.
 */
using System.Collections.Generic;

namespace DevExpress.XtraEditors.SyntaxEditor {
    public class HtmlHighlightResult : HighlightResult {
        public List<HtmlHighlightElement> Roots { get; } = new List<HtmlHighlightElement>();
        public HtmlHighlightElement Current { get; set; }
        public HtmlHighlightElement CurrentNonClosable { get; set; }
        public List<HtmlHighlightElement>[] Document { get; set; }
        public HtmlHighlightTagState CursorState { get; set; }
        public HtmlHighlightTagState HotTrackState { get; set; }
    }
    public class HtmlHighlightAttributeElement {
        public string Text { get; set; }
        public int Position { get; set; }
        public bool IsValue { get; set; }
    }


    class HtmlAttributeValue {
        public string Attribute { get; set; }
    }

    public class HtmlHighlightElement : HighlightElement {
        public int Position { get; set; }
        public string Indent { get; set; }
        public HtmlHighlightElementType Type { get; set; }
        public List<HtmlHighlightAttributeElement> Attributes { get; } = new List<HtmlHighlightAttributeElement>();
        /// <summary>
        /// Only open tags qualify, and positions before the tag's start are rejected. A missing
        /// Close makes the span open-ended. Example: a tag at (2,5) closed at (4,0) still contains
        /// (4,0), since a close is excluded only when it falls strictly before the position.
        /// </summary>
        public bool Contains(int lineIndex, int charIndex) {
            if(Type != HtmlHighlightElementType.OpenTag) return false;
            if((LineIndex > lineIndex) || ((LineIndex == lineIndex) && (ColumnIndex > charIndex))) return false;
            if(Close == null) return true;
            if((Close.LineIndex < lineIndex) || ((Close.LineIndex == lineIndex) && (Close.ColumnIndex < charIndex))) return false;
            return true;
        }
    }
}
