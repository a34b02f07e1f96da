/*
 * Decides which editor buttons a search box shows, from the repository item's default-buttons
 * mode, whether it has search-by members and whether the edit value is empty.
 */
namespace DevExpress.XtraEditors.ViewInfo {
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;
	using DevExpress.Utils.Drawing;
	using DevExpress.Utils;
	using DevExpress.Utils.Controls;
	using DevExpress.Utils.Menu;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraEditors.Drawing;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.Accessibility;
	using DevExpress.Utils.Gesture;
	using DevExpress.Utils.Design;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraPrinting.Export.Web;
	using DevExpress.Utils.Html;
	using DevExpress.Utils.Html.Internal;
	using DevExpress.Data.ExpressionEditor;
	using DevExpress.Accessibility.Internal;
	using DevExpress.Utils.Serializing.Helpers;
	using DevExpress.Utils.Drawing.Helpers;
	using DevExpress.Data.Helpers;
	using DevExpress.Utils.Extensions;

	public class SearchControlViewInfo : MRUEditViewInfo {
		public SearchControlViewInfo(RepositoryItem item) : base(item) { }
		public RepositoryItemSearchControl Item { get { return base.Item as RepositoryItemSearchControl; } }

		/// <summary>
		/// Always mode defers every button to the base rule, so the search-by and clear checks
		/// below never apply to it. In the other two listed modes with auto-apply on, the search
		/// button shows only while the value is empty; other buttons fall through to the checks
		/// below.
		/// </summary>
		protected override bool CanDisplayButton(EditorButton btn) {
			switch(Item.ShowDefaultButtonsMode) {
				case ShowDefaultButtonsMode.Always:
					return base.CanDisplayButton(btn);
				case ShowDefaultButtonsMode.Default:
				case ShowDefaultButtonsMode.AutoChangeSearchToClear:
					if(btn is SearchButton && Item.AllowAutoApply)
						return Item.IsNullOrEmpty(EditValue);
					break;
			}
			if(btn is SearchByButton)
				return Item.HasSearchByMembers;
			if(btn is ClearButton)
				return !Item.IsNullOrEmpty(EditValue);
			return base.CanDisplayButton(btn);
		}
	}
}
