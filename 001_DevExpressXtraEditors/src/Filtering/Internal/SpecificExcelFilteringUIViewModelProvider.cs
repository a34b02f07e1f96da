/*
 * An abstract Excel-style filtering provider that keeps per-field unique values, display texts and
 * data-item lookups in three dictionaries keyed by field name, and hands them to the filter UI
 * whenever the base class raises a metric-attributes query. Data enters through Initialize, which
 * the client data context's DataBind calls with arguments built by a subclass. It leaves through
 * the Raise* overrides, which copy cached values, the data controller and lookups into each query
 * result. A lazily created client view model provider shares this owner's settings, properties,
 * bindable properties and property values, and forwards registration and criteria calls back to
 * it. Client-facing members return null or false, or do nothing, until that client provider exists
 * and has built its view model, and also whenever IsDesignMode is true.
 */
namespace DevExpress.XtraEditors.Filtering.Internal {
    using System;
    using System.Collections.Generic;
    using DevExpress.Data.Utils;
    using DevExpress.Utils;
    using DevExpress.Utils.Filtering;
    using DevExpress.Utils.Filtering.Internal;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.FilterEditor;
    using DevExpress.Data.Filtering;
    using DevExpress.Data.Filtering.Helpers;
    using DevExpress.Utils.Design;

    public abstract partial class SpecificExcelFilteringUIViewModelProvider : ExcelFilteringUIViewModelProvider {
        /// <summary>
        /// The five services are registered in the constructor body after the base constructor has
        /// run, so overrides of the virtual Create* methods run before any derived constructor body
        /// and must not depend on derived fields being initialized.
        /// </summary>
        public SpecificExcelFilteringUIViewModelProvider() : base(new POCOExcelFilteringUIServiceProvider()) {
            RegisterService<ICustomUIFilterDialogService>(CreateCustomUIFilterDialogService());
            RegisterService<ICustomUIFilterDialogDispatcherService>(CreateCustomUIFilterDialogDispatcherService());
            RegisterService<IFilterPanelDisplayOptions>(CreateFilterPanelDisplayOptions());
            RegisterService<IDisplayNamesSource>(CreateDisplayNamesSource());
            RegisterService<ILocalaizableCriteriaToStringProcessorOpNamesSource>(CreateLocalaizableCriteriaToStringProcessorOpNamesSource());
        }

        /// <summary>
        /// The base reset runs first, then the client provider is reset; that second step does
        /// nothing if no client provider was created.
        /// </summary>
        protected override void ResetCore() {
            base.ResetCore();
            ResetClientViewModelProviderCore();
        }
        protected ICustomUIFilterDialogService CreateCustomUIFilterDialogService() {
            return new CustomUIFilterDialogService();
        }
        protected ICustomUIFilterDialogDispatcherService CreateCustomUIFilterDialogDispatcherService() {
            return new CustomUIFilterDialogDispatcherService();
        }

        /// <summary>
        /// The localizer that is active when the provider is constructed is the one wrapped,
        /// because this runs once from the constructor.
        /// </summary>
        protected virtual ILocalaizableCriteriaToStringProcessorOpNamesSource CreateLocalaizableCriteriaToStringProcessorOpNamesSource() {
            return new LocalaizableCriteriaToStringProcessor.LocalaizableCriteriaToStringProcessorLocalizerWrapper(Localizer.Active);
        }
        protected virtual IDisplayNamesSource CreateDisplayNamesSource() {
            return DefaultDisplayNamesSource.Instance;
        }

        protected virtual IFilterPanelDisplayOptions CreateFilterPanelDisplayOptions() {
            return DefaultFilterPanelDisplayOptions.Instance;
        }

        /// <summary>
        /// Stays null until the ClientViewModelProvider getter first runs; members that only test
        /// for a client read this field directly so that asking does not create one.
        /// </summary>
        IEndUserFilteringViewModelProvider clientViewModelProviderCore = null;

