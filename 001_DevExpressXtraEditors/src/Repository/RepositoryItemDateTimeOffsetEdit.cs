/*
 * Configures a spin-style popup editor for DateTimeOffset values. Display text comes from the edit
 * mask and the mask culture when no format string is given, and the same rule is rebuilt as a
 * thread-safe delegate from captured values. Mask handling goes to DateTimeOffsetMaskManager, and
 * the default mask is derived from a culture's date-time format. The remaining members override
 * popup properties and events of the base only to change their designer and serialization
 * attributes. The actual behaviour stays in the base class.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data.NetCompatibility.Extensions;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Text;
using DevExpress.Utils.Serializing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository.BindingParser;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using System.Globalization;
using DevExpress.Data.Mask;
using DevExpress.Data.Async.Helpers;

namespace DevExpress.XtraEditors.Repository {
    /// <summary>
    /// A spin editor that accepts DateTimeOffset values.
    /// </summary>
    [ToolboxBitmap(typeof(DevExpress.XtraEditors.ToolboxIcons.ToolboxIconsRootNS), "DateTimeOffsetEdit.bmp")]
    public class RepositoryItemDateTimeOffsetEdit : RepositoryItemBaseSpinEdit {
        public RepositoryItemDateTimeOffsetEdit() {
        }

        /// <summary>
        /// A button is enabled only if the base allows it and the editor is editable, or read-only
        /// with drop-down still allowed. For example, ReadOnly true with IsReadOnlyAllowsDropDown
        /// false disables every button.
        /// </summary>
        protected internal override bool IsButtonEnabled(EditorButton button) {
            if(!base.IsButtonEnabled(button))
                return false;
            return IsReadOnlyAllowsDropDown || !ReadOnly;
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override bool UseTextEditorForAutoFilter {
            get { return false; }
        }

        [ Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Obsolete("Please remove the 'Properties.' string from the call.")]
        public RepositoryItemDateTimeOffsetEdit Properties { get { return this; } }

        [Browsable(false)]
        public override string EditorTypeName { get { return "DateTimeOffsetEdit"; } }

        /// <summary>
        /// The custom path is taken only when the value is a DateTimeOffset and the format is null
        /// or has an empty format string. That value is formatted with EditMask and Mask.Culture,
        /// and a null culture means the current culture at call time. The text then passes through
        /// RaiseCustomDisplayText so handlers can replace it. A format string such as "d", or a
        /// non-DateTimeOffset value, goes to the base formatting instead.
        /// </summary>
        public override string GetDisplayText(FormatInfo format, object editValue) {
            if(editValue is DateTimeOffset && (format == null || format.FormatString == null || format.FormatString.Length == 0)) {
                var s = ((DateTimeOffset)editValue).ToString(EditMask, Mask.Culture);
                return RaiseCustomDisplayText(format, editValue, s);
            }
            return base.GetDisplayText(format, editValue);
        }

        /// <summary>
        /// True only when the runtime type is exactly this class. The delegate built below copies
        /// this class's GetDisplayText and would not see a subclass's overrides.
        /// </summary>
        protected override bool IsTryGetThreadSafeFuncValid { get { return typeof(RepositoryItemDateTimeOffsetEdit) == GetType(); } }
        /// <summary>
        /// Produces a function that formats values without touching the item later. If the base
        /// cannot supply one, the result is false and the out value stays null. With a non-empty
        /// format string the base delegate is used as is, which matches GetDisplayText sending that
        /// case to the base. Otherwise the result is a lambda that repeats GetDisplayText's
        /// DateTimeOffset branch.
        /// </summary>
        protected internal override bool TryGetThreadSafeGetDisplayTextFunc(FormatInfo format, out Func<object, string> threadSafeDisplayTexter) {
            threadSafeDisplayTexter = null;
            Func<object, string> baseDisplayTexter;
            if(!base.TryGetThreadSafeGetDisplayTextFunc(format, out baseDisplayTexter)) return false;
            if(format != null && !string.IsNullOrEmpty(format.FormatString)) {
                threadSafeDisplayTexter = baseDisplayTexter;
                return true;
            }
            Func<object, string, string> raiseCustomDisplayText;
            // The custom-display-text step must also be available thread-safely. Otherwise the
            // whole request fails, rather than returning a delegate that skips handlers.
            if(!TryGetThreadSafeRaiseCustomDisplayTextFunc(format, out raiseCustomDisplayText)) return false;
            // Mask and culture are captured now, so later changes to EditMask or Mask.Culture do
            // not reach a delegate that already exists. A null culture is resolved to the calling
            // thread's CurrentCulture here, not on whichever thread later runs the delegate.
            var capturedEM = EditMask;
            var capturedCulture = Mask.Culture ?? CultureInfo.CurrentCulture;
            threadSafeDisplayTexter = (val) => {
                if(val is DateTimeOffset) {
                    var dtVal = (DateTimeOffset)val;
                    var s = dtVal.ToString(capturedEM, capturedCulture);
                    var result = raiseCustomDisplayText(val, s);
                    return result;
                }
                // Values that are not DateTimeOffset, including null, are formatted by the base
                // delegate.
                return baseDisplayTexter(val);
            };
            return true;
        }

        /// <summary>
        /// This and the following property overrides only forward to the base. They differ just in
        /// attributes that control property-grid visibility and code serialization.
        /// </summary>
        [Description("Gets or sets whether the editor drop-down menu should display a drop shadow."), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override bool ShowPopupShadow { get { return base.ShowPopupShadow; } set { base.ShowPopupShadow = value; } }

        [Description("If an editor drop-down menu is open and a user clicks another UI element on a form, this menu closes and the clicked element fires its Click event. If this property is enabled, the menu closes but the element’s Click event does not occur. This allows you to ensure that users do not accidentally click unwanted elements when they click outside an open drop-down menu to close it."), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override bool SuppressMouseEventOnOuterMouseClick { get { return base.SuppressMouseEventOnOuterMouseClick; } set { base.SuppressMouseEventOnOuterMouseClick = value; } }

        [Description("Gets or sets whether an editor can show its drop-down menu when read-only."), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override DefaultBoolean AllowDropDownWhenReadOnly { get { return base.AllowDropDownWhenReadOnly; } set { base.AllowDropDownWhenReadOnly = value; } }

        /// <summary>
        /// Hidden from the property grid and never written by the designer, so popup sizing here is
        /// left to the base.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Advanced)]
        public override Size PopupFormSize { get { return base.PopupFormSize; } set { base.PopupFormSize = value; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Advanced)]
        public override Size PopupFormMinSize { get { return base.PopupFormMinSize; } set { base.PopupFormMinSize = value; } }

        /// <summary>
        /// Spin style and spin button index are hidden the same way, which keeps them out of
        /// designer-generated code for this editor.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Advanced)]
        public override SpinStyles SpinStyle { get { return base.SpinStyle; } set { base.SpinStyle = value; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Advanced)]
        public override int SpinButtonIndex { get { return base.SpinButtonIndex; } set { base.SpinButtonIndex = value; } }

        /// <summary>
        /// Because of DefaultValue, the designer writes this property only when it differs from
        /// PopupBorderStyles.Default.
        /// </summary>
        [Description("This member is not supported."), DefaultValue(PopupBorderStyles.Default), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override PopupBorderStyles PopupBorderStyle { get { return base.PopupBorderStyle; } set { base.PopupBorderStyle = value; } }

        /// <summary>
        /// Designer serialization hook: CloseUpKey is written only when its Key is something other
        /// than F4, which this item treats as the default.
        /// </summary>
        bool ShouldSerializeCloseUpKey() {
            return CloseUpKey.Key != Keys.F4;
        }
        [Description("Allows you to assign a hotkey that closes the editor drop-down menu.")]
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override KeyShortcut CloseUpKey {
            get {
                return base.CloseUpKey;
            }
            set {
                base.CloseUpKey = value;
            }
        }

        /// <summary>
        /// Popup resizing is hidden and not serialized, like the popup sizes above.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Advanced)]
        public override ResizeMode PopupResizeMode { get { return base.PopupResizeMode; } set { base.PopupResizeMode = value; } }

        [Description("Gets or sets whether a user can click an editor text box to open the drop-down menu, and whether a single or a double click is required. A single click opens the editor drop-down only when the RepositoryItemButtonEdit.TextEditStyle property equals TextEditStyles.DisableTextEditor.")]
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override ShowDropDown ShowDropDown {
            get {
                return base.ShowDropDown;
            }
            set {
                base.ShowDropDown = value;
            }
        }

        [Description("If you add custom buttons to the Buttons collection, this property allows you to assign one of these buttons to open and close the editor drop-down menu. See the RepositoryItemPopupBase.ActionButtonIndex property for more details."), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override int ActionButtonIndex {
            get {
                return base.ActionButtonIndex;
            }
            set {
                base.ActionButtonIndex = value;
            }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Fires when the editor drop-down menu is about to close. Allows you to set the Cancel property to true to keep this menu open. Does not occur when a user clicks outside the editor or switches to another application. See the RepositoryItemPopupBase.QueryCloseUp event for more details.")]
        public override event CancelEventHandler QueryCloseUp {
            // Handlers are stored in the shared Events list under the base class's key. Code that
            // raises this event through that key therefore still finds them; only the attributes
            // change.
            add { Events.AddHandler(queryCloseUp, value); }
            remove { Events.RemoveHandler(queryCloseUp, value); }
        }
        
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Occurs after the editor shows its drop-down menu. Do not invoke any message boxes within this event handler.")]
        public override event EventHandler Popup {
            // The same pattern applies to Popup, QueryPopUp, CloseUp and Closed. Each one adds and
            // removes under its base key.
            add { Events.AddHandler(popup, value); }
            remove { Events.RemoveHandler(popup, value); }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Fires when the editor is about to open its drop-down menu. Allows you to set the Cancel property to true to keep this menu closed. See the RepositoryItemPopupBase.QueryPopUp event for more information.")]
        public override event CancelEventHandler QueryPopUp {
            add { Events.AddHandler(queryPopUp, value); }
            remove { Events.RemoveHandler(queryPopUp, value); }
        }
        
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Fires when the editor drop-down menu is closing and allows you to decide whether changes made by a user should be accepted. See the PopupBaseEdit.CloseUp event for an example.")]
        public override event CloseUpEventHandler CloseUp {
            add { Events.AddHandler(closeUp, value); }
            remove { Events.RemoveHandler(closeUp, value); }
        }
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Occurs when the editor drop-down menu is closed. Allows you to identify what caused the menu to close. Equivalent to the DateTimeOffsetEdit.Closed event (see the link for more details).")]
        public override event ClosedEventHandler Closed {
            add { Events.AddHandler(closed, value); }
            remove { Events.RemoveHandler(closed, value); }
        }

#pragma warning disable
        /// <summary>
        /// The getter and setter use different members. Reading returns MaskSettings.EditMask,
        /// while writing sets MaskSettings.MaskExpression. The property itself is hidden from
        /// serialization, and the methods below decide persistence from the "mask" entry instead.
        /// </summary>
        [DXCategory("Format"), Description("Gets or sets the active mask expression. This property is synchronized with the “MaskExpression” setting available through the RepositoryItemTextEdit.MaskSettings group."), RefreshProperties(RefreshProperties.All), Editor("DevExpress.XtraEditors.Design.MaskSettingsDesigner, DevExpress.XtraEditors.v24.1.Design, Version=24.1.15.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EditMask {
            get {
                return MaskSettings.EditMask;
            }
            set {
                MaskSettings.MaskExpression = value;
            }
        }
        /// <summary>
        /// Designer hook: EditMask counts as changed only when MaskSettings reports its "mask"
        /// entry as needing serialization.
        /// </summary>
        bool ShouldSerializeEditMask() {
            return MaskSettings.ShouldSerialize("mask");
        }
        /// <summary>
        /// Designer reset: clears the "mask" entry in MaskSettings, which the getter above reads
        /// back through MaskSettings.EditMask.
        /// </summary>
        void ResetEditMask() {
            MaskSettings.Reset("mask");
        }
#pragma warning restore
        /// <summary>
        /// Mask editing for this item is handled by DateTimeOffsetMaskManager unless another
        /// manager is set.
        /// </summary>
        protected internal override Type GetDefaultMaskManagerType() {
            return typeof(DateTimeOffsetMaskManager);
        }
        /// <summary>
        /// A new set is built on each call, so a caller that changes the returned set does not
        /// affect later calls.
        /// </summary>
        protected internal override System.Collections.Generic.HashSet<Type> GetDefaultMaskManagerTypes() {
            var types = new HashSet<Type>();
            types.Add(typeof(DateTimeOffsetMaskManager));
            return types;
        }
        /// <summary>
        /// Always true, so MaskSettings are created whenever a mask is loaded or updated for this
        /// item.
        /// </summary>
        protected override bool ShouldCreateMaskSettingsWhenMaskLoadedOrUpdated { get { return true; } }

        /// <summary>
        /// A null culture falls back to the current culture. The default mask is the helper's
        /// DateTimeOffset pattern for that culture's DateTimeFormat, so it follows the culture that
        /// was passed in.
        /// </summary>
        protected internal override string GetDefaultEditMask(CultureInfo culture) {
            DateTimeFormatInfo info = (culture ?? CultureInfo.CurrentCulture).DateTimeFormat;
            return DevExpress.Data.Mask.Internal.DateTimeMaskManagerHelper.GetDateTimeOffsetPattern(info);
        }
    }
}
