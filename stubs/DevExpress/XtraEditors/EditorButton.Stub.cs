// Stand-in for the editor suite's editor-button members that the tab header buttons override
// (DevExpress.XtraEditors.Controls.EditorButton): shortcut, side, index, appearance and image
// options with their init hooks, the constructors that take image options, and the attributes
// and converter on button classes.
using System;
using System.ComponentModel;
using DevExpress.Skins;
using DevExpress.Utils;

namespace DevExpress.Utils {
    public partial class KeyShortcut {
        public static readonly KeyShortcut Empty = new KeyShortcut(System.Windows.Forms.Keys.None);
    }
}

namespace DevExpress.XtraEditors.Controls {
    [AttributeUsage(AttributeTargets.Constructor)]
    public partial class EditorButtonPreferredConstructorAttribute : Attribute { }
    public partial class EditorButtonTypeConverter : ExpandableObjectConverter { }

    public partial class EditorButton {
        EditorButtonImageOptions imageOptions;
        protected int indexCore = -1;
        /// <summary>
        /// Width, toolTip and superTip are ignored here; the editor suite's button keeps them.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, object superTip)
            : this(kind) {
            Caption = caption; Enabled = enabled; Visible = visible; IsLeft = isLeft; Shortcut = shortcut; Tag = tag;
            InitAppearance(appearance);
            if(imageOptions != null) ImageOptions.Assign(imageOptions);
            InitImageOptions(ImageOptions);
        }
        /// <summary>
        /// Hovered, pressed and disabled appearances are ignored here, unlike the editor suite.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, object superTip)
            : this(kind, caption, width, enabled, visible, isLeft, imageOptions, shortcut, appearance, toolTip, tag, superTip) { }
        public virtual KeyShortcut Shortcut { get; set; } = KeyShortcut.Empty;
        public virtual bool IsLeft { get; set; }
        /// <summary>
        /// Always -1 here; the editor suite gives the button's position in its collection.
        /// </summary>
        public virtual int Index { get { return -1; } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public EditorButtonImageOptions ImageOptions {
            get {
                if(imageOptions == null) { imageOptions = new EditorButtonImageOptions(); InitImageOptions(imageOptions); }
                return imageOptions;
            }
        }
        protected virtual void InitAppearance(AppearanceObject appearance) { }
        protected virtual void InitImageOptions(EditorButtonImageOptions imageOptions) { }
    }
}
