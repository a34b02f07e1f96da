/*
 * Holds the mutable state of one group layout pass: the current and previous item positions, both
 * created empty by the constructor, plus start and current points, column x and widths, and the
 * bottom edge.
 */
using System.Drawing;

namespace DevExpress.XtraEditors {
    public class TileGroupLayoutInfo {
        public TileItemPosition ItemPosition;
        public TileItemPosition PrevItemPosition;
        public TileGroupLayoutInfo() {
            ItemPosition = new TileItemPosition();
            PrevItemPosition = new TileItemPosition();
        }
        public Point StartLocation { get; set; }
        public int ColumnX { get; set; }
        public int ColumnWidth { get; set; }
        public Point Location { get; set; }
        public int BottomY { get; set; }
        public int MaxColumnWidth { get; set; }
    }
}
