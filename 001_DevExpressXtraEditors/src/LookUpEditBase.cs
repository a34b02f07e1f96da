/*
 * Gives lookup editors their shared behaviour: auto-search and auto-suggest driven by typed or
 * programmatic text, a check of the edit value's type against the value member, and cascading
 * filtering that follows another lookup editor's value. Text is wrapped in a KeyPressHelper and
 * passed to ProcessAutoSearchText or ProcessAutoSuggestText, which raise events on the Properties
 * repository item. Auto-suggest may return a task; its completion is posted back to the captured
 * synchronization context and applied only if its cancellation source is still the current one.
 * While those events run, the lockPopupClosingWhileSearching counter holds back popup
 * synchronization. Cascading subscribes to the owner editor's events and pushes the owner's
 * cascading value into Properties, deferring that work until load if the control is still loading.
 */
#pragma warning disable 1591

namespace DevExpress.XtraEditors {
    using System;
    using System.Windows.Forms;
    using System.Collections;
    using System.ComponentModel;
    using DevExpress.Data;
    using DevExpress.Data.Helpers;
    using DevExpress.Accessibility;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraEditors.Popup;
    using DevExpress.XtraEditors.Registrator;
    using DevExpress.XtraEditors.ButtonPanel;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.TextEditController;
    using DevExpress.Utils.Drawing;
    using System.Threading;
    using System.Threading.Tasks;
    using DevExpress.Utils;

