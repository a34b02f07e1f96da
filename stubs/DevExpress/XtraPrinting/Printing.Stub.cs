// Stand-in for the editor suite's printing layer as the library's repository items use it when a
// cell is printed or exported: bricks with their style and string format, the cell's print info,
// the printing system's image resources, and the text alignment conversions. Bricks only hold
// what they are given; nothing is printed.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.Drawing {
    public enum DXStringTrimming { None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public partial class DXFont {
        public DXFont(Font font) { Font = font; }
        public Font Font { get; }
    }
    public partial class DXImage {
        public DXImage(Image image) { Image = image; }
        public Image Image { get; }
    }
}

namespace DevExpress.Drawing.Internal {
    public static partial class SystemDrawingConverter {
        public static DXFont CreateDXFont(Font font) { return new DXFont(font); }
    }
}

namespace DevExpress.Utils {
    public static partial class ImageHelper {
        public static DXImage ToDXImage(Image image) { return new DXImage(image); }
    }
}

namespace DevExpress.XtraPrinting {
    /// <summary>
    /// Only the nine plain positions, declared row by row from 0 to 8, which ToTextAlignment's row
    /// * 3 + column depends on: Far with Bottom gives 2 * 3 + 2 = 8, BottomRight. DevExpress's
    /// TextAlignment also has the Justify alignments, which a brick here cannot be given.
    /// </summary>
    public enum TextAlignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum BrickModifier { None, Detail }

    public partial class BrickStringFormat {
        public static BrickStringFormat Create(TextAlignment alignment, bool wordWrap, DXStringTrimming trimming, bool rightToLeft) {
            return new BrickStringFormat { Alignment = alignment, WordWrap = wordWrap, Trimming = trimming, RightToLeft = rightToLeft };
        }
        public TextAlignment Alignment { get; private set; }
        public bool WordWrap { get; private set; }
        public DXStringTrimming Trimming { get; private set; }
        public bool RightToLeft { get; private set; }
    }

    public partial class BrickStyle {
        public TextAlignment TextAlignment { get; set; }
        public DXFont Font { get; set; }
        public Color ForeColor { get; set; }
        public BrickStringFormat StringFormat { get; set; }
    }

    public partial class VisualBrick {
        public BrickStyle Style { get; set; }
        public BrickModifier Modifier { get; set; }
        public string Text { get; set; }
        public object Value { get; set; }
        public string TextValueFormatString { get; set; }
        public DefaultBoolean XlsExportNativeFormat { get; set; } = DefaultBoolean.Default;
    }
    public partial class TextBrick : VisualBrick { }
    public partial class MarkupTextBrick : TextBrick {
        public PrintingSystemBase PrintingSystem { get; set; }
    }

    public partial class ImageItemCollection {
        readonly Dictionary<string, ImageSource> images = new Dictionary<string, ImageSource>();
        public bool Contains(string name) { return images.ContainsKey(name); }
        public void Add(string name, ImageSource image) { images[name] = image; }
    }
    public partial class PrintingSystemBase {
        public ImageItemCollection ImageResources { get; } = new ImageItemCollection();
    }
}

namespace DevExpress.XtraPrinting.Drawing {
    public partial class ImageSource {
        public ImageSource(DXImage image) { Image = image; }
        public DXImage Image { get; }
    }
}

namespace DevExpress.XtraPrinting.Native {
    public static partial class TextAlignmentConverter {
        public static TextAlignment ToTextAlignment(HorzAlignment horz, VertAlignment vert) {
            int row = vert == VertAlignment.Top ? 0 : vert == VertAlignment.Bottom ? 2 : 1;
            int column = horz == HorzAlignment.Center ? 1 : horz == HorzAlignment.Far ? 2 : 0;
            return (TextAlignment)(row * 3 + column);
        }
    }
}

namespace DevExpress.XtraEditors {
    /// <summary>What a repository item is told about a cell it prints.</summary>
    public partial class PrintCellHelperInfo {
        public XtraPrinting.PrintingSystemBase PS { get; set; }
        public object CellViewInfo { get; set; }
        public object EditValue { get; set; }
        public HorzAlignment HAlignment { get; set; }
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
        public XtraPrinting.BrickModifier BrickModifier { get; set; }
        public string TextValueFormatString { get; set; }
    }
}
