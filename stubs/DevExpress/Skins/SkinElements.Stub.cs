// Stand-in for the editor suite's skin elements (DevExpress.Skins): product ids, the element names
// the tile and tab files ask for, skins with their elements, element infos and the element
// painter. No skin data exists here, so every element is empty and the painter draws nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;

namespace DevExpress.LookAndFeel {
    public partial class UserLookAndFeel {
        public event EventHandler StyleChanged;
        public UserLookAndFeel ActiveLookAndFeel { get { return this; } }
        protected internal virtual void OnStyleChanged() { StyleChanged?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.Skins {
    public enum SkinProductId { Common, Editor, Editors, Grid, Tab, Tile }

    public static class CommonSkins { public const string SkinHighlightedItem = "HighlightedItem"; }
    public static class TabSkins { public const string SkinTabHeaderButton = "TabHeaderButton"; }
    public static class TabSkinProperties { public const string ColoredTabClipMargin = "ColoredTabClipMargin"; }
    public static class GridSkins {
        public const string SkinBorder = "Border";
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) { return Skin.Empty; }
    }

    public partial class Skin {
        public static readonly Skin Empty = new Skin();
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
        public SkinElement this[string name] {
            get {
                if(!elements.TryGetValue(name, out SkinElement element)) elements[name] = element = new SkinElement();
                return element;
            }
        }
    }

    public partial class SkinElement {
        public SkinProperties Properties { get; } = new SkinProperties();
        public SkinElementActualInfo ActualInfo { get; } = new SkinElementActualInfo();
        public SkinBorder Border { get; } = new SkinBorder();
    }
    public partial class SkinProperties : Dictionary<string, object> {
        public int GetInteger(string name) { return TryGetValue(name, out object value) ? Convert.ToInt32(value) : 0; }
    }
    public partial class SkinElementActualInfo { public bool UseSolidColors { get; set; } }
    public partial class SkinBorder { public Color All { get; set; } }

    public partial class SkinElementInfo : ObjectInfoArgs {
        Image actualImage;
        public SkinElementInfo(SkinElement element, Rectangle bounds) { Element = element; Bounds = bounds; }
        public SkinElement Element { get; }
        public ColorMatrix ColorMatrix { get; set; }
        public Image GetActualImage() { return actualImage; }
        public void SetActualImage(Image image, bool owned) { actualImage = image; }
    }

    public partial class SkinElementPainter : ObjectPainter {
        public static readonly SkinElementPainter Default = new SkinElementPainter();
    }
}
