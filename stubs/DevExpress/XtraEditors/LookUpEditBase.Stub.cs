// Stand-in for the editor suite's editor machinery that the library's look-up editor base builds
// on: the popup editor's actions and states (show popup, validation on Enter, leave, load, close),
// the working strategy over the inner text box, the look-up repository item's search modes,
// auto-search and auto-suggest events, cascading and new-value settings, and the small argument
// and exception types. The repository item keeps what it is told; it does not filter any data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils {
    public partial class DXMouseEventArgs : MouseEventArgs {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
    }
    public static partial class SyncHelper {
        public static SynchronizationContext CaptureSynchronizationContextOrFail() {
            return SynchronizationContext.Current ?? throw new InvalidOperationException("No synchronization context on this thread.");
        }
    }
}

namespace DevExpress.XtraEditors.Controls {
    public partial class ChangingEventArgs : System.ComponentModel.CancelEventArgs {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public partial class ProcessNewValueEventArgs : EventArgs {
        public ProcessNewValueEventArgs(object displayValue) { DisplayValue = displayValue; }
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);
}

namespace DevExpress.XtraEditors.Popup {
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }
}

namespace DevExpress.XtraEditors.TextEditController {
    public partial class LookUpEditBaseController : TextEditController {
        public LookUpEditBaseController(TextEdit owner) : base(owner) { }
        public EventArgs GetEditControllerValueEventArgs() { return null; }
    }
}

namespace DevExpress.XtraEditors {
    public partial class PopupAllowClickEventArgs : EventArgs { public bool Allow { get; set; } }

    public partial class InvalidLookUpEditValueTypeException : Exception {
        public InvalidLookUpEditValueTypeException(Type editValueType, Type valueMemberType)
            : base("The edit value's type " + editValueType + " does not match the value member's type " + valueMemberType + ".") { }
    }
    public static partial class InvalidLookUpEditValueTypeWarning {
        public static void Mute(Type editValueType, Type valueMemberType, ref bool thrown) { thrown = true; }
    }

    /// <summary>The inner text box's side of a text editor: its text, selection and focus.</summary>
    public partial class TextEditWorkingStrategy {
        readonly TextEdit owner;
        public TextEditWorkingStrategy(TextEdit owner) { this.owner = owner; }
        TextBox Box { get { return owner.InnerTextBox; } }
        public bool IsMatch { get { return true; } }
        public object InnerEditorGetEditValue() { return Box.Text; }
        public KeyPressHelper GetInnerEditKeyPressHelper(int maxLength) { return new KeyPressHelper(Box.Text, Box.SelectionStart, Box.SelectionLength, maxLength); }
        /// <summary>Removes the word before the caret (RemoveWordHelper's word start); false when there is none.</summary>
        public bool ProcessRemoveWord() {
            int end = Box.SelectionStart, start = RemoveWordHelper.GetWordStart(Box.Text, end);
            if(start == end) return false;
            Box.Text = Box.Text.Remove(start, end - start); Box.SelectionStart = start; return true;
        }
        public void FocusInnerEditor() { Box.Focus(); }
        public void SetEditorText(object editValue, string text, bool useDisplayFormat) { Box.Text = text ?? string.Empty; }
        public void SetEditValue(object editValue, string text, bool selectAll) { Box.Text = text ?? string.Empty; if(selectAll) Box.SelectAll(); }
        public void OnAppearancePaintChanged() { }
        public void InnerEditorSelect(int start, int length) { Box.Select(start, length); }
        public int InnerEditorSelectionStart { get { return Box.SelectionStart; } }
        public int InnerEditorSelectionLength { get { return Box.SelectionLength; } }
    }

