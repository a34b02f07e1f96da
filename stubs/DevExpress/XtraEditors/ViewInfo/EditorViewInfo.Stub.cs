// Stand-in for the editor suite's view infos, the objects that hold what an editor shows: the
// control and style-control view infos, the editor view info over a repository item and the
// chain from the text editor's down to the combo, MRU, colour and progress-bar view infos. They
// keep the item, the edit value and the paint appearance; nothing is measured or drawn.
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo {
    public partial class BaseControlViewInfo {
        public BaseControlViewInfo() { }
        public BaseControlViewInfo(BaseControl owner) { OwnerControl = owner; }
        public BaseControl OwnerControl { get; }
        public AppearanceObject PaintAppearance { get; } = new AppearanceObject();
        public GraphicsInfo GInfo { get; } = new GraphicsInfo();
        public virtual UserLookAndFeel LookAndFeel { get { return (OwnerControl as BaseStyleControl)?.LookAndFeel ?? UserLookAndFeel.Default; } }
    }

    public partial class BaseStyleControlViewInfo : BaseControlViewInfo {
        public BaseStyleControlViewInfo(BaseStyleControl owner) : base(owner) { }
    }

    /// <summary>What an editor shows: its settings (Item) and its value.</summary>
    public partial class BaseEditViewInfo : BaseControlViewInfo {
        public BaseEditViewInfo() { }
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }
        public RepositoryItem Item { get; }
        public bool RefreshDisplayText { get; set; }
    }

    public partial class TextEditViewInfo : BaseEditViewInfo {
        public TextEditViewInfo() { }
        public TextEditViewInfo(RepositoryItem item) : base(item) { }
        public void ResetNullValuePromptAppearance() { }
    }

    public partial class ButtonEditViewInfo : TextEditViewInfo {
        public ButtonEditViewInfo(RepositoryItem item) : base(item) { }
        protected virtual bool CanDisplayButton(EditorButton btn) { return btn.Visible; }
    }
    public partial class PopupBaseEditViewInfo : ButtonEditViewInfo {
        public PopupBaseEditViewInfo(RepositoryItem item) : base(item) { }
    }
    public partial class ComboBoxViewInfo : PopupBaseEditViewInfo {
        public ComboBoxViewInfo(RepositoryItem item) : base(item) { }
    }
    public partial class MRUEditViewInfo : ComboBoxViewInfo {
        public MRUEditViewInfo(RepositoryItem item) : base(item) { }
    }
    public partial class ColorEditViewInfo : PopupBaseEditViewInfo {
        public ColorEditViewInfo(RepositoryItem item) : base(item) { }
    }
}

namespace DevExpress.LookAndFeel {
    public partial class UserLookAndFeel {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
    }
}
