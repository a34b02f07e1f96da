/*
 * Sparkline editor whose edit value is exposed as a double array through Data. Setting Data writes
 * EditValue, and every edit value change hands the new value to the BindingListListener, which
 * follows its ListChanged events when it is an IBindingList. Layout reports a minimum size scaled
 * from 40 by 20 and an empty maximum size.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using DevExpress.Utils;
namespace DevExpress.XtraEditors {
	[ToolboxTabName("DX.24.1: Data & Analytics")]
	[DXToolboxItem(DXToolboxItemKind.Free)]
	[Description("Visualizes your data as a simple line, area, bar or win-loss chart.")]
	[Designer("DevExpress.XtraEditors.Design.SparklineEditDesigner, DevExpress.XtraEditors.v24.1.Design", typeof(System.ComponentModel.Design.IDesigner))]
	[DevExpress.Utils.Design.SmartTagAction(typeof(DevExpress.Utils.Sparkline.Design.SparklineActions), "Data", "Data", DevExpress.Utils.Design.SmartTagActionType.CloseAfterExecute)]
	[ToolboxBitmap(typeof(XtraEditors.ToolboxIcons.ToolboxIconsRootNS), "SparklineEdit.bmp")]
	public class SparklineEdit : BaseEdit {
		/// <summary>
		/// Unscaled base minimum; CalcSizeableMinSize passes it through ScaleSize rather than
		/// returning it directly.
		/// </summary>
		static Size defaultMinSize = new Size(40, 20);
		readonly BindingListListener listener;
		[Browsable(false)]
		public override string EditorTypeName { get { return "SparklineEdit"; } }
		[DXCategory("Properties")]
		[DevExpress.Utils.Design.SmartTagSearchNestedProperties, DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Provides access to the editor-specific properties of the SparklineEdit control.")]
		public new Repository.RepositoryItemSparklineEdit Properties { get { return base.Properties as Repository.RepositoryItemSparklineEdit; } }
		[DXCategory("Data")]
		[Editor(typeof(DevExpress.Utils.Design.DXCollectionEditorBase), typeof(UITypeEditor))]
		[DefaultValue(null), Description("Gets or sets data provided for the SparklineEdit control.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double[] Data {
			// Returns null when EditValue holds anything other than a double[], such as another
			// list type or null.
			get { return EditValue as double[]; }
			set { EditValue = value; }
		}
		protected override Size CalcSizeableMinSize() {
			return ScaleSize(defaultMinSize); 
		}
		protected override Size CalcSizeableMaxSize() {
			return Size.Empty;
		}
		protected override void OnEditValueChanged() {
			base.OnEditValueChanged();
			// Runs after the base handling, so the listener drops the previous value's
			// subscription and subscribes to the new value; a non-list value ends up with no
			// subscription.
			listener.SourceChanged(EditValue);
		}
	}
}
