/*
 * Provides the drop-down of a color editor and helpers for combo box list popups.
 * PopupColorEditForm passes itself to a PopupColorBuilder, adds the builder's embedded control,
 * and takes its content size, key handling and result value from the builder. Its IPopupColorEdit
 * members forward to the owner ColorEdit or to its virtual tab control and list box creators.
 * PopupListFormHelper measures a popup list box: first its height, then its minimum width, reusing
 * the widest measured item when MeasureItem is assigned. The combo box form and list box clear the
 * focused item so each popup opens with nothing focused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.DPI;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Controls;
using DevExpress.XtraTab;
using DevExpress.Skins;

namespace DevExpress.XtraEditors.Popup {
    public class PopupColorEditForm : PopupBaseForm, IPopupColorEdit, ISupportToolTipsForm {
        PopupColorBuilder popupColorEditBuilder;

        public PopupColorEditForm(ColorEdit ownerEdit)
            : base(ownerEdit) {
            // The builder must exist before Initialize adds its embedded control. Because the
            // factory method is virtual and called from the constructor, overrides run before any
            // derived constructor body.
            this.popupColorEditBuilder = CreatePopupColorEditBuilder();
            Initialize();
        }

        /// <summary>
        /// An empty minimum size lets CalcFormSizeCore size the form purely from the builder's
        /// content.
        /// </summary>
        protected override Size MinFormSize { get { return Size.Empty; } }

        protected virtual void Initialize() {
            this.Controls.Add(this.PopupColorBuilder.EmbeddedControl);
        }

        protected virtual ColorEditTabControl CreateTabControl() {
            return new ColorEditTabControl();
        }

        protected virtual ColorListBox CreateColorListBox() {
            return new ColorListBox();
        }

        protected virtual PopupColorBuilder CreatePopupColorEditBuilder() {
            return new PopupColorBuilder(this);
        }
        public override void ShowPopupForm() {
            // The builder is prepared before the base class shows the form, so the content is
            // ready when it appears.
            this.PopupColorBuilder.OnShowPopup();
            base.ShowPopupForm();
        }
        protected override void UpdateDelayedViewInfo() {
            base.UpdateDelayedViewInfo();
            // Under per-monitor DPI awareness, the color lists on the selected page are redrawn
            // after the view info is updated.
            if(DpiAwarenessHelper.Default.IsPerMonitor()) {
                foreach(var w in TabControl.SelectedTabPage.Controls.OfType<InnerColorListControl>()) {
                    if(w != null) w.Refresh();
                }
            }
        }
        public override void HidePopupForm() {
            base.HidePopupForm();
        }

        protected override Size CalcFormSizeCore() {
            return CalcFormSize(this.PopupColorBuilder.CalcContentSize());
        }

        public override bool AllowMouseClick(Control control, System.Drawing.Point mousePosition) {
            if(base.AllowMouseClick(control, mousePosition)) return true;
            return AllowMouseClickInternal(control, mousePosition);
        }

        /// <summary>
        /// While the cells control holds LockFocus, clicks are allowed; FormContainsFocus treats
        /// the same state as focused.
        /// </summary>
        protected virtual bool AllowMouseClickInternal(Control control, System.Drawing.Point mousePosition) {
            return CellsControl.LockFocus;
        }

        public override void ProcessKeyDown(KeyEventArgs e) {
            base.ProcessKeyDown(e);
            // The base handles the key first, and then the builder gets the same event.
            this.PopupColorBuilder.ProcessKeyDown(e);
        }

        protected virtual void OnRaisePopupAllowClick(PopupAllowClickEventArgs e) {
            OwnerEdit.RaisePopupAllowClick(e);
        }

        internal Control SelectedPageControl {
            get {
                // This returns the first control of the selected page, or null when there is no
                // tab control or no selected page.
                if(TabControl != null && TabControl.SelectedTabPage != null) return TabControl.SelectedTabPage.Controls[0];
                return null;
            }
        }

        [DXCategory(CategoryName.Focus)]
        public override bool FormContainsFocus {
            get {
                return base.FormContainsFocus || CellsControl.LockFocus;
            }
        }
        protected override Control EmbeddedControl {
            get { return this.PopupColorBuilder.EmbeddedControl; }
        }
        [System.ComponentModel.Browsable(false)]
        public DevExpress.XtraTab.XtraTabControl TabControl { get { return this.PopupColorBuilder.TabControl; } }
        [DXCategory(CategoryName.Properties)]
        public RepositoryItemColorEdit Properties { get { return base.Properties as RepositoryItemColorEdit; } }
        [DXCategory(CategoryName.Appearance)]
        public override object ResultValue {
            get {
                return this.PopupColorBuilder.ResultValue;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public ColorEdit OwnerEdit { get { return base.OwnerEdit as ColorEdit; } }
        ColorCellsControl CellsControl { get { return this.PopupColorBuilder.CellsControl; } }

        protected internal PopupColorBuilder PopupColorBuilder { get { return popupColorEditBuilder; } }

        /// <summary>
        /// Tooltips show while the popup is inactive, and for any form asked about.
        /// </summary>
        bool ISupportToolTipsForm.ShowToolTipsWhenInactive { get { return true; } }
        bool ISupportToolTipsForm.ShowToolTipsFor(Form form) { return true; }

        #region IPopupColorEdit
        bool IPopupColorEdit.IsPopupOpen {
            get { return OwnerEdit.IsPopupOpen; }
        }

        void IPopupColorEdit.ClosePopup() {
            OwnerEdit.ClosePopup();
        }

        System.Drawing.Color IPopupColorEdit.Color {
            get { return OwnerEdit.Color; }
        }

        object IPopupColorEdit.EditValue {
            get { return OwnerEdit.EditValue; }
        }

        void IPopupColorEdit.OnColorChanged() {
           
        }

        ColorEditTabControlBase IPopupColorEdit.CreateTabControl() {
            return CreateTabControl();
        }

        DevExpress.LookAndFeel.UserLookAndFeel IPopupColorEdit.LookAndFeel { get { return LookAndFeel; } }

        ColorListBox IPopupColorEdit.CreateColorListBox() {
            return CreateColorListBox();
        }
        #endregion
        public class ColorEditTabControl : ColorEditTabControlBase {
            public ColorEditTabControl()
                : base() {
            }
        }
    }

    /// <summary>
    /// Measures popup list boxes. Call CalcFormHeight before the width methods, because it records
    /// maxItemWidth, which they reuse.
    /// </summary>
    public class PopupListFormHelper {
        SimplePopupListBox listBox;
        public const int MinimumComboWidth = 10;
        /// <summary>
        /// This is a static, writable limit shared by every helper; it caps how many items are
        /// measured for the best width.
        /// </summary>
        public static int MaximumBestWidthItemCount = 3000;

        /// <summary>
        /// CalcFormHeight resets this to -1 and raises it only when it measures items one by one;
        /// otherwise it stays -1.
        /// </summary>
        int maxItemWidth = 0;

        public PopupListFormHelper(SimplePopupListBox listBox) {
            this.listBox = listBox;
        }

        public virtual int CalcFormHeight(int itemCount) {
            maxItemWidth = -1;
            var vi = ListBox.ViewInfo;
            int padding = vi.GetContentPadding().Vertical;
            // With fixed item heights no measuring is needed: ItemHeight 20 and 5 items with
            // vertical padding 4 give 20*5+4 = 104.
            if(!ListBox.IsMeasureItemAssigned && !ListBox.IsItemAutoHeight) {
                return ListBox.ItemHeight * itemCount + padding;
            }
            int height = 0;
            // The counter is raised only around the per-item measuring loop and lowered after it.
            vi.popupSizeCalculation++;
            for(int i = 0; i < itemCount; i++) {
                Size size = vi.GetItemSize(i);
                maxItemWidth = Math.Max(maxItemWidth, size.Width);
                height += size.Height;
            }
            height += padding;
            vi.popupSizeCalculation--;
            return height;
        }

        public virtual int CalcMinimumComboWidth(IList items, int dropDownRows) {
            return CalcMinimumComboWidth(items, dropDownRows, MaximumBestWidthItemCount);
        }

        public virtual int CalcMinimumComboWidth(IList items, int dropDownRows, int maximumBestWidthItemCount) {
            // This adapts the item list to the index-based overload by looking up each item by
            // position.
            Func<GraphicsInfo, int, int, int> getItemWidth = (info, I, W) => CalcComboItemWidth(info, items[I], W);
            return CalcMinimumComboWidth(items.Count, dropDownRows, maximumBestWidthItemCount, getItemWidth);
        }

        public virtual int CalcMinimumComboWidth(int rowCount, int dropDownRows, int maximumBestWidthItemCount, Func<GraphicsInfo, int, int, int> calcItemWidth) {
            int result = 0;
            int realViewCount = rowCount;
            // The width from CalcFormHeight is reused only when MeasureItem is assigned and a
            // positive width was recorded.
            if(ListBox.IsMeasureItemAssigned && maxItemWidth > 0) {
                result = maxItemWidth;
            } else {
                GraphicsInfo info = listBox.ViewInfo.GInfo;
                try {
                    // For long lists only the first maximumBestWidthItemCount items are measured,
                    // 3000 by default.
                    if(realViewCount > maximumBestWidthItemCount) realViewCount = maximumBestWidthItemCount;
                    GraphicsCache cacheGraphics = info.AddGraphicsCache((System.Drawing.Graphics)null, ListBox.ScaleDPI);
                    // Font height times 100 becomes each item's width cap in CalcComboItemWidth: a
                    // 13-pixel font caps each item at 1300.
                    int itemHeight = ListBox.Appearance.GetFontHeight(cacheGraphics) * 100;
                    for(int i = 0; i < realViewCount; i++)
                        result = Math.Max(result, calcItemWidth(info, i, itemHeight));
                } finally {
                    // ReleaseGraphics pairs with the AddGraphicsCache call and runs even if
                    // measuring throws.
                    info.ReleaseGraphics();
                }
            }
            // A scroll bar appears when the rows exceed dropDownRows, unless it is a touch overlay
            // drawn over the items. For example, 20 items in 7 rows with width 120 give 120 plus
            // the system scroll bar width.
            if(rowCount > dropDownRows && ScrollBarBase.GetUIMode(ListBox.ScrollInfo.VScroll) != ScrollUIMode.TouchOverlap)
                result += SystemInformation.VerticalScrollBarWidth;
            // Empty or very narrow lists still get at least MinimumComboWidth, which is 10.
            return Math.Max(MinimumComboWidth, result);
        }

        public virtual int CalcComboItemWidth(GraphicsInfo gInfo, object item, int recommendedWidth) {
            int result = ListBox.CalcItemWidth(gInfo, item);
            return Math.Min(result, recommendedWidth);
        }

        public SimplePopupListBox ListBox { get { return listBox; } }
    }
    [ToolboxItem(false)]
    public class ComboBoxPopupListBoxForm : PopupListBoxForm {
        public ComboBoxPopupListBoxForm(ComboBoxEdit ownerEdit) : base(ownerEdit) { }
        protected override PopupListBox CreateListBox() {
            return new ComboBoxPopupListBox(this);
        }
        void ResetHotItemIndex() {
            if(ListBox == null) return;
            // Only the single-select state keeps a focused index to reset; other states are left
            // unchanged.
            var state = ListBox.Handler.ControlState as ListBoxControlHandler.SingleSelectState;
            if(state != null) {
                state.ResetFocusedIndex();
            }
        }
        public override void ShowPopupForm() {
            // Clearing the hot item first stops the item from the last opening showing as
            // highlighted.
            ResetHotItemIndex();
            base.ShowPopupForm();
        }
    }
    [ToolboxItem(false)]
    public class ComboBoxPopupListBox : PopupListBox {
        public ComboBoxPopupListBox(ComboBoxPopupListBoxForm ownerForm) : base(ownerForm) { }
        protected override void OnLoaded() {
            base.OnLoaded();
            // A focused index of -1 leaves no item focused once the list has loaded.
            ViewInfo.FocusedItemIndex = -1;
        }
    }
}
