// Stand-in for the editor suite's search control and its providers that the library's search
// files build on: the MRU edit and the search control over the combo box, their repository items,
// the default search buttons, the query arguments, and the provider and criteria-provider bases
// (a provider turns the query into a search info or a criteria; the criteria base parses the text
// and asks its subclass for the criteria).
using System;
using System.Collections;
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils {
    public partial class SearchControlQueryParamsEventArgs : EventArgs {
        public string SearchText { get; set; }
        public IEnumerable SearchColumns { get; set; }
        public FilterCondition FilterCondition { get; set; } = FilterCondition.Contains;
    }

    public abstract partial class SearchInfoBase {
        public abstract string SearchText { get; }
    }

    /// <summary>Turns a query into a search info; disposing lets it drop its client.</summary>
    public abstract partial class SearchControlProviderBase : IDisposable {
        public SearchInfoBase GetCriteriaInfo(SearchControlQueryParamsEventArgs args) { return GetCriteriaInfoCore(args); }
        protected abstract SearchInfoBase GetCriteriaInfoCore(SearchControlQueryParamsEventArgs args);
        protected abstract void DisposeCore();
        public void Dispose() { DisposeCore(); }
    }

    /// <summary>Parses the query's text, then asks the subclass for the criteria over those results.</summary>
    public abstract partial class SearchControlCriteriaProviderBase : IDisposable {
        public CriteriaOperator GetActiveCriteriaOperator(SearchControlQueryParamsEventArgs args) {
            return CalcActiveCriteriaOperatorCore(args, CalcResultCore(args));
        }
        protected abstract CriteriaOperator CalcActiveCriteriaOperatorCore(SearchControlQueryParamsEventArgs args, FindSearchParserResults result);
        protected abstract FindSearchParserResults CalcResultCore(SearchControlQueryParamsEventArgs args);
        protected abstract void DisposeCore();
        public void Dispose() { DisposeCore(); }
    }

    public partial interface ISearchControlColumnsProvider { IEnumerable Columns { get; } }
    public partial interface ISearchColumnConvertible { object ToColumn(object column); }
}

namespace DevExpress.XtraEditors.Designer.Utils {
    public partial interface IPropertyGridSearchClient { }
}

namespace DevExpress.XtraEditors.Controls {
    public partial class SearchButton : EditorButton { }
    public partial class SearchByButton : EditorButton { }
}

namespace DevExpress.XtraEditors.Repository {
    public enum ShowDefaultButtonsMode { Default, Always, AutoChangeSearchToClear }

    public partial class RepositoryItemMRUEdit : RepositoryItemComboBox { }

    public partial class RepositoryItemSearchControl : RepositoryItemMRUEdit {
        public ShowDefaultButtonsMode ShowDefaultButtonsMode { get; set; }
        public bool AllowAutoApply { get; set; } = true;
        public bool HasSearchByMembers { get; set; }
        public bool IsNullOrEmpty(object value) { return IsNullValue(value) || (value is string text && text.Length == 0); }
    }
}

namespace DevExpress.XtraEditors {
    public partial class MRUEdit : ComboBoxEdit { }

    public partial class SearchControl : MRUEdit {
        /// <summary>Applies the search: no list is filtered here.</summary>
        protected void ActionSearch() { }
    }
}
