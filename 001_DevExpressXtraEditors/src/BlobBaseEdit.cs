/*
 * Provides the base for popup editors whose settings come from a RepositoryItemBlobBaseEdit, plus
 * the argument object for the event that decides popup button display. The editor holds no state
 * of its own, since its event and settings accessor both go through the base class's settings
 * object.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors {
	public class PopupButtonsEventArgs : System.EventArgs {
		/// <summary>
		/// Both values are stored as given, and handlers can overwrite them through the setters.
		/// </summary>
		public PopupButtonsEventArgs(bool showButtons, BlobCloseButtonStyle closeButtonStyle) {
			ShowButtons = showButtons;
			CloseButtonStyle = closeButtonStyle;
		}
		public bool ShowButtons { get; set; } 
		public BlobCloseButtonStyle CloseButtonStyle { get; set; } 
	}

	[ToolboxItem(false), Designer("DevExpress.XtraEditors.Design.BlobEditDesigner, DevExpress.XtraEditors.v24.1.Design", typeof(System.ComponentModel.Design.IDesigner))]
	public abstract class BlobBaseEdit : PopupBaseEdit {
		public BlobBaseEdit() : base() { }
		[DXCategory(CategoryName.Events), Description("Allows you to hide the default OK and Cancel buttons shown in the editor’s popup menus.")]
		public virtual event PopupButtonsEventHandler PopupButtonsCreating {
			// Handlers are attached to the settings object rather than to the control, so
			// Properties must not be null here.
			add { Properties.PopupButtonsCreating += value; }
			remove { Properties.PopupButtonsCreating -= value; }
		}
		[DXCategory(CategoryName.Properties), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Gets an object containing settings specific to the BLOB editor.")]
		public new RepositoryItemBlobBaseEdit Properties { 
			// The as cast yields null instead of throwing when the base settings object is of
			// another type.
			get { return base.Properties as RepositoryItemBlobBaseEdit; } 
		}
		[Browsable(false)]
		public override string EditorTypeName { get { return "BlobBaseEdit"; } }
	}
}
