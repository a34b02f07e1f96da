/*
 * Event data naming the tile item and context button being customized.
 */
using System;

namespace DevExpress.XtraEditors {
	public class TileContextButtonCustomizeEventArgs : EventArgs {
		public ITileItem TileItem { get; internal set; }
		public DevExpress.Utils.ContextItem Item { get; internal set; }
		public TileContextButtonCustomizeEventArgs() { }
	}
}