        /// <summary>
        /// All three caches are written only by Initialize and cleared together by
        /// ResetUniqueValues, so for a given field they normally come from the same data arguments.
        /// </summary>
        readonly IDictionary<string, object[]> uniqueValuesCache = new Dictionary<string, object[]>();
        readonly IDictionary<string, string[]> displayTextsCache = new Dictionary<string, string[]>();
        readonly IDictionary<string, IExcelFilterDataItemLookup> dataItemLookupsCache = new Dictionary<string, IExcelFilterDataItemLookup>();

        protected abstract object GetDataController();
        protected abstract object GetDataItemsLookup(string path, QueryGroupDataEventArgs args);

        public virtual void CheckFilterType(IFilterColumnInfo column) {
            CheckFilterType(column.FieldName, column.ColumnType, column.FilterType, column.FilterValuesType, column.FilterGroupType, column.SortedByDisplayText);
        }
        /// <summary>
        /// When the arguments are not initialized, the method leaves every cache untouched and the
        /// field keeps its previous values. The same dataArgs object is stored as the field's
        /// lookup, which lets GetGroupDataArgs cast it back to ExcelFilteringDataEventArgs later.
        /// All caches are filled before member bindings and user-defined filters are set for the
        /// field.
        /// </summary>
        public virtual void Initialize(IFilterColumnInfo column, ExcelFilteringDataEventArgs dataArgs) {
            if(!dataArgs.IsInitialized)
                return;
            InitializeDataItemLookupsCache(column.FieldName, dataArgs);
            InitializeUniqueValuesCache(column.FieldName, dataArgs.GetValues());
            InitializeDisplayTextsCache(column.FieldName, dataArgs.GetDisplayTexts());
            InitializeMemberBindings(column.FieldName);
            SetUserDefinedFilters(column.FieldName, dataArgs.GetFilterItems());
        }

        public IValueViewModel InitializeUIEditorValue(IFilterColumnInfo column, IFilterUIEditorProperties properties) {
            return InitializeUIEditorValue(column.FieldName, properties);
        }

        public ICustomUIFilters InitializeCustomUIFiltersValue(IFilterColumnInfo column, ICustomUIFiltersProperties properties) {
            return InitializeCustomUIFiltersValue(column.FieldName, properties); 
        }

        public void ResetUIEditorValue(IFilterColumnInfo column) {
            ResetUIEditorValue(column.FieldName);
        }
        public void ResetCustomUIFiltersValue(IFilterColumnInfo column) {
            ResetCustomUIFiltersValue(column.FieldName);
        }


