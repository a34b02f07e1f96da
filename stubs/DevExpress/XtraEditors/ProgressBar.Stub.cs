// Stand-in for the editor suite's progress bar that the library's progress-bar classes build on:
// the progress bar control with its position between the repository item's minimum and maximum,
// the view info that keeps the percentage, and the BLOB editor's repository item and its popup
// button settings.
using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository {
    public partial class RepositoryItem {
        public virtual bool AllowFocused { get; set; } = true;
    }

    public partial class RepositoryItemBaseProgressBar : RepositoryItem {
        bool allowFocused;
        public override bool AllowFocused { get { return allowFocused; } set { allowFocused = value; (OwnerEdit as ProgressBarBaseControl)?.OnAllowFocusedChanged(); } }
    }

    public partial class RepositoryItemProgressBar : RepositoryItemBaseProgressBar {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
    }

    public partial class RepositoryItemBlobBaseEdit : RepositoryItemPopupBase {
        public event PopupButtonsEventHandler PopupButtonsCreating;
    }
}

namespace DevExpress.XtraEditors.ViewInfo {
    /// <summary>How far the progress is: the position's share of the range, 0 to 1.</summary>
    public partial class ProgressInfo {
        public float Percent { get; set; }
    }

    public partial class ProgressBarBaseViewInfo : BaseEditViewInfo {
        public ProgressBarBaseViewInfo(RepositoryItem item) : base(item) { }
        public ProgressInfo ProgressInfo { get; } = new ProgressInfo();
        /// <summary>Recomputes the share from EditValue and the item's range.</summary>
        public void UpdateProgressInfo(ProgressInfo info) {
            var item = Item as RepositoryItemProgressBar;
            if(item == null || item.Maximum <= item.Minimum) { info.Percent = 0; return; }
            float value = EditValue == null ? item.Minimum : Convert.ToSingle(EditValue);
            info.Percent = Math.Max(0, Math.Min(1, (value - item.Minimum) / (item.Maximum - item.Minimum)));
        }
    }
}

namespace DevExpress.XtraEditors {
    public enum BlobCloseButtonStyle { Caption, Glyph, None }
    public delegate void PopupButtonsEventHandler(object sender, PopupButtonsEventArgs e);

    public partial class BaseEdit {
        protected object fEditValue, fOldEditValue;
    }

    /// <summary>A progress bar: its Position, kept within the item's range, is its edit value.</summary>
    public partial class ProgressBarControl : ProgressBarBaseControl {
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemProgressBar(); fProperties.SetOwnerEdit(this); }
        protected override BaseEditViewInfo CreateViewInfo() { return new ProgressBarViewInfo(Properties); }
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }
        public int Position {
            get { return Convert.ToInt32(fEditValue); }
            set {
                value = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value));
                if(value == Position) return;
                fOldEditValue = fEditValue;
                fEditValue = value;
                ViewInfo.EditValue = value;
                UpdatePercent();
                OnEditValueChanged();
                Invalidate();
            }
        }
        public override object EditValue { get { return Position; } set { Position = value == null || value is DBNull ? Properties.Minimum : Convert.ToInt32(value); } }
    }
}