    public abstract class LookUpEditBase : PopupBaseAutoSearchEdit {
        [Obsolete("The LookUp editor no longer checks type compatibility of EditValue and ValueMember. Note that operations with incompatible data types can lead to severe issues.")]
        public static DefaultBoolean
            SuppressInvalidLookUpEditValueTypeWarning = DefaultBoolean.Default;
        /// <summary>
        /// Process-wide switch read by AllowEditValueChangingCancellationDueToInvalidValueType:
        /// only True lets a value that fails the value-member type check be cancelled, while
        /// Default and False leave the change in place.
        /// </summary>
        public static DefaultBoolean
            CancelInvalidLookUpEditValue = DefaultBoolean.Default;
        /// <summary>
        /// Cancellation source of the latest auto-suggest request. It is replaced on each
        /// ProcessAutoSuggestText and cancelled by CancelAutoSuggest, and a finishing request
        /// compares its own source against this field to tell whether it is still current.
        /// </summary>
        CancellationTokenSource AutoSuggestCancellation;
        /// <summary>
        /// Nesting depth of running search event handlers; while above zero,
        /// OnPropertiesChanged_SyncPopup skips the base popup synchronization.
        /// </summary>
        int lockPopupClosingWhileSearching;
        protected LookUpEditBase() {
        }
        protected abstract bool CheckInputNewValue(bool partial);
        public abstract object GetSelectedDataRow();
        protected bool IsAutoSuggestMode { get { return Properties.IsAutoSuggestMode; } }
        protected bool IsAutoSearchMode { get { return Properties.IsAutoSearchMode; } }
        protected bool IsAutoSuggestInProgress { get { return Properties.IsAutoSuggestInProgress; } }
        protected bool CanStartAutoSuggest { get { return Properties.CanStartAutoSuggest(); } }
        protected bool CanStartAutoSearch { get { return Properties.CanStartAutoSearch(); } }
        /// <summary>
        /// When the popup is closed, opening it by key first tries auto-search, then auto-suggest;
        /// the ordinary popup opens only if neither mode is on, neither can start, or the start
        /// returns false.
        /// </summary>
        protected override void ActionShowPopup(Keys keyData) {
            if(!IsPopupOpen && IsAutoSearchMode && CanStartAutoSearch && StartAutoSearch()) return;
            if(!IsPopupOpen && IsAutoSuggestMode && CanStartAutoSuggest && StartAutoSuggest()) return;
            base.ActionShowPopup(keyData);
        }
        /// <summary>
        /// Same order as the key overload, for a click on an editor button.
        /// </summary>
        protected override void ActionShowPopup(EditorButtonObjectInfoArgs buttonInfo) {
            if(!IsPopupOpen && IsAutoSearchMode && CanStartAutoSearch && StartAutoSearch()) return;
            if(!IsPopupOpen && IsAutoSuggestMode && CanStartAutoSuggest && StartAutoSuggest()) return;
            base.ActionShowPopup(buttonInfo);
        }
        /// <summary>
        /// In either search mode the current value is reported as a rejected suggestion and
        /// highlighting is cleared; the base method is never called.
        /// </summary>
        protected override void OnMaskBoxTextResetToNullValuePromptOrNullText() {
            if(IsAutoSearchMode || IsAutoSuggestMode) {
                Properties.OnRejectSuggestion(EditValue);
                ResetSearchHighlightInPopup();
            }
        }
        /// <summary>
        /// The maxLength argument is ignored, and the strategy is always asked with -1.
        /// </summary>
        protected virtual KeyPressHelper GetInnerEditKeyPressHelper(int maxLength) {
            return WorkingStrategy.GetInnerEditKeyPressHelper(-1);
        }
        /// <summary>
        /// Uses the live inner-editor text when a mask box exists and the null prompt isn't
        /// showing; otherwise it builds a helper from the stored AutoSearchText. The isAutoSuggest
        /// flag isn't read here.
        /// </summary>
        protected virtual KeyPressHelper GetAutoSearchKeyPressHelper(bool isAutoSuggest) {
            if(IsMaskBoxAvailable && !IsShowNullValuePrompt()) return GetInnerEditKeyPressHelper(Properties.MaxLength);
            return new KeyPressHelper(AutoSearchText, Properties.MaxLength);
        }
        protected override bool AllowValidateOnEnterKey {
            // Enter also validates while a suggestion query is still pending.
            get { return base.AllowValidateOnEnterKey || IsAutoSuggestInProgress; }
        }
        protected override void DoValidateOnEnterKey() {
            // Enter during a running query, with inner-editor text that differs from EditValue,
            // marks the editor modified and resolves the typed text through
            // OnAutoSuggestCancelled. That cancels the query and tries FindAutoSuggestValue, and
            // the base validation is skipped.
            if(IsAutoSuggestInProgress && IsEditorActive && IsMaskBoxAvailable && WorkingStrategy.InnerEditorGetEditValue() != EditValue) {
                KeyPressHelper helper = GetInnerEditKeyPressHelper(Properties.MaxLength);
                if(!IsModified) IsModified = true;
                OnAutoSuggestCancelled(helper, null);
                if(IsPopupOpen) ClosePopup();
                return;
            }
            base.DoValidateOnEnterKey();
        }
        protected override void OnEditorLeave(EventArgs e) {
            // In auto-suggest mode the inner-editor text is captured before base.OnEditorLeave
            // runs, then any pending query is cancelled; because args is null, the value lookup
            // runs only if a query was still in progress.
            if(!IsPopupOpen && IsAutoSuggestMode && !IsEditorActive) {
                KeyPressHelper helper = IsMaskBoxAvailable ? GetInnerEditKeyPressHelper(Properties.MaxLength) : null;
                base.OnEditorLeave(e);
                OnAutoSuggestCancelled(helper, null);
                return;
            }
            // In auto-search mode the search filter is reset after leaving, but only if the
            // captured text would still qualify for a search.
            if(!IsPopupOpen && IsAutoSearchMode && !IsEditorActive) {
                KeyPressHelper helper = IsMaskBoxAvailable ? GetInnerEditKeyPressHelper(Properties.MaxLength) : null;
                base.OnEditorLeave(e);
                if(helper != null && Properties.CanStartAutoSearch(EditValue, helper.Text))
                    Properties.OnAutoSearchReset();
                return;
            }
            base.OnEditorLeave(e);
        }
        protected internal override bool ProcessRemoveWord() {
            // Returns false with no search when there is no mask box or the strategy removed
            // nothing; otherwise the active mode reruns on the remaining text.
            if(!IsMaskBoxAvailable || !WorkingStrategy.ProcessRemoveWord()) return false;
            KeyPressHelper helper = GetInnerEditKeyPressHelper(-1);
            if(IsAutoSuggestMode) ProcessAutoSuggestText(helper);
            if(IsAutoSearchMode) ProcessAutoSearchText(helper);
            return true;
        }
        protected virtual bool ProcessAutoSuggestText(KeyPressHelper helper) {
            // Cancels the previous request first, so at most one cancellation source is current.
            CancelAutoSuggest();
            var cts = new CancellationTokenSource();
            Task<ICollection> task = null;
            var args = new LookUpEditAutoSuggestEventArgs(helper.SearchText, helper.Text, cts.Token);
            // Runs on the UI thread via Post; the order helper, args, cts must match the array
            // built in postCompletion.
            SendOrPostCallback onAutoSuggestCompleteCallBack = obj => {
                object[] stateObj = (object[])obj;
                OnAutoSuggestComplete((KeyPressHelper)stateObj[0], (LookUpEditAutoSuggestEventArgs)stateObj[1], (CancellationTokenSource)stateObj[2]);
            };
            try {
                lockPopupClosingWhileSearching++;
                task = Properties.RaiseAutoSuggest(args);
                // The editor text is prepared only when the handler didn't cancel the suggestion.
                if(!args.IsAutoSuggestCancelled) helper.PrepareAutoSearchOrAutoSuggest();
                // A handler may return a cold task; it is started here, and tasks that are already
                // running are left alone.
                if(task != null && task.Status == TaskStatus.Created) task.Start();
            } catch {
                cts.Dispose();
                return false;
            } finally {
                lockPopupClosingWhileSearching--;
            }
            // The request is flagged in progress only while the returned task is still unfinished.
            Properties.IsAutoSuggestInProgress = task != null && !task.IsCompleted;
            // Stored before either completion path, so OnAutoSuggestComplete's identity check
            // accepts this request.
            AutoSuggestCancellation = cts;
            UpdateSearchText(args, helper, false);
            // Synchronous completion: a cancelled result goes to OnAutoSuggestCancelled with
            // non-null args, which forces the value lookup; otherwise the result is applied at
            // once.
            if(task == null || task.IsCompleted) {
                if(args.IsAutoSuggestCancelled) OnAutoSuggestCancelled(helper, args);
                else OnAutoSuggestComplete(helper, args, cts);
            } else {
                // Captured on the calling thread so the result is applied there, not on the
                // thread-pool continuation.
                SynchronizationContext syncContext = SyncHelper.CaptureSynchronizationContextOrFail();
                // With a positive animation delay and a task that wasn't cancelled, the
                // continuation blocks for the delay before posting. A cancelled token ends the
                // delay early, but the unconditional ContinueWith still posts, and
                // OnAutoSuggestComplete then drops the stale result.
                task.ContinueWith(t => {
                    Action postCompletion = () => {
                        syncContext.Post(onAutoSuggestCompleteCallBack, new object[] { helper, args, cts });
                    };
                    TimeSpan animationDelay = args.GetAnimationDelay();
                    if(animationDelay > TimeSpan.Zero && !t.IsCanceled)
                        Task.Delay(animationDelay, args.CancellationToken)
                            .ContinueWith(_ => { postCompletion(); }).Wait();
                    else postCompletion();
                });
            }
            // True whenever the handler returned a task, even one that completed or was cancelled
            // synchronously.
            return task != null;
        }
        protected virtual bool ProcessAutoSearchText(KeyPressHelper helper) {
            // Synchronous counterpart: a false RaiseAutoSearch result returns false, and the
            // finally block still decrements the counter. After that come applying criteria and
            // showing the popup, then text and highlight, then the completion event.
            CancelAutoSuggest(); LookUpEditAutoSearchEventArgs args = new LookUpEditAutoSearchEventArgs(Properties, helper.SearchText, helper.Text);
            try {
                lockPopupClosingWhileSearching++;
                if(!Properties.RaiseAutoSearch(args)) return false;
                helper.PrepareAutoSearchOrAutoSuggest();
            } finally {
                lockPopupClosingWhileSearching--;
            }
            OnAutoSearchComplete(args);
            UpdateSearchText(args, helper, true);
            Properties.RaiseAutoSearchComplete(args);
            return true;
        }
        protected override void OnPropertiesChanged_SyncPopup() {
            // Popup sync is held back while a search handler may be changing properties.
            if(lockPopupClosingWhileSearching == 0) base.OnPropertiesChanged_SyncPopup();
        }
        protected bool StartAutoSuggest() { return ProcessAutoSuggestText(GetAutoSearchKeyPressHelper(true)); }
        protected bool StartAutoSearch() {
            KeyPressHelper helper = GetAutoSearchKeyPressHelper(false);
            // The search runs only if Properties allows it for the current value and text.
            return Properties.CanStartAutoSearch(EditValue, helper.Text) && ProcessAutoSearchText(helper);
        }
        /// <summary>
        /// Turns programmatic text into a helper; null becomes empty. For "abc", selectAll gives
        /// selection start 0 and length 3, and otherwise the caret sits at 3 with length 0.
        /// </summary>
        protected KeyPressHelper PrepareAutoSearchOrAutoSuggest(string text, bool selectAll) {
            text = text ?? string.Empty;
            Action<string> prepareEditorAutoSearchOrAutoSuggest = PrepareEditorAutoSearchOrAutoSuggest;
            KeyPressHelper result = null;
            if(selectAll) result = new KeyPressHelper(text, 0, text.Length, Properties.MaxLength);
            else result = new KeyPressHelper(text, text.Length, 0, Properties.MaxLength);
            // Attached so helper.PrepareAutoSearchOrAutoSuggest pushes this text into the editor.
            result.PrepareAutoSearchOrAutoSuggestAction = prepareEditorAutoSearchOrAutoSuggest;
            return result;
        }
        /// <summary>
        /// Focuses the inner editor and writes the text into both AutoSearchText and the editor; if
        /// the null prompt was showing, its appearance is reset so the text is painted normally.
        /// </summary>
        void PrepareEditorAutoSearchOrAutoSuggest(string text) {
            WorkingStrategy.FocusInnerEditor();
            AutoSearchText = text;
            WorkingStrategy.SetEditorText(EditValue, text, Properties.IsUseDisplayFormat);
            if(ViewInfo != null && IsShowNullValuePrompt()) {
                ViewInfo.ResetNullValuePromptAppearance();
                WorkingStrategy.OnAppearancePaintChanged();
            }
        }
        public bool StartAutoSuggest(string text, bool selectAll = false) {
            // False outside auto-suggest mode, without touching the editor.
            if(!IsAutoSuggestMode) return false;
            return ProcessAutoSuggestText(PrepareAutoSearchOrAutoSuggest(text, selectAll));
        }
        public bool ResetAutoSuggest() {
            // Cancels any query, clears the search text, reports the current value as rejected,
            // and clears suggestions and highlighting.
            if(!IsAutoSuggestMode) return false;
            CancelAutoSuggest(); AutoSearchText = string.Empty;
            if(Properties != null) Properties.OnRejectSuggestion(EditValue);
            OnClearSuggestions();
            ResetSearchHighlightInPopup();
            return true;
        }
        public bool StartAutoSearch(string text, bool selectAll = false) {
            // False when not in auto-search mode or when Properties refuses a search for this
            // text.
            if(!IsAutoSearchMode || !Properties.CanStartAutoSearch(EditValue, text)) return false;
            return ProcessAutoSearchText(PrepareAutoSearchOrAutoSuggest(text, selectAll));
        }
        public bool ResetAutoSearch() {
            // Cancels any pending query, clears the search text and resets the search filter.
            if(!IsAutoSearchMode) return false;
            CancelAutoSuggest(); AutoSearchText = string.Empty;
            if(Properties != null) Properties.OnAutoSearchReset();
            ResetSearchHighlightInPopup();
            return true;
        }
        protected void StopAutoSuggest(bool? acceptSuggestion, object value) {
            // A null acceptSuggestion cancels and clears the progress flag without reporting
            // acceptance or rejection.
            CancelAutoSuggest(); AcceptOrRejectAutoSuggest(acceptSuggestion, value); ResetSearchHighlightInPopup();
            Properties.IsAutoSuggestInProgress = false;
        }
        void AcceptOrRejectAutoSuggest(bool? acceptSuggestion, object value) {
            if(acceptSuggestion == null) return;
            if(acceptSuggestion.Value) Properties.OnAcceptSuggestion(value);
            else Properties.OnRejectSuggestion(value);
        }
        /// <summary>
        /// Does nothing to the token when no request exists; the field is then passed to
        /// DisposeHelper.
        /// </summary>
        void CancelAutoSuggest() {
            if(AutoSuggestCancellation != null) AutoSuggestCancellation.Cancel();
            DisposeHelper.Dispose(ref AutoSuggestCancellation);
        }
        void OnAutoSuggestCancelled(KeyPressHelper helper, LookUpEditAutoSuggestEventArgs args) {
            // Non-null args means the handler cancelled explicitly, which forces the value lookup
            // even when no query is flagged in progress.
            CancelAutoSuggest();
            OnAutoSuggestCancelled(helper, args != null);
        }
        void OnAutoSuggestCancelled(KeyPressHelper helper, bool skipProgressCheck) {
            // The lookup is skipped while disposing, but highlighting is reset and the progress
            // flag is cleared in every case.
            if(helper != null && (skipProgressCheck || Properties.IsAutoSuggestInProgress)) {
                if(!IsDisposing) FindAutoSuggestValue(helper);
            }
            ResetSearchHighlightInPopup();
            Properties.IsAutoSuggestInProgress = false;
        }
        void OnAutoSuggestComplete(KeyPressHelper helper, LookUpEditAutoSuggestEventArgs args, CancellationTokenSource cancellation) {
            // A result whose source is no longer current is dropped. If that source was cancelled
            // and the field now holds no newer source, it is treated as a cancellation, and the
            // lookup then depends on the in-progress flag.
            if(cancellation != AutoSuggestCancellation) {
                if(cancellation != null && cancellation.IsCancellationRequested && AutoSuggestCancellation == null)
                    OnAutoSuggestCancelled(helper, false);
                return;
            }
            CancelAutoSuggest();
            if(!args.IsAutoSuggestCancelled) {
                OnAutoSuggestComplete(args);
                bool autoSuggestValueFound = false;
                // EditValue is reported as accepted only when a matching value was found.
                if(autoSuggestValueFound = FindAutoSuggestValue(helper))
                    Properties.OnAcceptSuggestion(EditValue);
                UpdateSearchText(args, autoSuggestValueFound);
                Properties.RaiseAutoSuggestComplete(args);
            }
            Properties.IsAutoSuggestInProgress = false;
        }
        protected virtual void OnAutoSuggestComplete(LookUpEditAutoSuggestEventArgs args) {
            // A missing suggestions task counts as an empty list, and the popup shows only for an
            // active editor with at least one suggestion.
            ICollection suggestions = args.QuerySuggestions?.Result ?? EmptyArray<object>.Instance;
            // Layout updates are batched between these paired calls.
            IncVisualLayoutUpdate();
            Properties.OnAutoSuggestComplete(args.Text, suggestions);
            if(IsEditorActive && suggestions.Count > 0) ShowAutoSuggestPopup(args);
            DecVisualLayoutUpdate();
        }
        protected virtual void OnAutoSearchComplete(LookUpEditAutoSearchEventArgs args) {
            IncVisualLayoutUpdate();
            // Criteria are applied only when the search wasn't cancelled, but the popup can still
            // open.
            if(!args.IsAutoSearchCancelled) Properties.OnAutoSearch(args.GetAutoSearchCriteria());
            if(IsEditorActive && Properties.CanStartAutoSearch()) ShowAutoSearchPopup(args);
            DecVisualLayoutUpdate();
        }
        protected virtual void ShowAutoSuggestPopup(LookUpEditAutoSuggestEventArgs args) { ShowPopup(); }
        protected virtual void ShowAutoSearchPopup(LookUpEditAutoSearchEventArgs args) { ShowPopup(); }
        /// <summary>
        /// The base finds nothing, so auto-suggest accepts no value unless a derived editor
        /// overrides this.
        /// </summary>
        protected virtual bool FindAutoSuggestValue(KeyPressHelper helper) { return false; }
        protected virtual void UpdateSearchHighlightInPopup(LookUpEditSearchHighlightEventArgs args) { }
        protected virtual void ResetSearchHighlightInPopup() { }
        protected internal virtual void OnClearSuggestions() { }
        /// <summary>
        /// Auto-search passes updateHighlight true and auto-suggest passes false, so only
        /// auto-search highlights at this stage.
        /// </summary>
        void UpdateSearchText(LookUpEditSearchHighlightEventArgs args, KeyPressHelper helper, bool updateHighlight, bool? keepSelection = null) {
            AutoSearchText = args.Text;
            if(IsMaskBoxAvailable) UpdateSearchTextOnAutoSuggest(args, helper, keepSelection);
            if(updateHighlight && IsPopupOpen) UpdateSearchHighlightInPopup(args);
        }
        /// <summary>
        /// Used after suggestions arrive, so the highlight is always refreshed when the popup is
        /// open.
        /// </summary>
        void UpdateSearchText(LookUpEditSearchHighlightEventArgs args, bool autoSuggestValueFound) {
            AutoSearchText = args.Text;
            if(IsMaskBoxAvailable) UpdateSearchTextOnAutoSuggest(args, autoSuggestValueFound);
            if(IsPopupOpen) UpdateSearchHighlightInPopup(args);
        }
        /// <summary>
        /// SuppressSelectAll is forced on while the text is written and restored in finally. A null
        /// keepSelection passes true to SetEditValue and reapplies the helper's selection; false
        /// only reapplies it; true keeps the editor's own selection.
        /// </summary>
        protected virtual void UpdateSearchTextOnAutoSuggest(LookUpEditSearchHighlightEventArgs args, KeyPressHelper helper, bool? keepSelection) {
            bool suppressSelectAll = SuppressSelectAll;
            SuppressSelectAll = true;
            try {
                WorkingStrategy.SetEditValue(EditValue, args.EditorText, keepSelection == null);
                if(keepSelection != true) WorkingStrategy.InnerEditorSelect(helper.SelectionStart, helper.SelectionLength);
            } finally { SuppressSelectAll = suppressSelectAll; }
        }
        /// <summary>
        /// The caret is restored only when a value was found and writing the text moved the
        /// selection start.
        /// </summary>
        protected virtual void UpdateSearchTextOnAutoSuggest(LookUpEditSearchHighlightEventArgs args, bool autoSuggestValueFound) {
            bool suppressSelectAll = SuppressSelectAll;
            SuppressSelectAll = true;
            try {
                int selectionStart = WorkingStrategy.InnerEditorSelectionStart;
                int selectionLength = WorkingStrategy.InnerEditorSelectionLength;
                WorkingStrategy.SetEditValue(EditValue, args.EditorText, false);
                if(autoSuggestValueFound && selectionStart != WorkingStrategy.InnerEditorSelectionStart)
                    WorkingStrategy.InnerEditorSelect(selectionStart, selectionLength);
            } finally { SuppressSelectAll = suppressSelectAll; }
        }
        protected override void Dispose(bool disposing) {
            // Clearing the flag and cancelling the request makes a late-posted result be dropped;
            // detaching from the owner removes the delegates the owner's events hold to this
            // editor.
            if(Properties != null) Properties.IsAutoSuggestInProgress = false;
            CancelAutoSuggest();
            UnsubscribeCascadingOwner();
            cascadingOwner = null;
            base.Dispose(disposing);
        }
        [
        DXCategory("Properties"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Description("Gets an object containing properties and methods specific to a lookup editor.")
        ]
        new public DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase Properties {
            // Null when the base repository item isn't a lookup item.
            get { return base.Properties as DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase; }
        }
        protected internal virtual bool DefaultUseCtrlScroll { get { return false; } }
        /// <summary>
        /// UseCtrlScroll is set after base initialization, so this class's default wins.
        /// </summary>
        protected override void InitializeDefaultProperties() {
            base.InitializeDefaultProperties();
            Properties.UseCtrlScroll = DefaultUseCtrlScroll;
        }
        protected override void FindUpdateEditValueAutoSearchText() {
            // The counter tells EnsureLookupEditValueType to skip type checks while the base
            // resolves text into a value.
            isFindUpdateAutoSearchText++;
            try {
                base.FindUpdateEditValueAutoSearchText();
            } finally {
                isFindUpdateAutoSearchText--;
            }
        }
        int isFindUpdateAutoSearchText;
        protected void EnsureLookupEditValueType(ChangingEventArgs e) {
            // Null values are never checked, and neither are values set while auto-search text is
            // being resolved.
            if(!Properties.IsNullValue(e.NewValue) && isFindUpdateAutoSearchText == 0)
                EnsureLookupEditValueType(e, GetValueMemberType());
        }
        protected virtual Type GetValueMemberType() { return null; }
        /// <summary>
        /// A null member type skips the check. The multi-select hook can accept first; on a
        /// mismatch the check throws if configured, otherwise it mutes the warning unless that
        /// property was set explicitly, and cancels only when allowed.
        /// </summary>
        protected void EnsureLookupEditValueType(ChangingEventArgs e, Type valueMemberType) {
            if(valueMemberType == null) return;
            Type editValueType = e.NewValue.GetType();
            if(EnsureMultiSelectLookupEditValueType(valueMemberType, editValueType)) return;
            if(!EnsureLookupEditValueType(valueMemberType, editValueType)) {
                if(Properties.ThrowExceptionOnInvalidLookUpEditValueType)
                    throw new InvalidLookUpEditValueTypeException(editValueType, valueMemberType);
                if(!Properties.ShouldSerializeThrowExceptionOnInvalidLookUpEditValueType())
                    InvalidLookUpEditValueTypeWarning.Mute(editValueType, valueMemberType, ref wasInvalidLookUpEditValueTypeWarningThrown);
                if(!AllowEditValueChangingCancellationDueToInvalidValueType()) return;
                e.Cancel = true;
                OnEditValueCancelledDueToInvalidValueType();
            }
        }
        bool wasInvalidLookUpEditValueTypeWarningThrown;
        protected virtual bool AllowEditValueChangingCancellationDueToInvalidValueType() {
            return CancelInvalidLookUpEditValue == DefaultBoolean.True;
        }

        protected virtual void OnEditValueCancelledDueToInvalidValueType() {
        }
        protected virtual bool EnsureMultiSelectLookupEditValueType(Type valueMemberType, Type editValueType) {
            return false;
        }
        /// <summary>
        /// With an int value member, an int value passes, and a long fails. An enum member with an
        /// int underlying type accepts an int, but an int member rejects an enum value, since int
        /// is not assignable from the enum. An object member accepts anything.
        /// </summary>
        protected internal static bool EnsureLookupEditValueType(Type valueMemberType, Type editValueType) {
            if(valueMemberType == editValueType || valueMemberType.IsAssignableFrom(editValueType)) return true;
            if(valueMemberType.IsEnum && Enum.GetUnderlyingType(valueMemberType) == editValueType) 
                return true;
            return false;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override object MaskBoxGetEditValue(EventArgs e) {
            // Text commands with string text go through GetEditValueFromTextCommand; everything
            // else goes through the mask.
            object textValue = WorkingStrategy.InnerEditorGetEditValue();
            if(IsTextCommand(e) && textValue is string)
                return GetEditValueFromTextCommand(textValue);
            return QueryMaskEditValue(textValue);
        }
        protected virtual object MaskBoxGetEditValueFromTextCommand(string editText) {
            return EditValue;
        }
        internal object GetEditValueFromTextCommand(object textValue) {
            // When search text may become the value, the text itself is used after the null-string
            // check; otherwise the default keeps the current EditValue.
            if(Properties.AcceptSearchTextAsEditValue())
                return CheckIfNullString(textValue.ToString());
            return MaskBoxGetEditValueFromTextCommand((string)textValue);
        }
        [Description("Occurs when a new value entered into the edit box is validated."), DXCategory("Events")]
        public event ProcessNewValueEventHandler ProcessNewValue {
            add { Properties.ProcessNewValue += value; }
            remove { Properties.ProcessNewValue -= value; }
        }
        protected override void OnEnter(EventArgs e) {
            base.OnEnter(e);
            // Each time focus enters, the remembered last processed new value is cleared.
            Properties.lastProcessedNewValue = null;
        }
        public override sealed void Refresh() {
            Refresh(true);
        }
        /// <summary>
        /// resetCache isn't read here; the display text is marked for recomputation before the base
        /// refresh.
        /// </summary>
        protected internal virtual void Refresh(bool resetCache) {
            if(ViewInfo != null) ViewInfo.RefreshDisplayText = true;
            base.Refresh();
        }
        protected internal override void RaisePopupAllowClick(PopupAllowClickEventArgs e) {
            // While a new value is being processed, popup clicks are allowed without consulting
            // the base.
            if(Properties.InProcessNewValue) {
                e.Allow = true;
                return;
            }
            base.RaisePopupAllowClick(e);
        }
        LookUpEditBase cascadingOwner;
        [
        Category("Cascading"),
        Description("Gets or sets the lookup editor whose value determines the filter criteria applied to the popup data source of the current lookup editor."),
        DefaultValue(null)
        ]
        public LookUpEditBase CascadingOwner {
            get { return cascadingOwner; }
            set {
                // Assigning the same owner or one that would form a cycle is silently ignored.
                // Otherwise the old owner is detached, the new one attached, the cascading members
                // refreshed from the new owner's data source (null when cleared), and the filter
                // updated.
                if(CascadingOwner == value || DetectCascadingCircularReferences(value))
                    return;
                UnsubscribeCascadingOwner();
                cascadingOwner = value;
                SubscribeCascadingOwner();
                CheckCascadingMembers(value);
                OnCascadingOwnerChanged();
            }
        }
        /// <summary>
        /// Walks up the owner chain from the candidate. If A's owner is B, then setting
        /// B.CascadingOwner = A visits A, then B, which is this, so it returns true; assigning the
        /// editor to itself is caught on the first step.
        /// </summary>
        bool DetectCascadingCircularReferences(LookUpEditBase value) {
            for(LookUpEditBase editor = value; editor != null; editor = editor.CascadingOwner)
                if(editor == this) return true;
            return false;
        }
        protected event EventHandler CascadingMemberChanged {
            add { Properties.CascadingMemberChanged += value; }
            remove { Properties.CascadingMemberChanged -= value; }
        }
        protected internal bool IsCascadingLookup {
            // Cascading is active only with an owner, non-empty lookup sources on both editors,
            // and key members configured here.
            get { return cascadingOwner != null && !cascadingOwner.Properties.LookUpSourceEmpty && !Properties.LookUpSourceEmpty && Properties.HasCascadingKeyMembers; }
        }
        /// <summary>
        /// Refreshes the filter from the owner's current value before the popup shows, or clears it
        /// when cascading is inactive.
        /// </summary>
        protected internal void CheckCanShowPopupOnCascading() {
            if(IsCascadingLookup) {
                Properties.UpdateCascading(GetCascadingValue(CascadingOwner));
                Properties.EnsureCascadingOnShowPopup();
            } else Properties.ResetCascasing();
        }
        protected void CheckCascadingMembers(LookUpEditBase owner) {
            Properties.UpdateCascadingMembers(owner != null ? owner.Properties.DataSource : null);
        }
        protected object GetCascadingValue(LookUpEditBase editor) {
            return editor.Properties.GetCascadingValue(editor.EditValue);
        }
        int queuedCascadingUpdate;
        protected internal override void OnLoaded() {
            base.OnLoaded();
            // Any number of owner changes during loading collapse into one update.
            if(queuedCascadingUpdate > 0) {
                queuedCascadingUpdate = 0;
                UpdateCascading();
            }
        }
        protected override void UpdateEditValueOnClose(PopupCloseMode closeMode, bool acceptValue, object newValue, object oldValue) {
            // An accepted close skips the base update only when the value is unchanged, the text
            // style is standard, and the close mode is Immediate.
            if(acceptValue && !NeedUpdateDisplayText(closeMode, newValue))
                return;
            base.UpdateEditValueOnClose(closeMode, acceptValue, newValue, oldValue);
        }
        protected virtual bool NeedUpdateDisplayText(PopupCloseMode closeMode, object newValue) {
            if(!CompareEditValue(newValue, EditValue, true)) return true;
            if(!Properties.IsStandardTextEditStyle()) return true;
            return NeedUpdateDisplayText(closeMode);
        }
        protected virtual bool NeedUpdateDisplayText(PopupCloseMode closeMode) {
            return closeMode != PopupCloseMode.Immediate;
        }
        protected virtual void OnCascadingOwnerChanged() {
            if(!IsLoading) UpdateCascading();
            else queuedCascadingUpdate++;
        }
        void UpdateCascading() {
            UpdateCascading(Properties);
        }
        internal void UpdateCascading(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase properties) {
            if(IsCascadingLookup) {
                properties.UpdateCascading(GetCascadingValue(CascadingOwner));
            } else properties.ResetCascasing();
        }
        void SubscribeCascadingOwner() {
            if(CascadingOwner != null) {
                CascadingOwner.EditValueChanged += CascadingOwner_EditValueChanged;
                CascadingOwner.CascadingMemberChanged += CascadingOwner_CascadingMemberChanged;
            }
        }
        void UnsubscribeCascadingOwner() {
            if(CascadingOwner != null) {
                CascadingOwner.EditValueChanged -= CascadingOwner_EditValueChanged;
                CascadingOwner.CascadingMemberChanged -= CascadingOwner_CascadingMemberChanged;
            }
        }
        void CascadingOwner_EditValueChanged(object sender, EventArgs e) {
            if(IsCascadingLookup)
                Properties.UpdateCascading(GetCascadingValue((LookUpEditBase)sender));
        }
        void CascadingOwner_CascadingMemberChanged(object sender, EventArgs e) {
            Properties.UpdateCascadingMembers(sender);
        }
        protected virtual bool CheckScrollEditValueByMouseWheel(DXMouseEventArgs ee) {
            // Positive wheel delta maps to Up and negative to Down, with the Control bit added
            // when Ctrl is held.
            Keys keyData = ee.Delta > 0 ? Keys.Up : Keys.Down;
            if((ModifierKeys & Keys.Control) != 0) keyData |= Keys.Control;
            return CheckScrollEditValue(keyData);
        }
        /// <summary>
        /// The comparisons are exact, so extra modifiers don't scroll. With UseCtrlScroll on,
        /// Ctrl+Down gives +1 and plain Down gives 0; with it off, plain Up gives -1.
        /// </summary>
        protected virtual bool CheckScrollEditValue(Keys keyData) {
            int delta = 0;
            if(Properties.UseCtrlScroll) {
                if(keyData == (Keys.Control | Keys.Up)) delta = -1;
                if(keyData == (Keys.Control | Keys.Down)) delta = 1;
            } else {
                if(keyData == Keys.Up) delta = -1;
                if(keyData == Keys.Down) delta = 1;
            }
            if(delta != 0) ScrollEditValue(delta);
            return delta != 0;
        }
        protected virtual void ScrollEditValue(int delta) {
        }
        protected override BaseAccessible GetAccessibleToNotify() {
            // Returns null without a handle, with accessibility disabled, in standard text style,
            // or when no accessible object exists; otherwise it returns the text part of the popup
            // accessible.
            if(!IsHandleCreated || WindowsFormsSettings.DisableAccessibility == DefaultBoolean.True || 
                Properties.TextEditStyle == TextEditStyles.Standard || !HasAccessible) return null;
            PopupEditAccessible acc = DXAccessible as PopupEditAccessible;
            return acc == null ? null : acc.Text;
        }
        protected virtual EventArgs GetControllerValueChangedEventArgs() {
            LookUpEditBaseController ctrl = EditController as LookUpEditBaseController;
            // Falls back to EventArgs.Empty when there is no matching controller or it supplies no
            // args.
            EventArgs controllerArgs = ctrl == null ? null : ctrl.GetEditControllerValueEventArgs();
            if(controllerArgs == null) controllerArgs = EventArgs.Empty;
            return controllerArgs;
        }
    }
}
