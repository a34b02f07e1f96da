/*
 * Checked list box whose checked indices come from CheckedIndicesInternal. Setting an item's check
 * state writes that item's CheckStateInternal directly instead of running the base
 * SetItemCheckStateCore.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
    [ToolboxItem(false)]
    public class FilterCheckedListBoxControl : CheckedListBoxControl {
        protected override BaseCheckedListBoxControl.CheckedIndexCollection CheckedIndicesCore {
            get { return CheckedIndicesInternal; }
        }
        protected override void SetItemCheckStateCore(int index, CheckState value) {
            Items[index].CheckStateInternal = value;
        }
    }
}
