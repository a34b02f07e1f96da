/*
 * Event argument types for tile painting, item, drag and drop events: paint arguments wrap a
 * GraphicsCache with the paint arguments, drag arguments can be canceled, and drop arguments fix
 * the item and its cancel flag at construction.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Drawing;
namespace DevExpress.XtraEditors {
    #region Paint
    public class TileControlPaintExEventArgs : Utils.BasePaintEventArgs {
        public TileControlPaintExEventArgs(GraphicsCache cache, PaintEventArgs e) : base(cache, e) { }
    }
    #endregion
    #region EventArgs
    public class TileItemEventArgs : EventArgs {
        public TileItem Item { get; set; }
    }
    public class TileItemDragEventArgs : CancelEventArgs {
        public TileItem Item { get; set; }
        /// <summary>
        /// Handlers can read the target group but not assign it; only derived types or code in the
        /// same assembly set it.
        /// </summary>
        public TileGroup TargetGroup { get; protected internal set; }
    }
    public class TileItemDropEventArgs : EventArgs {
        public TileItemDropEventArgs(TileItem item, bool canceled) {
            Item = item;
            ItemDraggingCanceled = canceled;
        }
        public TileItem Item { get; private set; }
        public bool ItemDraggingCanceled { get; private set; }
    }
    #endregion
}
