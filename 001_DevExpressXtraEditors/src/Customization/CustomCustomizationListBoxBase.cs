/*
 * Provides a customization-form list box that fills its parent, maps points into the owning form's
 * control coordinates, keeps a selection after filtering and reports selection changes to
 * accessibility clients. The form passed to the constructor is kept and supplies ControlOwner for
 * coordinate mapping.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Frames;
using DevExpress.Utils.VisualEffects;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraEditors.Collections;
using DevExpress.XtraEditors.Registrator;
using DevExpress.Utils.Internal;
using DevExpress.Accessibility;
using DevExpress.Skins;
using DevExpress.Utils.Svg;
using DevExpress.LookAndFeel.Helpers;
using DevExpress.Utils.Gesture;
using DevExpress.Data.Filtering;

namespace DevExpress.XtraEditors.Customization {
	[ToolboxItem(false)]
	public class CustomCustomizationListBoxBase : CustomizationListBoxBase {
		private CustomizationFormBase form;
		public CustomCustomizationListBoxBase(CustomizationFormBase form) : base() {
			this.form = form;
			this.Dock = DockStyle.Fill;
		}
		public CustomizationFormBase CustomizationForm { get { return form; } }
		/// <summary>
		/// Converts through screen coordinates because the list box and ControlOwner can have
		/// different origins.
		/// </summary>
		protected override Point PointToView(Point p) { return CustomizationForm.ControlOwner.PointToClient(PointToScreen(p)); }
		protected override void ApplyItemsFilter(CriteriaOperator criteria) {
			base.ApplyItemsFilter(criteria);
			// Selects the first visible item when the filter leaves nothing selected; an empty
			// filter result keeps the index at -1.
			if(SelectedIndex == -1 && GetVisibleItemsCount() > 0) SelectedIndex = 0;
		}
		protected override void SetSelectedIndexCore(int index) {
			base.SetSelectedIndexCore(index);
			// Runs after the base call so accessibility clients see the already updated index.
			NotifyAccessibilitySelectedIndexChanged();
		}
	}
}
