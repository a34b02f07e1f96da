// Stand-in for small pieces of the editor suite's DevExpress.Utils layer that the library's files
// name: design-time categories, the universal type converter base, DPI scaling, SVG images,
// localizers and a field lookup by name.
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace DevExpress.XtraEditors {
    [AttributeUsage(AttributeTargets.All)]
    public class DXCategoryAttribute : CategoryAttribute {
        public DXCategoryAttribute(string category) : base(category) { }
    }
}

namespace DevExpress.Utils.Design {
    /// <summary>A type converter that lets a designer rebuild an object through one of its constructors.</summary>
    public abstract class UniversalTypeConverter : TypeConverter {
        protected virtual bool AllowBinaryType { get { return true; } }
        protected virtual ConstructorInfo[] FilterConstructors(ConstructorInfo[] ctors) { return ctors; }
    }
}

namespace DevExpress.Utils.DPI {
    public partial class ScaleHelper {
        public ScaleHelper(float scaleFactor) { ScaleFactor = scaleFactor; }
        public float ScaleFactor { get; }
        public int ScaleHorizontal(int value) { return (int)Math.Round(value * ScaleFactor); }
    }
}

namespace DevExpress.Utils.Svg { public partial class SvgImage { } }

namespace DevExpress.Utils.Helpers {
    public static class NativeField<T> {
        /// <summary>
        /// The instance field of T with the first of these names that exists, or else the backing
        /// field of a property of that name (Mono's class library stores such values there).
        /// </summary>
        public static FieldInfo Ensure(params string[] names) {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            FieldInfo field = names.Concat(names.Select(name => "<" + name + ">k__BackingField"))
                .Select(name => typeof(T).GetField(name, flags)).FirstOrDefault(f => f != null);
            if(field == null) throw new MissingFieldException(typeof(T).FullName, names[0]);
            return field;
        }
    }
}

namespace DevExpress.Utils.Filtering.Internal {
    public interface IBaseCollectionValueViewModel {
        string SelectAllName { get; }
    }
    public interface ICollectionValueViewModel : IBaseCollectionValueViewModel {
        string BlanksName { get; }
        bool? Blanks { get; }
        bool IsInverted { get; }
    }
    public enum FilteringLocalizerStringId { Blanks }
    public static class FilteringLocalizer {
        public static string GetString(FilteringLocalizerStringId id) { return "(Blanks)"; }
    }
}

namespace DevExpress.XtraEditors.Controls {
    public enum StringId {
        LookUpColumnDefaultName, FilterShowAll, ColorPickRedValidationMsg, ColorPickGreenValidationMsg, ColorPickBlueValidationMsg,
        ColorPickOpacityValidationMsg, ColorPickColorHexValidationMsg
    }

    /// <summary>The editors' user-interface strings, in English.</summary>
    public partial class Localizer : DevExpress.Utils.Localization.XtraLocalizer {
        public static Localizer Active { get; set; } = new Localizer();
        /// <summary>The string, reported to the localizer's listeners as it is asked for.</summary>
        public virtual string GetLocalizedString(StringId id) {
            switch(id) {
                case StringId.LookUpColumnDefaultName: return Report(id, "Column");
                case StringId.FilterShowAll: return Report(id, "(Select All)");
                default: return Report(id, id.ToString());
            }
        }
    }
}
