/*
 * Estimates how many rows a group's tiles need. The caller feeds items one at a time through Add,
 * then reads RowCount. Horizontal mode packs item space fractions into two half-slots and adds the
 * item's row span when a new row opens. Vertical mode counts columns against colCount and adds one
 * row at a time.
 */
using System.Windows.Forms;

namespace DevExpress.XtraEditors {

    class TileGroupRowCountHelper {
        public TileGroupRowCountHelper(Orientation orientation, int colCount) {
            this.orientation = orientation;
            this.colCount = colCount;
        }
        public int RowCount { get; set; }
        float FirstSpace { get; set; }
        float SecondSpace { get; set; }
        int countInRow;

        int colCount;
        Orientation orientation;
        /// <summary>
        /// Orientation is fixed at construction. Vertical mode ignores delta.
        /// </summary>
        public void Add(float itemSpace, int delta) {
            if(orientation == Orientation.Horizontal) {
                AddHorizontal(itemSpace, delta);
            } else {
                AddVertical(itemSpace);
            }
        }
        /// <summary>
        /// Example with two Medium items (space 1). The first sets FirstSpace to 1, and 1 - 1 == 0
        /// adds delta. The second fills SecondSpace, which resets both slots to 0 without adding a
        /// row. A third Medium then opens a new row.
        /// </summary>
        void AddHorizontal(float itemSpace, int delta) {
            if(FirstSpace + itemSpace > 1) {
                if(SecondSpace + itemSpace > 1) {
                    RowCount += delta;
                    SecondSpace = 0;
                    if(itemSpace < 2)
                        FirstSpace = itemSpace;
                    else FirstSpace = 0;
                }
                else {
                    SecondSpace += itemSpace;
                    if(SecondSpace >= 1) {
                        SecondSpace = 0;
                        FirstSpace = 0;
                    }
                }
            } else {
                FirstSpace += itemSpace;
            }
            if(FirstSpace - itemSpace == 0) RowCount += delta;
        }
        /// <summary>
        /// Example with colCount 3 and items Medium, Large, Medium. The first opens row 1 and
        /// countInRow becomes 1. The Large brings it to 3, which wraps it to 0. The last Medium
        /// opens row 2. A Small item still takes a whole column here.
        /// </summary>
        void AddVertical(float itemSpace) {
            if(colCount == 1) {
                RowCount++;
                return;
            }
            if(countInRow == 0 || countInRow + itemSpace > colCount) {
                countInRow = 0;
                RowCount++;
            }
            if(countInRow + itemSpace > colCount)
                RowCount++;
            countInRow++;
            if(itemSpace > 1) countInRow++;
            if(countInRow >= colCount) countInRow = 0;
        }
        /// <summary>
        /// Sizes other than Small and Medium map to 2.
        /// </summary>
        protected internal static float GetSpaceValue(TileItemViewInfo itemInfo) {
            switch(itemInfo.Item.ItemSize) {
                case TileItemSize.Small:
                    return 0.25f;
                case TileItemSize.Medium:
                    return 1f;
            }
            return 2f;

        }
    }
}
