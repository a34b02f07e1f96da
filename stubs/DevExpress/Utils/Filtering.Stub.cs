// Stand-in for the editor suite's end-user filtering layer (DevExpress.Utils.Filtering.*) that the
// library's Excel-style filtering files build on: the editor kinds and template provider, the
// Excel filter options, the metric-attribute queries and their data, the view-model providers (a
// service registry, the view model created on first read, filter criteria kept per field, and the
// minimum, maximum and average of a range), the date and time intervals of the value tree, and the
// image-list helpers. Services, settings and bindings are plain holders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils.Design;
using DevExpress.Utils.Filtering.Internal;
using DevExpress.XtraEditors.Filtering;

namespace DevExpress.Utils.Filtering {
    public enum RangeUIEditorType { Default, Range, Editbox, Spin }
    public enum DateTimeRangeUIEditorType { Tree, Picker, Selector, Range, Calendar }
    public enum BooleanUIEditorType { Default, Check, Toggle, List, Dropdown }
    public enum LookupUIEditorType { List, DropDown, SearchList, Token }
    public enum GroupUIEditorType { List }

    /// <summary>Makes the control that edits a filter of one editor kind and value type.</summary>
    public partial interface ITemplateProvider {
        Control GetTemplate(object editorType, Type dataType);
        void RegisterTemplate(object editorType, Func<Control> factoryMethod);
    }

    public partial class ExcelFilterOptions {
        public enum DateTimeValuesTreeFilterType { AutoDetect, Legacy, DateTree }
        public static ExcelFilterOptions Default { get; } = new ExcelFilterOptions();
        public DateTimeValuesTreeFilterType PreferredDateTimeValuesTreeFilterType { get; set; }
    }
}

namespace DevExpress.Utils.Filtering.Internal {
    public enum FilterType { Default, Excel, Simple }
    public enum FilterValuesType { Default, Values, DisplayTexts }
    public enum FilterGroupType { Default, None, Date }
    public enum CustomUIFiltersType { Simple, Excel }

    public partial interface IExcelFilterDataItemLookup { ExcelFilterDataItem this[object value] { get; } }
    public partial interface IExcelFilterDataImagesLookup {
        bool HasImages { get; }
        Size GetImageSize(out HorzAlignment alignment);
        Image GetImage(object value, ISvgPaletteProvider palette);
        int GetImageIndex(object value);
    }
    public partial interface IExcelFilterEnumDataItemsLookup {
        void Initialize(Type enumType, bool addEnumeratorIntegerValues);
        bool GetVisible(int index);
        int GetVisibleIndex(int index);
        int GetVisibleItemsCount(int count);
    }
    public partial interface IUserDefinedFilterItem {
        string Name { get; }
        CriteriaOperator Criteria { get; }
    }
    public partial interface IDisplayTextService { string GetDisplayText(object value); }
    public partial interface ICustomUIFilterDialogViewModel { CustomUIFiltersType FiltersType { get; } }

    public partial interface ICustomUIFilterDialogService { }
    public partial interface ICustomUIFilterDialogDispatcherService { }
    public partial interface IFilterPanelDisplayOptions { }
    public partial interface IDisplayNamesSource { }
    public partial interface ILocalaizableCriteriaToStringProcessorOpNamesSource { }
    public partial interface IValueViewModel { }
    public partial interface IFilterUIEditorProperties { }
    public partial interface ICustomUIFilters { }
    public partial interface ICustomUIFiltersProperties { }
    public partial interface IEndUserFilteringSettings { }
    public partial interface IEndUserFilteringMetricAttributes { }
    public partial interface IEndUserFilteringMetricViewModel { }
    public partial interface IEndUserFilteringViewModelProperties { }
    public partial interface IEndUserFilteringViewModelBindableProperties { }
    public partial interface IEndUserFilteringViewModelPropertyValues { void EnsureDataBinding(IServiceProvider serviceProvider); }
    public partial interface IStorage<T> { }
    public partial interface IMetricAttributesQueryOwner { }
    public partial interface IEndUserFilteringSettingsFactory { }
    public partial interface IMetricAttributesQueryFactory { }
    public partial interface IFilterCriteriaQueryFactory { }
    public partial interface IFilterCriteriaParseFactory { }
    public partial interface IFilterUIEditorPropertiesFactory { }
    public partial interface IDisplayTextServiceFactory { }
    public partial interface IDisplayTemplatesServiceFactory { }
    public partial interface IDisplayTemplatesCustomizationServiceFactory { }
    public partial interface IEndUserFilteringViewModelDataContext {
        void Initialize(string path);
        void DataBind(string path);
        void Complete(string path);
    }
    public partial interface IEndUserFilteringViewModel {
        IEndUserFilteringViewModelProperties Properties { get; }
        IEndUserFilteringViewModelBindableProperties BindableProperties { get; }
        IEndUserFilteringViewModelPropertyValues PropertyValues { get; }
    }
    public partial interface IEndUserFilteringViewModelProvider {
        bool IsViewModelCreated { get; }
        object ViewModel { get; }
        void Reset();
    }

