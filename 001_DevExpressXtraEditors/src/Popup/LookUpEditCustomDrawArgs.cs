/*
 * Event arguments for custom drawing of three lookup popup parts: a column header, a data row and
 * a divider line. The abstract base keeps the editor's view info, which SetDefaultDraw supplies
 * along with the default drawing routine. The base also turns Cache, Bounds and the view info's
 * look-and-feel and paint appearance into HTML painter arguments. Each subclass supplies Bounds
 * from its own data: the header args from the header info, the row args from the row info, and the
 * line args from a rectangle computed in its constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Popup {
    public abstract class LookUpCustomDrawArgs : BaseEditCustomDrawArgs {
        private LookUpEditViewInfo viewInfo;
        public LookUpCustomDrawArgs(GraphicsCache cache) : base(cache) { }
        public abstract Rectangle Bounds { get; }
        [EditorBrowsable(EditorBrowsableState.Advanced), Browsable(false)]
        public LookUpEditViewInfo ViewInfo { get { return viewInfo; } }
        /// <summary>
        /// Wraps the typed callback so the base class can store it as its own untyped action,
        /// casting the argument back to LookUpCustomDrawArgs. It must run before ToHtmlPainterArgs,
        /// which dereferences the view info stored here.
        /// </summary>
        internal void SetDefaultDraw(LookUpEditViewInfo viewInfo, Action<LookUpCustomDrawArgs> defaultDraw) {
            this.viewInfo = viewInfo;
            SetDefaultDraw(x => defaultDraw((LookUpCustomDrawArgs)x));
        }
        protected override DevExpress.Utils.Html.DxHtmlPainterArgs ToHtmlPainterArgs() {
            var args = new DevExpress.Utils.Html.DxHtmlPainterArgs();
            args.Cache = Cache;
            args.Bounds = this.Bounds;
            args.LookAndFeel = this.viewInfo.LookAndFeel;
            args.Appearance = this.viewInfo.PaintAppearance;
            return args;
        }
    }

    public class LookUpCustomDrawHeaderArgs : LookUpCustomDrawArgs {
        LookUpColumnHeaderObjectInfoArgs header;
        HeaderObjectPainter painter;
        internal LookUpCustomDrawHeaderArgs(GraphicsCache cache, LookUpColumnHeaderObjectInfoArgs header, HeaderObjectPainter painter) : base(cache) {
            this.header = header;
            this.painter = painter;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced), Browsable(false)]
        public LookUpColumnHeaderObjectInfoArgs Header { get { return header; } }
        /// <summary>
        /// Column tolerates a missing header and returns null, while Bounds reads the header
        /// directly.
        /// </summary>
        public LookUpColumnInfo Column { get { return header == null ? null : header.Column; } }
        public override Rectangle Bounds { get { return header.Bounds; } }
        public HeaderObjectPainter Painter { get { return painter; } }
    }
    /// <summary>
    /// Every member forwards to the wrapped LookUpRowInfo, so a cell index means the same visible
    /// header position that the row info resolves through the popup's view info.
    /// </summary>
    public class LookUpCustomDrawRowArgs : LookUpCustomDrawArgs {
        LookUpRowInfo rowInfo;
        internal LookUpCustomDrawRowArgs(GraphicsCache cache, LookUpRowInfo rowInfo) : base(cache) {
            this.rowInfo = rowInfo;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced), Browsable(false)]
        public LookUpRowInfo RowInfo { get { return rowInfo; } }
        public override Rectangle Bounds { get { return rowInfo.Bounds; } }
        public int RowIndex { get { return rowInfo.RowIndex; } }
        public object Row { get { return rowInfo.GetRow(); } }
        public LookUpColumnInfo GetColumn(int cellIndex) { return rowInfo.GetColumn(cellIndex); }
        public string GetCellName(int cellIndex) { return rowInfo.GetCellName(cellIndex); }
        public string GetCellValue(int cellIndex) { return rowInfo.GetCellValue(cellIndex); }
        public System.Drawing.Image GetCellImage(int cellIndex) { return rowInfo.GetCellImage(cellIndex); }
        public SvgImage GetCellSvgImage(int cellIndex) { return rowInfo.GetCellSvgImage(cellIndex); }
        public Rectangle GetCellBounds(int cellIndex) { return rowInfo.GetCellBounds(cellIndex); }
        public bool IsSelected { get { return rowInfo.GetIsSelected(); } }
        public System.Windows.Forms.CheckState RowCheckState { get { return rowInfo.GetRowCheckState(); } }

        public bool GetIsImageCell(int cellIndex) { return rowInfo.GetIsImageCell(cellIndex); }
        public bool GetIsSvgImageCell(int cellIndex) { return rowInfo.GetIsSvgImageCell(cellIndex); }
    }
    public class LookUpCustomDrawLineArgs : LookUpCustomDrawArgs {
        Rectangle bounds;
        LookUpColumnHeaderObjectInfoArgs header;
        /// <summary>
        /// Column divider: a vertical strip thin pixels wide, spanning the grid's full height at
        /// the header's right edge. Left to right it sits inside the header, so Right 120 with thin
        /// 1 gives X 119; right to left it starts at X 120.
        /// </summary>
        public LookUpCustomDrawLineArgs(GraphicsCache cache, LookUpColumnHeaderObjectInfoArgs header, Rectangle grid, int thin = 1) 
            : base(cache) {
            Appearance = new DevExpress.Utils.FrozenAppearance();
            this.header = header;
            this.bounds = new Rectangle(header.Bounds.Right + (this.header.RightToLeft ? 0 : -thin), grid.Top, thin, grid.Height);
        }
        /// <summary>
        /// Size-bar line: a horizontal strip as wide as the size bar and thin pixels high at its
        /// top. No header is set, so Header and Column are null.
        /// </summary>
        public LookUpCustomDrawLineArgs(GraphicsCache cache, Rectangle sizeBar, int thin = 1) : base(cache) {
            Appearance = new DevExpress.Utils.FrozenAppearance();
            IsSizeBarLine = true;
            this.bounds = new Rectangle(sizeBar.Left, sizeBar.Top, sizeBar.Width, thin);
        }
        public override Rectangle Bounds { get { return this.bounds; } }
        [EditorBrowsable(EditorBrowsableState.Advanced), Browsable(false)]
        public LookUpColumnHeaderObjectInfoArgs Header { get { return header; } }
        public LookUpColumnInfo Column { get { return header == null ? null : header.Column; } }
        public bool IsSizeBarLine { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }
}
