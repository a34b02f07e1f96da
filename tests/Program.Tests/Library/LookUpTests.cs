/*
 * Exercises the lookup and combo-box support types in one fact: column collections and their
 * change events, sorted combo items, highlight ranges for auto-suggest and auto-search, and
 * checked-combo display text with the select-all and blanks pseudo-items. It ends with saving
 * popup layout into a lookup repository item and loading it back. Values supplies fixed captions
 * and blanks state to the blanks item. In the popup section, Save copies header indexes, row
 * count, width and column widths from a view info, and Load fills a fresh form from the stored
 * params.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Filtering.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using Xunit;

namespace Program.Tests.Library
{
    public class LookUpTests
    {
        class Values : ICollectionValueViewModel
        {
            public string SelectAllName => "Tümü";
            public string BlanksName => "(Boş)";
            public bool? Blanks => true;
            public bool IsInverted => true;
        }

        /// <summary>
        /// Flattens the ranges into (start, length) pairs for comparison. A null array passes
        /// through as null.
        /// </summary>
        static (int, int)[] Ranges(DisplayTextHighlightRange[] ranges) => ranges?.Select(r => (r.Start, r.Length)).ToArray();

        [Fact]
        public void ColumnsItemsHighlightsCheckedTextAndPopupParams()
        {
            var lookUp = new RepositoryItemLookUpEdit();
            var changedColumns = new List<object>();
            lookUp.Columns.ItemChanged += (s, e) => changedColumns.Add(s);
            var name = new LookUpColumnInfo("Name") { MaxWidth = 40 };
            var hidden = new LookUpColumnInfo("Id") { Visible = false };
            var debt = new LookUpColumnInfo("Debt", "Borç");
            foreach (var column in new[] { name, hidden, debt }) lookUp.Columns.Add(column);
            // Width 100 is capped at MaxWidth 40.
            name.Width = 100;
            debt.SortOrder = ColumnSortOrder.Descending;
            // The decimal type gives a numeric format and Far alignment.
            debt.SetFormatInfo(typeof(decimal));
            Assert.Equal((40, FormatType.Numeric, HorzAlignment.Far), (name.Width, debt.FormatType, debt.Alignment));
            // Only the columns changed after being added raise ItemChanged, so the hidden column
            // is absent. Distinct folds repeated events for the same column.
            Assert.Equal(new object[] { name, debt }, changedColumns.Distinct());

            var combo = new RepositoryItemComboBox();
            int refreshes = 0;
            combo.Items.CollectionChanged += (s, e) => refreshes++;
            combo.Items.Sorted = true;
            // With Sorted set, a ComboBoxItem sorts by its text alongside plain strings. The
            // single AddRange raises one CollectionChanged.
            combo.Items.AddRange(new object[] { "Mert", new ComboBoxItem("Ayşe"), "Can" });
            Assert.Equal(new object[] { "Ayşe", "Can", "Mert" }, combo.Items.Cast<object>());
            Assert.Equal((2, 1), (combo.Items.IndexOf("Mert"), refreshes));

            var suggest = new LookUpEditAutoSuggestEventArgs("an", "an", CancellationToken.None);
            // "an" occurs in "Banana" at 1 and 3, each 2 long.
            Assert.Equal(new[] { (1, 2), (3, 2) }, Ranges(suggest.GetHighlighter()("Banana", "Name")));
            // HighlightFromStart restricts matching to a prefix, so only (0, 2) remains.
            suggest.HighlightFromStart("ba");
            Assert.Equal(new[] { (0, 2) }, Ranges(suggest.GetHighlighter()("Banana", "Name")));
            suggest.Cancel = true;
            Assert.True(suggest.IsAutoSuggestCancelled && suggest.GetHighlighter() == null);
            var search = new LookUpEditAutoSearchEventArgs(null, "na", "na");
            // Only the first "na" in the Name column is marked, at index 2. Other columns give
            // null.
            search.HighlightFirst(new[] { "Name" }, "na");
            Assert.Equal(new[] { (2, 2) }, Ranges(search.GetHighlighter()("Banana", "Name")));
            Assert.Null(search.GetHighlighter()("Banana", "City"));

            var checkedCombo = new RepositoryItemCheckedComboBoxEdit { SelectAllItemCaption = "Hepsi" };
            var list = new CheckedListBoxControl();
            list.Items.AddRange(new[] { new CheckedListBoxItem(1, "Bir", CheckState.Checked), new CheckedListBoxItem(2, "İki"), new CheckedListBoxItem(3, "Üç", CheckState.Checked) });
            checkedCombo.Items.AddRange(list.Items.ToArray());
            var evaluator = new DisplayTextEvaluator(checkedCombo);
            var text = new QueryDisplayTextEventArgs(null, "");
            evaluator.CalcDisplayText(text);
            // By default, display text joins the checked descriptions with ", ", and the checked
            // values come back as "1, 3". With EditValueType set to List they come back as a list.
            Assert.Equal(("Bir, Üç", "1, 3"), (text.DisplayText, evaluator.GetCheckedItems(null)));
            checkedCombo.EditValueType = EditValueTypeCollection.List;
            Assert.Equal(new object[] { 1, 3 }, (IEnumerable<object>)evaluator.GetCheckedItems(null));

            CheckedListBoxItem all = ShowAllElement.CreateItem(list, checkedCombo);
            ShowAllElement.UpdateCheckState(all);
            // With only some items checked, the select-all item is Indeterminate and shows
            // SelectAllItemCaption.
            Assert.Equal((CheckState.Indeterminate, "Hepsi"), (all.CheckState, all.ToString()));
            all.CheckState = CheckState.Checked;
            ((ShowAllElement)all.Value).UpdateCheckStateItems(all);
            Assert.Equal(CheckState.Checked, list.Items[1].CheckState);
            checkedCombo.Items.Add(all);
            // With every item checked and this flag on, the text is the select-all caption instead
            // of the item list.
            evaluator = new DisplayTextEvaluator(checkedCombo) { optimizeDisplayTextCalculation = true };
            text = new QueryDisplayTextEventArgs(null, "");
            evaluator.CalcDisplayText(text);
            Assert.Equal("Hepsi", text.DisplayText);
            CheckedListBoxItem blanks = BlanksElement.CreateItem(new Values());
            // The view model reports Blanks true but IsInverted true, so the item ends up
            // unchecked and GetBlanks returns false.
            BlanksElement.SetBlanks(blanks);
            Assert.Equal(("(Boş)", CheckState.Unchecked, (bool?)false), (blanks.ToString(), blanks.CheckState, BlanksElement.GetBlanks(blanks)));

            var viewInfo = new PopupLookUpEditForm(new TextEdit()).ViewInfo;
            viewInfo.AutoSearchHeaderIndex = 1;
            viewInfo.SortHeaderIndex = 0;
            viewInfo.GridRect = new Rectangle(0, 0, 200, 170);
            viewInfo.RowHeight = 18;
            viewInfo.ContentRect = new Rectangle(0, 0, 300, 200);
            viewInfo.ColumnsInfo[name] = new LookUpColumnPopupSaveInfo(35, 40, ColumnSortOrder.Ascending);
            // Visible headers are Name and Debt, so header index 1 is column index 2 once the
            // hidden Id is skipped. 170 / 18 = 9.44 gives 9 drop-down rows. The popup width of 300
            // comes from ContentRect, and the saved width 35 and Ascending sort go to the column.
            new LookUpStandalonePopupParams(lookUp).Save(viewInfo, true);
            Assert.Equal((2, 0, 9, 300), (lookUp.AutoSearchColumnIndex, lookUp.SortColumnIndex, lookUp.DropDownRows, (int)lookUp.PropertyStore[LookUpPropertyNames.PopupWidth]));
            Assert.Equal((35, ColumnSortOrder.Ascending), (name.Width, name.SortOrder));

            var inplace = new LookUpInplacePopupParams(lookUp);
            viewInfo.ColumnsInfo[name] = new LookUpColumnPopupSaveInfo(60, 0, ColumnSortOrder.None);
            // Saving for in-place use leaves the column's own Width at 35, while Load still
            // restores the width 60 into the new form.
            inplace.Save(viewInfo, false);
            var form = new PopupLookUpEditForm(new TextEdit());
            inplace.Load(form);
            Assert.Equal((1, 0, 60), (form.ViewInfo.AutoSearchHeaderIndex, form.ViewInfo.SortHeaderIndex, ((LookUpColumnPopupSaveInfo)form.ViewInfo.ColumnsInfo[name]).Width));
            // Hidden columns get no saved popup info.
            Assert.False(form.ViewInfo.ColumnsInfo.ContainsKey(hidden));
            Assert.Equal(35, name.Width);
        }
    }
}