    public partial class DefaultDisplayNamesSource : IDisplayNamesSource { public static readonly DefaultDisplayNamesSource Instance = new DefaultDisplayNamesSource(); }
    public partial class DefaultFilterPanelDisplayOptions : IFilterPanelDisplayOptions { public static readonly DefaultFilterPanelDisplayOptions Instance = new DefaultFilterPanelDisplayOptions(); }
    public partial class LocalaizableCriteriaToStringProcessor {
        public partial class LocalaizableCriteriaToStringProcessorLocalizerWrapper : ILocalaizableCriteriaToStringProcessorOpNamesSource {
            public LocalaizableCriteriaToStringProcessorLocalizerWrapper(object localizer) { Localizer = localizer; }
            public object Localizer { get; }
        }
    }
    public partial class ContextDisplayTemplatesCustomizationServiceFactory : IDisplayTemplatesCustomizationServiceFactory {
        public ContextDisplayTemplatesCustomizationServiceFactory(IDisplayTemplatesCustomizationServiceFactory factory, IServiceProvider context) { Factory = factory; Context = context; }
        public IDisplayTemplatesCustomizationServiceFactory Factory { get; }
        public IServiceProvider Context { get; }
    }

    public partial class QueryFilterCriteriaEventArgs : EventArgs { public string PropertyPath { get; set; } }
    public partial class ParseFilterCriteriaEventArgs : EventArgs { }

    public static partial class ServiceProviderExtensions {
        public static T GetService<T>(this IServiceProvider serviceProvider) { return (T)serviceProvider?.GetService(typeof(T)); }
    }

    /// <summary>Services registered by their interface type.</summary>
    public partial class POCOFilteringUIServiceProvider : IServiceProvider {
        readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        public void RegisterService<T>(T service) { services[typeof(T)] = service; }
        public object GetService(Type serviceType) { return services.TryGetValue(serviceType, out object service) ? service : null; }
    }
    public partial class POCOExcelFilteringUIServiceProvider : POCOFilteringUIServiceProvider { }

