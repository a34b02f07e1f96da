// Stand-in for the editor suite's drawing layer (DevExpress.Utils.Drawing, .Paint, .Text, .Html):
// the graphics cache with its image painter, object states, info args and painters, paint event
// args, appearance defaults, measured strings, HTML elements, argument guards and the DPI helpers.
// Drawing goes straight to System.Drawing; there is no skin or HTML rendering.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils.Drawing {
    [Flags] public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    /// <summary>A Graphics with the suite's image painter.</summary>
    public partial class GraphicsCache {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
        public DevExpress.Utils.Paint.XPaint Paint { get; } = new DevExpress.Utils.Paint.XPaint();
        public void DrawImage(Image image, Rectangle bounds) { Graphics.DrawImage(image, bounds); }
    }

    public partial class GraphicsInfo {
        public GraphicsCache Cache { get; set; }
    }

    public partial class ObjectInfoArgs {
        public GraphicsCache Cache { get; set; }
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
    }

    public partial class ObjectPainter {
        public virtual void DrawObject(ObjectInfoArgs e) { }
        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e) {
            e.Cache = cache;
            painter.DrawObject(e);
        }
    }
}

namespace DevExpress.Utils.Paint {
    public partial class XPaint {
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
    public partial class DxHtmlRootElement : DxHtmlElement { }
}

namespace DevExpress.Utils.Design {
    public interface ISvgPaletteProvider { }
}

namespace DevExpress.Utils {
    public enum VertAlignment { Default, Top, Center, Bottom }

    public partial class BasePaintEventArgs : PaintEventArgs {
        public BasePaintEventArgs(GraphicsCache cache, PaintEventArgs e) : base(e.Graphics, e.ClipRectangle) { Cache = cache; }
        public GraphicsCache Cache { get; }
    }

    public partial class AppearanceObject {
        public Font Font { get; set; } = Control.DefaultFont;
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public virtual void Reset() { BackColor = ForeColor = Color.Empty; Font = Control.DefaultFont; }
        public virtual bool ShouldSerialize() { return !BackColor.IsEmpty || !ForeColor.IsEmpty || Font != Control.DefaultFont; }
        public void AssignInternal(AppearanceObject source) { BackColor = source.BackColor; ForeColor = source.ForeColor; Font = source.Font; }
        /// <summary>The size of text in this appearance's font; a width of 0 means one line.</summary>
        public SizeF CalcTextSize(GraphicsCache cache, string text, int width) {
            return width > 0 ? cache.Graphics.MeasureString(text, Font, width) : cache.Graphics.MeasureString(text, Font);
        }
    }

    public partial class AppearanceDefault {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
    }

    public static class Guard {
        public static void ArgumentMatchType<T>(object value, string name) {
            if(!(value is T)) throw new ArgumentException("The argument must be a " + typeof(T).Name + ".", name);
        }
    }
}

namespace DevExpress.Utils.DPI {
    public partial class DpiAwarenessHelper {
        public static DpiAwarenessHelper Default { get; } = new DpiAwarenessHelper();
        public bool IsPerMonitor() { return false; }
    }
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

namespace DevExpress.Utils.Controls { static class NamespacePlaceholder { } }
namespace DevExpress.Utils.Structures { static class NamespacePlaceholder { } }
namespace DevExpress.Utils.Animation { static class NamespacePlaceholder { } }
namespace DevExpress.Utils.Gesture { static class NamespacePlaceholder { } }
namespace DevExpress.Utils.Html.Internal { static class NamespacePlaceholder { } }
namespace DevExpress.Accessibility { static class NamespacePlaceholder { } }
namespace DevExpress.Drawing { static class NamespacePlaceholder { } }
namespace DevExpress.Data.Filtering { static class NamespacePlaceholder { } }
namespace DevExpress.Data.Helpers { static class NamespacePlaceholder { } }
namespace DevExpress.Skins.XtraForm { static class NamespacePlaceholder { } }
