// Stand-in for the editor suite's drawing layer (DevExpress.Utils.Drawing, .Paint, .Text, .Html) as
// the tile, tab, sparkline and slider files use it: the graphics cache's image painter, appearance
// copying and text measuring, a border colour default, measured strings, HTML elements' focus and
// selection, argument guards and the DPI helpers (object states, info args, painters and paint
// event args are with the other stand-ins). Drawing goes straight to System.Drawing; there is no
// skin or HTML rendering.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils.Drawing {
    public partial class GraphicsCache {
        /// <summary>The suite's image painter: the custom one while it is set, else the default.</summary>
        public DevExpress.Utils.Paint.XPaint Paint { get { return DevExpress.Utils.Paint.XPaint.Graphics; } }
    }
}

namespace DevExpress.Utils.Paint {
    public partial class XPaint {
        static readonly XPaint defaultPaint = new XPaint();
        public static XPaint Graphics { get { return Custom ?? defaultPaint; } }
        public virtual void DrawImage(Graphics g, Image image, Rectangle dest, Rectangle src, bool enabled) { g.DrawImage(image, dest, src, GraphicsUnit.Pixel); }
        public virtual void DrawImageUnscaled(Graphics g, Image image, Point location) { g.DrawImageUnscaled(image, location); }
    }
}

namespace DevExpress.Utils.Text {
    /// <summary>A measured string and where it is placed.</summary>
    public partial class StringInfo {
        public Rectangle Bounds { get; set; }
        public void SetLocation(Point location) { Bounds = new Rectangle(location, Bounds.Size); }
    }
}

namespace DevExpress.Utils.Html {
    public partial class DxHtmlElement {
        public bool IsFocused { get; private set; }
        public bool IsSelected { get; private set; }
        public void Focus(bool value) { IsFocused = value; }
        public void Select(bool value) { IsSelected = value; }
    }
}

namespace DevExpress.Utils {
    public partial class AppearanceObject {
        public void AssignInternal(AppearanceObject source) { BackColor = source.BackColor; ForeColor = source.ForeColor; Font = source.Font; }
        /// <summary>The size of text in this appearance's font; a width of 0 means one line.</summary>
        public SizeF CalcTextSize(GraphicsCache cache, string text, int width) {
            return width > 0 ? cache.Graphics.MeasureString(text, Font, width) : cache.Graphics.MeasureString(text, Font);
        }
    }

    public partial class AppearanceDefault {
        public Color BorderColor { get; set; }
    }

    public static class Guard {
        public static void ArgumentMatchType<T>(object value, string name) {
            if(!(value is T)) throw new ArgumentException("The argument must be a " + typeof(T).Name + ".", name);
        }
    }
}

namespace DevExpress.Utils.DPI {
    public partial class DpiUtilities {
        public static DpiUtilities Default { get; } = new DpiUtilities();
        public void AddDpiChangedBeforeParentEventHandler(Control control, EventHandler handler) { }
        public void RemoveDpiChangedBeforeParentEventHandler(Control control, EventHandler handler) { }
    }
}

namespace DevExpress.Data.Utils {
    public partial class NonCryptographicRandom {
        readonly Random random = new Random();
        public static NonCryptographicRandom Default { get; } = new NonCryptographicRandom();
        public double NextDouble() { return random.NextDouble(); }
    }
}

