/*
 * Defines an editor button that serves as a custom button in a tab header. It hides Shortcut and
 * IsLeft from the property grid and from designer serialization, and all of its constructors that
 * take arguments pass KeyShortcut.Empty and a fixed true to the base. The button keeps a reference
 * to the collection that owns it and reads its Index lazily from that collection. Images default
 * to the tab skin's header-button element.
 */
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraTab.Buttons {
    [TypeConverter(typeof(EditorButtonTypeConverter))]
    public class CustomHeaderButton : EditorButton {
        /// <summary>
        /// The collection is set only through SetCollection.
        /// </summary>
        private CustomHeaderButtonCollection collectionCore;
        [EditorButtonPreferredConstructor()]
        public CustomHeaderButton() { }
        [EditorButtonPreferredConstructor()]
        public CustomHeaderButton(ButtonPredefines kind) : base(kind) { }
        /// <summary>
        /// The shortcut is always empty and a fixed true replaces one of the base arguments;
        /// callers cannot set either here.
        /// </summary>
        public CustomHeaderButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, ImageLocation imageLocation, Image image, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency) :
            base(kind, caption, width, enabled, visible, true, imageLocation, image, KeyShortcut.Empty, appearance, toolTip, tag, superTip, enableImageTransparency) { }
        [EditorButtonPreferredConstructor()]
        public CustomHeaderButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, EditorButtonImageOptions imageOptions, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip) : 
            base(kind, caption, width, enabled, visible, true, imageOptions, KeyShortcut.Empty, appearance, toolTip, tag, superTip) { }
        [EditorButtonPreferredConstructor()]
        public CustomHeaderButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, EditorButtonImageOptions imageOptions, AppearanceObject appearance, AppearanceObject appearanceHovered, 
            AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip) : 
            base(kind, caption, width, enabled, visible, true, imageOptions, KeyShortcut.Empty, appearance, appearanceHovered, appearancePressed, appearanceDisabled, toolTip, tag, superTip) { }
        /// <summary>
        /// The property stays usable in code but is neither shown nor serialized.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override KeyShortcut Shortcut {
            get { return base.Shortcut; }
            set { base.Shortcut = value; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override bool IsLeft {
        get { return base.IsLeft; }
            set { base.IsLeft = value; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CustomHeaderButtonCollection Collection {
            get { return collectionCore; }
        }
        /// <summary>
        /// Setting -1 discards the cached position, so the next Index read looks it up again in the
        /// new collection.
        /// </summary>
        internal void SetCollection(CustomHeaderButtonCollection collection) {
            this.collectionCore = collection;
            this.indexCore = -1;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override int Index {
            get {
                if(indexCore == -1 && Collection != null)
                    indexCore = Collection.IndexOf(this);
                return indexCore;
            }
        }
        /// <summary>
        /// A null appearance leaves the current Appearance unchanged; otherwise its settings are
        /// copied in.
        /// </summary>
        protected override void InitAppearance(AppearanceObject appearance) {
            if(appearance != null) Appearance.AssignInternal(appearance);
        }
        /// <summary>
        /// Pointing the options at the Tab product and the header-button element makes default
        /// images come from that skin element; null options are left alone.
        /// </summary>
        protected override void InitImageOptions(EditorButtonImageOptions imageOptions) {
            if(imageOptions != null) {
                imageOptions.ProductId = SkinProductId.Tab;
                imageOptions.ElementName = TabSkins.SkinTabHeaderButton;
            }
        }
    }
}
