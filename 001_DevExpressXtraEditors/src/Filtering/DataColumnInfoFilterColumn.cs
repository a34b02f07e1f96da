/*
 * Wraps a DataColumnInfo as a filter column. Caption, type, field name and descriptor come from
 * the column, and child properties and an editor are supplied on demand. Children are fetched once
 * from the filter model. The editor is built once and cached: a CreateCustomRepositoryItem handler
 * gets the first chance, then the filter control's default editors repository if the compatibility
 * mode allows it and the model is a WinFilterTreeNodeModel with a control, and otherwise a choice
 * by type. GetDisplayText formats values through that cached editor, and a caption change rebuilds
 * the model.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
namespace DevExpress.XtraEditors.Filtering {
    public class DataColumnInfoFilterColumn : FilterColumn {
        /// <summary>
        /// Source column: its Caption only seeds the caption at construction, while type, name and
        /// descriptor are read from it on every access.
        /// </summary>
        public readonly DataColumnInfo Column;
        List<IBoundProperty> children;
        RepositoryItem resolvedEditor;
        string resolvedCaption;
        Image resolvedImage;
        IBoundProperty parent;
        bool isAggregate;
        bool isList;
        bool childrenWereExpanded;
        AnnotationAttributes annotationAttributesCore;
        public DataColumnInfoFilterColumn(DataColumnInfo column, bool isList) {
            children = new List<IBoundProperty>();
            Column = column;
            resolvedCaption = Column.Caption;
            this.isList = isList;
        }
        public override void Dispose() {
            base.Dispose();
            // Also disposes the lazily built editor, because this column holds it in its own
            // cache.
            DevExpress.Utils.DisposeHelper.Dispose(ref resolvedEditor);
        }
        public override List<IBoundProperty> Children {
            get {
                // The flag stays false while Model is null, so a read before a model is attached
                // returns the empty constructor list and tries again on a later read.
                if(!childrenWereExpanded && Model != null) {
                    children = Model.GetChildrenProperties(this);
                    childrenWereExpanded = true;
                }
                return children;
            }
        }
        internal void SetIsAggregate(bool isAggregate) {
            this.isAggregate = isAggregate;
        }
        public override bool IsList { get { return isList; } }
        public override bool IsAggregate { get { return isAggregate; } }
        public override IBoundProperty Parent { get { return parent; } set { parent = value; } }
        /// <summary>
        /// Claims children for every column without checking, so callers learn the real set only by
        /// reading Children.
        /// </summary>
        public override bool HasChildren { get { return true; } }
        public override RepositoryItem ColumnEditor {
            get {
                // Built on first read and reused afterwards, so CreateRepository and its event run
                // once per cached editor.
                if(resolvedEditor == null) resolvedEditor = CreateRepository();
                return resolvedEditor;
            }
        }
        public event EventHandler<CreateCustomRepositoryItemEventArgs> CreateCustomRepositoryItem;
        protected virtual RepositoryItem CreateRepository() {
            CreateCustomRepositoryItemEventArgs args = new CreateCustomRepositoryItemEventArgs(this);
            CreateCustomRepositoryItem?.Invoke(this, args);
            // An item set by a handler wins; the default repository and the type-based fallback
            // are consulted only when no handler supplied one.
            if(args.RepositoryItem != null) {
                return args.RepositoryItem;
            }
            Type columnType = ColumnType;
            DefaultEditorsRepository defaultEditorsRepository = GetFilterControlEditorsRepository();
            if(defaultEditorsRepository != null) {
                return defaultEditorsRepository.GetRepositoryItem(columnType, AnnotationAttributes);
            }
            return GetRepositoryItemBase(columnType);
        }
        protected internal override string GetDisplayText(object value) {
            RepositoryItem repository = ColumnEditor;
            if(value is Enum) {
                DefaultEditorsRepository defaultEditorsRepository = GetFilterControlEditorsRepository();
                if((defaultEditorsRepository != null) && defaultEditorsRepository.IsDefault(repository)) {
                    // An enum value is formatted as plain text only when the column uses the
                    // repository's default editor and the value's type differs from the column's
                    // unwrapped type. For example, an enum value in an int? column unwraps to int,
                    // which does not match, so the string editor formats it.
                    Type underlyingType = Nullable.GetUnderlyingType(ColumnType) ?? ColumnType;
                    if(underlyingType != value.GetType())
                        repository = defaultEditorsRepository.GetRepositoryItem(typeof(string));
                }
            }
            return repository.GetDisplayText(value);
        }
        static bool UseDefaultEditorsRepositoryWhenChoosingDefaultEditor() {
            // True only for compatibility modes later than the one compared here; with older modes
            // no default repository is returned and GetRepositoryItemBase decides.
            return WindowsFormsSettings.DefaultSettingsCompatibilityMode > WindowsFormsSettingsCompatibilityMode.v11_2;
        }
        DefaultEditorsRepository GetFilterControlEditorsRepository() {
            if(!UseDefaultEditorsRepositoryWhenChoosingDefaultEditor()) return null;
            WinFilterTreeNodeModel winFilterTreeNodeModel = Model as WinFilterTreeNodeModel;
            if(winFilterTreeNodeModel == null || winFilterTreeNodeModel.Control == null) return null;
            return winFilterTreeNodeModel.Control.DefaultEditorsRepository;
        }
        RepositoryItem GetRepositoryItemBase(Type columnType) {
            // Nullable types are unwrapped first, so bool? gets a check editor and DateTime? a
            // date editor; anything else that is not an enum, such as int, gets a text editor.
            Type t = Nullable.GetUnderlyingType(columnType) ?? columnType;
            if(t == typeof(bool))
                return new RepositoryItemCheckEdit();
            else if(t == typeof(DateTime))
                return new RepositoryItemDateEdit();
            else if(t.IsEnum)
                return CreateEnumRepositoryItem(t);
            return new RepositoryItemTextEdit();
        }
        RepositoryItem CreateEnumRepositoryItem(Type enumType) {
            RepositoryItemImageComboBox result = new RepositoryItemImageComboBox();
            // Lists the values of the enum type as combo box items.
            result.Items.AddEnum(enumType, false);
            return result;
        }
        public override string ColumnCaption { get { return resolvedCaption; } }
        public override Type ColumnType { get { return Column.Type; } }
        public override string FieldName { get { return Column.Name; } }
        public override Image Image { get { return resolvedImage; } }
        protected override System.ComponentModel.PropertyDescriptor Descriptor {
            get { return Column.PropertyDescriptor; }
        }
        protected AnnotationAttributes AnnotationAttributes {
            get {
                // Created once from the property descriptor; while the column has no descriptor it
                // stays null and is tried again on each read.
                if(annotationAttributesCore == null && Column.PropertyDescriptor != null)
                    annotationAttributesCore = new AnnotationAttributes(Column.PropertyDescriptor);
                return annotationAttributesCore;
            }
        }
        public override void SetColumnEditor(RepositoryItem item) {
            resolvedEditor = item;
        }
        public override void SetColumnCaption(string caption) {
            // An unchanged caption returns early, so RebuildModel runs only on a real change.
            if(resolvedCaption == caption) return;
            resolvedCaption = caption;
            RebuildModel();
        }
        public override void SetImage(Image image) {
            resolvedImage = image;
        }
    }
}