        /// <summary>
        /// The base handler fills the result first; this method then adds blanks, radio display,
        /// lookup, controller and texts. The result must actually be UniqueValuesLookupData, or the
        /// cast below throws InvalidCastException.
        /// </summary>
        protected override void RaiseLookupMetricAttributesQuery(QueryLookupDataEventArgs e) {
            base.RaiseLookupMetricAttributesQuery(e);
            IFilterColumnInfo column = CreateFilterColumnInfo(e.PropertyPath);
            SetupDisplayBlanks(e.Result, column);
            SetupDisplayRadio(e.Result, column);
            SetupDataItemsLookup(e.Result, column);
            var uniqueValues = SetupUniqueValuesAndDataController(e.Result, column);
            ((UniqueValuesLookupData)e.Result).UniqueValues = uniqueValues;
        }
        protected override void RaiseRangeMetricAttributesQuery(QueryRangeDataEventArgs e) {
            base.RaiseRangeMetricAttributesQuery(e);
            IFilterColumnInfo column = CreateFilterColumnInfo(e.PropertyPath);
            SetupDisplayBlanks(e.Result, column);
            SetupDataItemsLookup(e.Result, column);
            var uniqueValues = SetupUniqueValuesAndDataController(e.Result, column);
            // The aggregate array is read by position: index 0 is the minimum, 1 the maximum and 2
            // the average. For a field with no cached values, an empty array is passed here.
            object[] aggregateValues = GetAggregateValues(column.ColumnType, uniqueValues);
            ((UniqueValuesRangeData)e.Result).UniqueValues = uniqueValues;
            e.Result.Minimum = aggregateValues[0];
            e.Result.Maximum = aggregateValues[1];
            e.Result.Average = aggregateValues[2];
        }
        /// <summary>
        /// Enum choices get radio display but no blanks setup, unlike lookups.
        /// </summary>
        protected override void RaiseEnumChoiceMetricAttributesQuery(QueryEnumChoiceDataEventArgs e) {
            base.RaiseEnumChoiceMetricAttributesQuery(e);
            IFilterColumnInfo column = CreateFilterColumnInfo(e.PropertyPath);
            SetupDisplayRadio(e.Result, column);
            SetupDataItemsLookup(e.Result, column);
            var uniqueValues = SetupUniqueValuesAndDataController(e.Result, column);
            ((UniqueValuesEnumChoiceData)e.Result).UniqueValues = uniqueValues;
        }
        /// <summary>
        /// Boolean choices get neither blanks nor radio setup, only the lookup and the unique
        /// values.
        /// </summary>
        protected override void RaiseBooleanChoiceMetricAttributesQuery(QueryBooleanChoiceDataEventArgs e) {
            base.RaiseBooleanChoiceMetricAttributesQuery(e);
            IFilterColumnInfo column = CreateFilterColumnInfo(e.PropertyPath);
            SetupDataItemsLookup(e.Result, column);
            var uniqueValues = SetupUniqueValuesAndDataController(e.Result, column);
            ((UniqueValuesBooleanChoiceData)e.Result).UniqueValues = uniqueValues;
        }
        /// <summary>
        /// Group data is set up for every group query, but group filters only for the root query,
        /// and those are keyed by PropertyPath rather than GroupPropertyPath.
        /// </summary>
        protected override void RaiseGroupMetricAttributesQuery(QueryGroupDataEventArgs e) {
            base.RaiseGroupMetricAttributesQuery(e);
            SetupGroupData(e.Result, GetGroupDataArgs(e));
            if(e.RootQuery)
                SetupGroupFilters(e.Result, e.PropertyPath);
        }
        /// <summary>
        /// The unique values are returned, not stored on the data, so each caller can assign them
        /// to its own typed result. A field that was never initialized yields an empty array, with
        /// null display texts.
        /// </summary>
        protected object[] SetupUniqueValuesAndDataController(MetricAttributesData data, IFilterColumnInfo column) {
            var uniqueValues = GetUniqueValues(column.FieldName);
            data.SetDataController(GetDataController());
            data.SetDisplayTexts(GetDisplayTexts(column.FieldName));
            return uniqueValues;
        }
        protected void SetupDataItemsLookup(MetricAttributesData data, IFilterColumnInfo column) {
            data.SetDataItemsLookup(GetDataItemsLookup(column.FieldName));
        }
        protected void SetupDisplayBlanks(MetricAttributesData data, IFilterColumnInfo column) {
            SetupDisplayBlanks(data, column.FieldName);
        }
        protected void SetupDisplayRadio(MetricAttributesData data, IFilterColumnInfo column) {
            SetupDisplayRadio(data, column.FieldName);
        }
        /// <summary>
        /// dataArgs may be null here, and then the lookup, values and texts are all set to null
        /// through the null-conditional calls.
        /// </summary>
        protected void SetupGroupData(GroupData data, ExcelFilteringDataEventArgs dataArgs) {
            data.SetDataItemsLookup(dataArgs);
            data.SetGroupValues(dataArgs?.GetValues());
            data.SetGroupTexts(dataArgs?.GetDisplayTexts());
        }
        protected void SetupGroupFilters(GroupData data, string path) {
            data.SetDataController(GetDataController());
            data.SetupGroupFilters(this, path, GetUniqueValues(path), GetDisplayTexts(path));
        }

        /// <summary>
        /// Chooses the arguments for a group query. On a root query the cached lookup for
        /// PropertyPath is used when GroupPropertyPath equals it exactly (ordinal). If they differ
        /// and the cached entry is not loaded, the NotLoaded sentinel is returned. Example:
        /// PropertyPath "Category" with GroupPropertyPath "Category" returns the cached arguments;
        /// with GroupPropertyPath "Category.Sub" and a not-loaded cache it returns NotLoaded. Any
        /// other case, including every non-root query, falls back to the subclass's
        /// GetDataItemsLookup.
        /// </summary>
        ExcelFilteringDataEventArgs GetGroupDataArgs(QueryGroupDataEventArgs e) {
            ExcelFilteringDataEventArgs data = null;
            if(e.RootQuery) {
                var d = GetDataItemsLookup(e.PropertyPath) as ExcelFilteringDataEventArgs;
                if(d != null && d.IsNotLoaded) 
                    data = ExcelFilteringDataEventArgs.NotLoaded;
                if(string.Equals(e.GroupPropertyPath, e.PropertyPath, StringComparison.Ordinal)) 
                    data = d;
            }
            return data ?? GetDataItemsLookup(e.GroupPropertyPath, e) as ExcelFilteringDataEventArgs;
        }

