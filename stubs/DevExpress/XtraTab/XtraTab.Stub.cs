// Stand-in for the editor suite's tab control (DevExpress.XtraTab): the tab control with its
// pages, custom header buttons and view registrator, the pages, and the tab view infos (control,
// header, page) that the header row and close-button helpers work on. A horizontal header
// measures along X. Nothing is laid out or drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.DPI;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.Registrator;

namespace DevExpress.XtraTab {
    public partial class XtraTabControl : Control {
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public XtraTabPageCollection TabPages { get; }
        public CustomHeaderButtonCollection CustomHeaderButtons { get; } = new CustomHeaderButtonCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ScaleHelper ScaleDPI { get; } = new ScaleHelper(1f);
        public BaseViewInfoRegistrator View { get; } = new BaseViewInfoRegistrator();
        /// <summary>Raised with a page as sender when that page asks for its stub glyph.</summary>
        public event EventHandler QueryTabPageStubGlyph;
        protected internal virtual void OnQueryTabPageStubGlyph(XtraTabPage page) { QueryTabPageStubGlyph?.Invoke(page, EventArgs.Empty); }
    }

    public partial class XtraTabPage : Control {
        public Image Image { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ScaleHelper ScaleDPI { get; } = new ScaleHelper(1f);
    }

    public partial class XtraTabPageCollection : CollectionBase, IEnumerable<XtraTabPage> {
        public XtraTabPageCollection(XtraTabControl owner) { TabControl = owner; }
        public XtraTabControl TabControl { get; }
        public XtraTabPage this[int index] { get { return (XtraTabPage)List[index]; } }
        /// <summary>
        /// Only puts the page in the list; it is not made a child control of the tab control and
        /// its Parent is left as it was, whereas in DevExpress a page added to TabPages becomes one
        /// of the tab control's controls.
        /// </summary>
        public int Add(XtraTabPage page) { return List.Add(page); }
        IEnumerator<XtraTabPage> IEnumerable<XtraTabPage>.GetEnumerator() { return InnerList.Cast<XtraTabPage>().GetEnumerator(); }
    }
}

namespace DevExpress.XtraTab.Registrator {
    public partial class BaseViewInfoRegistrator {
        public virtual ObjectPainter CreateClosePageButtonPainter(XtraTabControl tabControl) { return new ObjectPainter(); }
    }
}

namespace DevExpress.XtraTab.Buttons {
    public partial class CustomHeaderButtonCollection : CollectionBase {
        public CustomHeaderButton this[int index] { get { return (CustomHeaderButton)List[index]; } }
        public int Add(CustomHeaderButton button) { return List.Add(button); }
        public int IndexOf(CustomHeaderButton button) { return List.IndexOf(button); }
        protected override void OnInsertComplete(int index, object value) { ((CustomHeaderButton)value).SetCollection(this); }
        protected override void OnRemoveComplete(int index, object value) { ((CustomHeaderButton)value).SetCollection(null); }
    }
}

namespace DevExpress.XtraTab.ViewInfo {
    public partial class BaseTabControlViewInfo {
        public BaseTabControlViewInfo(XtraTabControl tabControl) { TabControl = tabControl; }
        public XtraTabControl TabControl { get; }
    }

    /// <summary>A tab header; horizontal, so sizes and edges are taken along X.</summary>
    public partial class BaseTabHeaderViewInfo {
        public BaseTabHeaderViewInfo(BaseTabControlViewInfo viewInfo) { ViewInfo = viewInfo; }
        public BaseTabControlViewInfo ViewInfo { get; }
        public bool UseReversedHitTest { get; set; }
        public bool IsRightToLeftLocation { get; set; }
        public int GetSizeWidth(Size size) { return size.Width; }
        public int GetRectNear(Rectangle bounds) { return bounds.Left; }
        public int GetRectFar(Rectangle bounds) { return bounds.Right; }
    }

    public partial class BaseTabPageViewInfo {
        public BaseTabPageViewInfo(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
        public Rectangle Bounds { get; set; }
        public bool AllowDraw { get; set; } = true;
        public Region PageRegion { get; set; }
        public Region ClipRegion { get; set; }
        public ObjectState PageState { get; set; }
    }

    public partial class PageViewInfoCollection : CollectionBase {
        public BaseTabPageViewInfo this[int index] { get { return (BaseTabPageViewInfo)List[index]; } }
        public int Add(BaseTabPageViewInfo page) { return List.Add(page); }
    }
}
