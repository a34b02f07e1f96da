// Stand-in for the editor suite's editor-base members that the library's editors override or call:
// the editor's type name, its look and feel and view info, painting and sizing hooks, key handling
// and the window-forms settings they read. Hooks do nothing unless an editor overrides them; the
// look and feel is flat (never a skin).
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.LookAndFeel {
    public enum ActiveLookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public partial class UserLookAndFeel {
        public ActiveLookAndFeelStyle ActiveStyle { get { return ActiveLookAndFeelStyle.Flat; } }
    }
}

namespace DevExpress.XtraEditors {
    public static partial class WindowsFormsSettings {
        public static DefaultBoolean DisableAccessibility { get; set; } = DefaultBoolean.Default;
        public static bool GetUseTextForAccessibility() { return true; }
        public static bool GetIsRightToLeft(Control control) { return control != null && control.RightToLeft == RightToLeft.Yes; }
    }

    public partial class BaseEdit {
        BaseEditViewInfo viewInfo;
        public virtual string EditorTypeName { get { return GetType().Name; } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>The editor's view info, made by CreateViewInfo when first asked for.</summary>
        public BaseEditViewInfo ViewInfo { get { return viewInfo ?? (viewInfo = CreateViewInfo()); } }
        protected virtual BaseEditViewInfo CreateViewInfo() { return new BaseEditViewInfo(Properties); }
        public bool EnterMoveNextControl { get; set; }
        protected virtual bool AllowPaintBackground { get { return false; } }
        protected virtual bool SizeableIsCaptionVisible { get { return true; } }
        protected internal virtual bool PaintErrorIconBackground(Graphics g, Rectangle bounds) { return false; }
        protected virtual void OnEditorKeyDown(KeyEventArgs e) { }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); if(!e.Handled) OnEditorKeyDown(e); }
    }
}

