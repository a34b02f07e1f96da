/*
 * Exposes DevExpress editors, buttons, token edits, navigators and grid footer panels to Windows
 * accessibility and UI Automation clients. Each class overrides base hooks for role, name, state,
 * default action and value, reading live values from its editor, repository item or owner on every
 * call. Classes with children report per-type counts in GetChildrenInfo and then create those
 * children in OnChildrenCountChanged; in every class here the two use the same conditions, so the
 * counts match the children added. GetPatternProvider returns the object itself for the
 * ExpandCollapse and RangeValue patterns. Most members check for a missing editor or owner and
 * return a neutral default.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Extensions;
using DevExpress.Utils.Text;
using DevExpress.UIAutomation;
using DevExpress.XtraEditors.Native;

namespace DevExpress.Accessibility {
	/// <summary>
	/// Whether the item is a radio button decides the role and which check states are reported.
	/// </summary>
	public class CheckEditAccessible : BaseEditAccessible {
		public CheckEditAccessible(RepositoryItem check) : base(check) { }
		protected RepositoryItemCheckEdit Item { get { return base.Item as RepositoryItemCheckEdit; } }
		protected CheckEdit Edit { get { return base.Edit as CheckEdit; } }
		protected override AccessibleRole GetRole() {
			return Item.IsRadioButton ? AccessibleRole.RadioButton : AccessibleRole.CheckButton;
		}
		protected override void DoDefaultAction() {
			// This is the same guard as GetDefaultAction, so no action is advertised that would
			// then do nothing.
			if(Edit == null || Item.ReadOnly || !Item.Enabled) return;
			Edit.Toggle();
		}
		protected override string GetDefaultAction() {
			if(Edit == null || Item.ReadOnly || !Item.Enabled) return null;
			// Radio buttons always advertise "check", even when already checked; only a checked
			// check box offers "uncheck".
			if(Edit.Checked && !Item.IsRadioButton)
				return GetString(AccStringId.DefaultActionUnCheck);
			else
				return GetString(AccStringId.DefaultActionCheck);
		}
		protected override string GetName() {
			if(Item == null) return string.Empty;
			// A caption that just repeats the editor type name, compared case-insensitively, gives
			// an empty name instead of that text.
			if(string.Equals(Item.EditorTypeName, Item.Caption, StringComparison.OrdinalIgnoreCase)) 
				return string.Empty;
			return base.RemoveMnemonic(Item.Caption);
		}
		protected override AccessibleStates GetState() {
			AccessibleStates state = base.GetState();
			if(Edit == null) return state;
			// Radio buttons map only Checked. Check boxes also map Indeterminate, and Unchecked
			// adds no flag.
			if(Item.IsRadioButton) {
				if(Edit.Checked)
					state |= AccessibleStates.Checked;
			} else {
				switch(Edit.CheckState) {
					case CheckState.Checked:
						state |= AccessibleStates.Checked;
						break;
					case CheckState.Indeterminate:
						state |= AccessibleStates.Indeterminate;
						break;
				}
			}
			return state;
		}
		/// <summary>
		/// The check state is exposed through GetState only, never as a value string.
		/// </summary>
		public override string Value { get { return null; } }
	}
	public class ToggleSwitchAccessible : BaseEditAccessible {
		public ToggleSwitchAccessible(RepositoryItem check) : base(check) { }
		protected RepositoryItemToggleSwitch Item { get { return base.Item as RepositoryItemToggleSwitch; } }
		protected ToggleSwitch Edit { get { return base.Edit as ToggleSwitch; } }
		protected override AccessibleRole GetRole() {
			return AccessibleRole.CheckButton;
		}
		protected override void DoDefaultAction() {
			if(Edit == null || Item.ReadOnly || !Item.Enabled) return;
			Edit.Toggle();
		}
		protected override string GetDefaultAction() {
			if(Edit == null || Item.ReadOnly || !Item.Enabled) return null;
			if(!Edit.IsOn)
				return GetString(AccStringId.DefaultActionUnCheck);
			else
				return GetString(AccStringId.DefaultActionCheck);
		}
		protected override string GetName() {
			// With text-for-accessibility enabled, the name is what the switch shows: the caption
			// when text is hidden or there is no editor, otherwise OffText or OnText for the
			// current state.
			if (WindowsFormsSettings.GetUseTextForAccessibility()) {
				if (!Item.ShowText || Edit == null) return Item.Caption;
				if (!Edit.IsOn) return Item.OffText;
				return Item.OnText;
			}
			return base.GetName();
		}
		protected override AccessibleStates GetState() {
			AccessibleStates state = base.GetState();
			if(Edit == null) return state;
			// On is reported as Checked; off adds no flag.
			if(Edit.IsOn)
					state |= AccessibleStates.Checked;
			return state;
		}
		public override string Value { get { return null; } }
	}
	public class RatingControlAccessible : BaseEditAccessible {
		public RatingControlAccessible(RepositoryItem item) : base(item) { }
		protected RepositoryItemRatingControl Item { get { return base.Item as RepositoryItemRatingControl; } }
		protected RatingControl Edit { get { return base.Edit as RatingControl; } }
		protected override AccessibleRole GetRole() {
			return AccessibleRole.Text;
		}
		public override string Value {
			// The rating is formatted as a decimal string, or empty when no editor is attached.
			get { return Edit != null ? Edit.Rating.ToString() : string.Empty; }
			set {
				Decimal val;
				// Text that Decimal.TryParse rejects under the current culture is ignored and
				// leaves Rating unchanged.
				if(Edit != null && Decimal.TryParse(value, out val))
					Edit.Rating = val;
			}
		}
	}
	public class ButtonControlAccessible : BaseControlAccessible {
		public ButtonControlAccessible(BaseButton button) : base(button) { }
		protected new BaseButton Control { get { return base.Control as BaseButton; } }
		protected override void DoDefaultAction() {
			if(AllowClick) {
				// Buttons that cannot take selection are clicked through FireClick instead of
				// PerformClick.
				if(Control.CanSelect) Control.PerformClick();
				else Control.FireClick();
			}
		}
		protected override AccessibleRole GetRole() {
			return AccessibleRole.PushButton;
		}
		protected bool AllowClick { get { return Control.Enabled && Control.Visible; } }
		protected override string GetDefaultAction() {
			if(!AllowClick) return null;
			return GetString(AccStringId.DefaultActionClick);
		}
		protected override string GetName() {
			if(Control == null) return null;
			string text = Control.Text;
			// A button with no text falls back to its tooltip for the name.
			if(string.IsNullOrEmpty(text)) text = Control.ToolTip;
			// The text is returned unchanged when hotkey prefixes are off or there is no text.
			if(Control.Appearance.TextOptions.HotkeyPrefix == HKeyPrefix.None || string.IsNullOrEmpty(text)) return text;
			// Every ampersand is removed, doubled ones included: "&Save" becomes "Save" and "A&&B"
			// becomes "AB".
			if(text.IndexOf('&') != -1) return text.Replace("&", "");
			return text;
		}
		protected override string GetAutomationId() {
			// Buttons in a message box form that have a dialog result get its numeric value as
			// automation id, for example DialogResult.OK gives "1".
			if(Control?.Parent is XtraMessageBoxForm && Control.DialogResult != DialogResult.None) return ((int)Control.DialogResult).ToString();
			return base.GetAutomationId();
		}
	}
	public class CalculatorButtonAccessible : ButtonControlAccessible {
		public CalculatorButtonAccessible(BaseButton button) : base(button) { }
		protected override AccessibleStates GetState() {
			AccessibleStates state = base.GetState();
			if(Control != null && Control.ViewInfo != null) {
				ObjectState objectState = Control.ViewInfo.State;
				// A Selected or Pressed view-info state is reported as Focused.
				if(objectState.HasFlag(ObjectState.Selected) || objectState.HasFlag(ObjectState.Pressed))
					state |= AccessibleStates.Focused;
			}
			return state;
		}
	}	
	/// <summary>
	/// When the split arrow is visible, the button reports one Item child, the SplitButton role and
	/// the ExpandCollapse pattern; otherwise it acts as a plain push button.
	/// </summary>
	public class DropDownButtonAccessible : ButtonControlAccessible, IExpandCollapseProvider {
		public DropDownButtonAccessible(DropDownButton button) : base(button) {}
		protected new DropDownButton Control { get { return base.Control as DropDownButton; } }
		protected override ChildrenInfo GetChildrenInfo() {
			if(Control != null && Control.IsSplitButtonVisible)
				return new ChildrenInfo(ChildType.Item, 1);
			return base.GetChildrenInfo();
		}
		protected override void OnChildrenCountChanged() {
			base.OnChildrenCountChanged();
			// The child is added under the same condition that GetChildrenInfo uses to report one
			// Item.
			if(Control != null && Control.IsSplitButtonVisible)
				AddChild(new SplitButtonAccessible(Control));
		}
		protected override AccessibleRole GetRole() {
			if(Control != null && Control.IsSplitButtonVisible)
				return AccessibleRole.SplitButton;
			return base.GetRole();
		}
		protected override object GetPatternProvider(AutomationPattern pattern) {
			// ExpandCollapse is offered only while the split arrow is shown.
			if(pattern == AutomationPattern.ExpandCollapse && Control.IsSplitButtonVisible) return this;
			return base.GetPatternProvider(pattern);
		}
		void IExpandCollapseProvider.Expand() {
			// Expanding an already open drop-down does nothing, so repeated calls do not reopen
			// it.
			if(Control.IsOpened) return;
			Control.ShowDropDown();
		}
		void IExpandCollapseProvider.Collapse() {
			if(Control.IsOpened) Control.HideDropDown();
		}
		ExpandCollapseState IExpandCollapseProvider.ExpandCollapseState {
			get {
				// Without a split arrow there is nothing to expand, so the state is LeafNode.
				if(Control.IsSplitButtonVisible == false) return ExpandCollapseState.LeafNode;
				if(Control.IsOpened == false) return ExpandCollapseState.Collapsed;
				return ExpandCollapseState.Expanded;
			}
		}
		/// <summary>
		/// Child object for the arrow part of a split button, holding the owning DropDownButton
		/// directly.
		/// </summary>
		protected class SplitButtonAccessible : BaseAccessible {
			DropDownButton dropDownButton;
			public SplitButtonAccessible(DropDownButton dropDownButton) {
				this.dropDownButton = dropDownButton;
			}
			public DropDownButton DropDownButton {
				get { return dropDownButton; }
			}
			public override Control GetOwnerControl() {
				return base.GetOwnerControl();
			}
			public override Rectangle ClientBounds {
				get {
					// The bounds are those of the arrow button in the owner's view info, or empty
					// when the owner is missing, hidden or has no split arrow.
					if(DropDownButton == null || DropDownButton.Visible == false || !DropDownButton.IsSplitButtonVisible) return Rectangle.Empty;
					return dropDownButton.ViewInfo.ButtonInfo.ArrowButtonInfo.Bounds;
				}
			}
			protected override AccessibleRole GetRole() {
				return AccessibleRole.PushButton;
			}
			protected override string GetName() {
				return GetString(AccStringId.ShowMenu);
			}
			protected virtual bool AllowClick {
				get {
					// A click needs the owner to be present, visible, enabled and showing the
					// split arrow.
					return (DropDownButton != null && DropDownButton.Visible && DropDownButton.Enabled && DropDownButton.IsSplitButtonVisible);
				}
			}
			protected override string GetDefaultAction() {
				if(!AllowClick) return null;
				// The action text follows the drop-down: "show menu" while closed and "hide menu"
				// while open.
				if(!DropDownButton.IsOpened)
					return GetString(AccStringId.ShowMenu);
				else 
					return GetString(AccStringId.HideMenu);
			}
			protected override void DoDefaultAction() {
				if(!AllowClick) return;
				DropDownButton.OnArrowClick();
			}
			protected override AccessibleStates GetState() {
				AccessibleStates state = base.GetState();
				// Invisible takes precedence; Unavailable is added only for a visible split arrow
				// on a disabled button.
				if(DropDownButton == null || DropDownButton.Visible == false || !DropDownButton.IsSplitButtonVisible) {
					state |= AccessibleStates.Invisible;
				} else if(DropDownButton.Enabled == false)
					state |= AccessibleStates.Unavailable;
				return state;
			}
		}
	}
	public class ProgressBarAccessible : BaseEditAccessible, IRangeValueProvider {
		public ProgressBarAccessible(RepositoryItem item) : base(item) { }
		protected RepositoryItemProgressBar Item { get { return base.Item as RepositoryItemProgressBar; } }
		protected ProgressBarControl Edit { get { return base.Edit as ProgressBarControl; } }
		protected ProgressBarViewInfo ViewInfo { get { return (Edit != null ? Edit.ViewInfo : null) as ProgressBarViewInfo; } }
		public override string Value {
			// The value is a percentage string built from the view info's percent, or null without
			// a view info.
			get { return ViewInfo != null ? string.Format("{0}%", ViewInfo.GetPercents()) : null; }
			set {
				if(Edit == null) return;
				string temp = value;
				// Everything from the first '%' on is dropped, so "40%" and "40" parse the same.
				if(temp.Contains("%")) 
					temp = temp.Substring(0, temp.IndexOf("%"));
				float newVal;
				if(float.TryParse(temp, out newVal)) {
					// The percent maps into the item's range: with Minimum 10 and Maximum 20, "33"
					// gives 10 + round(10 × 0.33) = 13. Text that does not parse leaves Position
					// unchanged.
					int val = Item.Minimum + (int)Math.Round((Item.Maximum - Item.Minimum) * (newVal / 100f));
					Edit.Position = val;
				}
			}
		}
		protected override AccessibleRole GetRole() {
			return AccessibleRole.ProgressBar;
		}
		protected override object GetPatternProvider(AutomationPattern pattern) {
			if(pattern == AutomationPattern.RangeValue) return this;
			return base.GetPatternProvider(pattern);
		}
		#region IRangeValueProvider
		bool IRangeValueProvider.IsReadOnly { get { return true; } }
		double IRangeValueProvider.Minimum { get { return Item.Minimum; } }
		double IRangeValueProvider.Maximum { get { return Item.Maximum; } }
		/// <summary>
		/// Reports 0 when no editor is attached.
		/// </summary>
		double IRangeValueProvider.Value { get { return Edit != null ? Edit.Position : 0; } }
		double IRangeValueProvider.SmallChange { get { return 1; } }
		double IRangeValueProvider.LargeChange { get { return 1; } }
		void IRangeValueProvider.SetValue(double value) {
			if(Edit != null) 
				Edit.Position = (int)Math.Round(value);
		}
		#endregion
	}
	public class MarqueeProgressBarAccessible : BaseEditAccessible {
		public MarqueeProgressBarAccessible(RepositoryItem item) : base(item) {}
		protected RepositoryItemMarqueeProgressBar Item { get { return base.Item as RepositoryItemMarqueeProgressBar; } }
		protected MarqueeProgressBarControl Edit { get { return base.Edit as MarqueeProgressBarControl; } }
		protected override AccessibleRole GetRole() {
			return AccessibleRole.Animation;
		}
		protected override AccessibleStates GetState() {
			// A fixed state that ignores the base state and the editor.
			return AccessibleStates.ReadOnly | AccessibleStates.Focusable;
		}
	}
	public class TokenEditAccessible : BaseEditAccessible {
		/// <summary>
		/// Cached text child, replaced by a new instance each time the children are rebuilt.
		/// </summary>
		TokenEditTextAccessible accText;
		public TokenEditAccessible(RepositoryItem item) : base(item) { }
		protected override ChildrenInfo GetChildrenInfo() {
			ChildrenInfo res = new ChildrenInfo();
			// An Edit child exists only when a mask box is in use (not AdvancedMode); one ListItem
			// is counted per selected token.
			if(HasMaskBox) res[ChildType.Edit] = 1;
			if(Edit != null) res[ChildType.ListItem] = Edit.SelectedItems.Count;
			return res;
		}
		protected override void OnChildrenCountChanged() {
			// Token children come first in selection order and the text child last; each token
			// child keeps only its index.
			if(Edit != null)
				for (int i = 0; i < Edit.SelectedItems.Count; i++)
					AddChild(new TokenEditItemAccessible(Edit, i));
			if(HasMaskBox) {
				accText = CreateTextAccessible();
				AddChild(accText);
			}
		}
		public override string Value { get { return Edit.Return(x => x.EditText, null); }  set { if(Edit != null) Edit.Text = value; }  }
		protected bool HasMaskBox { get { return Edit != null && !Edit.AdvancedMode; } }
		/// <summary>
		/// Forces a child rebuild when the text child has not been created yet but a mask box
		/// exists. It still returns null when there is no mask box.
		/// </summary>
		public TokenEditTextAccessible Text {
			get {
				if(accText == null && HasMaskBox)
					ForceUpdateChildren();
				return accText;
			}
		}
		public new TokenEdit Edit { get { return (TokenEdit)base.Edit; } }
		protected override AccessibleRole GetRole() { return AccessibleRole.Text; }
		protected virtual TokenEditTextAccessible CreateTextAccessible() {
			return new TokenEditTextAccessible(Edit);
		}
	}
	public class TokenEditTextAccessible : BaseAccessible {
		readonly TokenEdit edit;
		public TokenEditTextAccessible(TokenEdit edit) {
			this.edit = edit;
		}
		protected override AccessibleRole GetRole() {
			// Without an editor the object has no role.
			return edit == null ? AccessibleRole.None : AccessibleRole.Text;
		}
		protected override System.Windows.Forms.AccessibleStates GetState() {
			AccessibleStates state = base.GetState();
			if(edit != null && edit.ContainsFocus)
				state |= AccessibleStates.Focused;
			if(IsMaskReadOnly())
				state |= AccessibleStates.ReadOnly;
			return state;
		}
		bool IsMaskReadOnly() {
			var mask = edit?.MaskBox;
			// Read-only when the mask box is missing, read-only or hidden.
			return mask == null || mask.ReadOnly || !mask.Visible;
		}
		public override string Value {
			get { return edit.Return(x => x.EditText, null); }
			set { if(edit != null) edit.Text = value; }
		}
		public override Rectangle ClientBounds {
			get {
				if(edit == null || !edit.Visible)
					return Rectangle.Empty;
				else
					return edit.ViewInfo.ContentRect;
			}
		}
		public override Control GetOwnerControl() {
			return edit;
		}
	}
	/// <summary>
	/// Child for one token, located by its position in the owner's SelectedItems at creation time.
	/// </summary>
	public class TokenEditItemAccessible : BaseAccessible {
		TokenEdit edit;
		int index;
		public TokenEditItemAccessible(TokenEdit edit, int index) {
			this.edit = edit;
			this.index = index;
		}
		protected override AccessibleRole GetRole() {
			return AccessibleRole.ListItem;
		}
		protected override AccessibleStates GetState() {
			AccessibleStates state = AccessibleStates.None;
			// Focusable and Selectable are granted only while the editor is enabled.
			if(edit != null && edit.Enabled == true)
				state |= AccessibleStates.Focusable | AccessibleStates.Selectable;
			// Checked tokens are Selected. The one at the end of CheckedItems is also Focused, so
			// with A and C checked in that order, only C is Focused.
			if(IsTokenItemChecked()) {
				state |= AccessibleStates.Selected;
				if(IsTokenItemCheckedLast()) state |= AccessibleStates.Focused;
			}
			return state;
		}
		protected override string GetName() {
			return GetTokenItem()?.Description;
		}
		public override Control GetOwnerControl() {
			return edit;
		}
		public override object GetOwner() {
			return GetTokenItem();
		}
		public override Rectangle ClientBounds {
			get {
				if(edit == null || !edit.Visible)
					return Rectangle.Empty;
				TokenEditToken token = GetTokenItem();
				if(token == null) return Rectangle.Empty;
				// Bounds come from the token's entry in the view info, or are empty when it has no
				// entry.
				TokenEditTokenInfo info = edit.ViewInfo.Items[token] as TokenEditTokenInfo;
				if(info == null) return Rectangle.Empty;
				return info.Bounds;
			}
		}
		bool IsTokenItemChecked() {
			return edit != null && edit.CheckedItems.Contains(edit.SelectedItems[index]);
		}
		TokenEditToken GetTokenItem() {
			return edit?.SelectedItems[index];
		}
		bool IsTokenItemCheckedLast() {
			if(edit == null || edit.CheckedItems.IsEmpty) return false;
			return edit.CheckedItems[edit.CheckedItems.Count - 1] == GetTokenItem();
		}
		public override void Dispose() {
			// Clearing the editor reference makes later calls fall into the null checks.
			edit = null;
			base.Dispose();
		}
	}
	public class NavigatorAccessible : BaseControlAccessible {
		public NavigatorAccessible(NavigatorBase owner) : base(owner) { }
		public new NavigatorBase Control { get { return base.Control as NavigatorBase; } }
		/// <summary>
		/// The value is the navigator's display text from its view info.
		/// </summary>
		public override string Value { get { return Control.ViewInfo.GetText(); } }
		protected override ChildrenInfo GetChildrenInfo() {
			// Standard and custom buttons are counted together, matching the children added below
			// in the same order.
			return new ChildrenInfo(ChildType.Item, Control.ButtonsCore.ButtonCollection.Count + Control.ButtonsCore.CustomButtons.Count);
		}
		protected override void OnChildrenCountChanged() {
			foreach(NavigatorButtonBase button in Control.ButtonsCore.ButtonCollection)
				AddChild(new NavigatorButtonAccessible(Control, button));
			foreach(NavigatorButtonBase button in Control.ButtonsCore.CustomButtons)
				AddChild(new NavigatorButtonAccessible(Control, button));
		}
		protected override AccessibleRole GetRole() {
			return AccessibleRole.Client;
		}
		protected class NavigatorButtonAccessible : ButtonAccessible {
			NavigatorBase owner;
			NavigatorButtonBase button;
			public NavigatorButtonAccessible(NavigatorBase owner, NavigatorButtonBase button) {
				this.owner = owner;
				this.button = button;
			}
			public override object GetOwner() {
				return button;
			}
			NavigatorBase Owner { get { return owner; } }
			NavigatorButtonBase Button { get { return button; } }
			protected override void DoDefaultAction() {
				// The click goes through ButtonsCore.DoClick, not a direct button call.
				Owner.ButtonsCore.DoClick(button);
			}
			protected override string GetName() {
				return button?.ViewInfoHint;
			}
			protected override string GetDefaultAction() {
				// The default action is offered only when the view info marks the button enabled.
				return button.ViewInfoEnabled ? base.GetDefaultAction() : null;
			}
			protected override AccessibleStates GetState() {
				// A missing button is only Unavailable; otherwise Invisible and Unavailable are
				// added onto Default as they apply.
				if(button == null) return AccessibleStates.Unavailable;
				AccessibleStates state = AccessibleStates.Default;
				if(!button.Visible)
					state |= AccessibleStates.Invisible;
				if(!button.ViewInfoEnabled)
					state |= AccessibleStates.Unavailable;
				return state;
			}
			public override System.Drawing.Rectangle ClientBounds {
				get {
					// Bounds come from the navigator's view info for this button, or are empty
					// when there is none.
					NavigatorButtonViewInfo viewInfo = Owner?.ButtonsCore.ViewInfo.GetButtonViewInfo(button);
					if(viewInfo == null) return Rectangle.Empty;
					return viewInfo.Bounds;
				}
			}
		}
	}
	public class GridFooterPanelAccessibleObject : BaseAccessible {
		public GridFooterPanelAccessibleObject(IAccessibleFooterPanelOwner owner) {
			Owner = owner;
		}
		public IAccessibleFooterPanelOwner Owner { get; private set; }
		public override Rectangle ClientBounds {
			get {
				if (Owner == null) return Rectangle.Empty;
				return Owner.PanelBounds;
			}
		}
		protected override AccessibleStates GetState() {
			AccessibleStates state = base.GetState();
			// Focused is always cleared, whatever the base state reports.
			state &= ~AccessibleStates.Focused;
			return state;
		}
		protected override ChildrenInfo GetChildrenInfo() {
			ChildrenInfo info = base.GetChildrenInfo();
			// Falls back to an empty ChildrenInfo when the base returns none.
			if(info == null) info = new ChildrenInfo();
			int visibleCount = 0;
			for(int i = 0; i < Owner.CellCount; i++) {
				if(Owner.GetCell(i).Visible) visibleCount++;
			}
			// Only visible cells are counted, matching OnChildrenCountChanged: 5 cells with 2
			// hidden give 3 children.
			info["Cells"] = visibleCount;
			return info;
		}
		protected override void OnChildrenCountChanged() {
			base.OnChildrenCountChanged();
			for(int i = 0; i < Owner.CellCount; i++) {
				IAccessibleFooterCell cell = Owner.GetCell(i);
				if(cell.Visible) {
					AddChild(CreateFooterCell(cell));
				}
			}
		}
		/// <summary>
		/// Derived panels can override this to supply their own cell objects.
		/// </summary>
		protected virtual BaseAccessible CreateFooterCell(IAccessibleFooterCell cell) {
			return new FooterCellAccessibleObject(cell);
		}
		protected override string GetName() {
			// A fixed English name that does not go through GetString.
			return "Footer Panel";
		}
		protected override AccessibleRole GetRole() {
			return AccessibleRole.Row;
		}
	}
	public class FooterCellAccessibleObject : BaseAccessible {
		public FooterCellAccessibleObject(IAccessibleFooterCell cell) {
			Cell = cell;
		}
		public IAccessibleFooterCell Cell { get; private set; }
		public override Rectangle ClientBounds {
			get {
				if (Cell == null) return Rectangle.Empty;
				return Cell.Bounds;
			}
		}
		protected override AccessibleRole GetRole() {
			return AccessibleRole.Cell;
		}
		protected override string GetName() {
			return Cell?.Name;
		}
		public override string Value { 
			get{ return this.Cell.Value; }
			// Assignments are ignored; footer cells are exposed as read-only.
			set { }
		}
		protected override AccessibleStates GetState() {
			// A missing cell is Unavailable; otherwise the state is ReadOnly, plus Invisible for
			// hidden cells.
			if(Cell == null) return AccessibleStates.Unavailable;
			AccessibleStates state = AccessibleStates.ReadOnly;
			if(!Cell.Visible) {
				state |= AccessibleStates.Invisible;
			}
			return state;
		}
	}
}