    public partial class TextEdit {
        TextEditWorkingStrategy workingStrategy;
        internal TextBox InnerTextBox { get { return textBox; } }
        protected TextEditWorkingStrategy WorkingStrategy { get { return workingStrategy ?? (workingStrategy = new TextEditWorkingStrategy(this)); } }
        protected bool IsMaskBoxAvailable { get { return true; } }
        /// <summary>
        /// Always false in this stub, so the null value prompt never shows, whatever the settings.
        /// The suite's text editor shows its NullValuePrompt text when the editor is empty and the
        /// prompt is set.
        /// </summary>
        protected bool IsShowNullValuePrompt() { return false; }
        protected bool SuppressSelectAll { get; set; }
        protected virtual void OnMaskBoxTextResetToNullValuePromptOrNullText() { }
        protected virtual object MaskBoxGetEditValue(EventArgs e) { return QueryMaskEditValue(WorkingStrategy.InnerEditorGetEditValue()); }
        protected bool IsTextCommand(EventArgs e) { return e is KeyPressEventArgs || e == EventArgs.Empty; }
        protected object QueryMaskEditValue(object value) { return value; }
        protected object CheckIfNullString(string text) { return string.IsNullOrEmpty(text) ? null : text; }
        protected internal virtual bool ProcessRemoveWord() { return WorkingStrategy.ProcessRemoveWord(); }
        /// <summary>Ctrl+Backspace removes the word before the caret.</summary>
        protected override void OnEditorKeyDown(KeyEventArgs e) { if(RemoveWordHelper.IsShortcut(e.KeyData)) { ProcessRemoveWord(); e.SuppressKeyPress = true; } }
    }

    public partial class BaseEdit {
        protected bool IsEditorActive { get { return ContainsFocus; } }
        public bool IsModified { get; set; }
        protected bool IsDisposing { get; private set; }
        protected bool IsLoading { get; private set; }
        protected virtual bool AllowValidateOnEnterKey { get { return false; } }
        protected virtual void DoValidateOnEnterKey() { }
        protected virtual void OnEditorLeave(EventArgs e) { }
        protected virtual void InitializeDefaultProperties() { }
        protected internal virtual void OnLoaded() { }
        protected virtual BaseAccessible GetAccessibleToNotify() { return null; }
        /// <summary>
        /// HasAccessible is always false and DXAccessible always null in this stub, so
        /// accessibility objects are never created and accessibility notices go nowhere. The
        /// suite's editors create an accessible object for themselves.
        /// </summary>
        protected bool HasAccessible { get { return false; } }
        protected BaseAccessible DXAccessible { get { return null; } }
        protected bool CompareEditValue(object a, object b, bool strict) { return Equals(a, b); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); OnEditorLeave(e); }
        protected override void Dispose(bool disposing) { IsDisposing = true; base.Dispose(disposing); }
    }

    public partial class PopupBaseEdit {
        public bool IsPopupOpen { get { return popup != null && popup.Visible; } }
        protected virtual void ActionShowPopup(Keys keyData) { ShowPopup(); }
        protected virtual void ActionShowPopup(EditorButtonObjectInfoArgs buttonInfo) { ShowPopup(); }
        protected virtual void OnPropertiesChanged_SyncPopup() { }
        protected internal virtual void RaisePopupAllowClick(PopupAllowClickEventArgs e) { }
        protected virtual void UpdateEditValueOnClose(PopupCloseMode closeMode, bool acceptValue, object newValue, object oldValue) {
            if(acceptValue) EditValue = newValue;
        }
    }

    public partial class PopupBaseAutoSearchEdit {
        /// <summary>The text typed to search with.</summary>
        public string AutoSearchText { get; set; } = string.Empty;
        protected virtual void FindUpdateEditValueAutoSearchText() { }
    }
}

