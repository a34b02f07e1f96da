/*
 * Holds the context buttons of a tile item. Owner is read as a TileItemViewInfo: DataItem exposes
 * its tile item, or null for any other owner. The SVG palette and the default fore color are both
 * taken from that item view info, and the palette falls back to the base one when the item returns
 * null.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors {
    public class TileItemContextItemsCollectionViewInfo : ContextItemCollectionViewInfo {
        public TileItemContextItemsCollectionViewInfo(ContextItemCollection coll, ContextItemCollectionOptions options, ISupportContextItems owner)  : base(coll, options, owner) {
        }
        TileItemViewInfo ItemInfo { get { return Owner as TileItemViewInfo; } }
        public override object DataItem {
            get { return ItemInfo?.Item; }
        }
        protected override ISvgPaletteProvider GetSvgPaletteCore(ObjectState state = ObjectState.Normal) {
            var svgPalette = ItemInfo.GetContextButtonsSvgPalette(state);
            return svgPalette ?? base.GetSvgPaletteCore(state);
        }
        /// <summary>
        /// The base default color is passed to the item view info, whose return value is used.
        /// </summary>
        protected override Color GetItemsDefaultForeColor() {
            var defaultForeColor = base.GetItemsDefaultForeColor();
            return ItemInfo.GetContextButtonsDefaultForeColor(defaultForeColor);
        }
    }
}
