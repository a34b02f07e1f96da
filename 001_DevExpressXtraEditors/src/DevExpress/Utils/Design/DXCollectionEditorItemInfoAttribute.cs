/*
 * Describes one item type that a collection editor can create, with an optional image and display
 * name. The type is given directly or as a "ClassName, AssemblyName" string resolved through
 * SafeTypeResolver. GetItemTypeInfo turns the attribute into the editor's ItemTypeInfo.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Reflection;
using DevExpress.Data.Internal;
using DevExpress.Utils.Controls;

namespace DevExpress.Utils.Design {
	using DevExpress.Utils.Drawing;

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = true)]
	public class DXCollectionEditorItemInfoAttribute : Attribute {
		static readonly char[] splitChars = new char[] { ',' };
		public DXCollectionEditorItemInfoAttribute(Type itemType) {
			Type = itemType;
		}
		public DXCollectionEditorItemInfoAttribute(string itemTypeQualifiedName) {
			Type = Parse(itemTypeQualifiedName, (a, typeName) => SafeTypeResolver.GetKnownType(a, typeName, false, default(bool?)));
		}
		public Type Type { get; private set; }
		/// <summary>
		/// Keyed by the item type's full name, so several instances on one target stay distinct
		/// when they name different types.
		/// </summary>
		public override object TypeId { get { return Type.FullName; } }
		public string Image { get; set; }
		public string ImageUri { get; set; }
		public string DisplayName { get; set; }
		public DXCollectionEditorBase.ItemTypeInfo GetItemTypeInfo() {
			Image img = null;
			// ImageUri wins over Image when both are set; with neither, the image stays null.
			if(!string.IsNullOrEmpty(ImageUri)) {
				DxImageUri uri = new DxImageUri(ImageUri);
				img = uri.GetImage();
			}
			else if(!string.IsNullOrEmpty(Image))
				img = Parse(Image, (a, imageName) => ResourceImageHelperCore.CreateImageFromResources(imageName, a));
			return new DXCollectionEditorBase.ItemTypeInfo() { Type = Type, Image = img, DisplayName = DisplayName };
		}
		/// <summary>
		/// Splits on commas and drops empty entries: "My.Item, MyAsm" gives class "My.Item" and
		/// assembly "MyAsm". Parts past the second are ignored, and fewer than two throws
		/// IndexOutOfRangeException.
		/// </summary>
		static T Parse<T>(string path, Func<Assembly, string, T> getObject) {
			string[] parts = path.Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
			string className = parts[0].Trim();
			string assemblyName = parts[1].Trim();
			Assembly a = SafeTypeResolver.GetOrLoadAssembly(assemblyName, false);
			return getObject(a, className);
		}
	}
}
