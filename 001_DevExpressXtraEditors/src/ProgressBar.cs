/*
 * Provides the base for progress-bar editors, together with an obsolete ProgressBar subclass and
 * event args carrying a type-descriptor context. ProgressBarBaseControl starts out off the tab
 * order and turns transparent when the look-and-feel is a skin. Its progress display is refreshed
 * through its ProgressBarBaseViewInfo, and its focus styles follow the AllowFocused setting.
 */
using DevExpress.Accessibility;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Internal;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace DevExpress.XtraEditors {
	public class RequestContextEventArgs : EventArgs {
		public System.ComponentModel.ITypeDescriptorContext Context { get; set; }
	}
	[ToolboxItem(false), Obsolete("Use the ProgressBarControl control instead.")]
	public class ProgressBar : ProgressBarControl{
		public ProgressBar() {
		}
	}
}
namespace DevExpress.XtraEditors {
	public class ProgressBarBaseControl : BaseEdit {
		Size defSize = Size.Empty;
		public ProgressBarBaseControl() : base() {
			TabStop = false;
			// Both the previous and the current edit value start at 0 rather than null.
			fOldEditValue = fEditValue = 0;
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.UseTextForAccessibility, WindowsFormsSettings.GetUseTextForAccessibility());
		}
		protected override bool AllowPaintBackground { 
			// Skin styles force background painting even when the base class would skip it.
			get { return base.AllowPaintBackground || LookAndFeel.ActiveStyle == ActiveLookAndFeelStyle.Skin; }
		}
		protected bool IsTransparentControl { get { return LookAndFeel.ActiveStyle == ActiveLookAndFeelStyle.Skin; } }
		[Description("Gets or sets the control’s background color.")]
		public override Color BackColor {
			get {
				// Only the getter reports Transparent under a skin; the setter still stores the
				// value, so it returns once the style is no longer a skin.
				if(!IsTransparentControl) return base.BackColor;
				return Color.Transparent;
			}
			set {
				base.BackColor = value;
			}
		}
		protected internal virtual void UpdatePercent() {
			ProgressBarBaseViewInfo vi = ViewInfo as ProgressBarBaseViewInfo;
			// Does nothing when the current ViewInfo is not a progress view info.
			if(vi == null) return;
			vi.UpdateProgressInfo(vi.ProgressInfo);
		}
		protected override Size CalcSizeableMaxSize() { return new Size(0, 18); }
		protected override bool SizeableIsCaptionVisible { get { return false; } }
		protected internal override bool PaintErrorIconBackground(Graphics g, Rectangle bounds) {
			RectangleF oldClip = g.ClipBounds;
			g.SetClip(bounds);
			bool res = false;
			try {
				res = base.PaintErrorIconBackground(g, bounds);
			}
			finally {
				// Restoring the clip in finally keeps later painting unconfined even if the base
				// call throws.
				g.SetClip(oldClip);
			}
			return res;
		}
		protected override Size DefaultSize {
			get {
				// Size.Empty marks the scaled default as not yet computed, so scaling runs once
				// and is then cached.
				if(defSize == Size.Empty) defSize = ScaleSize(new Size(100, 18));
				return defSize;
			}
		}
		
		[
		DXCategory(CategoryName.Behavior),
		DefaultValue(false),
		Description("Gets or sets whether this control can be focused using the TAB key.")
		]
		public new bool TabStop {
			get { return base.TabStop; }
			set { base.TabStop = value; }
		}
		protected internal void OnAllowFocusedChanged() {
			// Selectable and UserMouse both follow AllowFocused.
			SetStyle(ControlStyles.Selectable, Properties.AllowFocused);
			SetStyle(ControlStyles.UserMouse, Properties.AllowFocused);
		}
		protected override void OnEditorKeyDown(KeyEventArgs e) {
			base.OnEditorKeyDown(e);
			// Enter moves focus like Tab only when EnterMoveNextControl is set, and the key is
			// then marked handled.
			if(e.KeyData == Keys.Enter && EnterMoveNextControl) {
				ProcessDialogKey(Keys.Tab);
				e.Handled = true;
			}
		}
	}
}
