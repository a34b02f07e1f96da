/*
 * Covers the classic filter control stack. It tests filter columns built from data column info for
 * a sample Loan class, the auto-filter condition sets per editor and per type, and the expression
 * editor helper and its event args. It also tests the filter control's painter and accessibility
 * tree, and small filter editors such as the radio group, the checked list and the popup
 * container. LoanState is public because the Excel filter tests use it as well.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.Data;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.UIAutomation;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ColumnFilter;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ExpressionEditor;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Filtering.Controls;
using DevExpress.XtraEditors.Filtering.Internal;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using Xunit;

namespace Program.Tests.Library
{
    /// <summary>
    /// Closed carries a Description that becomes its display text in the image combo column; Open
    /// has none.
    /// </summary>
    public enum LoanState { Open, [Description("Kapalı")] Closed }

    public class FilterTests
    {
        /// <summary>
        /// Name takes its caption from DisplayName, and the other properties use their names. One
        /// property each of string, bool, DateTime and enum type, so each maps to a different
        /// editor.
        /// </summary>
        class Loan { [DisplayName("Borçlu")] public string Name { get; set; } public bool Paid { get; set; } public DateTime Due { get; set; } public LoanState State { get; set; } }

        [Fact]
        public void FilterColumnsFromDataColumnInfo()
        {
            // The list is empty, yet columns are produced from the element type's properties.
            var columns = new DataColumnInfoFilterColumnCollection(new List<Loan>(), null).Cast<DataColumnInfoFilterColumn>().ToList();
            Assert.Equal("Name:Borçlu Paid:Paid Due:Due State:State", string.Join(" ", columns.Select(c => c.FieldName + ":" + c.ColumnCaption)));
            // The editor follows the property type: text for string, check for bool, date for
            // DateTime and image combo for the enum.
            Assert.Equal(new[] { typeof(RepositoryItemTextEdit), typeof(RepositoryItemCheckEdit), typeof(RepositoryItemDateEdit), typeof(RepositoryItemImageComboBox) },
                columns.Select(c => c.ColumnEditor.GetType()));
            Assert.Equal("Kapalı", columns[3].GetDisplayText(LoanState.Closed));
            columns[3].SetColumnCaption("Durum");
            // The enum column reports HasChildren as true, yet its Children list is empty.
            Assert.Equal(("Durum", typeof(LoanState), true), (columns[3].ColumnCaption, columns[3].ColumnType, columns[3].HasChildren));
            Assert.Empty(columns[3].Children);

            // Built directly from the Name property descriptor with the list flag set. The
            // CreateCustomRepositoryItem handler supplies a memo editor, which ColumnEditor then
            // returns.
            var custom = new DataColumnInfoFilterColumn(new DataColumnInfo(TypeDescriptor.GetProperties(typeof(Loan))["Name"]), true);
            custom.CreateCustomRepositoryItem += (s, e) => e.RepositoryItem = new RepositoryItemMemoEdit();
            Assert.IsType<RepositoryItemMemoEdit>(custom.ColumnEditor);
            Assert.True(custom.IsList);
            // A null info array gives an empty collection rather than an exception.
            Assert.Empty(new DataColumnInfoFilterColumnCollection((DataColumnInfo[])null));
        }

        [Fact]
        public void AutoFilterConditionsByEditorAndType()
        {
            // The check editor allows no conditions, and the object type resolves to none.
            Assert.Empty(AutoFilterByEditor.Check.GetAllowedConditions());
            Assert.Empty(AutoFilterByType.Default.ResolveByType(typeof(object)));
            // All matches Text, and its set excludes the Default condition.
            Assert.Equal(AutoFilterByEditor.All.GetAllowedConditions(), AutoFilterByEditor.Text.GetAllowedConditions());
            Assert.DoesNotContain(ColumnAutoFilterCondition.Default, AutoFilterByEditor.All.GetAllowedConditions());
            // Date and DateTimeOffset share a condition set, DateOnly resolves like DateTime, and
            // TimeOnly resolves like TimeSpan.
            Assert.Equal(AutoFilterByEditor.Date.GetAllowedConditions(), AutoFilterByEditor.DateTimeOffset.GetAllowedConditions());
            Assert.Equal(AutoFilterByType.DateTime.ResolveByType(typeof(DateTime)), AutoFilterByType.DateOnly.ResolveByType(typeof(DateOnly)));
            Assert.Equal(AutoFilterByType.TimeSpan.ResolveByType(typeof(TimeSpan)), AutoFilterByType.TimeOnly.ResolveByType(typeof(TimeOnly)));
            Assert.Contains(ColumnAutoFilterCondition.BeginsWith, AutoFilterByType.String.ResolveByType(typeof(string)));
            Assert.Contains(ColumnAutoFilterCondition.Contains, AutoFilterByEditor.Token.GetAllowedConditions());
            // Less is excluded for bool under Simple but allowed for the numeric editor.
            Assert.DoesNotContain(ColumnAutoFilterCondition.Less, AutoFilterByType.Simple.ResolveByType(typeof(bool)));
            Assert.Contains(ColumnAutoFilterCondition.Less, AutoFilterByEditor.Numeric.GetAllowedConditions());
        }

        /// <summary>
        /// Minimal column info with a settable list of child columns and a fresh base controller.
        /// </summary>
        class Column : IDataColumnInfo
        {
            public Column(string fieldName, string caption, Type type) { FieldName = fieldName; Caption = caption; FieldType = type; }
            public string FieldName { get; }
            public string Caption { get; }
            public Type FieldType { get; }
            public List<IDataColumnInfo> Columns { get; } = new List<IDataColumnInfo>();
            public DataControllerBase Controller { get; } = new DataControllerBase();
        }
        /// <summary>
        /// Exposes the base constructor, passing null as its middle argument.
        /// </summary>
        class EditorArgs : FilterExpressionEditorEventArgsBase
        {
            public EditorArgs(string expression, ExpressionEditorContext context) : base(expression, null, context) { }
        }

        [Fact]
        public void ExpressionEditorRunAndArgs()
        {
            var context = new Column("Total", "Toplam", typeof(decimal)) { Columns = { new Column("Price", "Fiyat", typeof(decimal)), new Column("Qty", "Adet", typeof(int)) } };
            // The context's child columns become the editor's columns, named by caption and typed
            // by field type.
            ExpressionEditorContext editorContext = ExpressionEditorHelper.GetExpressionEditorContext(null, context);
            Assert.Equal("Fiyat:Decimal Adet:Int32", string.Join(" ", editorContext.Columns.Select(c => c.Name + ":" + c.Type.Name)));
            // With neither flag set, no view is returned, and RunExpressionEditor returns false
            // and leaves the expression unchanged.
            Assert.False(ExpressionEditorHelper.IsAutoCompleteExpressionEditorExisted || ExpressionEditorHelper.CanAddCustomExpressions);
            Assert.Null(ExpressionEditorHelper.GetExpressionEditorView(null, null));
            string expression = "[Price] * [Qty]";
            Assert.False(ExpressionEditorHelper.RunExpressionEditor(ref expression, context, null, null, true));
            Assert.Equal("[Price] * [Qty]", expression);
            Assert.False(ExpressionEditorHelper.RunExpressionEditor(ref expression, new FilterControl()));

            var args = new EditorArgs("[Price]", editorContext);
            // Both flags default to true and can be set to false, and the context passed in is
            // kept.
            Assert.Equal((true, true, "[Price]"), (args.ShowExpressionEditor, args.ConvertExpressionStringToCaption, args.ExpressionString));
            args.ShowExpressionEditor = args.ConvertExpressionStringToCaption = false;
            Assert.Equal((false, false, editorContext), (args.ShowExpressionEditor, args.ConvertExpressionStringToCaption, args.ExpressionEditorContext));
        }

        /// <summary>
        /// Exposes the protected ShowMode.
        /// </summary>
        class FormProbe : FilterEditorForm { public FormShowMode Mode => ShowMode; }

        [Fact]
        public void FilterEditorFormPainterAndAccessibles()
        {
            Assert.Equal(FormShowMode.AfterInitialization, new FormProbe().Mode);
            var control = new FilterControl();
            // A root Or group with one clause; elements are added by hand so the painter and
            // accessibles have text to work with.
            var root = new GroupNode { Text = "Or" };
            var clause = new ClauseNode { Text = "[Price] > 100" };
            root.AddChild(clause);
            root.Elements.AddRange(new[] { new NodeEditableElement(root, ElementType.Or, "Or"), new NodeEditableElement(root, ElementType.NodeAdd, "@+") });
            clause.Elements.AddRange(new[] { new NodeEditableElement(clause, ElementType.Property, "Price"), new NodeEditableElement(clause, ElementType.Operation, ">"), new NodeEditableElement(clause, ElementType.Value, "100") });
            control.RootNode = root;
            // The label infos are placed by hand: the root at (10,10) sized 40x16, the clause
            // content at (40,40) sized 80x16 with left 40.
            FilterControlLabelInfo rootLabel = control.Model[root], clauseLabel = control.Model[clause];
            rootLabel.ViewInfo.Add(new FilterLabelInfoTextViewInfo { ItemBounds = new Rectangle(10, 10, 40, 16) });
            (rootLabel.ContentLocation, rootLabel.NodeBounds) = (new Point(10, 10), new Rectangle(10, 10, 40, 16));
            (clauseLabel.ContentBounds, clauseLabel.Left) = (new Rectangle(40, 40, 80, 16), 40);
            int afterPaint = 0;
            // The action is queued for after painting; two draws still run it once, so afterPaint
            // ends at 1.
            control.DoAfterPaint(() => afterPaint++);
            using(var bitmap = new Bitmap(100, 100))
            using(Graphics graphics = Graphics.FromImage(bitmap)) {
                var painter = new FilterControlPainter(control);
                for(int i = 0; i < 2; i++) painter.Draw(new ControlGraphicsInfoArgs(control.FilterViewInfo, new GraphicsCache(graphics), new Rectangle(0, 0, 100, 100)));
                // Pixels (20,30) and (30,48) lie between the root at y 10–26 and the clause
                // centred at y 48, and are painted ControlDark. Pixel (20,60), past the clause,
                // stays unpainted with ARGB 0.
                int line = SystemColors.ControlDark.ToArgb();
                Assert.Equal((1, line, line, 0), (afterPaint, bitmap.GetPixel(20, 30).ToArgb(), bitmap.GetPixel(30, 48).ToArgb(), bitmap.GetPixel(20, 60).ToArgb()));
            }

            var accessible = new FilterControlAccessible(control);
            // The accessible has one child, the root group's element list, whose children name the
            // Or element, the @+ element as Add, and the clause text.
            Assert.Equal(("Filter control", AccessibleRole.Outline), (accessible.Name, accessible.Role));
            var rootList = (FilterControlElementListAccessible)Assert.Single(accessible.Children);
            Assert.Equal("Or Add [Price] > 100", string.Join(" ", rootList.Children.Select(c => c.Name)));
            Assert.Equal(AccessibleStates.Default, rootList.Children[0].State);
            // Index 2 is the clause's own list, which has the outline item role while the root
            // list is an outline.
            var clauseList = (FilterControlElementListAccessible)rootList.Children[2];
            Assert.Equal((AccessibleRole.Outline, AccessibleRole.OutlineItem), (rootList.Role, clauseList.Role));
            // Each clause element is exposed as a combo box.
            Assert.All(clauseList.Children, c => Assert.Equal(AccessibleRole.ComboBox, c.Role));
            var value = (FilterControlElementAccessible)clauseList.Children[2];
            (control.FocusInfo.Node, control.FocusInfo.ElementIndex) = (clause, 2);
            Assert.True(value.State.HasFlag(AccessibleStates.Focused));
            var expander = (IExpandCollapseProvider)value.GetPattern(AutomationPattern.ExpandCollapse);
            Assert.Equal(ExpandCollapseState.Collapsed, expander.ExpandCollapseState);
            // Replacing the element in the node shows through the existing accessible: its Name
            // and Element follow the node's current element at that index.
            clause.Elements[2] = new NodeEditableElement(clause, ElementType.Value, "100");
            Assert.Equal("100", value.Name);
            Assert.Same(clause.Elements[2], value.Element);
        }

        /// <summary>
        /// Counts ApplyFilter calls.
        /// </summary>
        class FilterItems : IFilterItems { public int Applied; public void ApplyFilter() { Applied++; } }

        [Fact]
        public void FilterRadioGroupCheckedListAndPopupContainer()
        {
            var radio = new FilterRadioGroup();
            Assert.Equal(("FilterRadioGroup", typeof(RepositoryItemFilterRadioGroup)), (radio.EditorTypeName, radio.Properties.GetType()));
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors["FilterRadioGroup"];
            Assert.Equal((typeof(FilterRadioGroup), typeof(RadioGroupAccessible)), (info.EditorType, info.AccessibleType));
            var compact = (RadioGroupViewInfo)radio.Properties.CreateViewInfo();
            var plain = new RadioGroupViewInfo(radio.Properties);
            // The filter radio group's view info uses indents one pixel narrower horizontally and
            // two pixels narrower vertically than a plain radio group view info.
            Assert.Equal((plain.HorzContentIndent - 1, plain.VertContentIndent - 2), (compact.HorzContentIndent, compact.VertContentIndent));

            var list = new FilterCheckedListBoxControl();
            list.Items.AddRange(new[] { new CheckedListBoxItem("a"), new CheckedListBoxItem("b"), new CheckedListBoxItem("c") });
            list.SetItemCheckState(1, CheckState.Checked);
            list.SetItemCheckState(2, CheckState.Checked);
            // CheckedIndices lists only the checked items, in index order.
            Assert.Equal(new[] { 1, 2 }, list.CheckedIndices);

            var items = new FilterItems();
            var popup = new FilterPopupContainerEdit(items);
            // A cancelled close does not apply the filter, and a normal close applies it once, so
            // Applied ends at 1.
            popup.ClosePopup(PopupCloseMode.Cancel);
            popup.ClosePopup(PopupCloseMode.Normal);
            Assert.Equal((1, false, "BlobBaseEdit"), (items.Applied, popup.AdvancedMode, popup.EditorTypeName));
            Assert.Same(items, ((FilterPopupContainerForm)popup.PopupForm).FilterItems);
            // PopupFormSize matches the size of the created popup form.
            Assert.Equal(popup.PopupForm.Size, popup.PopupFormSize);
        }
    }
}
