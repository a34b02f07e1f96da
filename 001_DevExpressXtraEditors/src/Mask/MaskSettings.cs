/*
 * Adapts a legacy MaskProperties object and its owning RepositoryItemTextEdit to the generic mask
 * settings base, keyed by MaskType. The static constructor maps each MaskType to a mask manager
 * class. The instance constructor subscribes to MaskProperties.BeforeChange, and Release must
 * later detach that handler. GetParameters builds each mask parameter lazily from the legacy
 * properties; when IsDefaultVersion is set, values from the data annotation mask attributes
 * override them. Property-change notifications raised here go to both maskProperties and the
 * repository, and subscribers are attached to maskProperties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using DevExpress.Data;
using DevExpress.Data.Mask;
using DevExpress.Data.Mask.Internal;
using DevExpress.Data.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Mask {
    public class MaskSettings : MaskSettings<MaskType> {
        /// <summary>
        /// Source of the legacy mask values and of the BeforeChange event; it is dereferenced
        /// without null checks throughout.
        /// </summary>
        readonly MaskProperties maskProperties;
        /// <summary>
        /// May be null, so most repository-dependent members check for null and fall back to a
        /// neutral result.
        /// </summary>
        readonly RepositoryItemTextEdit repository;

        /// <summary>
        /// Parameter names used as keys for GetParameters, Reset, ShouldSerialize and
        /// GetValueOrDefault; they must match the names the mask managers ask for.
        /// </summary>
        internal const string mask = "mask";
        internal const string cultureInfo = "cultureInfo";
        internal const string culture = "culture";
        internal const string allowNull = "allowNull";
        internal const string isAutoComplete = "isAutoComplete";
        internal const string isOptimistic = "isOptimistic";
        internal const string showPlaceholders = "showPlaceholders";
        internal const string placeholder = "placeholder";
        internal const string ignoreMaskBlank = "ignoreMaskBlank";
        internal const string allowBlankInput = "allowBlankInput";
        internal const string saveLiterals = "saveLiterals";
        internal const string useAdvancingCaret = "useAdvancingCaret";
        internal const string valueType = "valueType";
        internal const string tag = "tag";


        /// <summary>
        /// Per-thread cache filled on first use by the CultureInfoConverter property; a field
        /// initializer would run on only one thread, so it is created lazily instead.
        /// </summary>
        [ThreadStatic] static CultureInfoConverter cultureInfoConverterCore;

        /// <summary>
        /// DateTime and TimeSpan share a manager class with their AdvancingCaret variants; the
        /// caret difference reaches the manager only through the useAdvancingCaret parameter.
        /// </summary>
        static MaskSettings() {
            MaskManager.RegisterMaskManagerType(MaskType.None, typeof(MaskManager));
            MaskManager.RegisterMaskManagerType(MaskType.Numeric, typeof(NumericMaskManager));
            MaskManager.RegisterMaskManagerType(MaskType.DateTime, typeof(DateTimeMaskManager));
            MaskManager.RegisterMaskManagerType(MaskType.DateTimeAdvancingCaret, typeof(DateTimeMaskManager));
            MaskManager.RegisterMaskManagerType(MaskType.TimeSpan, typeof(TimeSpanMaskManager));
            MaskManager.RegisterMaskManagerType(MaskType.TimeSpanAdvancingCaret, typeof(TimeSpanMaskManager));
            MaskManager.RegisterMaskManagerType(MaskType.Simple, typeof(SimpleMaskManager));
            MaskManager.RegisterMaskManagerType(MaskType.Regular, typeof(RegularMaskManager));
            MaskManager.RegisterMaskManagerType(MaskType.RegEx, typeof(RegExpMaskManager));
            MaskManager.RegisterMaskManagerType(MaskType.Custom, typeof(MaskManager));
        }

        public MaskSettings(MaskProperties maskProperties, RepositoryItemTextEdit repository)
            : base(() => repository.AnnotationAttributes) {
            this.maskProperties = maskProperties;
            maskProperties.BeforeChange += MaskProperties_BeforeChange;
            this.repository = repository;
        }
        /// <summary>
        /// Detaches the BeforeChange handler; without this call, maskProperties keeps a reference
        /// to this instance through its event.
        /// </summary>
        protected internal virtual void Release() {
            maskProperties.BeforeChange -= MaskProperties_BeforeChange;
        }
        /// <summary>
        /// An EditMask change clears a stored mask parameter so the new legacy value flows through
        /// GetEditMask; a MaskType change forces the manager type to be recomputed. Other property
        /// names are ignored.
        /// </summary>
        void MaskProperties_BeforeChange(object sender, XtraEditors.Controls.ChangeEventArgs e) {
            if(e.Name == "EditMask" && ShouldSerialize(mask)) {
                Reset(mask);
                return;
            }
            if(e.Name == "MaskType") {
                ResetMaskManagerType();
                return;
            }
        }
        /// <summary>
        /// Once annotation attributes are loaded, the manager type is recomputed so that the new
        /// attributes can take part in choosing it.
        /// </summary>
        protected internal void OnAnnotationAttributesLoad() {
            ResetMaskManagerType();
        }

        /// <summary>
        /// In the default version, the key is None regardless of the legacy MaskType, leaving the
        /// choice of manager to the annotation attributes.
        /// </summary>
        protected sealed override MaskType TypeKey {
            get  { return maskProperties.IsDefaultVersion ? MaskType.None : maskProperties.MaskType; }
        }

        protected override Type GetDefaultMaskManagerType() {
            if(repository == null)
                return null;
            return repository.GetDefaultMaskManagerType();
        }
        protected override HashSet<Type> GetDefaultMaskManagerTypes() {
            if(repository == null)
                return null;
            return ((RepositoryItemTextEdit)repository).GetDefaultMaskManagerTypes();
        }
        protected override bool AllowMaskManagerType(Type maskManagerType) {
            if(repository != null)
                return ((RepositoryItemTextEdit)repository).AllowMaskManagerType(maskManagerType);
            return base.AllowMaskManagerType(maskManagerType);
        }
        /// <summary>
        /// Without a repository, or outside design mode, every parameter is reported as Browsable;
        /// only the designer path uses the base rules.
        /// </summary>
        protected override MaskManager.ParameterVisibility GetPropertiesVisibility() {
            if(repository == null || !repository.IsDesignMode)
                return MaskManager.ParameterVisibility.Browsable;
            return base.GetPropertiesVisibility();
        }

        protected internal string EditMask {
            get { return GetValueOrDefault<string>(mask, GetEditMask); }
        }
        protected internal Type GetMaskManagerType() {
            return GetMaskManagerType(AnnotationAttributes);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal HashSet<Type> DefaultMaskManagerTypes {
            // Never returns null, so callers can enumerate the result directly.
            get { return GetDefaultMaskManagerTypes() ?? new HashSet<Type>(); }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal Predicate<Type> AllowMaskManagerTypePredicate {
            // Wraps the virtual check so overrides and the repository rule are honoured by whoever
            // holds the predicate.
            get { return x => AllowMaskManagerType(x); }
        }
        protected internal string DefaultEditMask {
            get {
                if(repository == null)
                    return null;
                // Uses the same culture that is resolved for the cultureInfo parameter, so the
                // default mask matches the culture used for formatting.
                return repository.GetDefaultEditMask(GetCultureInfo());
            }
        }
        protected internal bool CanEditNumericValueType {
            // With no repository, numeric value types are allowed.
            get { return repository == null || repository.CanEditNumericValueType(); }
        }
        protected internal TValue GetValueOrDefault<TValue>(string name, TValue defaultValue) {
            // Wraps the constant in a lambda so it can go through the producer-based overload.
            return GetValueOrDefault<TValue>(name, () => defaultValue);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        internal MaskSettings CloneForEditing(ref RepositoryItemTextEdit repositoryForEditing) {
            repositoryForEditing = (RepositoryItemTextEdit)repository.Clone();
            return repositoryForEditing.MaskSettings;
        }
        protected sealed override void OnEnableNonMaskedInput() {
            // The owning editor, when present, is notified after the properties have switched to
            // non-masked input.
            maskProperties.EnableNonMaskedInput();
            if(repository != null && repository.OwnerEdit != null)
                repository.OwnerEdit.OnEnableNonMaskedInput();
        }
        /// <summary>
        /// Yields a (name, declared type, value) tuple for each parameter the predicate accepts, in
        /// a fixed order. Because this is an iterator, values are read only when the sequence is
        /// enumerated, not when the method is called.
        /// </summary>
        protected override IEnumerable<Tuple<string, Type, object>> GetParameters(Func<string, bool> hasParameter) {
            if(hasParameter(mask))
                yield return new Tuple<string, Type, object>(mask, typeof(string), GetValueOrDefault<string>(mask, GetEditMask));
            if(hasParameter(cultureInfo)) {
                // When the manager is time-span based, the declared type becomes
                // TimeSpanCultureInfoBase and the value is wrapped by GetTimeSpanCultureInfo.
                if(IsTimeSpanCultureInfoRequred)
                    yield return new Tuple<string, Type, object>(cultureInfo, typeof(TimeSpanCultureInfoBase), GetValueOrDefault<CultureInfo>(cultureInfo, GetTimeSpanCultureInfo));
                else
                    yield return new Tuple<string, Type, object>(cultureInfo, typeof(CultureInfo), GetValueOrDefault<CultureInfo>(cultureInfo, GetCultureInfo));
            }
            if(hasParameter(culture)) 
                yield return new Tuple<string, Type, object>(culture, typeof(string), GetValueOrDefault<string>(culture, GetCultureName));
            if(hasParameter(valueType)) 
                yield return new Tuple<string, Type, object>(valueType, typeof(Type), GetValueOrDefault<Type>(valueType, GetValueType));
            if(hasParameter(allowNull)) 
                yield return new Tuple<string, Type, object>(allowNull, typeof(bool), GetValueOrDefault<bool>(allowNull, GetAllowNull));
            if(hasParameter(useAdvancingCaret))
                yield return new Tuple<string, Type, object>(useAdvancingCaret, typeof(bool?), GetValueOrDefault<bool?>(useAdvancingCaret, GetUseAdvancingCaret));
            if(hasParameter(ignoreMaskBlank))
                yield return new Tuple<string, Type, object>(ignoreMaskBlank, typeof(bool), GetValueOrDefault<bool>(ignoreMaskBlank, GetIgnoreMaskBlank));
            if(hasParameter(allowBlankInput))
                yield return new Tuple<string, Type, object>(allowBlankInput, typeof(bool?), GetValueOrDefault<bool?>(allowBlankInput, GetAllowBlankInput));
            if(hasParameter(placeholder))
                yield return new Tuple<string, Type, object>(placeholder, typeof(char), GetValueOrDefault<char>(placeholder, GetPlaceholder));
            if(hasParameter(showPlaceholders))
                yield return new Tuple<string, Type, object>(showPlaceholders, typeof(bool), GetValueOrDefault<bool>(showPlaceholders, GetShowPlaceholders));
            if(hasParameter(saveLiterals))
                yield return new Tuple<string, Type, object>(saveLiterals, typeof(bool), GetValueOrDefault<bool>(saveLiterals, GetSaveLiterals));
            if(hasParameter(isAutoComplete))
                yield return new Tuple<string, Type, object>(isAutoComplete, typeof(bool), GetValueOrDefault<bool>(isAutoComplete, GetIsAutoComplete));
            if(hasParameter(isOptimistic))
                yield return new Tuple<string, Type, object>(isOptimistic, typeof(bool), GetValueOrDefault<bool>(isOptimistic, GetIsOptimistic));
            if(hasParameter(tag))
                yield return new Tuple<string, Type, object>(tag, typeof(object), GetValueOrDefault<object>(tag, (Func<object>)GetTag));
        }
        /// <summary>
        /// Example: with MaskType RegEx, IgnoreMaskBlank set and mask "\d+", the result is
        /// "(\d+)?", so an empty text also matches. An empty mask, or any mask in the default
        /// version, is then taken from EditMaskAttribute, and after that from DefaultEditMask. The
        /// result is never null.
        /// </summary>
        string GetEditMask() {
            string editMask = maskProperties.EditMask;

            if(!maskProperties.IsDefaultVersion && maskProperties.MaskType == MaskType.RegEx &&
                maskProperties.IgnoreMaskBlank && !string.IsNullOrEmpty(editMask))
                editMask = "(" + editMask + ")?";

            if(string.IsNullOrEmpty(editMask) || maskProperties.IsDefaultVersion)
                editMask = GetValueFromMaskAttribute<EditMaskAttribute, string>(x => x.Mask, editMask);

            if(string.IsNullOrEmpty(editMask)) {
                string defaultEditMask;
                if(!string.IsNullOrEmpty(defaultEditMask = DefaultEditMask))
                    editMask = defaultEditMask;
            }
            return editMask ?? string.Empty;
        }
        bool GetAllowNull() {
            return maskProperties.AllowNullInput;
        }
        /// <summary>
        /// Only the two AdvancingCaret mask types force true; otherwise null leaves the choice to
        /// the manager. In the default version, the attribute value replaces either result.
        /// </summary>
        bool? GetUseAdvancingCaret() {
            bool? value = null;
            if(maskProperties.MaskType == MaskType.DateTimeAdvancingCaret || maskProperties.MaskType == MaskType.TimeSpanAdvancingCaret)
                value = true;
            if(maskProperties.IsDefaultVersion)
                value = GetValueFromMaskAttribute<EditMaskWithAdvancingCaretAttribute, bool?>(x => x.UseAdvancingCaret, value);
            return value;
        }
        char GetPlaceholder() {
            char value = maskProperties.PlaceHolder;
            if(maskProperties.IsDefaultVersion)
                value = GetValueFromMaskAttribute<LegacyEditMaskAttribute, char>(x => x.Placeholder, value);
            return value;
        }
        bool GetIgnoreMaskBlank() {
            bool value = maskProperties.IgnoreMaskBlank;
            if(maskProperties.IsDefaultVersion)
                value = GetValueFromMaskAttribute<LegacyEditMaskAttribute, bool>(x => x.IgnoreMaskBlank, value);
            return value;
        }
        /// <summary>
        /// Covers only legacy RegEx masks. IgnoreMaskBlank off gives false; on with a non-empty
        /// mask gives null, because GetEditMask already made the mask optional; on with an empty
        /// mask gives true. Other mask types give null unless an attribute supplies a value.
        /// </summary>
        bool? GetAllowBlankInput() {
            bool? value = null;
            if(!maskProperties.IsDefaultVersion && maskProperties.MaskType == MaskType.RegEx) {
                value = maskProperties.IgnoreMaskBlank;
                if(maskProperties.IgnoreMaskBlank && !string.IsNullOrEmpty(maskProperties.EditMask))
                    value = null;
            }
            if(maskProperties.IsDefaultVersion)
                value = GetValueFromMaskAttribute<RegExEditMaskAttribute, bool?>(x => x.AllowBlankInputNullable, value);
            return value;
        }
        bool GetSaveLiterals() {
            bool value = maskProperties.SaveLiteral;
            if(maskProperties.IsDefaultVersion)
                value = GetValueFromMaskAttribute<LegacyEditMaskAttribute, bool>(x => x.SaveLiterals, value);
            return value;
        }
        bool GetShowPlaceholders() {
            bool value = maskProperties.ShowPlaceHolders;
            if(maskProperties.IsDefaultVersion)
                value = GetValueFromMaskAttribute<RegExEditMaskAttribute,bool >(x => x.ShowPlaceholders, value);
            return value;
        }
        bool GetIsAutoComplete() {
            // AutoComplete None gives false here, and Optimistic also sets isOptimistic below; any
            // other value enables auto-complete without optimism.
            bool value = maskProperties.AutoComplete != AutoCompleteType.None;
            if(maskProperties.IsDefaultVersion)
                value = GetValueFromMaskAttribute<RegExEditMaskAttribute, bool>(x => x.IsAutoComplete, value);
            return value;
        }
        bool GetIsOptimistic() {
            bool value = maskProperties.AutoComplete == AutoCompleteType.Optimistic;
            if(maskProperties.IsDefaultVersion)
                value = GetValueFromMaskAttribute<RegExEditMaskAttribute, bool>(x => x.IsOptimistic, value);
            return value;
        }
        /// <summary>
        /// IsAssignableFrom is true when the manager type is TimeSpanMaskManager itself or a type
        /// TimeSpanMaskManager derives from or implements.
        /// </summary>
        bool IsTimeSpanCultureInfoRequred {
            get {
                var type = GetMaskManagerType(AnnotationAttributes);
                return type != null && type.IsAssignableFrom(typeof(TimeSpanMaskManager));
            }
        }
        /// <summary>
        /// Resolution order: the explicit Culture, then the name "invariant" (case-insensitive),
        /// then converting any other non-empty name, and finally CurrentCulture. A null result is
        /// never returned.
        /// </summary>
        internal CultureInfo GetCultureInfo() {
            CultureInfo result = maskProperties.Culture;
            if(result == null) {
                var name = GetCultureName();
                if(string.Equals(name, "invariant", StringComparison.OrdinalIgnoreCase))
                    return CultureInfo.InvariantCulture;
                if(!string.IsNullOrEmpty(name))
                    result = CultureInfoConverter.ConvertFrom(name) as CultureInfo;
            }

            return result ?? CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// A culture that is not already time-span aware is rebuilt by name as a
        /// TimeSpanCultureInfo.
        /// </summary>
        CultureInfo GetTimeSpanCultureInfo() {
            var result = GetCultureInfo();
            if(!(result is TimeSpanCultureInfoBase))
                result = new TimeSpanCultureInfo(result.Name);
            return result;
        }
        string GetCultureName() {
            // A stored culture parameter is the default, which EditMaskWithCultureAttribute can
            // override.
            var result = GetValueOrDefault<string>(culture, null);
            return GetValueFromMaskAttribute<EditMaskWithCultureAttribute, string>(x => x.Culture, result);
        }
        Type GetValueType() {
            // Falls back to the type of the annotated property, or null when there are no
            // attributes; NumericEditMaskAttribute can override both.
            var result = GetValueOrDefault<Type>(valueType, AnnotationAttributes?.Key?.PropertyType);
            return GetValueFromMaskAttribute<NumericEditMaskAttribute, Type>(x => x.ValueType, result);
        }
        object GetTag() {
            return maskProperties.Tag;
        }
        internal static CultureInfoConverter CultureInfoConverter {
            // Creates at most one converter per thread, on the first access from that thread.
            get { return cultureInfoConverterCore ?? (cultureInfoConverterCore = new CultureInfoConverter()); }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        [DXHelpExclude(true)]
        [BrowsableAttribute(false)] 
        public static bool? RtlTextInvertedNavigation;

        [EditorBrowsable(EditorBrowsableState.Never)]
        internal bool GetUseMaskAsDisplayFormatValue() {
            bool value = maskProperties.UseMaskAsDisplayFormat;
            // In the default version, the attribute's UseMaskAsDisplayFormat replaces the legacy
            // flag.
            if(maskProperties.IsDefaultVersion)
                value = GetValueFromMaskAttribute<EditMaskAttribute, bool>(x => x.UseMaskAsDisplayFormat, value);
            return value;
        }

        /// <summary>
        /// Returns defaultValue when there is no repository or it has no annotation attributes;
        /// otherwise the lookup reads the same attributes through the base AnnotationAttributes.
        /// </summary>
        protected TValue GetValueFromMaskAttribute<TEditMask, TValue>(Func<TEditMask, TValue> getValue, TValue defaultValue = default(TValue)) where TEditMask : EditMaskAttribute {
            if(repository == null || repository.AnnotationAttributes == null)
                return defaultValue;
            return MaskAttributes.GetMaskProperty<TEditMask,TValue>(AnnotationAttributes, getValue, defaultValue);
        }
        protected override void OnShowModeChanged() {
            base.OnShowModeChanged();
            // Refreshing the repository's type descriptor makes property grids re-read which
            // parameters are visible.
            TypeDescriptor.Refresh(repository);
        }
        protected override void RaisePropertyChanged(string propertyName) {
            // Both the legacy properties and the repository are told about each change;
            // subscribers added through AddPropertyChanged receive it through maskProperties.
            maskProperties.OnSettingsPropertyChanged(this, propertyName);
            repository.OnMaskSettingsChanged(this, propertyName);
        }
        protected override void AddPropertyChanged(PropertyChangedEventHandler handler) {
            // Handlers attach to maskProperties, so they stay attached to it rather than to this
            // settings object.
            maskProperties.SettingsPropertyChanged += handler;
        }
        protected override void RemovePropertyChanged(PropertyChangedEventHandler handler) {
            maskProperties.SettingsPropertyChanged -= handler;
        }
        [BrowsableAttribute(false)] 
        [EditorBrowsable(EditorBrowsableState.Advanced)] 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DXCategory("Format")]
        [DisplayName("Use Mask as Display Format")]
        public bool UseMaskAsDisplayFormat {
            // Stored on the repository, so clones and the editor share the value through it.
            get { return repository.UseMaskAsDisplayFormat; }
            set { repository.UseMaskAsDisplayFormat = value; }
        }
        [BrowsableAttribute(false)] 
        [EditorBrowsable(EditorBrowsableState.Advanced)] 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DXCategory("Format")]
        [DisplayName("Beep on Invalid Input")]
        public bool BeepOnError {
            get { return repository.BeepOnError; }
            set { repository.BeepOnError = value; }
        }
        internal void Assign(MaskSettings settings, bool useMaskAsDisplayFormat, bool beepOnErrors) {
            base.Assign(settings);
            // The change check is made before assigning, and the repository is notified at most
            // once, with an empty property name, and only if either value actually changed.
            bool updateRepositoryOwnerEdit = UseMaskAsDisplayFormat != useMaskAsDisplayFormat || BeepOnError != beepOnErrors;
            UseMaskAsDisplayFormat = useMaskAsDisplayFormat;
            BeepOnError = beepOnErrors;
            if(updateRepositoryOwnerEdit)
                repository.OnMaskSettingsChanged(this, string.Empty);
        }
        [BrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Never)]
        internal PropertyDescriptor GetUseMaskAsDisplayFormatDescriptor() {
            // Passing true skips custom type descriptors and returns the plain reflected property.
            return TypeDescriptor.GetProperties(this, true)["UseMaskAsDisplayFormat"];
        }
        [BrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Never)]
        internal PropertyDescriptor GetBeepOnErrorsDescriptor() {
            return TypeDescriptor.GetProperties(this, true)["BeepOnError"];
        }

        [BrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static HashSet<Type> GetDefaultMaskManagerTypes(object context) {
            if(context is MaskSettings)
                return ((MaskSettings)context).GetDefaultMaskManagerTypes();
            if(context is RepositoryItemTextEdit)
                return ((RepositoryItemTextEdit)context).GetDefaultMaskManagerTypes();
            if(context is TextEdit)
                return ((TextEdit)context).Properties.GetDefaultMaskManagerTypes();
            return null;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool CanLoadMaskProperties() {
            return maskProperties.CanConvertToMaskSettings();
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void LoadMaskProperties() {
            var parameters = new Dictionary<string, object>();
            // The state is restored only when Convert reports success, so a failed conversion
            // leaves the current settings untouched.
            if(maskProperties.Convert(parameters))
                Restore(new MaskSettingsState(parameters));
        }
        /// <summary>
        /// With isRtl false the result is false; with isRtl true it is false only when
        /// RtlTextInvertedNavigation is true, and true when that field is null or false.
        /// </summary>
        internal static bool IsRtlArrowsLeftMeansFarAndRightMeansNear(bool isRtl) {
            if(isRtl == false)
                return false;
            if(RtlTextInvertedNavigation == true)
                return false;
            return true;
        }


        public abstract class User : MaskSettings {
#pragma warning disable DX0011 
            protected User() : base(null, null) { }
#pragma warning restore DX0011
        }
    }
}
