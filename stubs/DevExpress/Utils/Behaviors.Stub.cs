// Stand-in for the editor suite's stub-glyph behavior (DevExpress.Utils.Behaviors.Common): the
// behavior, its source interface and arguments (the behavior base and the registry that ties a
// behavior to a component type through a source are with the diagnostics and drag-and-drop
// stand-ins). The arguments hand a glyph back to the component through the setter they carry.
using System;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils.DPI;

namespace DevExpress.Utils.Behaviors.Common {
    public partial class StubGlyphBehavior : Behavior { }

    public interface IStubGlyphBehaviorSource {
        event EventHandler<StubGlyphEventArgs> StubGlyph;
    }

    /// <summary>What a glyph is made from (caption, look and feel, scale); Image hands it back.</summary>
    public partial class StubGlyphEventArgs : EventArgs {
        readonly Action<Image> setImage;
        Image image;
        public StubGlyphEventArgs(Action<Image> setImage, UserLookAndFeel lookAndFeel, string text, ScaleHelper scaleDPI) {
            this.setImage = setImage;
            LookAndFeel = lookAndFeel; Text = text; ScaleDPI = scaleDPI;
        }
        public UserLookAndFeel LookAndFeel { get; }
        public string Text { get; }
        public ScaleHelper ScaleDPI { get; }
        public Image Image { get { return image; } set { image = value; setImage(value); } }
    }
}