        /// <summary>
        /// These public overloads only unpack the column's field name and call the path-based base
        /// members.
        /// </summary>
        public bool HasDelayedFilter(IFilterColumnInfo column) {
            return HasDelayedFilter(column.FieldName);
        }
        public bool HasFilter(IFilterColumnInfo column) {
            return HasFilter(column.FieldName);
        }
        public void ApplyDelayedFilter(IFilterColumnInfo column) {
            ApplyDelayedFilter(column.FieldName);
        }
        public bool ShouldUpdateImmediately(IFilterColumnInfo column) {
            return ShouldUpdateImmediately(column.FieldName);
        }

        /// <summary>
        /// The path is ignored; the answer comes from one static FilterControl setting shared by
        /// every field.
        /// </summary>
        protected override bool SupportCustomFunctions(string path) {
            return DevExpress.XtraEditors.FilterControl.SupportCustomFunctions;
        }

        /// <summary>
        /// After clearing, queries get an empty array, null texts and EmptyLookup until Initialize
        /// runs again for each field.
        /// </summary>
        public void ResetUniqueValues() {
            uniqueValuesCache.Clear();
            displayTextsCache.Clear();
            dataItemLookupsCache.Clear();
        }

        /// <summary>
        /// A missing field yields the shared empty array, never null, so callers can enumerate the
        /// result without a check.
        /// </summary>
        object[] GetUniqueValues(string path) {
            object[] value;
            if(!uniqueValuesCache.TryGetValue(path, out value)) 
                return EmptyArray<object>.Instance;
            return value;
        }
        /// <summary>
        /// Adds the entry or overwrites it, so re-initializing a field replaces its old values.
        /// </summary>
        void InitializeUniqueValuesCache(string path, object[] uniqueValues) {
            if(!uniqueValuesCache.ContainsKey(path))
                uniqueValuesCache.Add(path, uniqueValues);
            else
                uniqueValuesCache[path] = uniqueValues;
        }

        /// <summary>
        /// Unlike unique values, a missing field yields null texts.
        /// </summary>
        string[] GetDisplayTexts(string path) {
            string[] value;
            if(!displayTextsCache.TryGetValue(path, out value))
                return null;
            return value;
        }
        void InitializeDisplayTextsCache(string path, string[] displayTexts) {
            if(!displayTextsCache.ContainsKey(path))
                displayTextsCache.Add(path, displayTexts);
            else
                displayTextsCache[path] = displayTexts;
        }

        /// <summary>
        /// A missing field yields ExcelFilterDataItem.EmptyLookup.
        /// </summary>
        IExcelFilterDataItemLookup GetDataItemsLookup(string path) {
            IExcelFilterDataItemLookup value;
            if(!dataItemLookupsCache.TryGetValue(path, out value))
                return ExcelFilterDataItem.EmptyLookup;
            return value;
        }
        void InitializeDataItemLookupsCache(string path, IExcelFilterDataItemLookup lookup) {
            if(!dataItemLookupsCache.ContainsKey(path))
                dataItemLookupsCache.Add(path, lookup);
            else
                dataItemLookupsCache[path] = lookup;
        }
        protected override ExcelFilteringUIViewModelProvider.ExcelFilteringUIViewModel CreateViewModel() {
            return new SpecificExcelFilteringUIViewModel(this);
        }

