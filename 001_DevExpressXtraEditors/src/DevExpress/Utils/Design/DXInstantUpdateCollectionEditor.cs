/*
 * A collection editor that keeps all of DXCollectionEditorBase's behaviour except for turning on
 * live updates.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Data.Internal;
using DevExpress.Utils.Native;
using DevExpress.Utils.Helpers;
using DevExpress.Utils.About;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils.Design {
	public class DXInstantUpdateCollectionEditor : DXCollectionEditorBase {
		public DXInstantUpdateCollectionEditor(Type collectionType) : base(collectionType) {
		}
		/// <summary>
		/// Hard-wired to true, so the base class always takes its live-update path for this editor.
		/// </summary>
		protected override bool AllowLiveUpdates { get { return true; } }
	}
}
