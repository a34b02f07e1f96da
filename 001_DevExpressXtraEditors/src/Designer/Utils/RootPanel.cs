/*
 * Supplies drawing and search pieces for a designer filter bar. Two button panel painters, one
 * skinned and one plain, each hand out a matching button painter and use a 1-pixel inset for the
 * panel. SearchControlEx keeps Return and Escape out of dialog-key handling and reports a
 * DPI-scaled minimum height. FilterObjectProvider turns each search query into a FilterObjectsInfo
 * that carries the query text.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Internal;
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Designer.Utils;

namespace DevExpress.XtraEditors.Designer.Utils {
    public class FilterButtonPanelSkinPainter : BaseButtonsPanelSkinPainter {
        public FilterButtonPanelSkinPainter(DevExpress.Skins.ISkinProvider provider) : base(provider) { }
        public override BaseButtonPainter GetButtonPainter() {
            return new XtraButtonControlSkinPainter(Provider);
        }
        /// <summary>
        /// Bounds are not the inverse of the client rectangle here. A 100x20 panel has a 98x18
        /// client area, but that client area maps back to 98x18, not 100x20.
        /// </summary>
        public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) {
            return client;
        }
        public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) {
            return Rectangle.Inflate(e.Bounds, -1, -1);
        }
    }
    public class FilterButtonPanelPainter : BaseButtonsPanelPainter {
        public override BaseButtonPainter GetButtonPainter() {
            return new XtraButtonControlPainter();
        }
        public override System.Drawing.Rectangle CalcBoundsByClientRectangle(DevExpress.Utils.Drawing.ObjectInfoArgs e, System.Drawing.Rectangle client) {
            return client;
        }
        public override System.Drawing.Rectangle GetObjectClientRectangle(DevExpress.Utils.Drawing.ObjectInfoArgs e) {
            return Rectangle.Inflate(e.Bounds, -1, -1);
        }
    }
    /// <summary>
    /// These two methods are inverses. A 50x14 client area gives 56x20 bounds, and those bounds
    /// shrink back to 50x14.
    /// </summary>
    public class XtraButtonControlPainter : BaseButtonPainter {
        public override Rectangle CalcBoundsByClientRectangle(DevExpress.Utils.Drawing.ObjectInfoArgs e, Rectangle client) {
            return Rectangle.Inflate(client, 3, 3);
        }
        public override Rectangle GetObjectClientRectangle(DevExpress.Utils.Drawing.ObjectInfoArgs e) {
            return Rectangle.Inflate(e.Bounds, -3, -3);
        }
        protected override void DrawBackground(DevExpress.Utils.Drawing.GraphicsCache cache, BaseButtonInfo info) {
            base.DrawBackground(cache, info);
        }
    }
}

namespace DevExpress.XtraEditors.Designer.Utils
{
    [ToolboxItem(false)]
    public class SearchControlEx : SearchControl
    {
        internal const int SearchControlHeight = 20;
        public void SearchAgain()
        {
            ActionSearch();
        }
        /// <summary>
        /// Masking with KeyCode ignores modifiers, so Shift+Enter is treated like Enter. Returning
        /// false leaves these keys unprocessed by the base class and its parent chain.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            if (key == Keys.Return || key == Keys.Escape)
                return false;
            return base.ProcessDialogKey(keyData);
        }
        /// <summary>
        /// Only the height is scaled; the width stays the current Width. ScaleUtils is used before
        /// the handle exists and ScaleDPI after.
        /// </summary>
        internal Size GetMinSize(GraphicsCache cache)
        {
            if (!IsHandleCreated)
                return new Size(Width, ScaleUtils.ScaleValue(SearchControlHeight, false));
            else
                return new Size(Width, ScaleDPI.ScaleVertical(SearchControlHeight));
        }
    }
}


namespace DevExpress.XtraEditors.Designer.Utils {
    internal class FilterObjectProvider : SearchControlProviderBase {
        IPropertyGridSearchClient client;
        public FilterObjectProvider(IPropertyGridSearchClient client) {
            this.client = client;
        }
        protected override void DisposeCore() {
            client = null;
        }
        /// <summary>
        /// A null search text becomes an empty string, so infos created here never carry null.
        /// </summary>
        protected override SearchInfoBase GetCriteriaInfoCore(DevExpress.Utils.SearchControlQueryParamsEventArgs args) {
            string searchText = args.SearchText ?? string.Empty;
            return new FilterObjectsInfo(searchText);
        }
    }

    internal class FilterObjectsInfo : SearchInfoBase {
        string searchText;

        /// <summary>
        /// Unlike the provider path, this constructor leaves SearchText null.
        /// </summary>
        public FilterObjectsInfo() {
            this.searchText = null;
        }

        public FilterObjectsInfo(string searchText) {
            this.searchText = searchText;
        }

        public override string SearchText {
            get { return searchText; }
        }
    }
}
