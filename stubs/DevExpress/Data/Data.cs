// Stand-in for the editor suite's data layer (DevExpress.Data): the value comparer, the data
// column infos with their data-annotation attributes (DevExpress.Data.Utils), enum display texts
// and hash helpers, as the library's look-up columns use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace DevExpress.Data {
    /// <summary>Orders values of one type by their own comparison, nulls first.</summary>
    public class ValueComparer : IComparer {
        public static readonly ValueComparer Default = new ValueComparer();
        public int Compare(object x, object y) { return Comparer.Default.Compare(x, y); }
    }

    public partial class DataColumnInfo {
        public DataColumnInfo(PropertyDescriptor descriptor) { PropertyDescriptor = descriptor; }
        public PropertyDescriptor PropertyDescriptor { get; }
        public string Name { get { return PropertyDescriptor.Name; } }
    }

    public partial class DataColumnInfoCollection : CollectionBase {
        public DataColumnInfo this[int index] { get { return (DataColumnInfo)List[index]; } }
        /// <summary>The column of that name, or null.</summary>
        public DataColumnInfo this[string name] { get { return List.Cast<DataColumnInfo>().FirstOrDefault(c => c.Name == name); } }
        public int Add(DataColumnInfo column) { return List.Add(column); }
    }

    /// <summary>Display texts of enum values: their DisplayAttribute or DescriptionAttribute, else their name.</summary>
    public static class EnumDisplayTextHelper {
        static readonly Dictionary<object, string> cache = new Dictionary<object, string>();
        public static bool IsEnum(Type type) { return type != null && (Nullable.GetUnderlyingType(type) ?? type).IsEnum; }
        public static string GetCachedDisplayText(object value) {
            lock(cache) {
                if(!cache.TryGetValue(value, out string text)) {
                    FieldInfo field = value.GetType().GetField(value.ToString());
                    text = field?.GetCustomAttribute<DisplayAttribute>()?.GetName() ?? field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
                    cache[value] = text;
                }
                return text;
            }
        }
    }
}

namespace DevExpress.Data.Utils {
    /// <summary>The data-annotation attributes of a property (its Key): its display name and enum type.</summary>
    public partial class AnnotationAttributes {
        public AnnotationAttributes(PropertyDescriptor descriptor) {
            Key = descriptor;
            var display = descriptor.Attributes[typeof(DisplayAttribute)] as DisplayAttribute;
            Caption = display?.GetName() ?? (descriptor.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute)?.DisplayName;
            if(string.IsNullOrEmpty(Caption)) Caption = null;
            EnumType = (descriptor.Attributes[typeof(EnumDataTypeAttribute)] as EnumDataTypeAttribute)?.EnumType;
        }
        public PropertyDescriptor Key { get; }
        public string Caption { get; }
        public Type EnumType { get; }
        public static string GetColumnCaption(AnnotationAttributes attributes) { return attributes?.Caption; }

        public partial class ColumnOptions {
            public AnnotationAttributes Attributes { get; set; }
        }
    }
}

namespace DevExpress.Utils {
    public static class HashCodeHelper {
        public static int CalculateGeneric(params object[] values) {
            int hash = 17;
            foreach(object value in values) hash = unchecked(hash * 31 + (value?.GetHashCode() ?? 0));
            return hash;
        }
    }
}