        public class SpecificExcelFilteringUIViewModel : ExcelFilteringUIViewModelProvider.ExcelFilteringUIViewModel {
            public SpecificExcelFilteringUIViewModel(SpecificExcelFilteringUIViewModelProvider provider) : base(provider) { 
            }
            /// <summary>
            /// Resolves to the owner's ClientViewModel, so the result is null when the provider is
            /// not this type, no client exists, or the client view model is not yet created.
            /// </summary>
            protected override IEndUserFilteringViewModel GetRealViewModel(ExcelFilteringUIViewModelProvider provider) {
                var specificProvider = provider as SpecificExcelFilteringUIViewModelProvider;
                if(specificProvider == null)
                    return null;
                return specificProvider.ClientViewModel;
            }
        }

        /// <summary>
        /// The first read creates the client provider through the virtual factory and keeps it for
        /// later reads.
        /// </summary>
        public IEndUserFilteringViewModelProvider ClientViewModelProvider {
            get {
                if(clientViewModelProviderCore == null)
                    clientViewModelProviderCore = CreateClientViewModelProvider();
                return clientViewModelProviderCore;
            }
        }
        /// <summary>
        /// Returns early when the client view model was never created, so a reset does not create
        /// one. The getter here only returns the existing non-null field.
        /// </summary>
        protected virtual void ResetClientViewModelProviderCore() {
            if(clientViewModelProviderCore == null || IsDesignMode)
                return;
            if(!ClientViewModelProvider.IsViewModelCreated)
                return;
            ClientViewModelProvider.Reset();
        }

        protected virtual bool IsDesignMode => false;

        public IEndUserFilteringViewModel ClientViewModel {
            get {
                if(clientViewModelProviderCore == null || IsDesignMode)
                    return null;
                if(!ClientViewModelProvider.IsViewModelCreated)
                    return null;
                return ClientViewModelProvider.ViewModel as IEndUserFilteringViewModel;
            }
        }
        /// <summary>
        /// Passes the client provider as an IServiceProvider, which is null if it does not
        /// implement that interface. With the flag set, it raises a change with an empty property
        /// name, the convention for all properties changing.
        /// </summary>
        public void EnsureFilteringClientDataBinding(bool fireBindablePropertiesChanged = false) {
            if(clientViewModelProviderCore == null || IsDesignMode)
                return;
            PropertyValues.EnsureDataBinding(ClientViewModelProvider as IServiceProvider);
            if(fireBindablePropertiesChanged)
                NotifyHelper.RaisePropertyChanged(BindableProperties, string.Empty);
        }
        /// <summary>
        /// True only when a client provider exists, design mode is off and the client view model
        /// has been created.
        /// </summary>
        public bool IsFilteringUIClient {
            get {
                if(IsDesignMode || clientViewModelProviderCore == null)
                    return false;
                return ClientViewModelProvider.IsViewModelCreated;
            }
        }

        /// <summary>
        /// Calls the path-based CheckFilterType directly, so overrides of the virtual
        /// CheckFilterType(IFilterColumnInfo) are not reached from here.
        /// </summary>
        protected override void CheckBindableProperty(string path) {
            IFilterColumnInfo column = CreateFilterColumnInfo(path);
            CheckFilterType(column.FieldName, column.ColumnType, column.FilterType, column.FilterValuesType, column.FilterGroupType, column.SortedByDisplayText);
        }
        /// <summary>
        /// Bindable properties bind to the client view model, so they get null until one has been
        /// created.
        /// </summary>
        protected override object GetViewModelForBindableProperties() {
            return ClientViewModel;
        }

        protected virtual IEndUserFilteringViewModelProvider CreateClientViewModelProvider() {
            return new FilteringUIClientViewModelProvider(this);
        }
        /// <summary>
        /// Context queries are allowed under the same conditions as IsFilteringUIClient.
        /// </summary>
        protected override bool CanRaiseContextQuery { 
            get {
                if(clientViewModelProviderCore == null ||  IsDesignMode)
                    return false;
                return ClientViewModelProvider.IsViewModelCreated;
            }
        }

