/*
 * Locates a tile by group column, row, column, sub-row and sub-column, all mutable and zero by
 * default. Clone and Assign copy only these five numbers, never GroupInfo.
 */
namespace DevExpress.XtraEditors {
    public class TileItemPosition {
        /// <summary>
        /// Parameter order puts subRow before subColumn, which Clone follows.
        /// </summary>
        public TileItemPosition(int groupColumn, int row, int column, int subRow, int subColumn) {
            this.GroupColumn = groupColumn;
            this.Row = row;
            this.Column = column;
            this.SubRow = subRow;
            this.SubColumn = subColumn;
        }
        public TileItemPosition() {
        }
        public int GroupColumn { get; set; }
        public int Row { get; set; }
        public int Column { get; set; }
        public int SubColumn { get; set; }
        public int SubRow { get; set; }
        public TileGroupViewInfo GroupInfo { get; set; }
        /// <summary>
        /// Returns a fresh object, so later changes to either copy don't affect the other.
        /// </summary>
        public TileItemPosition Clone() {
            return new TileItemPosition(GroupColumn, Row, Column, SubRow, SubColumn);
        }
        public void Assign(TileItemPosition pos) {
            this.GroupColumn = pos.GroupColumn;
            this.Row = pos.Row;
            this.Column = pos.Column;
            this.SubColumn = pos.SubColumn;
            this.SubRow = pos.SubRow;
        }
        public override string ToString() {
            return string.Format("GroupColumn = {0}; Row = {1}; Column = {2}; SubRow = {3}; SubColumn = {4}", GroupColumn, Row, Column, SubRow, SubColumn);
        }
    }
}
