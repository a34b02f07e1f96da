// Stand-in for the editor suite's DevExpress.Utils layer: formats, alignments, appearances and
// key shortcuts as the editors and grids set them. Appearance values are only stored.
using System;
using System.Windows.Forms;

namespace DevExpress.Utils {
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum DefaultBoolean { True, False, Default }

    public partial class FormatInfo {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;
        public void Assign(FormatInfo source) { FormatType = source.FormatType; FormatString = source.FormatString; }
        /// <summary>
        /// The value formatted with FormatString: a composite format ("{0:n2}") or a plain one
        /// ("dd.MM.yyyy"); null shows as "".
        /// </summary>
        public virtual string GetDisplayText(object value) {
            if(value == null || value is DBNull) return string.Empty;
            if(string.IsNullOrEmpty(FormatString)) return value.ToString();
            if(FormatString.Contains("{0")) return string.Format(FormatString, value);
            return value is IFormattable formattable ? formattable.ToString(FormatString, null) : value.ToString();
        }
    }

    public partial class KeyShortcut {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public partial class AppearanceOptions {
        public bool UseTextOptions { get; set; }
    }

    public partial class TextOptions {
        public HorzAlignment HAlignment { get; set; }
    }

    public partial class AppearanceObject {
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public partial class SerializableAppearanceObject : AppearanceObject { }
}

namespace DevExpress.Utils.Drawing { public partial class ObjectPainter { } }
namespace DevExpress.Utils.Layout { public partial class TablePanel { } }
namespace DevExpress.Utils.Menu { public partial class DXPopupMenu { } }
namespace DevExpress.Data { public enum ColumnSortOrder { None, Ascending, Descending } }
namespace DevExpress.XtraGrid.Views.Layout { public partial class LayoutView { } }
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { public partial class LayoutViewInfo { } }
