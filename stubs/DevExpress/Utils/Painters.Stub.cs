// Stand-in for the editor suite's painting layer that the library's UI files name: object info
// args and painters, header and group infos, skins with their elements and element painter, and
// the button-panel painters. Nothing is drawn: painters keep bounds as they are given, skins have
// no data, and every element is empty.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils.Drawing {
    using DevExpress.XtraEditors;
    public partial class ObjectInfoArgs {
        public GraphicsCache Cache { get; set; }
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
        public bool RightToLeft { get; set; }
    }

    public partial class StyleObjectInfoArgs : ObjectInfoArgs {
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
    }

    public partial class HeaderObjectInfoArgs : StyleObjectInfoArgs {
        public string Caption { get; set; } = string.Empty;
    }

    public partial class GroupObjectInfoArgs : StyleObjectInfoArgs {
        public string Caption { get; set; } = string.Empty;
    }

    /// <summary>Draws nothing; its client rectangle is the bounds.</summary>
    public partial class ObjectPainter {
        public virtual void DrawObject(ObjectInfoArgs e) { }
        public virtual Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) { return client; }
        public virtual Rectangle GetObjectClientRectangle(ObjectInfoArgs e) { return e.Bounds; }
        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e) {
            e.Cache = cache;
            painter.DrawObject(e);
        }
        public static Rectangle CalcBoundsByClientRectangle(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e, Rectangle client) {
            e.Cache = cache;
            return painter.CalcBoundsByClientRectangle(e, client);
        }
    }

    public partial class HeaderObjectPainter : ObjectPainter { }

    public partial class GroupObjectPainter : ObjectPainter {
        public GroupObjectPainter(IPanelControlOwner owner) { Owner = owner; }
        public IPanelControlOwner Owner { get; }
        /// <summary>
        /// Control goes on only to DrawCaption, whose body is empty, so no group box is drawn; the
        /// library's group painter draws the group's border and caption.
        /// </summary>
        public override void DrawObject(ObjectInfoArgs e) { DrawCaption((GroupObjectInfoArgs)e); }
        protected virtual void DrawCaption(GroupObjectInfoArgs info) { }
    }

    public partial class SkinGroupObjectPainter : GroupObjectPainter {
        public SkinGroupObjectPainter(IPanelControlOwner owner, ISkinProvider provider) : base(owner) { Provider = provider; }
        public ISkinProvider Provider { get; }
    }
}

namespace DevExpress.XtraEditors {
    public partial interface IPanelControlOwner { }
}

namespace DevExpress.LookAndFeel {
    public partial class UserLookAndFeel : DevExpress.Skins.ISkinProvider {
        public UserLookAndFeel ActiveLookAndFeel { get { return this; } }
    }
}

namespace DevExpress.Skins {
    /// <summary>A skin: its elements by name, each empty.</summary>
    public partial class Skin {
        public static readonly Skin Empty = new Skin();
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
        public SkinElement this[string name] {
            get {
                if(!elements.TryGetValue(name, out SkinElement element)) elements[name] = element = new SkinElement();
                return element;
            }
        }
        public Color GetSystemColor(Color color) { return color; }
    }

    public partial class SkinElement { }

    public partial class SkinElementInfo : ObjectInfoArgs {
        public SkinElementInfo(SkinElement element, Rectangle bounds) { Element = element; Bounds = bounds; }
        public SkinElement Element { get; }
        public int ImageIndex { get; set; } = -1;
    }

    public partial class SkinElementPainter : ObjectPainter {
        public static readonly SkinElementPainter Default = new SkinElementPainter();
    }

    public static partial class GridSkins {
        public const string SkinSortShape = "SortShape";
        /// <summary>
        /// The provider is ignored here, and this method and the BarSkins and RibbonSkins versions
        /// below give the same empty skin to every caller; the library's GetSkin looks up that skin
        /// for the provider's active look and feel.
        /// </summary>
        public static Skin GetSkin(ISkinProvider provider) { return Skin.Empty; }
    }
    public static partial class BarSkins {
        public const string SkinAlertBarItem = "AlertBarItem";
        public static Skin GetSkin(ISkinProvider provider) { return Skin.Empty; }
    }
    public static partial class RibbonSkins {
        public const string SkinGalleryButton = "GalleryButton";
        public static Skin GetSkin(ISkinProvider provider) { return Skin.Empty; }
    }
}

namespace DevExpress.XtraEditors.ButtonPanel {
    public partial class BaseButtonInfo : ObjectInfoArgs { }

    public partial class BaseButtonPainter : ObjectPainter {
        protected virtual void DrawBackground(GraphicsCache cache, BaseButtonInfo info) { }
    }
    public partial class XtraButtonControlSkinPainter : BaseButtonPainter {
        public XtraButtonControlSkinPainter(ISkinProvider provider) { Provider = provider; }
        public ISkinProvider Provider { get; }
    }

    public partial class BaseButtonsPanelPainter : ObjectPainter {
        public virtual BaseButtonPainter GetButtonPainter() { return new BaseButtonPainter(); }
    }
    public partial class BaseButtonsPanelSkinPainter : BaseButtonsPanelPainter {
        public BaseButtonsPanelSkinPainter(ISkinProvider provider) { Provider = provider; }
        public ISkinProvider Provider { get; }
    }
}
