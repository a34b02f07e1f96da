/*
 * Supplies the painter and draw arguments for a tab page close button. Both are built once in the
 * constructor and then only read through properties. The painter comes from the owning tab
 * control's view, and the arguments wrap a predefined Close editor button.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;

namespace DevExpress.XtraTab.ViewInfo {
	public class BaseClosePageButtonHelper {
		ObjectPainter closeButtonPainter;
		EditorButtonObjectInfoArgs closeButtonInfoArgs;
		BaseTabControlViewInfo viewInfoCore;
		public BaseClosePageButtonHelper(BaseTabControlViewInfo viewInfo) {
			viewInfoCore = viewInfo;
			// viewInfoCore must be set before this call because CreateButtonPainter reads
			// ViewInfo.TabControl, and overrides run here before any derived constructor body.
			closeButtonPainter = CreateButtonPainter();
			closeButtonInfoArgs = CreateButtonInfoArgs();
		}
		public BaseTabControlViewInfo ViewInfo {
			get { return viewInfoCore; }
		}
		public ObjectPainter ButtonPainter {
			get { return closeButtonPainter; }
		}
		public EditorButtonObjectInfoArgs ButtonInfoArgs {
			get { return closeButtonInfoArgs; }
		}
		protected virtual ObjectPainter CreateButtonPainter() {
			return ViewInfo.TabControl.View.CreateClosePageButtonPainter(ViewInfo.TabControl);
		}
		protected virtual EditorButtonObjectInfoArgs CreateButtonInfoArgs() {
			return new EditorButtonObjectInfoArgs(new EditorButton(ButtonPredefines.Close), null);
		}
	}
}
