// Stand-in for the editor suite's spin and popup editor settings that the library's DateTimeOffset
// editor settings override: the popup options and events of the popup editor's repository item,
// the spin editor's repository item, display-text formatting with the custom display-text event
// (and its thread-safe form), the mask expression, and the date-time mask helper's patterns.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Data.Mask.Internal {
    public static partial class DateTimeMaskManagerHelper {
        /// <summary>The culture's short date and long time, with the offset: e.g. "M/d/yyyy h:mm:ss tt zzz".</summary>
        public static string GetDateTimeOffsetPattern(DateTimeFormatInfo info) { return info.ShortDatePattern + " " + info.LongTimePattern + " zzz"; }
    }
}

namespace DevExpress.Data.Mask {
    public abstract partial class MaskSettings<TKey> {
        /// <summary>The mask expression, stored as the "mask" parameter.</summary>
        public string MaskExpression {
            get { return parameters.TryGetValue("mask", out object value) ? (string)value : null; }
            set { parameters["mask"] = value; RaisePropertyChanged("MaskExpression"); }
        }
    }
}

namespace DevExpress.XtraEditors.Controls {
    public enum ShowDropDown { SingleClick, DoubleClick, Never }
    public enum ResizeMode { Default, FrameResize, LiveResize }
    public enum PopupBorderStyles { Default, Simple, Flat, Style3D, NoBorder }
    public enum SpinStyles { Vertical, Horizontal }
    public partial class CloseUpEventArgs : EventArgs { public object Value { get; set; } public bool AcceptValue { get; set; } = true; }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);
    public partial class ClosedEventArgs : EventArgs { }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public partial class CustomDisplayTextEventArgs : EventArgs {
        public CustomDisplayTextEventArgs() { }
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; protected set; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}

namespace DevExpress.XtraEditors.Repository {
    /// <summary>Display texts: the format's text of the value, then the CustomDisplayText handlers' say.</summary>
    public partial class RepositoryItem {
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public virtual string GetDisplayText(FormatInfo format, object editValue) {
            string text = format == null ? Convert.ToString(editValue) : format.GetDisplayText(editValue);
            return RaiseCustomDisplayText(format, editValue, text);
        }
        protected string RaiseCustomDisplayText(FormatInfo format, object editValue, string displayText) {
            if(CustomDisplayText == null) return displayText;
            var e = new CustomDisplayTextEventArgs(editValue, displayText);
            CustomDisplayText(this, e);
            return e.DisplayText;
        }
        /// <summary>A display-text function for other threads; only items that allow it (IsTryGetThreadSafeFuncValid) give one.</summary>
        protected internal virtual bool TryGetThreadSafeGetDisplayTextFunc(FormatInfo format, out Func<object, string> threadSafeDisplayTexter) {
            threadSafeDisplayTexter = null;
            if(!IsTryGetThreadSafeFuncValid) return false;
            Func<object, string, string> raise;
            if(!TryGetThreadSafeRaiseCustomDisplayTextFunc(format, out raise)) return false;
            threadSafeDisplayTexter = value => raise(value, format == null ? Convert.ToString(value) : format.GetDisplayText(value));
            return true;
        }
        protected bool TryGetThreadSafeRaiseCustomDisplayTextFunc(FormatInfo format, out Func<object, string, string> raise) {
            var handler = CustomDisplayText;
            raise = (value, text) => {
                if(handler == null) return text;
                var e = new CustomDisplayTextEventArgs(value, text);
                handler(this, e);
                return e.DisplayText;
            };
            return true;
        }
    }

    public partial class RepositoryItemTextEdit {
        protected virtual bool ShouldCreateMaskSettingsWhenMaskLoadedOrUpdated { get { return false; } }
    }

    /// <summary>A popup editor's popup options and events (kept in Events under the keys below).</summary>
    public partial class RepositoryItemPopupBase {
        protected static readonly object queryCloseUp = new object(), popup = new object(), queryPopUp = new object(), closeUp = new object(), closed = new object();
        public virtual bool ShowPopupShadow { get; set; } = true;
        public virtual bool SuppressMouseEventOnOuterMouseClick { get; set; }
        public virtual DefaultBoolean AllowDropDownWhenReadOnly { get; set; } = DefaultBoolean.Default;
        public bool IsReadOnlyAllowsDropDown { get { return AllowDropDownWhenReadOnly == DefaultBoolean.True; } }
        public virtual Size PopupFormSize { get; set; }
        public virtual Size PopupFormMinSize { get; set; }
        public virtual PopupBorderStyles PopupBorderStyle { get; set; }
        public virtual KeyShortcut CloseUpKey { get; set; } = new KeyShortcut(Keys.F4);
        public virtual ResizeMode PopupResizeMode { get; set; }
        public virtual ShowDropDown ShowDropDown { get; set; }
        public virtual int ActionButtonIndex { get; set; }
        public virtual bool UseTextEditorForAutoFilter { get { return true; } }
        protected internal virtual bool IsButtonEnabled(EditorButton button) { return button.Enabled; }
        public virtual event CancelEventHandler QueryCloseUp { add { Events.AddHandler(queryCloseUp, value); } remove { Events.RemoveHandler(queryCloseUp, value); } }
        public virtual event EventHandler Popup { add { Events.AddHandler(popup, value); } remove { Events.RemoveHandler(popup, value); } }
        public virtual event CancelEventHandler QueryPopUp { add { Events.AddHandler(queryPopUp, value); } remove { Events.RemoveHandler(queryPopUp, value); } }
        public virtual event CloseUpEventHandler CloseUp { add { Events.AddHandler(closeUp, value); } remove { Events.RemoveHandler(closeUp, value); } }
        public virtual event ClosedEventHandler Closed { add { Events.AddHandler(closed, value); } remove { Events.RemoveHandler(closed, value); } }
    }

    public partial class RepositoryItemBaseSpinEdit : RepositoryItemPopupBase {
        public virtual SpinStyles SpinStyle { get; set; }
        public virtual int SpinButtonIndex { get; set; }
    }
}
