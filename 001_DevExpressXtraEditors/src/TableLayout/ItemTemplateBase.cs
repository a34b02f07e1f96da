/*
 * Wraps one lazily created TemplatedItem and exposes its table rows, columns, spans and elements
 * as designer-serialized content, so the whole template layout is stored inside that single item.
 * The template holds no layout state of its own beyond Name and Tag. Changes raised by the inner
 * item are re-raised as this object's PropertyChanged, keeping the inner item's property name.
 * Assign copies layout, name and elements from another template into this one's inner item.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.Editors;

namespace DevExpress.XtraEditors.TableLayout {
	public class ItemTemplateBase : ITileItemProvider {
		/// <summary>
		/// Created on the first read of TemplateCore; Rows, Columns, Spans, Elements and
		/// HasAutoHeightRow all read through that property, so any of them creates it.
		/// </summary>
		TemplatedItem templateItem;
		public event PropertyChangedEventHandler PropertyChanged;
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DXCategory("Properties")]
		public TableRowDefinitionCollection Rows { get { return TemplateCore.OptionsTableLayout.Rows; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DXCategory("Properties")]
		public TableColumnDefinitionCollection Columns { get { return TemplateCore.OptionsTableLayout.Columns; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DXCategory("Properties")]
		public TableSpanCollection Spans { get { return TemplateCore.OptionsTableLayout.Spans; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DXCategory("Properties")]
		public TemplatedItemElementCollection Elements { get { return TemplateCore.Elements; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TemplatedItem TemplateCore {
			get {
				// The handler is attached only at creation, so it is subscribed once per inner
				// item.
				if(templateItem == null) {
					templateItem = new TemplatedItem();
					templateItem.PropertyChanged += templateItem_PropertyChanged;
				}
				return templateItem;
			}
		}
		void templateItem_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			OnChanged(e.PropertyName);
		}
		void OnChanged(string propertyName) {
			if(PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		[DXCategory("Properties")]
		public string Name { get; set; }
		/// <summary>
		/// Designer convention: Name is serialized only when non-empty, and a reset sets it to an
		/// empty string rather than null.
		/// </summary>
		bool ShouldSerializeName() { return !string.IsNullOrEmpty(Name); }
		void ResetName() { Name = string.Empty; }
		[DXCategory("Data"), DefaultValue(null)]
		[Editor(typeof(UIObjectEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectEditorTypeConverter))]
		public object Tag { get; set; }
		public ItemTemplateBase() : base() {
		}
		[Browsable(false)]
		public bool HasAutoHeightRow {
			get {
				// True as soon as any row has AutoHeight set; an empty Rows collection gives
				// false.
				var AutoHeightRow = Rows.FirstOrDefault(r => r.AutoHeight);
				return AutoHeightRow != null;
			}
		}
		/// <summary>
		/// Copies in the order Columns, Rows, Spans, Name, Elements; Tag is not copied.
		/// </summary>
		public void Assign(ItemTemplateBase src) {
			Columns.Assign(src.Columns);
			Rows.Assign(src.Rows);
			Spans.Assign(src.Spans);
			Name = src.Name;
			Elements.Assign(src.Elements);
		}
		TileItem ITileItemProvider.GetTileItem(object obj) {
			return templateItem;
		}
	}
}
