// Stand-in for the editor suite's skin elements (DevExpress.Skins) as the tile and tab files use
// them: the element names they ask for, an element's properties, border and actual info, and an
// element info's colour matrix and actual image (the skins, element infos and element painter are
// with the painters' stand-in). No skin data exists here, so every element is empty.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;

namespace DevExpress.LookAndFeel {
    public partial class UserLookAndFeel {
        public event EventHandler StyleChanged;
    }
}

namespace DevExpress.Skins {
    public static class TabSkins { public const string SkinTabHeaderButton = "TabHeaderButton"; }
    public static class TabSkinProperties { public const string ColoredTabClipMargin = "ColoredTabClipMargin"; }
    public static partial class GridSkins { public const string SkinBorder = "Border"; }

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

    public partial class SkinElementInfo {
        Image actualImage;
        public ColorMatrix ColorMatrix { get; set; }
        public Image GetActualImage() { return actualImage; }
        public void SetActualImage(Image image, bool owned) { actualImage = image; }
    }
}
