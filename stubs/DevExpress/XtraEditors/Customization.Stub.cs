// Stand-in for the editor suite's customization form parts that the library's customization list
// box builds on: the form (with the control whose coordinates its views use) and the list box base
// with its selection, filter and accessibility hooks.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;

namespace DevExpress.XtraEditors.Customization {
    public partial class CustomizationFormBase : XtraForm {
        public Control ControlOwner { get; set; }
    }

    /// <summary>A list box of customization items: a selected index and a count of the items the filter shows.</summary>
    public partial class CustomizationListBoxBase : ListBox {
        public new int SelectedIndex { get { return base.SelectedIndex; } set { SetSelectedIndexCore(value); } }
        protected virtual Point PointToView(Point p) { return p; }
        protected virtual void ApplyItemsFilter(CriteriaOperator criteria) { }
        protected virtual void SetSelectedIndexCore(int index) { base.SelectedIndex = index; }
        protected int GetVisibleItemsCount() { return Items.Count; }
        protected void NotifyAccessibilitySelectedIndexChanged() { AccessibilityNotifyClients(AccessibleEvents.Selection, SelectedIndex); }
    }
}
