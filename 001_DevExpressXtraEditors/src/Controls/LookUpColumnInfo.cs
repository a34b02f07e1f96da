/*
 * Supports saving and design-time conversion of lookup column settings. LookUpColumnPopupSaveInfo
 * holds a column's width, maximum width and sort order, and it can be created only inside this
 * assembly. LookUpColumnInfoTypeConverter turns off binary conversion. It also keeps only the
 * constructors that carry LookUpColumnInfoPreferredConstructorAttribute.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Design;

namespace DevExpress.XtraEditors.Controls {
	public class LookUpColumnPopupSaveInfo { 
		internal LookUpColumnPopupSaveInfo(int width, int maxWidth, ColumnSortOrder sortOrder) { 
			Width = width; 
			MaxWidth = maxWidth;
			SortOrder = sortOrder;
		}
		public int Width { get; set; } 
		public int MaxWidth { get; set; } 
		public ColumnSortOrder SortOrder { get; set; } 
	}
	[AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false, Inherited = false), EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class LookUpColumnInfoPreferredConstructorAttribute : Attribute {
		public LookUpColumnInfoPreferredConstructorAttribute() { }
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class LookUpColumnInfoTypeConverter : UniversalTypeConverter {
		protected sealed override bool AllowBinaryType { get { return false; } }
		protected override ConstructorInfo[] FilterConstructors(ConstructorInfo[] ctors) {
			return Array.FindAll(ctors, IsConstructorAllowed);
		}
		/// <summary>
		/// The attribute disallows multiples and is looked up without inheritance, so a marked
		/// constructor yields exactly one match and an unmarked one yields none.
		/// </summary>
		static bool IsConstructorAllowed(ConstructorInfo cInfo) {
			object[] attrs = cInfo.GetCustomAttributes(typeof(LookUpColumnInfoPreferredConstructorAttribute), false);
			return attrs != null && attrs.Length == 1;
		}
	}
}
