/*
 * Covers the Excel-style filtering pieces. It tests the data event args that hold a column's
 * values, display texts, images and custom filter items, and a view-model provider that answers
 * range and lookup queries from the values it was initialized with. It also tests the value tree
 * built on a background task for DateOnly and TimeOnly values, the values lookup editor, and the
 * template providers. The nested helpers stand in for a column and expose protected queries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Filtering;
using DevExpress.Utils.Filtering.Internal;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.FilterEditor;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Filtering.Controls;
using DevExpress.XtraEditors.Filtering.Internal;
using DevExpress.XtraEditors.Filtering.Templates;
using DevExpress.XtraEditors.Filtering.Templates.DateTimeRange;
using DevExpress.XtraEditors.Filtering.Templates.Lookup;
using DevExpress.XtraEditors.Repository;
using Xunit;

namespace Program.Tests.Library
{
    public class ExcelFilterTests
    {
        /// <summary>
        /// Returns the repository item passed to the constructor as the column edit, so image
        /// lookups come from that item.
        /// </summary>
        class ColumnData : ExcelFilteringDataEventArgs<RepositoryItem>
        {
            public ColumnData(RepositoryItem edit, object[] values, string[] texts) : base(edit, values, texts) { }
            protected override RepositoryItem GetColumnEdit() { return Column; }
        }

        [Fact]
        public void ExcelFilterDataValuesTextsImagesAndCustomFilters()
        {
            // Two images, so the enum items added next can map to image indexes 0 and 1.
            var states = new RepositoryItemImageComboBox { SmallImages = new ImageList { Images = { new Bitmap(8, 8), new Bitmap(8, 8) } } };
            // Closed, the second enum member, is expected at image index 1.
            states.Items.AddEnum(typeof(LoanState), false);
            // Values and texts are parallel arrays; the null value has an empty text.
            var data = new ColumnData(states, new object[] { LoanState.Open, LoanState.Closed, null }, new[] { "Açık", "Kapalı", "" });
            var images = (IExcelFilterDataImagesLookup)data;
            Assert.Equal((true, 1), (images.HasImages, images.GetImageIndex(LoanState.Closed)));
            Assert.NotNull(images.GetImage(LoanState.Closed, null));
            // ChangeText rewrites the text of the null value.
            data.ChangeText(null, "(Boş)");
            // RemoveData returns true for a value that existed, the remaining values keep their
            // order, and AddData appends at the end, giving Closed, null, late.
            Assert.True(data.RemoveData(LoanState.Open));
            data.AddData("late", "Gecikmiş");
            Assert.Equal(new object[] { LoanState.Closed, null, "late" }, data.GetValues());
            Assert.Equal("Kapalı (Boş) Gecikmiş", string.Join(" ", data.GetDisplayTexts()));
            // Removing Open leaves the image index of Closed unchanged at 1.
            Assert.Equal(1, images.GetImageIndex(LoanState.Closed));
            Assert.Equal("Gecikmiş", ((IExcelFilterDataItemLookup)data)["late"].Text);
            // The criteria string is parsed, and ToString gives back operators in their normalized
            // casing: and not becomes And Not, like becomes Like.
            ExcelFilterItem custom = data.AddFilter("Büyük", "[Amount] > 1000 and not ([Paid] Or [Name] like 'A%')");
            Assert.Equal("[Amount] > 1000 And Not ([Paid] Or [Name] Like 'A%')", custom.Criteria.ToString());
            Assert.Same(custom, Assert.Single(data.GetFilterItems()));

            // NotLoaded is a shared instance flagged as not loaded, and AddData on it returns null
            // instead of an item.
            Assert.True(ExcelFilteringDataEventArgs.NotLoaded.IsNotLoaded);
            Assert.Null(ExcelFilteringDataEventArgs.NotLoaded.AddData(1, "x"));
            var query = new QueryLookupDataEventArgs("State");
            ((UniqueValuesLookupData)query.Result).UniqueValues = new object[] { 1, 2 };
            query.WithDataItems(items => items.ChangeText(2, "iki"));
            Assert.Equal("1 iki", string.Join(" ", ((ExcelFilteringDataEventArgs)query.Result.DataItemsLookup).GetDisplayTexts()));
        }

        /// <summary>
        /// Passes the raw values to the base args with no edit and no texts.
        /// </summary>
        class Values : ExcelFilteringDataEventArgs { public Values(params object[] values) : base(values) { } }
        /// <summary>
        /// Describes an int column with the Excel filter type, default value and group types, and
        /// no annotation attributes.
        /// </summary>
        class FilterColumn : SpecificExcelFilteringUIViewModelProvider.IFilterColumnInfo
        {
            public FilterColumn(string fieldName) { FieldName = fieldName; }
            public string FieldName { get; }
            public Type ColumnType => typeof(int);
            public DevExpress.Data.Utils.AnnotationAttributes ColumnFilterAnnotationAttributes => null;
            public bool SortedByDisplayText => false;
            public FilterType FilterType => FilterType.Excel;
            public FilterValuesType FilterValuesType => FilterValuesType.Default;
            public FilterGroupType FilterGroupType => FilterGroupType.Default;
        }
        class Provider : SpecificExcelFilteringUIViewModelProvider
        {
            /// <summary>
            /// A fixed object returned as the data controller, so the test can check by reference
            /// that range data points back to it.
            /// </summary>
            public readonly object Controller = new object();
            protected override object GetDataController() { return Controller; }
            /// <summary>
            /// No item lookup is supplied for group queries.
            /// </summary>
            protected override object GetDataItemsLookup(string path, QueryGroupDataEventArgs args) { return null; }
            protected override IFilterColumnInfo CreateFilterColumnInfo(string path) { return new FilterColumn(path); }
            /// <summary>
            /// Raises the range query for a path and casts its result; Lookup does the same for the
            /// lookup query and returns the unique values array.
            /// </summary>
            public UniqueValuesRangeData Range(string path) { var e = new QueryRangeDataEventArgs(path); RaiseRangeMetricAttributesQuery(e); return (UniqueValuesRangeData)e.Result; }
            public object[] Lookup(string path) { var e = new QueryLookupDataEventArgs(path); RaiseLookupMetricAttributesQuery(e); return (object[])((UniqueValuesLookupData)e.Result).UniqueValues; }
        }

        [Fact]
        public void ExcelFilteringViewModelOfAControl()
        {
            var provider = new Provider();
            // Initialize binds the Amount column to the values 100, 300 and 200.
            provider.Initialize(new FilterColumn("Amount"), new Values(100, 300, 200));
            UniqueValuesRangeData range = provider.Range("Amount");
            // For these values Minimum is 100, Maximum is 300 and Average is (100+300+200)/3 =
            // 200.
            Assert.Equal(new object[] { 100, 300, 200 }, new[] { range.Minimum, range.Maximum, range.Average });
            Assert.Equal(("100 300 200", provider.Controller), (string.Join(" ", range.DisplayTexts), range.DataController));
            Assert.Equal(new object[] { 100, 300, 200 }, provider.Lookup("Amount"));
            // A path that was not initialized yields an empty lookup.
            Assert.Empty(provider.Lookup("Other"));
            // After ResetUniqueValues the initialized path also yields an empty lookup.
            provider.ResetUniqueValues();
            Assert.Empty(provider.Lookup("Amount"));
            Assert.IsType<CustomUIFilterDialogService>(((IServiceProvider)provider).GetService<ICustomUIFilterDialogService>());

            // The view model starts as a wrapper with no real view model. Reading the client
            // provider's ViewModel makes the provider a filtering UI client and fills
            // RealViewModel with the client view model.
            var viewModel = Assert.IsType<SpecificExcelFilteringUIViewModelProvider.SpecificExcelFilteringUIViewModel>(provider.ViewModel);
            IEndUserFilteringViewModelProvider client = provider.ClientViewModelProvider;
            Assert.False(provider.IsFilteringUIClient);
            Assert.Null(viewModel.RealViewModel);
            Assert.NotNull(client.ViewModel);
            Assert.True(provider.IsFilteringUIClient);
            Assert.Same(provider.ClientViewModel, viewModel.RealViewModel);
            // The provider and the client view model share the same bindable properties object.
            Assert.Same(provider.BindableProperties, provider.ClientViewModel.BindableProperties);
        }

        /// <summary>
        /// Builds the tree on the default task scheduler and blocks until the completion callback
        /// signals, failing if that takes over ten seconds. The string argument is the text of the
        /// null-value node.
        /// </summary>
        static FilterTreeControl Tree<T>(object[] values, Interval<T>[] checkedIntervals) where T : struct
        {
            var tree = new FilterTreeControl();
            using(var done = new ManualResetEventSlim()) {
                tree.GenerateTree(values, checkedIntervals, null, "(Boş)", () => done.Set(), TaskScheduler.Default);
                Assert.True(done.Wait(10000));
            }
            return tree;
        }
        /// <summary>
        /// Formats nodes as text:checkstate pairs separated by spaces.
        /// </summary>
        static string Describe(IEnumerable<FilterTreeNode> nodes) { return string.Join(" ", nodes.Select(n => n.Text + ":" + n.CheckState)); }

        [Fact]
        public void DateOnlyAndTimeOnlyValueTree()
        {
            var dates = new object[] { new DateOnly(2023, 1, 5), new DateOnly(2023, 1, 20), new DateOnly(2023, 3, 2), new DateOnly(2024, 2, 10), null };
            // The checked interval covers all of January 2023, so both January dates are checked.
            // 2023 is indeterminate because March is unchecked, and 2024 and the null node are
            // unchecked.
            FilterTreeControl tree = Tree(dates, new Interval<DateOnly>[] { new DateOnlyInterval(new DateOnly(2023, 1, 1), new DateOnly(2023, 1, 31)) });
            Assert.Equal("2023:Indeterminate 2024:Unchecked (Boş):Unchecked", Describe(tree.Nodes.Cast<FilterTreeNode>()));
            // The first year node's children are months 1 and 3; January's children are days 5 and
            // 20, both checked.
            Assert.Equal("1,3 5:Checked 20:Checked", string.Join(",", tree.GetFilterNode(0).GetNodes().Select(n => n.Value)) + " " + Describe(tree.GetFilterNode(0).GetNodes().First().GetNodes()));
            // Reading the intervals back gives the single January range.
            Interval<DateOnly> january = Assert.Single(tree.GetDateOnlyIntervals());
            Assert.Equal((new DateOnly(2023, 1, 1), new DateOnly(2023, 1, 31)), (january.Begin, january.End));
            tree.CreateShowAllNode("(Tümü)");
            // Builds criteria from the search text, applies them as a find filter and returns the
            // texts of the visible top-level nodes.
            Func<string, string> search = text => {
                tree.ApplyFindFilter(tree.CreateSearchProvider().GetCriteriaInfo(new SearchControlQueryParamsEventArgs { SearchText = text }));
                return string.Join(" ", tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            };
            // Searching for 5 keeps only the year that holds a day 5, the second text matches only
            // the show-all node, and an empty text restores every node with the show-all node
            // first.
            Assert.Equal(("2023", "(Tümü)", "(Tümü) 2023 2024 (Boş)"), (search("5"), search("tüm"), search("")));

            var times = new object[] { new TimeOnly(8, 15, 30), new TimeOnly(8, 45), new TimeOnly(13, 0) };
            // An hour interval built from 8:30 covers its whole hour. Hour 8 and its minutes 15
            // and 45 are checked, 13 is not, and the interval read back begins at 8:00.
            tree = Tree(times, new Interval<TimeOnly>[] { new TimeIntervalHour(new TimeOnly(8, 30)) });
            Assert.Equal("8:Checked 13:Unchecked", Describe(tree.Nodes.Cast<FilterTreeNode>()));
            Assert.Equal("15:Checked 45:Checked", Describe(tree.GetFilterNode(0).GetNodes()));
            Assert.Equal(new TimeOnly(8, 0), Assert.Single(tree.GetTimeOnlyIntervals()).Begin);
        }

        /// <summary>
        /// Answers only IDisplayTextService, and formats each value with a leading #.
        /// </summary>
        class DisplayTexts : IServiceProvider, IDisplayTextService
        {
            public object GetService(Type serviceType) { return serviceType == typeof(IDisplayTextService) ? this : null; }
            public string GetDisplayText(object value) { return "#" + value; }
        }

        [Fact]
        public void ValuesLookupEdit()
        {
            var edit = new ValuesLookupEdit();
            RepositoryItemsValuesLookupEdit item = edit.Properties;
            Assert.Equal(("ValuesLookupEdit", "ValuesLookupEdit", typeof(ValuesLookupEdit)), (edit.EditorTypeName, item.EditorTypeName, item.GetEditorType()));
            Assert.IsType<ValuesLookupEdit>(item.CreateEditor());
            // The default buttons are a clear button, a plain editor button and a calendar button,
            // in that order; button 0 is the clear button clicked below.
            item.CreateDefaultButton();
            Assert.Equal(new[] { typeof(ClearButton), typeof(EditorButton), typeof(CalendarButton) }, item.Buttons.Cast<EditorButton>().Select(b => b.GetType()));
            item.NullValuePrompt = "(Değer)";
            // Setting NullValuePrompt also sets NullText, and null input stays allowed until
            // AllowNullInput is set to False.
            Assert.Equal(("(Değer)", true, EditValueChangedFiringMode.Default), (item.NullText, item.IsNullInputAllowed, item.EditValueChangedFiringMode));
            item.AllowNullInput = DefaultBoolean.False;
            Assert.False(item.IsNullInputAllowed);
            // With this provider in Tag, the value 5 is shown as #5.
            item.Tag = new DisplayTexts();
            edit.EditValue = 5;
            Assert.Equal("#5", edit.Text);
            // Clicking the clear button sets the edit value to null.
            edit.PerformClick(item.Buttons[0]);
            Assert.Null(edit.EditValue);
            Assert.False(item.GetAllowHtmlDraw());
            // With a lookup whose column edit is a hypertext label, HTML drawing is reported as
            // allowed.
            item.DataItemsLookup = new ColumnData(new RepositoryItemHypertextLabel(), new object[] { 1 }, new[] { "bir" });
            Assert.True(item.GetAllowHtmlDraw());
            // The invisible date edit still reports itself as visible to its popup owner.
            Assert.True(((IPopupOwnerVisibilityProvider)new InvisibleDateEdit()).Visible);
        }

        [Fact]
        public void TemplateProvidersRegistrationAndDateRangeResolver()
        {
            // The Excel and default providers return different templates for the same editor type
            // and value type.
            ITemplateProvider excel = ExcelTemplateProvider.Instance, plain = DefaultTemplateProvider.Instance;
            Assert.IsType<SearchListTemplate>(excel.GetTemplate(LookupUIEditorType.SearchList, typeof(string)));
            Assert.IsType<DevExpress.XtraEditors.Filtering.Templates.Lookup.DefaultTemplate>(plain.GetTemplate(LookupUIEditorType.SearchList, typeof(string)));
            // For the tree editor, the Excel provider picks the date tree template for nullable
            // DateOnly and the plain tree template for int.
            Assert.IsType<DateTreeTemplate>(excel.GetTemplate(DateTimeRangeUIEditorType.Tree, typeof(DateOnly?)));
            Assert.IsType<TreeTemplate>(excel.GetTemplate(DateTimeRangeUIEditorType.Tree, typeof(int)));
            Assert.IsType<DevExpress.XtraEditors.Filtering.Templates.DateTimeRange.DefaultTemplate>(plain.GetTemplate(DateTimeRangeUIEditorType.Tree, typeof(int)));
            // A null editor type and value type give a bare XtraUserControl.
            Assert.Equal(typeof(XtraUserControl), excel.GetTemplate(null, null).GetType());
            // This option is global, so the finally block restores AutoDetect for later code.
            // Under Legacy the default template is forced, and the picker editor maps to the
            // picker template.
            ExcelFilterOptions.Default.PreferredDateTimeValuesTreeFilterType = ExcelFilterOptions.DateTimeValuesTreeFilterType.Legacy;
            try {
                Assert.True(DateTimeRangeTemplatesResolver.ForceDefaultTemplateTemplate());
                Assert.IsType<PickerTemplate>(excel.GetTemplate(DateTimeRangeUIEditorType.Picker, typeof(DateTime)));
            }
            finally { ExcelFilterOptions.Default.PreferredDateTimeValuesTreeFilterType = ExcelFilterOptions.DateTimeValuesTreeFilterType.AutoDetect; }
            // Registering a user template on the default provider makes it the result for the
            // group list editor type.
            plain.RegisterTemplate<UserDefined>(GroupUIEditorType.List);
            Assert.IsType<UserDefined>(plain.GetTemplate(GroupUIEditorType.List, null));

            // Once Parent is set, the first child control takes its back and fore colours from the
            // parent panel.
            var periods = new DatePeriods { Parent = new Panel { BackColor = Color.Red, ForeColor = Color.White } };
            Assert.Equal((Color.Red, Color.White), (periods.Controls[0].BackColor, periods.Controls[0].ForeColor));
            // The default selector container reports a minimum size of 200 by 200.
            Assert.Equal(new Size(200, 200), ((IXtraResizableControl)new DefaultTemplateSelectorContainer()).MinSize);
        }
    }
}
