/*
 * Registers the color pick editor with the default editor registry. Register loads a toolbox
 * bitmap from embedded resources and makes its magenta pixels transparent. It then adds an
 * EditorClassInfo that ties the editor name to its control, repository item, view info, painter
 * and accessibility types.
 */
using System.Drawing;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Accessibility;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public static class ColorPickEditRepositoryItemRegistrator {
		internal static string InternalEditorTypeName {
			// The registered name is the editor type's short name, "ColorPickEdit".
			get { return typeof(ColorPickEdit).Name; }
		}
		public static void Register() {
			Bitmap img = global::DevExpress.Utils.ResourceImageHelperCore.CreateBitmapFromResources(string.Format("{0}.{1}", typeof(DevExpress.XtraEditors.ToolboxIcons.ToolboxIconsRootNS).Namespace, "ColorPickEdit.bmp"), Assembly.GetExecutingAssembly());
			// Magenta serves as the bitmap's transparency key.
			img.MakeTransparent(Color.Magenta);
			DevExpress.XtraEditors.Registrator.EditorClassInfo info = new DevExpress.XtraEditors.Registrator.EditorClassInfo(InternalEditorTypeName, typeof(ColorPickEdit), typeof(RepositoryItemColorPickEdit),
				typeof(ColorEditViewInfo), new ColorEditPainter(), true, img, typeof(PopupEditAccessible));
			DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors.Add(info);
		}
	}
}
