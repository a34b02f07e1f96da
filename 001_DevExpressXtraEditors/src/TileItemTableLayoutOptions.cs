/*
 * Holds a tile item's table layout as row, column and span collections and reports changes through
 * PropertyChanged. The collection handlers subscribe to each added definition or span, unsubscribe
 * from each removed one, and raise the collection's name. A change inside a definition is
 * forwarded with that definition as sender and with its own property name. Assign copies all three
 * collections, Clone builds a fresh instance and assigns into it, and Reset empties them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors.TableLayout;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.Utils.Controls;
namespace DevExpress.XtraEditors {
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TileItemTableLayoutOptions : ICloneable, INotifyPropertyChanged {
        [
        Browsable(false),
        ]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The handlers are attached here, so the collections must not be replaced; the private
        /// setters keep that.
        /// </summary>
        public TileItemTableLayoutOptions() {
            Rows = new TableRowDefinitionCollection();
            Columns = new TableColumnDefinitionCollection();
            Spans = new TableSpanCollection();
            Rows.CollectionChanged += Rows_CollectionChanged;
            Columns.CollectionChanged += Columns_CollectionChanged;
            Spans.CollectionChanged += Spans_CollectionChanged;
        }
        /// <summary>
        /// The sender is passed through unchanged, so listeners see either this object or the
        /// changed row, column or span.
        /// </summary>
        private void OnChanged(object sender, string propertyName) {
            if(PropertyChanged != null)
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Spans are tracked through PropertyChanged, while rows and columns are tracked through
        /// LengthChanged. Every action, including any other than add or remove, still raises
        /// "Spans".
        /// </summary>
        private void Spans_CollectionChanged(object sender, CollectionChangeEventArgs e) {
            if(e.Action == CollectionChangeAction.Add) {
                TableSpan span = e.Element as TableSpan;
                span.PropertyChanged += TableDefinitionChanged;
            }
            if(e.Action == CollectionChangeAction.Remove) {
                TableSpan span = e.Element as TableSpan;
                span.PropertyChanged -= TableDefinitionChanged;
            }
            OnChanged(this, "Spans");
        }
        private void Columns_CollectionChanged(object sender, CollectionChangeEventArgs e) {
            if(e.Action == CollectionChangeAction.Add) {
                TableColumnDefinition columnDef = e.Element as TableColumnDefinition;
                columnDef.LengthChanged += TableDefinitionChanged;
            }
            if(e.Action == CollectionChangeAction.Remove) {
                TableColumnDefinition columnDef = e.Element as TableColumnDefinition;
                columnDef.LengthChanged -= TableDefinitionChanged;
            }
            OnChanged(this, "Columns");
        }
        private void Rows_CollectionChanged(object sender, CollectionChangeEventArgs e) {
            if(e.Action == CollectionChangeAction.Add) {
                TableRowDefinition rowDef = e.Element as TableRowDefinition;
                rowDef.LengthChanged += TableDefinitionChanged;
            }
            if(e.Action == CollectionChangeAction.Remove) {
                TableRowDefinition rowDef = e.Element as TableRowDefinition;
                rowDef.LengthChanged -= TableDefinitionChanged;
            }
            OnChanged(this, "Rows");
        }
        /// <summary>
        /// Reads the property name from the arguments, so each forwarded event must carry
        /// PropertyChangedEventArgs.
        /// </summary>
        private void TableDefinitionChanged(object sender, EventArgs e) {
            OnChanged(sender, (e as PropertyChangedEventArgs).PropertyName);
        }
        [
        Category("Layout"),
        Editor("DevExpress.Utils.Design.DXCollectionEditorBase, " + AssemblyInfo.SRAssemblyEditors, typeof(UITypeEditor)),
        TypeConverter(typeof(UniversalCollectionTypeConverter)),
        ListBindable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        XtraSerializableProperty(XtraSerializationVisibility.Collection, true, true, true, 1),
        ]
        public TableRowDefinitionCollection Rows { get; private set; }
        [
        Category("Layout"),
        Editor("DevExpress.Utils.Design.DXCollectionEditorBase, " + AssemblyInfo.SRAssemblyEditors, typeof(UITypeEditor)),
        TypeConverter(typeof(UniversalCollectionTypeConverter)),
        ListBindable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        XtraSerializableProperty(XtraSerializationVisibility.Collection, true, true, true, 1),
        ]
        public TableColumnDefinitionCollection Columns { get; private set; }
        [
        Category("Layout"),
        Editor("DevExpress.Utils.Design.DXCollectionEditorBase, " + AssemblyInfo.SRAssemblyEditors, typeof(UITypeEditor)),
        TypeConverter(typeof(UniversalCollectionTypeConverter)),
        ListBindable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        XtraSerializableProperty(XtraSerializationVisibility.Collection, true, true, true, 1),
        ]
        public TableSpanCollection Spans { get; private set; }
        #region ICloneable
        object ICloneable.Clone() {
            return CloneCore();
        }
        #endregion
        /// <summary>
        /// The clone gets its own collections and handlers from the constructor, and Assign then
        /// copies the contents across.
        /// </summary>
        TileItemTableLayoutOptions CloneCore() {
            TileItemTableLayoutOptions res = new TileItemTableLayoutOptions();
            res.Assign(this);
            return res;
        }
        /// <summary>
        /// A null source leaves this instance unchanged; otherwise rows, columns and spans are
        /// copied in that order.
        /// </summary>
        public void Assign(TileItemTableLayoutOptions src) {
            if(src == null) return;
            Rows.Assign(src.Rows);
            Columns.Assign(src.Columns);
            Spans.Assign(src.Spans);
        }
        public void Combine(TileItemTableLayoutOptions options) {
        }
        /// <summary>
        /// True when any collection has entries, so one span with no rows or columns still
        /// serializes.
        /// </summary>
        public bool ShouldSerialize() { return Rows.Count > 0 || Columns.Count > 0 || Spans.Count > 0; }
        /// <summary>
        /// Empties all three collections, in the same order that Assign copies them.
        /// </summary>
        public void Reset() {
            Rows.Clear();
            Columns.Clear();
            Spans.Clear();
        }
        public override string ToString() {
            return OptionsHelper.GetObjectText(this);
        }
    }
}
