// Stand-in for the editor suite's component and design-time helpers that the library's HTML
// content popup names: the component base, toolbox attributes, the design-mode checks (a
// component is in design mode when it or its container control is sited in design mode), the
// tooltip controller, placement, the look-and-feel owner interface and the forms' owner guess.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.Utils {
    public partial class ComponentBase : Component { }

    [AttributeUsage(AttributeTargets.Class)]
    public partial class ToolboxTabNameAttribute : Attribute {
        public ToolboxTabNameAttribute(string tabName) { TabName = tabName; }
        public string TabName { get; }
    }
    public enum DXToolboxItemKind { Free, Regular, Hidden }
    [AttributeUsage(AttributeTargets.Class)]
    public partial class DXToolboxItemAttribute : Attribute {
        public DXToolboxItemAttribute(bool visible) { Visible = visible; }
        public DXToolboxItemAttribute(DXToolboxItemKind kind) { Visible = kind != DXToolboxItemKind.Hidden; }
        public bool Visible { get; }
    }

    public static partial class PlacementHelper {
        /// <summary>A rectangle of that size placed in the bounds by the alignment.</summary>
        public static Rectangle Arrange(Size size, Rectangle bounds, ContentAlignment alignment) {
            int x = bounds.X, y = bounds.Y;
            if((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) x += (bounds.Width - size.Width) / 2;
            if((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) x += bounds.Width - size.Width;
            if((alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) y += (bounds.Height - size.Height) / 2;
            if((alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) y += bounds.Height - size.Height;
            return new Rectangle(new Point(x, y), size);
        }
    }

    public partial interface IToolTipControllerInternal { void RequestActiveObjectInfo(ToolTipControllerGetActiveObjectInfoEventArgs e); }
    public partial class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs {
        /// <summary>
        /// Only Info is kept. The control, active object and point passed in are dropped, whereas
        /// the suite's arguments give them to the handler as the selected control, selected object
        /// and mouse position.
        /// </summary>
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object activeObject, ToolTipControlInfo info, Point point) { Info = info; }
        public ToolTipControlInfo Info { get; set; }
    }
    /// <summary>Shows hints: here it only keeps the object of the one shown.</summary>
    public partial class ToolTipController : Component, IToolTipControllerInternal {
        public static ToolTipController DefaultController { get; } = new ToolTipController();
        public object ActiveObject { get; private set; }
        public void ShowHint(ToolTipControlInfo info) { ActiveObject = info?.Object; }
        public void HideHint() { ActiveObject = null; }
        void IToolTipControllerInternal.RequestActiveObjectInfo(ToolTipControllerGetActiveObjectInfoEventArgs e) { }
    }
}

namespace DevExpress.Utils.Design {
    public static partial class DesignTimeTools {
        public static bool GetIsDesignModeRecursive<T>(T component, Func<T, Control> getContainer) where T : IComponent {
            if(component?.Site?.DesignMode == true) return true;
            for(Control c = getContainer(component); c != null; c = c.Parent) if(c.Site?.DesignMode == true) return true;
            return false;
        }
        public static bool GetIsInDesignerHostCreateComponent(ref bool? cached) { if(cached == null) cached = false; return cached.Value; }
    }
    public partial class ImageCollectionImagesConverter : TypeConverter { }
}

namespace DevExpress.LookAndFeel {
    public partial interface ISupportLookAndFeel {
        UserLookAndFeel LookAndFeel { get; }
        bool IgnoreChildren { get; }
    }
}

namespace DevExpress.Skins {
    public partial class SkinManager {
        /// <summary>
        /// Always answers Skin.Empty whatever the product and provider, unlike the suite's manager,
        /// which returns the skin the provider names.
        /// </summary>
        public Skin GetSkin(SkinProductId product, ISkinProvider provider) { return Skin.Empty; }
    }
}

namespace DevExpress.XtraEditors {
    public partial class XtraForm {
        public static bool SuppressDeactivation { get; set; }
    }
    public static partial class XtraBaseForm {
        public static IWin32Window GuessOwner() { return Form.ActiveForm; }
    }
}

