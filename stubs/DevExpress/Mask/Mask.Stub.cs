// Stand-in for the editor suite's mask engine as the library's mask files use it: the mask types
// and the registry of mask managers, the mask attributes a model's properties carry, the generic
// mask settings base (a store of named parameters that falls back to defaults, and the choice of
// mask manager), the legacy mask properties, the TimeSpan editor's settings and the numeric range
// base that the TimeSpan mask elements override.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using DevExpress.Data;
using DevExpress.Data.Mask;
using DevExpress.Data.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Data.Mask {
    public partial class MaskManager {
        public enum ParameterVisibility { Browsable, Hidden }
        static readonly Dictionary<object, Type> managerTypes = new Dictionary<object, Type>();
        public static void RegisterMaskManagerType(object key, Type maskManagerType) { managerTypes[key] = maskManagerType; }
        /// <summary>The mask manager type registered for that key, or null.</summary>
        public static Type GetMaskManagerType(object key) { return managerTypes.TryGetValue(key, out Type type) ? type : null; }
    }
    public partial class NumericMaskManager : MaskManager { }
    public partial class DateTimeMaskManager : MaskManager { }
    public partial class DateTimeOffsetMaskManager : MaskManager { }
    public partial class TimeSpanMaskManager : MaskManager { }
    public partial class SimpleMaskManager : MaskManager { }
    public partial class RegularMaskManager : MaskManager { }
    public partial class RegExpMaskManager : MaskManager { }

    public partial class TimeSpanCultureInfoBase : CultureInfo {
        public TimeSpanCultureInfoBase(string name) : base(name) { }
    }
    public partial class TimeSpanCultureInfo : TimeSpanCultureInfoBase {
        public TimeSpanCultureInfo(string name) : base(name) { }
    }

    /// <summary>A mask for a model property; MaskManagerType is the kind of mask it asks for.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract partial class EditMaskAttribute : Attribute {
        protected EditMaskAttribute(string mask) { Mask = mask; }
        public string Mask { get; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public virtual Type MaskManagerType { get { return null; } }
    }
    public abstract partial class EditMaskWithCultureAttribute : EditMaskAttribute {
        protected EditMaskWithCultureAttribute(string mask) : base(mask) { }
        public string Culture { get; set; }
    }
    public abstract partial class EditMaskWithAdvancingCaretAttribute : EditMaskWithCultureAttribute {
        protected EditMaskWithAdvancingCaretAttribute(string mask) : base(mask) { }
        public bool? UseAdvancingCaret { get; set; }
    }
    public partial class NumericEditMaskAttribute : EditMaskWithCultureAttribute {
        public NumericEditMaskAttribute(string mask) : base(mask) { }
        public Type ValueType { get; set; }
        public override Type MaskManagerType { get { return typeof(NumericMaskManager); } }
    }
    public partial class LegacyEditMaskAttribute : EditMaskAttribute {
        public LegacyEditMaskAttribute(string mask) : base(mask) { }
        public char Placeholder { get; set; } = '_';
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool SaveLiterals { get; set; } = true;
        public override Type MaskManagerType { get { return typeof(SimpleMaskManager); } }
    }
    public partial class RegExEditMaskAttribute : EditMaskAttribute {
        public RegExEditMaskAttribute(string mask) : base(mask) { }
        public bool? AllowBlankInputNullable { get; set; }
        public bool ShowPlaceholders { get; set; } = true;
        public bool IsAutoComplete { get; set; } = true;
        public bool IsOptimistic { get; set; }
        public override Type MaskManagerType { get { return typeof(RegExpMaskManager); } }
    }

    public partial class MaskSettingsState {
        public MaskSettingsState(IDictionary<string, object> parameters) { Parameters = new Dictionary<string, object>(parameters); }
        public IDictionary<string, object> Parameters { get; }
    }

    /// <summary>
    /// Named mask parameters: a stored value wins, otherwise the default the caller supplies. The
    /// mask manager comes from the key (a registered type) or, for the default key, from the model's
    /// mask attribute or the owner's default.
    /// </summary>
    public abstract partial class MaskSettings<TKey> {
        readonly Func<AnnotationAttributes> getAnnotationAttributes;
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        Type maskManagerType;
        protected MaskSettings(Func<AnnotationAttributes> getAnnotationAttributes) { this.getAnnotationAttributes = getAnnotationAttributes; }

        protected AnnotationAttributes AnnotationAttributes { get { return getAnnotationAttributes?.Invoke(); } }
        protected abstract TKey TypeKey { get; }

        public bool ShouldSerialize() { return parameters.Count > 0; }
        public bool ShouldSerialize(string name) { return parameters.ContainsKey(name); }
        public void Reset(string name) { if(parameters.Remove(name)) RaisePropertyChanged(name); }
        protected TValue GetValueOrDefault<TValue>(string name, Func<TValue> getDefault) {
            return parameters.TryGetValue(name, out object value) ? (TValue)value : getDefault();
        }
        public void Assign(MaskSettings<TKey> source) {
            parameters.Clear();
            foreach(var pair in source.parameters) parameters[pair.Key] = pair.Value;
            ResetMaskManagerType();
        }
        public void Restore(MaskSettingsState state) {
            parameters.Clear();
            foreach(var pair in state.Parameters) parameters[pair.Key] = pair.Value;
            ResetMaskManagerType();
        }

        protected void ResetMaskManagerType() { maskManagerType = null; }
        protected Type GetMaskManagerType(AnnotationAttributes annotationAttributes) {
            if(maskManagerType == null) {
                Type type = null;
                if(!EqualityComparer<TKey>.Default.Equals(TypeKey, default(TKey)))
                    type = MaskManager.GetMaskManagerType(TypeKey);
                if(type == null)
                    type = Internal.MaskAttributes.GetMaskProperty<EditMaskAttribute, Type>(annotationAttributes, x => x.MaskManagerType, null)
                        ?? GetDefaultMaskManagerType() ?? MaskManager.GetMaskManagerType(default(TKey));
                maskManagerType = type != null && AllowMaskManagerType(type) ? type : null;
            }
            return maskManagerType;
        }
        protected virtual Type GetDefaultMaskManagerType() { return null; }
        protected virtual HashSet<Type> GetDefaultMaskManagerTypes() { return null; }
        protected virtual bool AllowMaskManagerType(Type maskManagerType) { return true; }
        protected virtual MaskManager.ParameterVisibility GetPropertiesVisibility() { return MaskManager.ParameterVisibility.Browsable; }

        protected abstract IEnumerable<Tuple<string, Type, object>> GetParameters(Func<string, bool> hasParameter);
        protected abstract void OnEnableNonMaskedInput();
        protected virtual void OnShowModeChanged() { }
        protected virtual void RaisePropertyChanged(string propertyName) { }
        protected virtual void AddPropertyChanged(PropertyChangedEventHandler handler) { }
        protected virtual void RemovePropertyChanged(PropertyChangedEventHandler handler) { }
    }
}