        protected partial class FilteringUIClientViewModelProvider : FilteringUIViewModelProvider {
            /// <summary>
            /// Every sealed override below returns the owner's object or forwards to the owner, so
            /// the client and owner share one state rather than keeping copies.
            /// </summary>
            readonly SpecificExcelFilteringUIViewModelProvider owner;
            internal FilteringUIClientViewModelProvider(SpecificExcelFilteringUIViewModelProvider owner) : this(owner, new FilteringUIClientServiceProvider(owner)) { 
            }
            protected FilteringUIClientViewModelProvider(SpecificExcelFilteringUIViewModelProvider owner, IServiceProvider serviceProvider) : base(serviceProvider) {
                this.owner = owner;
            }
            /// <summary>
            /// Sealed so that subclasses cannot break the sharing of state with the owner.
            /// </summary>
            protected sealed override bool IsInitializingBindableProperties { 
                get { return owner.IsInitializingBindableProperties; }
            }
            protected sealed override IEnumerable<string> BindablePaths { 
                get {return owner.BindablePaths; }
            }
            /// <summary>
            /// sourceType and attributes are ignored; the owner's existing settings are always
            /// reused.
            /// </summary>
            protected sealed override IEndUserFilteringSettings CreateSettings(Type sourceType, IEnumerable<IEndUserFilteringMetricAttributes> attributes) {
                return owner.Settings;
            }
            protected sealed override IEndUserFilteringViewModelProperties CreateProperties(IEndUserFilteringSettings settings) {
                return owner.Properties;
            }
            protected sealed override IEndUserFilteringViewModelBindableProperties CreateBindableProperties() {
                return owner.BindableProperties;
            }
            protected sealed override IEndUserFilteringViewModelPropertyValues CreatePropertyValues(IStorage<IEndUserFilteringMetricViewModel> storage) {
                return owner.PropertyValues;
            }
            protected sealed override void CheckBindableProperty(string path) {
                owner.CheckBindableProperty(path);
            }
            /// <summary>
            /// Query-context registration and the criteria calls below are passed on unchanged, so
            /// filters built in the client take effect on the owner.
            /// </summary>
            protected sealed override void RegisterQueryContext(IMetricAttributesQueryOwner context) {
                owner.RegisterQueryContext(context);
            }
            protected sealed override void UnregisterQueryContext() {
                owner.UnregisterQueryContext();
            }
            protected sealed override CriteriaOperator QueryFilterCriteria(QueryFilterCriteriaEventArgs args) {
                return owner.QueryFilterCriteria(args);
            }
            protected sealed override bool ParseFilterCriteria(ParseFilterCriteriaEventArgs args) {
                return owner.ParseFilterCriteria(args);
            }

            protected partial class FilteringUIClientServiceProvider : POCOFilteringUIServiceProvider {
                /// <summary>
                /// Copies the owner's factories into the client's provider so that both build
                /// editors, queries and display texts the same way. The data context and both
                /// template factories come from virtual hooks, and these are called during
                /// construction.
                /// </summary>
                public FilteringUIClientServiceProvider(SpecificExcelFilteringUIViewModelProvider owner, IServiceProvider ownerProvider) {
                    RegisterService<IEndUserFilteringSettingsFactory>(ownerProvider.GetService<IEndUserFilteringSettingsFactory>());
                    RegisterService<IMetricAttributesQueryFactory>(ownerProvider.GetService<IMetricAttributesQueryFactory>());
                    RegisterService<IFilterCriteriaQueryFactory>(ownerProvider.GetService<IFilterCriteriaQueryFactory>());
                    RegisterService<IFilterCriteriaParseFactory>(ownerProvider.GetService<IFilterCriteriaParseFactory>());
                    RegisterService<IFilterUIEditorPropertiesFactory>(ownerProvider.GetService<IFilterUIEditorPropertiesFactory>());
                    RegisterService<IDisplayTextServiceFactory>(ownerProvider.GetService<IDisplayTextServiceFactory>());
                    RegisterService<IEndUserFilteringViewModelDataContext>(GetViewModelDataContext(owner, ownerProvider));
                    RegisterService<IDisplayTemplatesServiceFactory>(GetDisplayTemplatesServiceFactory(ownerProvider));
                    RegisterService<IDisplayTemplatesCustomizationServiceFactory>(GetDisplayTemplatesCustomizationServiceFactory(owner, ownerProvider));
                }

