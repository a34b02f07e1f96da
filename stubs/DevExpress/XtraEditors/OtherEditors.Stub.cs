// Stand-in for the editor suite's list box, track bar, bread-crumb, button-image, HTML-template and
// customization-form parts that the library's "other editors" files build on: the list box item
// collection with its attach/detach and change notices, the track bar's repository item, the
// advanced-mode label options, enum helpers for radio and token items, and design-time markers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress {
    /// <summary>Names of the suite's assemblies, as the designer attributes quote them.</summary>
    static partial class AssemblyInfo {
        public const string SRAssemblyDesign = "DevExpress.Design.v24.1";
        public const string SRAssemblyEditors = "DevExpress.XtraEditors.v24.1";
        public const string SRAssemblyEditorsDesign = "DevExpress.XtraEditors.v24.1.Design";
        public const string SRAssemblyBarsDesign = "DevExpress.XtraBars.v24.1.Design";
    }

    static partial class EmptyArray<T> {
        public static readonly T[] Instance = new T[0];
    }
}

namespace DevExpress.Utils {
    [AttributeUsage(AttributeTargets.All)]
    public partial class DXBrowsableAttribute : Attribute {
        public DXBrowsableAttribute(bool browsable) { Browsable = browsable; }
        public bool Browsable { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public partial class ImageListAttribute : Attribute {
        public ImageListAttribute(string imageListProperty) { ImageListProperty = imageListProperty; }
        public string ImageListProperty { get; }
    }
}

namespace DevExpress.Utils.Design { public partial class ImageIndexesEditor : UITypeEditor { } }
namespace DevExpress.Utils.Editors {
    public partial class UIObjectEditor : UITypeEditor { }
    public partial class ObjectEditorTypeConverter : TypeConverter { }
}
namespace DevExpress.Utils.Controls {
    public partial class SnapWindowHelper {
        public static SnapWindowHelper Instance { get; } = new SnapWindowHelper();
    }
}
namespace DevExpress.Skins {
    public static partial class CommonSkins { public const string SkinHighlightedItem = "HighlightedItem"; }
    public static partial class EditorsSkins { public const string SkinEditorButton = "EditorButton"; }
}

namespace DevExpress.XtraEditors {
    public static partial class CategoryName {
        public const string Appearance = "Appearance", Behavior = "Behavior", Data = "Data", Layout = "Layout",
            Properties = "Properties", PropertyChanged = "Property Changed", Events = "Events", Focus = "Focus";
    }

    /// <summary>Enum values, their display texts and their flag structure, for the items built from an enum.</summary>
    static partial class EnumDisplayTextHelper {
        public static string GetDisplayText(object value) { return DevExpress.Data.EnumDisplayTextHelper.GetCachedDisplayText(value); }
        public static Array GetEnumValues(Type enumType) { return Enum.GetValues(enumType); }
        public static TEnum[] GetEnumValues<TEnum>() { return (TEnum[])Enum.GetValues(typeof(TEnum)); }
    }

    public partial class BaseImageListBoxControl : BaseStyleControl {
        public object ImageList { get; set; }
    }

    public partial class SimpleButtonImageOptions : ImageCollectionImageOptions {
        ImageLocation location;
        public SimpleButtonImageOptions() { location = DefaultLocation; }
        public SkinProductId ProductId { get; set; }
        public string ElementName { get; set; }
        protected virtual ImageLocation DefaultLocation { get { return ImageLocation.Default; } }
        public virtual ImageLocation Location { get { return location; } set { SetValue(ref location, value, "Location"); } }
        /// <summary>
        /// Ignores svgImageSize and scaleSvgImageSize and returns what GetImage(palette) gives. The
        /// suite renders an SVG image at the requested size.
        /// </summary>
        public virtual Image GetImage(Size svgImageSize, bool scaleSvgImageSize = true, DevExpress.Utils.Design.ISvgPaletteProvider palette = null) { return GetImage(palette); }
    }
}

namespace DevExpress.XtraEditors.Controls {
    public enum MRUItemAddReason { AddNew }

    /// <summary>An item of a list box: a value, a tag, and a notice when its display changes.</summary>
    public partial class ListBoxItem {
        public ListBoxItem(object value, object tag) { Value = value; Tag = tag; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public event EventHandler ItemChanged;
        protected internal void Changed() { ItemChanged?.Invoke(this, EventArgs.Empty); }
        public override string ToString() { return Value?.ToString() ?? string.Empty; }
    }

    /// <summary>The items of a list box; every item added is attached, every item removed detached.</summary>
    public partial class ListBoxItemCollection : CollectionBase {
        public event ListChangedEventHandler ListChanged;
        protected virtual ListBoxItem CreateItem(object value, string description) { return new ListBoxItem(value, null); }
        public virtual object this[int index] { get { return List[index]; } set { List[index] = value; } }
        public virtual int Add(object item) { return List.Add(item); }
        public void AddRange(object[] items) { foreach(object item in items) Add(item); }
        public virtual int IndexOf(object item) { return List.IndexOf(item); }
        /// <summary>The index of the item whose Value equals value (or of value itself), or -1.</summary>
        public int IndexOfValue(object value) {
            for(int i = 0; i < Count; i++) {
                object item = List[i];
                if(Equals(item is ListBoxItem listItem ? listItem.Value : item, value)) return i;
            }
            return -1;
        }
        protected virtual void Attach(object item) { }
        protected virtual void Detach(object item) { }
        protected override void OnInsertComplete(int index, object value) { Attach(value); OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index)); }
        protected override void OnRemoveComplete(int index, object value) { Detach(value); OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index)); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) {
            Detach(oldValue); Attach(newValue); OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
        }
        protected override void OnClear() { foreach(object item in List) Detach(item); }
        protected override void OnClearComplete() { OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1)); }
        protected virtual void OnListChanged(ListChangedEventArgs e) { ListChanged?.Invoke(this, e); }
    }

    public partial class ListBoxCustomSortEventArgs : EventArgs {
        protected object item1core, item2core;
        public virtual object Value1 { get { return item1core; } }
        public virtual object Value2 { get { return item2core; } }
        public virtual string DisplayText1 { get { return item1core?.ToString() ?? string.Empty; } }
        public virtual string DisplayText2 { get { return item2core?.ToString() ?? string.Empty; } }
    }
}

namespace DevExpress.XtraEditors.Repository {
    public partial class TrackBarLabel {
        public TrackBarLabel(string label, int value) { Label = label; Value = value; }
        public string Label { get; set; }
        public int Value { get; set; }
    }

    public partial class RepositoryItemTrackBar : RepositoryItem {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 10;
        public int? ValueRoundingDecimals { get; set; }
        /// <summary>The value as an int: a string that is not a number gives Minimum.</summary>
        public int ConvertToInt32(object value) {
            if(value is string || value is char) return int.TryParse(value.ToString(), out int number) ? number : Minimum;
            return value == null || value is DBNull ? Minimum : Convert.ToInt32(value);
        }
    }

    /// <summary>The label options of a text editor's advanced mode.</summary>
    public partial class TextEditAdvancedModeOptions {
        public TextEditAdvancedModeOptions(RepositoryItemTextEdit owner) { Owner = owner; }
        public RepositoryItemTextEdit Owner { get; }
        public string Label { get; set; } = string.Empty;
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
        public AppearanceObject ShiftedLabelAppearance { get; } = new AppearanceObject();
    }
}