namespace DevExpress.Data.Mask.Internal {
    public static partial class MaskAttributes {
        /// <summary>The value from the annotated property's first attribute of kind TEditMask, or the default.</summary>
        public static TValue GetMaskProperty<TEditMask, TValue>(AnnotationAttributes attributes, Func<TEditMask, TValue> getValue, TValue defaultValue) where TEditMask : EditMaskAttribute {
            TEditMask attribute = attributes?.Key?.Attributes.OfType<TEditMask>().FirstOrDefault();
            return attribute == null ? defaultValue : getValue(attribute);
        }
    }
}

namespace DevExpress.XtraEditors {
    [AttributeUsage(AttributeTargets.All)]
    public partial class DXHelpExcludeAttribute : Attribute {
        public DXHelpExcludeAttribute(bool exclude) { Exclude = exclude; }
        public bool Exclude { get; }
    }
}

namespace DevExpress.XtraEditors.Controls {
    public partial class ChangeEventArgs : EventArgs {
        public ChangeEventArgs(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; }
    }
    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
}

namespace DevExpress.XtraEditors.Mask {
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, TimeSpan, TimeSpanAdvancingCaret, Custom }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }
    public enum SeniorFormat { None, Days, Hours, Minutes, Seconds, Milliseconds }

    /// <summary>The legacy mask settings; the "default version" is one whose MaskType and EditMask are unset.</summary>
    public partial class MaskProperties {
        MaskType maskType;
        public MaskType MaskType {
            get { return maskType; }
            set { if(maskType == value) return; BeforeChange?.Invoke(this, new ChangeEventArgs("MaskType", value)); maskType = value; }
        }
        public bool IsDefaultVersion { get { return MaskType == MaskType.None && string.IsNullOrEmpty(EditMask); } }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool AllowNullInput { get; set; }
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public AutoCompleteType AutoComplete { get; set; }
        public CultureInfo Culture { get; set; }
        public object Tag { get; set; }
        public event ChangeEventHandler BeforeChange;
        public event PropertyChangedEventHandler SettingsPropertyChanged;
        public void EnableNonMaskedInput() { MaskType = MaskType.None; EditMask = string.Empty; }
        public void OnSettingsPropertyChanged(object sender, string propertyName) { SettingsPropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(propertyName)); }
        public bool CanConvertToMaskSettings() { return false; }
        public bool Convert(Dictionary<string, object> parameters) { return false; }
    }

    /// <summary>
    /// A numeric field of a TimeSpan mask. Its range is its own unit's (e.g. 0-59 seconds) unless the
    /// larger units of the current value meet the editor's MinValue or MaxValue; the senior field
    /// (the largest unit of the editor's mask) counts whole TimeSpans in its unit.
    /// </summary>
    public abstract partial class TimeSpanNumericRangeFormatElementEditable {
        protected TimeSpanNumericRangeFormatElementEditable(string mask, DateTimeFormatInfo dateTimeFormatInfo, RepositoryItemTimeSpanEdit properties) {
            Mask = mask; DateTimeFormatInfo = dateTimeFormatInfo; Properties = properties;
        }
        public string Mask { get; }
        public DateTimeFormatInfo DateTimeFormatInfo { get; }
        protected RepositoryItemTimeSpanEdit Properties { get; }
        protected TimeSpan MinValueCore { get { return Properties.MinValue ?? TimeSpan.Zero; } }
        protected TimeSpan MaxValueCore { get { return Properties.MaxValue ?? TimeSpan.MaxValue; } }
        protected bool IsSenior { get { return TimeSpanParser.GetSeniorFormat(Properties.Mask.EditMask ?? string.Empty) == CurrentFormat; } }

        public int GetMinValue(TimeSpan currentValue) {
            if(!CanLimitedBottom(currentValue)) return MinValueNotLimiter;
            return IsSenior ? (int)MinValueCoreAsSenior : MinValueCoreAsJunior;
        }
        public int GetMaxValue(TimeSpan currentValue) {
            if(!CanLimitedTop(currentValue)) return IsSenior ? int.MaxValue : MaxValueNotLimiter;
            return IsSenior ? (int)Math.Min(int.MaxValue, MaxValueCoreAsSenior) : MaxValueCoreAsJunior;
        }
        public int GetInitialValue(TimeSpan value) { return GetInitialValue(new DateTime(value.Ticks)); }

        protected abstract bool CanLimitedTop(TimeSpan currentValue);
        protected abstract bool CanLimitedBottom(TimeSpan currentValue);
        protected abstract double MinValueCoreAsSenior { get; }
        protected abstract int MinValueCoreAsJunior { get; }
        protected abstract double MaxValueCoreAsSenior { get; }
        protected abstract int MaxValueCoreAsJunior { get; }
        protected abstract int MinValueNotLimiter { get; }
        protected abstract int MaxValueNotLimiter { get; }
        protected abstract int GetInitialValue(DateTime value);
        protected abstract SeniorFormat CurrentFormat { get; }
        protected int GetSeconds(DateTime value) { return value.Second; }
        protected int GetMilliseconds(DateTime value) { return value.Millisecond; }
    }
}

