/*
 * Builds the display text and the edit value for a checked-item editor from an owner that supplies
 * items, checked state, descriptions, values and a separator. For flag enums, CalcDisplayText
 * lists the set flags of the numeric edit value. Otherwise it joins the descriptions of the
 * checked items and caches the result until UpdateValues marks it stale. GetCheckedItems turns the
 * checked items into a list, a separated string or an OR-combined enum value, depending on the
 * owner's mode. Every path reads checked items through one lazy iterator, which is sorted when the
 * owner provides a comparer.
 */
namespace DevExpress.XtraEditors.Repository {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.ListControls;

    public class DisplayTextEvaluator {
        readonly IDisplayTextEvaluatorOwner owner;
        readonly IItemsComparerProvider itemsComparerProvider;
        /// <summary>
        /// Set by the constructor and by UpdateValues; while false, CalcDisplayText reuses
        /// cachedDisplayText without looking at the edit value.
        /// </summary>
        bool isDisplayTextCalculationRequired = true;
        string cachedDisplayText = string.Empty;
        /// <summary>
        /// When true, a checked show-all item short-circuits the checked-item scan to that single
        /// item.
        /// </summary>
        internal bool optimizeDisplayTextCalculation = false;

        public DisplayTextEvaluator(IDisplayTextEvaluatorOwner owner) {
            this.isDisplayTextCalculationRequired = true;
            this.cachedDisplayText = string.Empty;
            this.owner = owner;
            // Null when the owner doesn't implement IItemsComparerProvider, which leaves items in
            // owner order.
            this.itemsComparerProvider = owner as IItemsComparerProvider;
        }

        public void UpdateValues() {
            this.isDisplayTextCalculationRequired = true;
        }

        public void CalcDisplayText(QueryDisplayTextEventArgs e) {
            if(owner.IsFlags) {
                e.DisplayText = GetFlagDisplayText(e.EditValue, e.DisplayText);
                return;
            }
            string ret = this.cachedDisplayText;
            // string.Format turns a null result into an empty string.
            if(isDisplayTextCalculationRequired) {
                ret = string.Format("{0}", GetCheckedDescriptions(e.EditValue));
                this.cachedDisplayText = ret;
                this.isDisplayTextCalculationRequired = false;
            }

            // An empty text replaces e.DisplayText only when the edit value is a non-empty
            // collection; otherwise the caller's text is kept.
            if(!IsEmptyValue(e.EditValue, ret)) {
                e.DisplayText = ret;
            }
        }
        bool IsEmptyValue(object editValue, string ret) {
            ICollection collection = editValue as ICollection;
            if (collection != null && collection.Count > 0) return false;
            return string.IsNullOrEmpty(ret);
        }
        string GetFlagDisplayText(object editValue, string displayText) {
            // Rewrites only text that is still the default formatting of a non-null value. For
            // example, with a ',' separator, value 5 and items 1=A, 2=B, 4=C give "A, C, ", which
            // is trimmed to "A, C".
            if(!ListDataAdapter.IsNullValue(editValue) && displayText == string.Format("{0}", editValue)) {
                displayText = GetFlagDisplayText(editValue, owner.HasNegativeFlagsElements);
                if(displayText.Length > 2) {
                    displayText = displayText.Substring(0, displayText.Length - 2);
                }
            }
            return displayText;
        }
        string GetFormatItemDisplayText(object item) {
            return string.Format("{0}{1} ", EnumDisplayTextHelper.GetDisplayText(item), owner.SeparatorChar);
        }
        /// <summary>
        /// A zero value lists every member of the enum type, so its zero-valued member can match;
        /// other values use the owner's values.
        /// </summary>
        Array GetItemValues(bool isEmpty) {
            return isEmpty ? Enum.GetValues(owner.FlagsType) : owner.GetValues();
        }
        string GetFlagDisplayText(object editValue, bool hasNegativeFlags) {
            // An empty string counts as zero, boxed as the type the conversion below expects.
            if(object.Equals(string.Empty, editValue))
                editValue = hasNegativeFlags ? 0 : (ulong)0;

            if(!hasNegativeFlags) {
                return GetFlagDisplayTextUInt64(editValue);
            }
            return GetFlagDisplayTextInt64(editValue);
        }
        string GetFlagDisplayTextUInt64(object editValue) {
            string ret = string.Empty;
            ulong value = Convert.ToUInt64(editValue);
            foreach(Object item in GetItemValues(value == 0)) {
                ulong itemValue = Convert.ToUInt64(item);
                // && binds tighter than ||, so a positive item matches when all its bits are set,
                // and a zero item matches only when the value is zero; negative items never match.
                bool isChecked = itemValue > 0 && (value & itemValue) == itemValue || itemValue == 0 && value == 0;
                if(isChecked) {
                    ret += GetFormatItemDisplayText(item);
                }
            }
            return ret;
        }
        string GetFlagDisplayTextInt64(object editValue) {
            string ret = string.Empty;
            long value = Convert.ToInt64(editValue);
            foreach(Object item in GetItemValues(value == 0)) {
                long itemValue = Convert.ToInt64(item);
                bool isChecked = itemValue > 0 && (value & itemValue) == itemValue || itemValue == 0 && value == 0;
                if(isChecked) {
                    ret += GetFormatItemDisplayText(item);
                }
            }
            return ret;

        }
        /// <summary>
        /// Lazy: owner.IsItemChecked runs as the sequence is enumerated, once per enumeration.
        /// </summary>
        IEnumerable<object> GetCheckItemsCollectionCore(object editValue) {
            var items = owner.GetItems(editValue);
            if(optimizeDisplayTextCalculation) {
                var checkedListBoxItemCollection = items as CheckedListBoxItemCollection;
                if(checkedListBoxItemCollection != null && checkedListBoxItemCollection.Count > 0) {
                    var showAllItem = ShowAllElement.FindItem(checkedListBoxItemCollection);
                    if(showAllItem != null && owner.IsItemChecked(editValue, showAllItem)) {
                        yield return showAllItem;
                        yield break;
                    }
                }
            }
            foreach(object obj in items) {
                if(owner.IsItemChecked(editValue, obj)) {
                    yield return obj;
                }
            }
        }
        IEnumerable GetCheckItemsCollection(object editValue) {
            // OrderBy is stable, so items the comparer ties keep owner order.
            var comparer = this.itemsComparerProvider?.GetItemsComparer() as IComparer<object>;
            IEnumerable<object> items = GetCheckItemsCollectionCore(editValue);
            if(comparer != null) {
                items = items.OrderBy(o => o, comparer);
            }
            return items;
        }
        /// <summary>
        /// In CalcDisplayText the flags case returns earlier, so only the description branch is
        /// reached from there.
        /// </summary>
        protected virtual object GetCheckedDescriptions(object editValue) {
            if(!owner.IsFlags) {
                StringBuilder ret = new StringBuilder();
                bool isEmpty = true;
                foreach(object item in GetCheckItemsCollection(editValue)) {
                    string description = owner.GetItemDescription(item);
                    ret.Append(description ?? string.Empty);
                    ret.Append(owner.SeparatorChar);
                    ret.Append(' ');
                    if(isEmpty && !string.IsNullOrEmpty(description)) isEmpty = false;
                }
                // Null descriptions still add a separator. Descriptions "Red" and "Blue" with ','
                // give "Red, Blue, ", which is trimmed to "Red, Blue"; all-empty descriptions give
                // an empty string.
                if(isEmpty || ret.Length <= 2)
                    return string.Empty;
                return ret.ToString(0, ret.Length - 2);
            }
            return GetCheckedItems(editValue);
        }
        public object GetCheckedItems(object editValue) {
            if(!owner.IsFlags) {
                if(owner.EditValueType == EditValueTypeCollection.List) return GetListValue(editValue);
                return GetStringValue(editValue);
            } else {
                return GetEnumValue(editValue);
            }
        }