    public partial class EndUserFilteringSettings : IEndUserFilteringSettings { }
    public partial class EndUserFilteringViewModelProperties : IEndUserFilteringViewModelProperties { }
    public partial class EndUserFilteringViewModelPropertyValues : IEndUserFilteringViewModelPropertyValues {
        public void EnsureDataBinding(IServiceProvider serviceProvider) { }
    }
    public partial class EndUserFilteringViewModelBindableProperties : IEndUserFilteringViewModelBindableProperties, INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;
        internal void RaisePropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
    }
    public static partial class NotifyHelper {
        public static void RaisePropertyChanged(object target, string propertyName) { (target as EndUserFilteringViewModelBindableProperties)?.RaisePropertyChanged(propertyName); }
    }

    public partial class EndUserFilteringViewModel : IEndUserFilteringViewModel {
        public EndUserFilteringViewModel(IEndUserFilteringViewModelProperties properties, IEndUserFilteringViewModelBindableProperties bindableProperties, IEndUserFilteringViewModelPropertyValues propertyValues) {
            Properties = properties; BindableProperties = bindableProperties; PropertyValues = propertyValues;
        }
        public IEndUserFilteringViewModelProperties Properties { get; }
        public IEndUserFilteringViewModelBindableProperties BindableProperties { get; }
        public IEndUserFilteringViewModelPropertyValues PropertyValues { get; }
    }

    /// <summary>A filtering view-model provider: its view model is made from its Create* parts on first read.</summary>
    public abstract partial class FilteringUIViewModelProvider : IEndUserFilteringViewModelProvider, IServiceProvider {
        readonly IServiceProvider serviceProvider;
        object viewModel;
        protected FilteringUIViewModelProvider(IServiceProvider serviceProvider) { this.serviceProvider = serviceProvider; }
        public object GetService(Type serviceType) { return serviceProvider?.GetService(serviceType); }
        public bool IsViewModelCreated { get { return viewModel != null; } }
        public object ViewModel {
            get {
                if(viewModel == null) {
                    IEndUserFilteringSettings settings = CreateSettings(null, Enumerable.Empty<IEndUserFilteringMetricAttributes>());
                    viewModel = new EndUserFilteringViewModel(CreateProperties(settings), CreateBindableProperties(), CreatePropertyValues(null));
                }
                return viewModel;
            }
        }
        public virtual void Reset() { }
        protected virtual bool IsInitializingBindableProperties { get { return false; } }
        protected virtual IEnumerable<string> BindablePaths { get { return Enumerable.Empty<string>(); } }
        protected virtual IEndUserFilteringSettings CreateSettings(Type sourceType, IEnumerable<IEndUserFilteringMetricAttributes> attributes) { return new EndUserFilteringSettings(); }
        protected virtual IEndUserFilteringViewModelProperties CreateProperties(IEndUserFilteringSettings settings) { return new EndUserFilteringViewModelProperties(); }
        protected virtual IEndUserFilteringViewModelBindableProperties CreateBindableProperties() { return new EndUserFilteringViewModelBindableProperties(); }
        protected virtual IEndUserFilteringViewModelPropertyValues CreatePropertyValues(IStorage<IEndUserFilteringMetricViewModel> storage) { return new EndUserFilteringViewModelPropertyValues(); }
        protected virtual void CheckBindableProperty(string path) { }
        protected virtual void RegisterQueryContext(IMetricAttributesQueryOwner context) { }
        protected virtual void UnregisterQueryContext() { }
        protected virtual CriteriaOperator QueryFilterCriteria(QueryFilterCriteriaEventArgs args) { return null; }
        protected virtual bool ParseFilterCriteria(ParseFilterCriteriaEventArgs args) { return false; }
    }

    /// <summary>
    /// The Excel-style filtering view-model provider of a control: services by type, the view model
    /// made on first read, filter criteria kept per field, and the metric queries a filter asks.
    /// </summary>
    public abstract partial class ExcelFilteringUIViewModelProvider : IServiceProvider {
        readonly POCOFilteringUIServiceProvider services;
        readonly Dictionary<string, CriteriaOperator> filters = new Dictionary<string, CriteriaOperator>();
        ExcelFilteringUIViewModel viewModel;
        protected ExcelFilteringUIViewModelProvider(POCOFilteringUIServiceProvider services) { this.services = services; }
        protected void RegisterService<T>(T service) { services.RegisterService(service); }
        object IServiceProvider.GetService(Type serviceType) { return services.GetService(serviceType); }
        protected IServiceProvider GetGetContextServiceProvider() { return this; }

        public ExcelFilteringUIViewModel ViewModel { get { return viewModel ?? (viewModel = CreateViewModel()); } }
        protected virtual ExcelFilteringUIViewModel CreateViewModel() { return new ExcelFilteringUIViewModel(this); }
        public void Reset() { ResetCore(); }
        protected virtual void ResetCore() { filters.Clear(); }

        public IEndUserFilteringSettings Settings { get; } = new EndUserFilteringSettings();
        public IEndUserFilteringViewModelProperties Properties { get; } = new EndUserFilteringViewModelProperties();
        public IEndUserFilteringViewModelBindableProperties BindableProperties { get; } = new EndUserFilteringViewModelBindableProperties();
        public IEndUserFilteringViewModelPropertyValues PropertyValues { get; } = new EndUserFilteringViewModelPropertyValues();
        protected bool IsInitializingBindableProperties { get { return false; } }
        protected IEnumerable<string> BindablePaths { get { return filters.Keys; } }
        protected virtual void CheckBindableProperty(string path) { }
        protected virtual object GetViewModelForBindableProperties() { return null; }
        protected virtual bool CanRaiseContextQuery { get { return false; } }
        protected virtual bool SupportCustomFunctions(string path) { return false; }
        protected void RegisterQueryContext(IMetricAttributesQueryOwner context) { }
        protected void UnregisterQueryContext() { }
        protected CriteriaOperator QueryFilterCriteria(QueryFilterCriteriaEventArgs args) { return GetFilterCriteria(args.PropertyPath); }
        protected bool ParseFilterCriteria(ParseFilterCriteriaEventArgs args) { return false; }

        public void SetFilterCriteria(string fieldName, CriteriaOperator criteria) { filters[fieldName] = criteria; }
        public CriteriaOperator GetFilterCriteria(string fieldName) { return fieldName != null && filters.TryGetValue(fieldName, out CriteriaOperator criteria) ? criteria : null; }
        public bool HasFilter(string fieldName) { return !ReferenceEquals(GetFilterCriteria(fieldName), null); }
        public bool HasDelayedFilter(string fieldName) { return false; }
        public void ApplyDelayedFilter(string fieldName) { }
        public bool ShouldUpdateImmediately(string fieldName) { return true; }
        protected void CheckFilterType(string fieldName, Type columnType, FilterType filterType, FilterValuesType valuesType, FilterGroupType groupType, bool sortedByDisplayText) { }
        protected void InitializeMemberBindings(string fieldName) { }
        protected void SetUserDefinedFilters(string fieldName, IEnumerable<IUserDefinedFilterItem> filters) { }
        protected IValueViewModel InitializeUIEditorValue(string fieldName, IFilterUIEditorProperties properties) { return null; }
        protected ICustomUIFilters InitializeCustomUIFiltersValue(string fieldName, ICustomUIFiltersProperties properties) { return null; }
        protected void ResetUIEditorValue(string fieldName) { }
        protected void ResetCustomUIFiltersValue(string fieldName) { }
        protected void SetupDisplayBlanks(MetricAttributesData data, string fieldName) { }
        protected void SetupDisplayRadio(MetricAttributesData data, string fieldName) { }

        protected virtual void RaiseLookupMetricAttributesQuery(QueryLookupDataEventArgs e) { }
        protected virtual void RaiseRangeMetricAttributesQuery(QueryRangeDataEventArgs e) { }
        protected virtual void RaiseEnumChoiceMetricAttributesQuery(QueryEnumChoiceDataEventArgs e) { }
        protected virtual void RaiseBooleanChoiceMetricAttributesQuery(QueryBooleanChoiceDataEventArgs e) { }
        protected virtual void RaiseGroupMetricAttributesQuery(QueryGroupDataEventArgs e) { }

        /// <summary>The minimum, maximum and average of the values that are not null (nulls when there are none; no average unless numeric).</summary>
        protected object[] GetAggregateValues(Type type, object[] values) {
            object[] present = values.Where(v => v != null && !(v is DBNull)).OrderBy(v => v, Comparer<object>.Default).ToArray();
            if(present.Length == 0) return new object[3];
            Type valueType = Nullable.GetUnderlyingType(type) ?? type;
            bool numeric = Type.GetTypeCode(valueType) >= TypeCode.SByte && Type.GetTypeCode(valueType) <= TypeCode.Decimal;
            object average = numeric ? Convert.ChangeType(present.Average(v => Convert.ToDouble(v)), valueType) : null;
            return new[] { present[0], present[present.Length - 1], average };
        }

        /// <summary>The view model of the Excel-style filter; RealViewModel is the filtering view model behind it, if any.</summary>
        public partial class ExcelFilteringUIViewModel {
            readonly ExcelFilteringUIViewModelProvider provider;
            public ExcelFilteringUIViewModel(ExcelFilteringUIViewModelProvider provider) { this.provider = provider; }
            public IEndUserFilteringViewModel RealViewModel { get { return GetRealViewModel(provider); } }
            protected virtual IEndUserFilteringViewModel GetRealViewModel(ExcelFilteringUIViewModelProvider provider) { return null; }
        }
    }

    /// <summary>What a metric query answers: the data controller, the display texts and the data items.</summary>
    public abstract partial class MetricAttributesData {
        public object DataController { get; private set; }
        public string[] DisplayTexts { get; private set; }
        public object DataItemsLookup { get; private set; }
        public void SetDataController(object controller) { DataController = controller; }
        public void SetDisplayTexts(string[] texts) { DisplayTexts = texts; }
        public void SetDataItemsLookup(object lookup) { DataItemsLookup = lookup; }
    }
    public partial class LookupData : MetricAttributesData { }
    public partial class UniqueValuesLookupData : LookupData { public object UniqueValues { get; set; } }
    public partial class RangeData : MetricAttributesData {
        public object Minimum { get; set; }
        public object Maximum { get; set; }
        public object Average { get; set; }
    }
    public partial class UniqueValuesRangeData : RangeData { public object UniqueValues { get; set; } }
    public partial class EnumChoiceData : MetricAttributesData { }
    public partial class UniqueValuesEnumChoiceData : EnumChoiceData { public object UniqueValues { get; set; } }
    public partial class BooleanChoiceData : MetricAttributesData { }
    public partial class UniqueValuesBooleanChoiceData : BooleanChoiceData { public object UniqueValues { get; set; } }
    public partial class GroupData : MetricAttributesData {
        public object[] GroupValues { get; private set; }
        public string[] GroupTexts { get; private set; }
        public void SetGroupValues(object[] values) { GroupValues = values; }
        public void SetGroupTexts(string[] texts) { GroupTexts = texts; }
        public void SetupGroupFilters(object provider, string path, object[] values, string[] texts) { }
    }

    public abstract partial class QueryDataEventArgs<TData> : EventArgs where TData : MetricAttributesData {
        protected QueryDataEventArgs(string propertyPath, TData result) { PropertyPath = propertyPath; Result = result; }
        public string PropertyPath { get; }
        public TData Result { get; }
    }
    public partial class QueryLookupDataEventArgs : QueryDataEventArgs<LookupData> {
        public QueryLookupDataEventArgs(string propertyPath) : base(propertyPath, new UniqueValuesLookupData()) { }
    }
    public partial class QueryRangeDataEventArgs : QueryDataEventArgs<RangeData> {
        public QueryRangeDataEventArgs(string propertyPath) : base(propertyPath, new UniqueValuesRangeData()) { }
    }
    public partial class QueryEnumChoiceDataEventArgs : QueryDataEventArgs<EnumChoiceData> {
        public QueryEnumChoiceDataEventArgs(string propertyPath) : base(propertyPath, new UniqueValuesEnumChoiceData()) { }
    }
    public partial class QueryBooleanChoiceDataEventArgs : QueryDataEventArgs<BooleanChoiceData> {
        public QueryBooleanChoiceDataEventArgs(string propertyPath) : base(propertyPath, new UniqueValuesBooleanChoiceData()) { }
    }
    public partial class QueryGroupDataEventArgs : QueryDataEventArgs<GroupData> {
        public QueryGroupDataEventArgs(string propertyPath, string groupPropertyPath, bool rootQuery) : base(propertyPath, new GroupData()) {
            GroupPropertyPath = groupPropertyPath; RootQuery = rootQuery;
        }
        public string GroupPropertyPath { get; }
        public bool RootQuery { get; }
    }

    /// <summary>A span of dates or times, both ends included.</summary>
    public partial interface Interval<T> where T : struct {
        T Begin { get; }
        T End { get; }
    }
    public abstract partial class IntervalBase<T> : Interval<T> where T : struct {
        protected IntervalBase(T begin, T end) { Begin = begin; End = end; }
        public T Begin { get; }
        public T End { get; }
    }
    /// <summary>The interval of the blank values, whatever the value type.</summary>
    public sealed partial class EmptyInterval : Interval<DateTime>, Interval<DateOnly>, Interval<TimeSpan>, Interval<TimeOnly> {
        public static readonly EmptyInterval Instance = new EmptyInterval();
        DateTime Interval<DateTime>.Begin => default; DateTime Interval<DateTime>.End => default;
        DateOnly Interval<DateOnly>.Begin => default; DateOnly Interval<DateOnly>.End => default;
        TimeSpan Interval<TimeSpan>.Begin => default; TimeSpan Interval<TimeSpan>.End => default;
        TimeOnly Interval<TimeOnly>.Begin => default; TimeOnly Interval<TimeOnly>.End => default;
    }
    public partial class DateInterval : IntervalBase<DateTime> {
        public static readonly EmptyInterval Empty = EmptyInterval.Instance;
        public DateInterval(DateTime begin, DateTime end) : base(begin, end) { }
    }
    public partial class YearInterval : DateInterval {
        public YearInterval(DateTime start) : base(start, start.AddYears(1).AddTicks(-1)) { }
    }
    public partial class DateOnlyInterval : IntervalBase<DateOnly> {
        public DateOnlyInterval(DateOnly begin, DateOnly end) : base(begin, end) { }
    }
    public partial class DateOnlyYearInterval : DateOnlyInterval {
        public DateOnlyYearInterval(DateOnly start) : base(start, start.AddYears(1).AddDays(-1)) { }
    }
    public partial class DurationInterval : IntervalBase<TimeSpan> {
        public static readonly EmptyInterval Empty = EmptyInterval.Instance;
        public DurationInterval(TimeSpan begin, TimeSpan end) : base(begin, end) { }
    }
    public partial class DaysInterval : DurationInterval {
        public DaysInterval(TimeSpan duration) : base(TimeSpan.FromDays(duration.Days), TimeSpan.FromDays(duration.Days + 1) - TimeSpan.FromTicks(1)) { }
    }
    public partial class TimeInterval : IntervalBase<TimeOnly> {
        public TimeInterval(TimeOnly begin, TimeOnly end) : base(begin, end) { }
    }
    public partial class TimeIntervalHour : TimeInterval {
        public TimeIntervalHour(TimeOnly time) : base(new TimeOnly(time.Hour, 0), TimeOnly.FromTimeSpan(TimeSpan.FromHours(time.Hour + 1) - TimeSpan.FromTicks(1))) { }
    }
}