namespace DevExpress.XtraEditors {
    public partial class BaseEdit {
        protected internal virtual void OnEnableNonMaskedInput() { }
    }
}

namespace DevExpress.XtraEditors.Repository {
    public partial class RepositoryItem {
        public bool IsDesignMode { get { return Site != null && Site.DesignMode; } }
        public virtual bool IsNullValue(object value) { return value == null || value is DBNull; }
        public virtual object Clone() { return MemberwiseClone(); }
    }

    /// <summary>The mask side of a text editor's settings: the mask settings over its legacy Mask and its model annotations.</summary>
    public partial class RepositoryItemTextEdit {
        MaskSettings maskSettings;
        public AnnotationAttributes AnnotationAttributes { get; set; }
        public virtual MaskSettings MaskSettings { get { return maskSettings ?? (maskSettings = new MaskSettings(Mask, this)); } }
        /// <summary>Mask settings are in use when parameters were set on them or the model annotates the property.</summary>
        public bool HasMaskSettings { get { return AnnotationAttributes != null || (maskSettings != null && maskSettings.ShouldSerialize()); } }
        public virtual bool UseMaskAsDisplayFormat { get { return Mask.UseMaskAsDisplayFormat; } set { Mask.UseMaskAsDisplayFormat = value; } }
        public bool BeepOnError { get; set; }
        public void OnUpdateMaskSettings(bool force) { }
        protected internal virtual void OnMaskSettingsChanged(MaskSettings settings, string propertyName) { }
        protected internal virtual Type GetDefaultMaskManagerType() { return null; }
        protected internal virtual HashSet<Type> GetDefaultMaskManagerTypes() { return null; }
        protected internal virtual bool AllowMaskManagerType(Type maskManagerType) { return true; }
        protected internal virtual string GetDefaultEditMask(CultureInfo culture) { return null; }
        protected internal virtual bool CanEditNumericValueType() { return true; }
    }

    public partial class RepositoryItemTimeSpanEdit : RepositoryItemTimeEdit {
        public TimeSpan? MinValue { get; set; }
        public TimeSpan? MaxValue { get; set; }
        public TimeSpan? NullTimeSpan { get; set; }
        public int MinSeconds { get; set; }
        public int MaxSeconds { get; set; } = 60;
        public int MinMilliseconds { get; set; }
        public int MaxMilliseconds { get; set; } = 1000;
    }
}
