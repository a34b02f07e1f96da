/*
 * Defines a radio-group editor for filter UIs, along with two tables of shared strategy objects
 * that map an editor kind or a value type to a fixed group of auto-filter conditions. The editor's
 * repository item puts the editor in the default editor registry from its static constructor. That
 * entry ties together the control, the repository item, a view info that trims content indents, an
 * unmodified painter and the radio-group accessible type. The strategy classes are stateless and
 * have no setup order. Each readonly field holds one instance whose only method returns a single
 * ColumnAutoFilterConditionGroups value.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using DevExpress.Accessibility;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data.Utils;
using DevExpress.Data.Mask;
using DevExpress.Utils.Serializing;
using DevExpress.XtraEditors.ColumnFilter;
using DevExpress.XtraEditors.Popup;
using DevExpress.Utils.Win;
namespace DevExpress.XtraEditors.Filtering.Controls {
    [ToolboxItem(false)]
    public class FilterRadioGroup : RadioGroup {
        public FilterRadioGroup() {
        }
        /// <summary>
        /// Returns the same name that RegisterRepositoryItemFilterRadioGroup passes to
        /// EditorClassInfo, so the control and its registry entry carry matching identifiers;
        /// change both together.
        /// </summary>
        public sealed override string EditorTypeName { get { return "FilterRadioGroup"; } }
        /// <summary>
        /// Replaces the base properties object with the filter-specific repository item, which is
        /// how this control picks up RepositoryItemFilterRadioGroup's view info; SetOwnerEdit then
        /// links the new item back to this control.
        /// </summary>
        protected override void CreateRepositoryItem() {
            this.fProperties = new RepositoryItemFilterRadioGroup();
            this.fProperties.SetOwnerEdit(this);
        }
    }
    [ToolboxItem(false)]
    public class RepositoryItemFilterRadioGroup : RepositoryItemRadioGroup {
        /// <summary>
        /// The static constructor runs once, before the type's first instance is created or a
        /// static member is accessed, so the registration is in place before any
        /// RepositoryItemFilterRadioGroup is used.
        /// </summary>
        static RepositoryItemFilterRadioGroup() {
            RegisterRepositoryItemFilterRadioGroup();
        }
        internal static void RegisterRepositoryItemFilterRadioGroup() {
            // The registry entry binds the name to the control, repository item, view info and
            // accessible types, and to a single painter instance created here and held by that
            // entry.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("FilterRadioGroup", typeof(FilterRadioGroup), typeof(RepositoryItemFilterRadioGroup), typeof(RepositoryItemFilterRadioGroupViewInfo), new RepositoryItemsFilterRadioGroupPainter(), true, null, typeof(RadioGroupAccessible)));
        }
        /// <summary>
        /// Overrides the base factory so the view info for this item is the one with reduced
        /// indents below.
        /// </summary>
        public override BaseEditViewInfo CreateViewInfo() {
            return new RepositoryItemFilterRadioGroupViewInfo(this);
        }
    }
    /// <summary>
    /// Differs from RadioGroupViewInfo only by shrinking content indents: horizontal by 1 and
    /// vertical by 2 from whatever the base computes; base values of 4 and 4, for example, become 3
    /// and 2.
    /// </summary>
    class RepositoryItemFilterRadioGroupViewInfo : RadioGroupViewInfo {
        public RepositoryItemFilterRadioGroupViewInfo(RepositoryItem item) : base(item) { }
        protected override internal int HorzContentIndent => base.HorzContentIndent - 1;
        protected override internal int VertContentIndent => base.VertContentIndent - 2;
    }
    /// <summary>
    /// Adds nothing to RadioGroupPainter, so drawing is the same as the base radio group.
    /// </summary>
    class RepositoryItemsFilterRadioGroupPainter : RadioGroupPainter {
    }
}
namespace DevExpress.XtraEditors.Filtering.Internal {
    /// <summary>
    /// Each field is readonly and assigned once, so each editor strategy is a single shared
    /// instance; the instances hold no state and only choose a condition group.
    /// </summary>
    public static class AutoFilterByEditor {
        public static readonly IAutoFilterByEditor All = new AutoFilterByEditorAll();
        public static readonly IAutoFilterByEditor None = new AutoFilterByEditorNone();
        /// <summary>
        /// Text subclasses the All strategy and so returns NONDEFAULT, and Check subclasses None
        /// and returns EMPTY; because they are separate instances, they stay distinguishable by
        /// reference or type.
        /// </summary>
        public static readonly IAutoFilterByEditor Text = new AutoFilterByEditorText();
        public static readonly IAutoFilterByEditor Check = new AutoFilterByEditorCheck();
        public static readonly IAutoFilterByEditor Lookup = new AutoFilterByEditorLookup();
        public static readonly IAutoFilterByEditor Simple = new AutoFilterByEditorSimple();
        public static readonly IAutoFilterByEditor Numeric = new AutoFilterByEditorNumeric();
        /// <summary>
        /// Date and DateTimeOffset editors both map to the same DATE group.
        /// </summary>
        public static readonly IAutoFilterByEditor Date = new AutoFilterByEditorDate();
        public static readonly IAutoFilterByEditor DateTimeOffset = new AutoFilterByEditorDateTimeOffset();
        public static readonly IAutoFilterByEditor TimeSpan = new AutoFilterByEditorTimeSpan();
        public static readonly IAutoFilterByEditor Token = new AutoFilterByEditorToken();
        /// <summary>
        /// Left unsealed so AutoFilterByEditorText can inherit it; the explicit interface
        /// implementation means GetAllowedConditions is reachable only through an
        /// IAutoFilterByEditor reference.
        /// </summary>
        class AutoFilterByEditorAll : IAutoFilterByEditor {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByEditor.GetAllowedConditions() {
                return ColumnAutoFilterConditionGroups.NONDEFAULT;
            }
        }
        /// <summary>
        /// Returns EMPTY; AutoFilterByEditorCheck inherits this result unchanged.
        /// </summary>
        class AutoFilterByEditorNone : IAutoFilterByEditor {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByEditor.GetAllowedConditions() {
                return ColumnAutoFilterConditionGroups.EMPTY;
            }
        }
        sealed class AutoFilterByEditorText : AutoFilterByEditorAll { }
        sealed class AutoFilterByEditorCheck : AutoFilterByEditorNone { }
        sealed class AutoFilterByEditorLookup : IAutoFilterByEditor {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByEditor.GetAllowedConditions() {
                return ColumnAutoFilterConditionGroups.LOOKUP;
            }
        }
        sealed class AutoFilterByEditorSimple : IAutoFilterByEditor {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByEditor.GetAllowedConditions() {
                return ColumnAutoFilterConditionGroups.SIMPLE;
            }
        }
        sealed class AutoFilterByEditorNumeric : IAutoFilterByEditor {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByEditor.GetAllowedConditions() {
                return ColumnAutoFilterConditionGroups.NUMERIC;
            }
        }
        sealed class AutoFilterByEditorDate : IAutoFilterByEditor {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByEditor.GetAllowedConditions() {
                return ColumnAutoFilterConditionGroups.DATE;
            }
        }
        sealed class AutoFilterByEditorDateTimeOffset : IAutoFilterByEditor {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByEditor.GetAllowedConditions() {
                return ColumnAutoFilterConditionGroups.DATE;
            }
        }
        sealed class AutoFilterByEditorTimeSpan : IAutoFilterByEditor {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByEditor.GetAllowedConditions() {
                return ColumnAutoFilterConditionGroups.TIME;
            }
        }
        sealed class AutoFilterByEditorToken : IAutoFilterByEditor {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByEditor.GetAllowedConditions() {
                return ColumnAutoFilterConditionGroups.TOKEN;
            }
        }
    }
    /// <summary>
    /// Type-based counterpart of AutoFilterByEditor: each singleton ignores its valueType argument
    /// and returns a fixed group, so the result depends only on which instance the caller picked.
    /// </summary>
    public static class AutoFilterByType {
        public static readonly IAutoFilterByType Default = new AutoFilterByTypeDefault();
        public static readonly IAutoFilterByType Simple = new AutoFilterByTypeSimple();
        /// <summary>
        /// Comparable is the only strategy in either table that returns COMPARABLE, while Default
        /// returns EMPTY.
        /// </summary>
        public static readonly IAutoFilterByType Comparable = new AutoFilterByTypeComparable();
        public static readonly IAutoFilterByType Numeric = new AutoFilterByTypeNumeric();
        /// <summary>
        /// DateTime, DateOnly and DateTimeOffset all resolve to DATE, and TimeSpan and TimeOnly to
        /// TIME, the same groups the editor table uses for date and time-span editors.
        /// </summary>
        public static readonly IAutoFilterByType DateTime = new AutoFilterByTypeDateTime();
        public static readonly IAutoFilterByType DateOnly = new AutoFilterByTypeDateOnly();
        public static readonly IAutoFilterByType DateTimeOffset = new AutoFilterByTypeDateTimeOffset();
        public static readonly IAutoFilterByType TimeSpan = new AutoFilterByTypeTimeSpan();
        public static readonly IAutoFilterByType TimeOnly = new AutoFilterByTypeTimeOnly();
        public static readonly IAutoFilterByType String = new AutoFilterByTypeString();
        sealed class AutoFilterByTypeDefault : IAutoFilterByType {
            /// <summary>
            /// valueType is never read, so a null type gives the same EMPTY result.
            /// </summary>
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByType.ResolveByType(Type valueType) {
                return ColumnAutoFilterConditionGroups.EMPTY;
            }
        }
        sealed class AutoFilterByTypeSimple : IAutoFilterByType {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByType.ResolveByType(Type valueType) {
                return ColumnAutoFilterConditionGroups.SIMPLE;
            }
        }
        sealed class AutoFilterByTypeComparable : IAutoFilterByType {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByType.ResolveByType(Type valueType) {
                return ColumnAutoFilterConditionGroups.COMPARABLE;
            }
        }
        sealed class AutoFilterByTypeNumeric : IAutoFilterByType {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByType.ResolveByType(Type valueType) {
                return ColumnAutoFilterConditionGroups.NUMERIC;
            }
        }
        sealed class AutoFilterByTypeDateTime : IAutoFilterByType {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByType.ResolveByType(Type valueType) {
                return ColumnAutoFilterConditionGroups.DATE;
            }
        }
        sealed class AutoFilterByTypeDateOnly : IAutoFilterByType {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByType.ResolveByType(Type valueType) {
                return ColumnAutoFilterConditionGroups.DATE;
            }
        }
        sealed class AutoFilterByTypeDateTimeOffset : IAutoFilterByType {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByType.ResolveByType(Type valueType) {
                return ColumnAutoFilterConditionGroups.DATE;
            }
        }
        sealed class AutoFilterByTypeTimeSpan : IAutoFilterByType {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByType.ResolveByType(Type valueType) {
                return ColumnAutoFilterConditionGroups.TIME;
            }
        }
        sealed class AutoFilterByTypeTimeOnly : IAutoFilterByType {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByType.ResolveByType(Type valueType) {
                return ColumnAutoFilterConditionGroups.TIME;
            }
        }
        /// <summary>
        /// String maps to TEXT, a group the editor table does not return; the Text editor strategy
        /// gives NONDEFAULT instead.
        /// </summary>
        sealed class AutoFilterByTypeString : IAutoFilterByType {
            System.Collections.Generic.IEnumerable<ColumnAutoFilterCondition> IAutoFilterByType.ResolveByType(Type valueType) {
                return ColumnAutoFilterConditionGroups.TEXT;
            }
        }
    }
}