namespace DevExpress.Utils {
    /// <summary>Helpers over an image list: an ImageList, or a list of images.</summary>
    public partial class ImageCollection {
        static IList GetImages(object images) { return images is ImageList imageList ? imageList.Images : images as IList; }
        public static Size GetImageListSize(object images) {
            if(images is ImageList imageList) return imageList.ImageSize;
            return (GetImages(images)?.Cast<object>().OfType<Image>().FirstOrDefault())?.Size ?? Size.Empty;
        }
        public static Image GetImageListImage(object images, int index) {
            IList list = GetImages(images);
            return list != null && index >= 0 && index < list.Count ? list[index] as Image : null;
        }
        /// <summary>
        /// The palette argument is ignored here, so this gives the same image as the overload
        /// without it; the suite's image helpers use the palette to render an SVG image from an SVG
        /// image collection in the current skin's colours.
        /// </summary>
        public static Image GetImageListImage(object images, int index, ISvgPaletteProvider palette) { return GetImageListImage(images, index); }
        public static Image GetImageListImage(object images, string key) {
            return images is ImageList imageList && imageList.Images.ContainsKey(key) ? imageList.Images[key] : null;
        }
        /// <summary>
        /// Always false in this stub, whatever list or index is passed, so callers never take their
        /// SVG path; the suite answers true when the image list is an SVG image collection that
        /// holds an image at that index.
        /// </summary>
        public static bool IsSvgImageExists(object images, int index) { return false; }
        public static void DestroyImageListImage(Image image) { }
    }
}

namespace DevExpress.XtraEditors.Filtering.Internal {
    // The missing part of the library's partial provider: the client's services come from the owner's.
    public abstract partial class SpecificExcelFilteringUIViewModelProvider {
        protected partial class FilteringUIClientViewModelProvider {
            protected partial class FilteringUIClientServiceProvider {
                public FilteringUIClientServiceProvider(SpecificExcelFilteringUIViewModelProvider owner) : this(owner, owner) { }
            }
        }
    }
}