                /// <summary>
                /// The owner argument is unused by default; the owner provider's data context is
                /// returned as is.
                /// </summary>
                protected virtual IEndUserFilteringViewModelDataContext GetViewModelDataContext(ExcelFilteringUIViewModelProvider owner, IServiceProvider ownerProvider) {
               return ownerProvider.GetService<IEndUserFilteringViewModelDataContext>();
                }
                protected virtual IDisplayTemplatesServiceFactory GetDisplayTemplatesServiceFactory(IServiceProvider ownerProvider) {
                    return ownerProvider.GetService<IDisplayTemplatesServiceFactory>();
                }
                /// <summary>
                /// Wraps the owner's customization factory with the owner's context service
                /// provider, so customization in the client can reach that context.
                /// </summary>
                protected virtual IDisplayTemplatesCustomizationServiceFactory GetDisplayTemplatesCustomizationServiceFactory(SpecificExcelFilteringUIViewModelProvider owner, IServiceProvider ownerProvider) {
                    IDisplayTemplatesCustomizationServiceFactory dtcsf = ownerProvider.GetService<IDisplayTemplatesCustomizationServiceFactory>();
                    return new ContextDisplayTemplatesCustomizationServiceFactory(dtcsf, owner.GetGetContextServiceProvider());
                }
            }

            /// <summary>
            /// Records which paths were initialized and acts on DataBind and Complete only for
            /// those paths. Subclasses supply the data arguments and the criteria for each column.
            /// </summary>
            protected abstract class FilteringUIClientViewModelDataContext : IEndUserFilteringViewModelDataContext {
                protected readonly SpecificExcelFilteringUIViewModelProvider owner;
                protected abstract ExcelFilteringDataEventArgs CreateDataArgs(IFilterColumnInfo column);
                protected abstract CriteriaOperator GetCriteria(IFilterColumnInfo column);

                /// <summary>
                /// A set, so initializing the same path twice records it once.
                /// </summary>
                readonly HashSet<string> dataMembers = new HashSet<string>();
                public FilteringUIClientViewModelDataContext(SpecificExcelFilteringUIViewModelProvider owner) {
                    this.owner = owner;
                }

                #region IEndUserFilteringViewModelDataContext
                void IEndUserFilteringViewModelDataContext.Initialize(string path) {
                    dataMembers.Add(path);
                }
                /// <summary>
                /// Builds the column for the path and lets the subclass create its arguments. A
                /// null result skips Initialize, and uninitialized arguments are ignored inside
                /// Initialize.
                /// </summary>
                void IEndUserFilteringViewModelDataContext.DataBind(string path) {
                    if(!dataMembers.Contains(path))
                        return;
                    IFilterColumnInfo column = owner.CreateFilterColumnInfo(path);
                    ExcelFilteringDataEventArgs args = CreateDataArgs(column);
                    if(args != null)
                        owner.Initialize(column, args);
                }
                /// <summary>
                /// A null criteria from the subclass leaves the field's current filter unchanged
                /// instead of clearing it.
                /// </summary>
                void IEndUserFilteringViewModelDataContext.Complete(string path) {
                    if(!dataMembers.Contains(path))
                        return;
                    IFilterColumnInfo column = owner.CreateFilterColumnInfo(path);
                    CriteriaOperator criteria = GetCriteria(column);
                    if(criteria != null) 
                        owner.SetFilterCriteria(column.FieldName, criteria);
                }
                #endregion
            }
        }

        /// <summary>
        /// Every query path and data-context path is turned into column information through this
        /// method before any cache lookup by FieldName.
        /// </summary>
        protected abstract SpecificExcelFilteringUIViewModelProvider.IFilterColumnInfo CreateFilterColumnInfo(string path);

        /// <summary>
        /// Describes one column. FieldName is the key for all three caches, and the type and filter
        /// settings are passed to CheckFilterType.
        /// </summary>
        public interface IFilterColumnInfo {
            string FieldName { get; }
            Type ColumnType { get; }
            AnnotationAttributes ColumnFilterAnnotationAttributes { get; }
            bool SortedByDisplayText { get; }
            DevExpress.Utils.Filtering.Internal.FilterType FilterType { get; }
            FilterValuesType FilterValuesType { get; }
            FilterGroupType FilterGroupType { get; }
        }
    }
}
