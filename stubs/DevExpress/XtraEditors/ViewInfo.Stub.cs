// Stand-in for the editor suite's control and editor view infos and painters
// (DevExpress.XtraEditors.ViewInfo / .Drawing): the bounds a view info keeps, the edit value it
// shows with the value-change animation hooks, the painter's content step and its info args,
// and the editor members the sparkline and slider files override. Nothing is measured or drawn.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Drawing.Animation;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
    public partial class BaseControl {
        protected virtual Size CalcSizeableMinSize() { return Size.Empty; }
        protected virtual Size CalcSizeableMaxSize() { return Size.Empty; }
        /// <summary>
        /// ScaleSize returns the size unchanged in this stub, unlike the editors, where it scales
        /// the size by the control's DPI factor.
        /// </summary>
        protected Size ScaleSize(Size size) { return size; }
    }
}

namespace DevExpress.XtraEditors.Controls {
    public enum InplaceType { None, Grid, Bars, Layout }
}

namespace DevExpress.XtraEditors.ViewInfo {
    public partial class BaseControlViewInfo : IDisposable {
        public Rectangle Bounds { get; set; }
        public virtual Rectangle ClientRect { get; set; }
        public virtual void Dispose() { }
        protected virtual void Assign(BaseControlViewInfo info) { Bounds = info.Bounds; ClientRect = info.ClientRect; }
        public virtual void Offset(int x, int y) {
            Bounds = new Rectangle(Bounds.X + x, Bounds.Y + y, Bounds.Width, Bounds.Height);
            ClientRect = new Rectangle(ClientRect.X + x, ClientRect.Y + y, ClientRect.Width, ClientRect.Height);
        }
    }

    /// <summary>An editor's view info: its settings, the edit value it shows and the previous one.</summary>
    public partial class BaseEditViewInfo : BaseControlViewInfo {
        object editValue;
        BaseControlPainter painter;
        public BaseEdit OwnerEdit { get; set; }
        public Control InplaceOwnerControl { get; set; }
        public InplaceType InplaceType { get; set; }
        public Rectangle InplaceAnimationBounds { get; set; }
        public BaseControlPainter Painter { get { return painter ?? (painter = Item.CreatePainter()); } set { painter = value; } }
        public object PrevEditValue { get; private set; }
        public object EditValue {
            get { return editValue; }
            set { PrevEditValue = editValue; editValue = value; OnEditValueChanged(); }
        }
        protected virtual void OnEditValueChanged() { }
        public readonly object ValueChangeAnimationId = new object();
        public BaseAnimationInfo ValueChangeAnimation { get { return this is ISupportXtraAnimation owner ? XtraAnimator.Current.Get(owner, ValueChangeAnimationId) : null; } }
        public bool InValueChangeAnimation { get { return ValueChangeAnimation != null; } }
        protected bool AllowValueChangeAnimation { get { return SupportValueChangeAnimation; } }
        protected virtual bool SupportValueChangeAnimation { get { return false; } }
        protected bool SupportValueChangeAnimationCore(Control control, DefaultBoolean allow, bool defaultValue) {
            return control != null && (allow == DefaultBoolean.True || (allow == DefaultBoolean.Default && defaultValue));
        }
        public virtual void AnimateValueChanged() { }
        public virtual object GenerateStartEditValue() { return null; }
        protected virtual int GetDefaultDuration() { return 0; }
        protected int GetDuration() { return GetDefaultDuration(); }
        protected virtual Size CalcContentSize(Graphics g) { return Size.Empty; }
        protected virtual bool IsTryGetThreadSafeFuncValid { get { return true; } }
    }

    public partial class BaseListBoxViewInfo {
        public virtual string GetMatchedString(object item, string text) { return string.Empty; }
    }
}

namespace DevExpress.XtraEditors.Drawing {
    public partial class ControlGraphicsInfoArgs {
        public Graphics Graphics { get { return Cache.Graphics; } }
    }

    public partial class BaseControlPainter : ObjectPainter {
        protected virtual void DrawContent(ControlGraphicsInfoArgs info) { }
    }
}
