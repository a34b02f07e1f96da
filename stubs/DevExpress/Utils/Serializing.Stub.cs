// Stand-in for the editor suite's layout serialization (DevExpress.Utils.Serializing): the
// attributes that mark serialized properties, the callbacks a serialized object gets, and the
// restored-item arguments. Nothing here writes or reads a layout.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Utils.Serializing {
    public enum XtraSerializationVisibility { Hidden, Visible, Content, Collection, Reference, SimpleCollection, NameCollection }
    [Flags] public enum XtraSerializationFlags { None = 0, DefaultValue = 1 }

    [AttributeUsage(AttributeTargets.Property)]
    public partial class XtraSerializablePropertyAttribute : Attribute {
        public XtraSerializablePropertyAttribute() { }
        public XtraSerializablePropertyAttribute(XtraSerializationFlags flags) { }
        /// <summary>
        /// The arguments of every constructor here are dropped. The library's attribute keeps the
        /// visibility, the create, find and clear-collection switches and the order, and its layout
        /// serializer reads them.
        /// </summary>
        public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility, bool useCreateItem, bool useFindItem, bool clearCollection, int order = 0) { }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public partial class XtraSerializablePropertyIdAttribute : Attribute {
        /// <summary>
        /// The id is dropped here, while the library's attribute keeps it for the serializer.
        /// </summary>
        public XtraSerializablePropertyIdAttribute(int id) { }
    }

    public interface IXtraSerializable {
        void OnStartSerializing();
        void OnEndSerializing();
        void OnStartDeserializing(LayoutAllowEventArgs e);
        void OnEndDeserializing(string restoredVersion);
    }

    public interface IXtraSerializableLayoutEx {
        bool AllowProperty(OptionsLayoutBase options, string propertyName, int id);
        void ResetProperties(OptionsLayoutBase options);
    }

    /// <summary>A stored property: its name, value and nested properties.</summary>
    public partial class XtraPropertyInfo {
        public XtraPropertyInfo(string name, object value = null) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
        public XtraPropertyInfoCollection ChildProperties { get; } = new XtraPropertyInfoCollection();
    }

    public partial class XtraPropertyInfoCollection : List<XtraPropertyInfo> {
        public XtraPropertyInfo this[string name] { get { return this.FirstOrDefault(p => p.Name == name); } }
    }

    public partial class XtraItemEventArgs : EventArgs {
        public XtraItemEventArgs(XtraPropertyInfo item) { Item = item; }
        public XtraPropertyInfo Item { get; }
    }
}

namespace DevExpress.Utils {
    public partial class OptionsLayoutBase { }
    public partial class LayoutAllowEventArgs : EventArgs { }
}
