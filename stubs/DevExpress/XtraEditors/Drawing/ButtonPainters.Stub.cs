// Stand-in for the editor suite's editor-button painters that the library's button helper picks
// from: the border styles, the button object painters of each style, the editor button painter
// over one of them, the skin and XP-theme painters, and the look and feel's own button painter.
// None of them draws anything.
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.Controls {
    public enum BorderStyles { NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, Default }
    public enum PaintStyles { Default, Light }
}

namespace DevExpress.Utils.Drawing {
    public partial class NoBorderButtonObjectPainter : ObjectPainter { }
    public partial class SimpleButtonObjectPainter : ObjectPainter { }
    public partial class FlatButtonObjectPainter : ObjectPainter { }
    public partial class HotFlatButtonObjectPainter : ObjectPainter { }
    public partial class UltraFlatButtonObjectPainter : ObjectPainter { }
    public partial class Style3DButtonObjectPainter : ObjectPainter { }
    public partial class Office2003ButtonObjectPainter : ObjectPainter { }
    public partial class Office2003ButtonInBarsObjectPainter : ObjectPainter { }

    public partial class GraphicsCache : ISkinProvider {
        public string ActiveSkinName { get; set; }
    }
}

namespace DevExpress.LookAndFeel {
    public partial class BaseLookAndFeelPainters {
        public ObjectPainter Button { get; } = new FlatButtonObjectPainter();
    }
    public partial class UserLookAndFeel {
        public BaseLookAndFeelPainters Painter { get; } = new BaseLookAndFeelPainters();
    }
}

namespace DevExpress.Utils.WXPaint {
    public partial class WXPPainter {
        public static WXPPainter Default { get; } = new WXPPainter();
        public bool ThemesEnabled { get { return false; } }
    }
}

namespace DevExpress.XtraEditors.Drawing {
    /// <summary>Paints an editor button with a button object painter (ButtonPainter).</summary>
    public partial class EditorButtonPainter : ObjectPainter {
        public EditorButtonPainter() { }
        public EditorButtonPainter(ObjectPainter buttonPainter) { ButtonPainter = buttonPainter; }
        public ObjectPainter ButtonPainter { get; }
    }
    public partial class WindowsXPEditorButtonPainter : EditorButtonPainter { }
    public partial class SkinEditorButtonPainter : EditorButtonPainter {
        public SkinEditorButtonPainter(ISkinProvider provider) { Provider = provider; }
        public ISkinProvider Provider { get; }
    }
    public partial class StyledSkinEditorButtonPainter : SkinEditorButtonPainter {
        public StyledSkinEditorButtonPainter(ISkinProvider provider, Controls.PaintStyles style) : base(provider) { Style = style; }
        public Controls.PaintStyles Style { get; }
    }
}
