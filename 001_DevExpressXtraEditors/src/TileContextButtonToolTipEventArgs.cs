/*
 * Tile-level wrapper around general context button tooltip arguments; Item, Value and Text are
 * read through the wrapped object, and setting Text writes back to it.
 */
using System;

namespace DevExpress.XtraEditors {
	public class TileContextButtonToolTipEventArgs : EventArgs {
		public TileContextButtonToolTipEventArgs(ITileItem tileItem, DevExpress.Utils.ContextButtonToolTipEventArgs toolTipArgs) {
			TileItem = tileItem;
			contextToolTipArgs = toolTipArgs;
		}
		public ITileItem TileItem { get; internal set; }
		public DevExpress.Utils.ContextItem Item { get { return contextToolTipArgs.Item; } }
		public object Value { get { return contextToolTipArgs.Value; } }
		public string Text {
			get { return contextToolTipArgs.Text; }
			set { contextToolTipArgs.Text = value; }
		}
		/// <summary>
		/// Every property except TileItem goes through this object, so it must be non-null.
		/// </summary>
		DevExpress.Utils.ContextButtonToolTipEventArgs contextToolTipArgs;
	}
}