        /// <summary>
        /// Checked items with values 1 and 4 OR to 5, which is then converted to the enum type.
        /// </summary>
        protected virtual object GetEnumValue(object editValue) {
            return Enum.ToObject(owner.FlagsType, GetCheckedFlagItems(editValue));
        }
        protected virtual object GetStringValue(object editValue) {
            StringBuilder str = new StringBuilder();
            foreach(object item in GetCheckItemsCollection(editValue)) {
                object value = owner.GetItemValue(item);
                str.Append(value == null ? string.Empty : value.ToString());
                str.Append(owner.SeparatorChar);
                str.Append(' ');
            }
            // A single null-valued item leaves just the separator and a space, which this returns
            // as empty.
            if(str.Length <= 2)
                return string.Empty;
            return str.ToString(0, str.Length - 2);
        }
        protected internal static bool IsNullValue(object editValue) { return editValue == null || editValue is DBNull; }
        protected virtual object GetListValue(object editValue) {
            IList<object> lst = CreateList();
            foreach(object item in GetCheckItemsCollection(editValue)) {
                lst.Add(owner.GetItemValue(item));
            }
            return lst;
        }
        /// <summary>
        /// Overridable to supply a different list type for list-mode values.
        /// </summary>
        protected virtual IList<object> CreateList() {
            return new List<object>();
        }
        object GetCheckedFlagItems(object editValue) {
            // Signed conversion keeps negative flag members as negative values when they are
            // combined.
            if(owner.HasNegativeFlagsElements) {
                return GetCheckedFlagItemsInt64(editValue);
            }
            return GetCheckedFlagItemsUInt64(editValue);
        }
        ulong GetCheckedFlagItemsUInt64(object editValue) {
            ulong ret = 0;
            foreach(object item in GetCheckItemsCollection(editValue)) {
                ret = ret | Convert.ToUInt64(owner.GetItemValue(item));
            }
            return ret;
        }
        long GetCheckedFlagItemsInt64(object editValue) {
            long ret = 0;
            foreach(object item in GetCheckItemsCollection(editValue)) {
                ret = ret | Convert.ToInt64(owner.GetItemValue(item));
            }
            return ret;
        }
    }
}
