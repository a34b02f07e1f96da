/*
 * Supplies a lazily created snap-window helper for customization forms, hiding the base Instance.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Controls;
#endregion
namespace DevExpress.XtraEditors.Customization {
	[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), Browsable(false)]
	public sealed class CustomizationFormSnapWindowHelper : SnapWindowHelper {		
		/// <summary>
		/// ThreadStatic gives each thread its own instance; a thread's first read of Instance
		/// creates it.
		/// </summary>
		[ThreadStatic]
		internal static SnapWindowHelper instanceCore;
		public static new SnapWindowHelper Instance {
			get {
				if(instanceCore == null)
					instanceCore = new CustomizationFormSnapWindowHelper();
				return instanceCore;
			}
		}
	}
}
