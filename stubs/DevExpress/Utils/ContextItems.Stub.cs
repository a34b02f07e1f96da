// Stand-in for the editor suite's context buttons (DevExpress.Utils.ContextItem and its
// collection, options, view info, painter and tooltip arguments): the buttons a tile or an image
// slider shows over its content. They are kept and cloned; nothing is drawn.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Design;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils {
    public partial class ContextItem : ICloneable {
        public string Name { get; set; }
        public ContextItem OriginItem { get; set; }
        /// <summary>
        /// The clone carries only Name. OriginItem and every other setting start at their defaults,
        /// unlike the suite's item, whose clone copies its settings.
        /// </summary>
        public virtual object Clone() { return new ContextItem { Name = Name }; }
    }

    public interface IContextItemCollectionOwner { }

    public partial class ContextItemCollection : Collection<ContextItem> {
        public IContextItemCollectionOwner Owner { get; set; }
    }

    public partial class ContextItemCollectionOptions { }

    public interface ISupportContextItems {
        ContextItemCollection ContextItems { get; }
        ContextItemCollectionOptions Options { get; }
    }

    public partial class ContextItemCollectionViewInfo {
        public ContextItemCollectionViewInfo(ContextItemCollection items, ContextItemCollectionOptions options, ISupportContextItems owner) {
            Items = items; Options = options; Owner = owner;
        }
        public ContextItemCollection Items { get; }
        public ContextItemCollectionOptions Options { get; }
        public ISupportContextItems Owner { get; }
        public Control ScaleDpiProvider { get; set; }
        public virtual object DataItem { get { return null; } }
        protected virtual ISvgPaletteProvider GetSvgPaletteCore(ObjectState state = ObjectState.Normal) { return null; }
        protected virtual Color GetItemsDefaultForeColor() { return Color.Empty; }
    }

    public partial class ContextItemCollectionInfoArgs : ObjectInfoArgs {
        public ContextItemCollectionInfoArgs(ContextItemCollectionViewInfo viewInfo, GraphicsCache cache, Rectangle bounds) {
            ViewInfo = viewInfo; Cache = cache; Bounds = bounds;
        }
        public ContextItemCollectionViewInfo ViewInfo { get; }
    }

    public partial class ContextItemCollectionPainter {
        /// <summary>
        /// Draws nothing, where the suite's painter draws the buttons.
        /// </summary>
        public virtual void Draw(ContextItemCollectionInfoArgs e) { }
    }

    public partial class ContextButtonToolTipEventArgs : EventArgs {
        public ContextButtonToolTipEventArgs(ContextItem item, object value) { Item = item; Value = value; }
        public ContextItem Item { get; }
        public object Value { get; }
        public string Text { get; set; }
    }
}
