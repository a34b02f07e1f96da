// Stand-in for the editor suite's appearance objects beyond colours and text options: the font,
// text measuring, reset and serialization tests, default appearances and the graphics info that
// view infos measure with.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils {
    public partial class AppearanceObject {
        public Font Font { get; set; } = Control.DefaultFont;
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public virtual void Reset() { BackColor = ForeColor = Color.Empty; Font = Control.DefaultFont; }
        public virtual bool ShouldSerialize() { return !BackColor.IsEmpty || !ForeColor.IsEmpty || Font != Control.DefaultFont; }
        /// <summary>The size of text in this appearance's font; a width of 0 means one line.</summary>
        public Size CalcTextSizeInt(GraphicsCache cache, string text, int width) {
            Graphics g = cache?.Graphics;
            if(g == null) return TextRenderer.MeasureText(text, Font);
            return Size.Ceiling(width > 0 ? g.MeasureString(text, Font, width) : g.MeasureString(text, Font));
        }
    }

    public partial class FrozenAppearance : AppearanceObject { }

    public partial class AppearanceDefault {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }
}

namespace DevExpress.Utils.Drawing {
    public partial class GraphicsInfo {
        public GraphicsCache Cache { get; set; }
    }
}
