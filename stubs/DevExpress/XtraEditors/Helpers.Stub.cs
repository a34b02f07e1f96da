// Stand-in for the editor suite's infrastructure that the library's helpers build on: the type
// resolver, the gesture helper base, the editors' scroll bar with its scroll arguments, the
// scroll-bar API helper base, the masked text box and the text editor's view info. Plain: stored
// values and virtuals that do nothing.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.Data.Internal {
    public static partial class SafeTypeResolver {
        /// <summary>The type of that name in the assembly, or null.</summary>
        public static Type GetKnownType(Assembly assembly, string typeName) { return assembly.GetType(typeName, false); }
    }
}

namespace DevExpress.Utils.Drawing.Helpers {
    public static partial class NativeMethods {
        public partial struct GESTUREINFO { }
    }
}

namespace DevExpress.Utils.Gesture {
    public partial interface IGestureClient { }

    public partial class GestureHelper {
        public GestureHelper(IGestureClient owner) { Owner = owner; }
        public IGestureClient Owner { get; }
        protected virtual void ProcessGidEnd(ref NativeMethods.GESTUREINFO gi) { }
        protected virtual void OnGidEnd(ref NativeMethods.GESTUREINFO gi) { }
    }
}

namespace DevExpress.LookAndFeel {
    public partial class UserLookAndFeel {
        public UserLookAndFeel ParentLookAndFeel { get; set; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo {
    public partial class TextEditViewInfo {
        public Padding Padding { get; set; }
        public Padding TextPadding { get; set; }
    }
}

namespace DevExpress.XtraEditors {
    public partial class BaseStyleControl {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public partial class TextEdit {
        public TextEditViewInfo ViewInfo { get; } = new TextEditViewInfo();
    }

    public partial class TextBoxMaskBox : TextBox { }

    public enum ScrollNotifyAction { SmallDecrement, SmallIncrement, LargeDecrement, LargeIncrement }

    public partial class ScrollBarBase : Control {
        int value;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public int Maximum { get; set; } = 100;
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 10;
        /// <summary>
        /// Fixed at false in this stub, whereas in the editor suite it is true when the scroll bar
        /// works in overlap mode.
        /// </summary>
        public bool IsOverlapScrollBar { get { return false; } }
        public int Value {
            get { return value; }
            set { if(this.value == value) return; this.value = value; ValueChanged?.Invoke(this, EventArgs.Empty); }
        }
        public event EventHandler ValueChanged;
        public static void ApplyUIMode(ScrollBarBase scrollBar) { }
        public void SetVisibility(bool visible) { Visible = visible; }
        public int GetDefaultVerticalScrollBarWidth() { return SystemInformation.VerticalScrollBarWidth; }
        public virtual void OnAction(ScrollNotifyAction action) { }
    }

    public partial class VScrollBar : ScrollBarBase { }

    /// <summary>A copy of a scroll bar's range and position.</summary>
    public partial class ScrollArgs {
        public ScrollArgs(ScrollBarBase scrollBar) { Maximum = scrollBar.Maximum; LargeChange = scrollBar.LargeChange; Value = scrollBar.Value; }
        public int Maximum { get; set; }
        public int LargeChange { get; set; }
        public int Value { get; set; }
        public void AssignTo(ScrollBarBase scrollBar) { scrollBar.Maximum = Maximum; scrollBar.LargeChange = LargeChange; scrollBar.Value = Value; }
    }
}

namespace DevExpress.XtraEditors.ScrollHelpers {
    public partial class ScrollBarAPIHelper {
        protected virtual bool IsTextBoxMaskBox(Control control) { return false; }
        protected virtual Rectangle ReverseAdjustmentPadding(Rectangle bounds, Control parent, bool isHorz) { return bounds; }
    }
}