namespace DevExpress.XtraEditors.Repository {
    /// <summary>
    /// A look-up editor's settings: its search mode, its auto-search and auto-suggest events, and
    /// what it was told of suggestions, searches and cascading. It is its own auto-search client,
    /// with no columns.
    /// </summary>
    public partial class RepositoryItemLookUpEditBase : IAutoSearchClient {
        internal object lastProcessedNewValue;
        public SearchMode SearchMode { get; set; } = SearchMode.AutoComplete;
        public bool IsAutoSuggestMode { get { return SearchMode == SearchMode.AutoSuggest; } }
        public bool IsAutoSearchMode { get { return SearchMode == SearchMode.AutoSearch; } }
        public bool IsAutoSuggestInProgress { get; set; }
        public bool CanStartAutoSuggest() { return !ReadOnly; }
        public bool CanStartAutoSearch() { return !ReadOnly; }
        public bool CanStartAutoSearch(object editValue, string text) { return !ReadOnly; }
        public bool UseCtrlScroll { get; set; }
        public bool ThrowExceptionOnInvalidLookUpEditValueType { get; set; }
        public bool ShouldSerializeThrowExceptionOnInvalidLookUpEditValueType() { return ThrowExceptionOnInvalidLookUpEditValueType; }
        public bool IsUseDisplayFormat { get { return true; } }
        public bool IsStandardTextEditStyle() { return TextEditStyle == TextEditStyles.Standard; }
        public bool InProcessNewValue { get; set; }
        public bool AcceptEditorTextAsNewValue { get; set; }
        public bool AcceptSearchTextAsEditValue() { return AcceptEditorTextAsNewValue; }
        public object DataSource { get; set; }
        protected internal virtual bool LookUpSourceEmpty { get { return DataSource == null; } }
        public string CascadingMember { get; set; }
        public bool HasCascadingKeyMembers { get { return !string.IsNullOrEmpty(CascadingMember); } }
        /// <summary>The value the cascading owner passed last (null once reset).</summary>
        public object CascadingValue { get; private set; }
        public void UpdateCascading(object value) { CascadingValue = value; }
        public void ResetCascasing() { CascadingValue = null; }
        public void EnsureCascadingOnShowPopup() { }
        public void UpdateCascadingMembers(object ownerSource) { CascadingMemberChanged?.Invoke(this, EventArgs.Empty); }
        public object GetCascadingValue(object editValue) { return editValue; }
        public event EventHandler CascadingMemberChanged;
        public event ProcessNewValueEventHandler ProcessNewValue;

        public event EventHandler<LookUpEditAutoSearchEventArgs> AutoSearch;
        public event EventHandler<LookUpEditAutoSearchCompleteEventArgs> AutoSearchComplete;
        public event EventHandler<LookUpEditAutoSuggestEventArgs> AutoSuggest;
        public event EventHandler<LookUpEditAutoSuggestCompleteEventArgs> AutoSuggestComplete;
        /// <summary>Raises AutoSearch; false when nobody handles it.</summary>
        public bool RaiseAutoSearch(LookUpEditAutoSearchEventArgs e) { if(AutoSearch == null) return false; AutoSearch(this, e); return true; }
        public void RaiseAutoSearchComplete(LookUpEditAutoSearchEventArgs e) { AutoSearchComplete?.Invoke(this, new LookUpEditAutoSearchCompleteEventArgs(e)); }
        public Task<ICollection> RaiseAutoSuggest(LookUpEditAutoSuggestEventArgs e) { AutoSuggest?.Invoke(this, e); return e.QuerySuggestions; }
        public void RaiseAutoSuggestComplete(LookUpEditAutoSuggestEventArgs e) { AutoSuggestComplete?.Invoke(this, new LookUpEditAutoSuggestCompleteEventArgs(e)); }

        /// <summary>The criteria of the last search, the last suggestions and the last accepted or rejected suggestion.</summary>
        public CriteriaOperator AutoSearchCriteria { get; private set; }
        public ICollection Suggestions { get; private set; }
        public object AcceptedSuggestion { get; private set; }
        public void OnAutoSearch(CriteriaOperator criteria) { AutoSearchCriteria = criteria; }
        public void OnAutoSearchReset() { AutoSearchCriteria = null; }
        public void OnAutoSuggestComplete(string text, ICollection suggestions) { Suggestions = suggestions; }
        public void OnAcceptSuggestion(object value) { AcceptedSuggestion = value; }
        public void OnRejectSuggestion(object value) { AcceptedSuggestion = null; Suggestions = null; }

        IEnumerable<IDataColumnInfo> IAutoSearchClient.Columns { get { return new IDataColumnInfo[0]; } }
        object IAutoSearchClient.ClientMode { get { return null; } }
    }
}
