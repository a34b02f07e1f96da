/*
 * Event argument pairs for a change of the selected color. The changing args carry the old and new
 * items and a Cancel flag that starts false and that handlers may set. The changed args carry the
 * same items read-only and also expose their colors.
 */
using System;
using System.Drawing;
namespace DevExpress.XtraEditors {
	public class InnerColorPickControlSelectedColorChangingEventArgs : EventArgs {
		bool cancel;
		ColorItem oldColorItem;
		ColorItem newColorItem;
		public InnerColorPickControlSelectedColorChangingEventArgs(ColorItem oldColorItem, ColorItem newColorItem) {
			this.cancel = false;
			this.oldColorItem = oldColorItem;
			this.newColorItem = newColorItem;
		}
		public ColorItem NewColorItem { 
			get { return this.newColorItem; }
    }
		public ColorItem OldColorItem { 
			get { return this.oldColorItem; }
		}
		/// <summary>
		/// This is only a flag; what happens when it is set depends on the code that raises the
		/// event.
		/// </summary>
		public bool Cancel { 
			get { return cancel; }
			set { cancel = value; }
		}
  }
	public class InnerColorPickControlSelectedColorChangedEventArgs : EventArgs {
		ColorItem oldColorItem;
		ColorItem newColorItem;
		public InnerColorPickControlSelectedColorChangedEventArgs(ColorItem oldColorItem, ColorItem newColorItem) {
			this.oldColorItem = oldColorItem;
			this.newColorItem = newColorItem;
		}
		public ColorItem NewColorItem { 
			get { return this.newColorItem; }
		}
		public ColorItem OldColorItem { 
			get { return this.oldColorItem; }
		}
		public Color NewColor { 
			// A null item yields Color.Empty instead of throwing; OldColor below does the same.
			get { return NewColorItem == null ? Color.Empty : NewColorItem.Color; }
		}
		public Color OldColor { 
			get { return OldColorItem == null ? Color.Empty : OldColorItem.Color; }
		}
	}
}
