// Stand-in for the editor suite's behaviors (DevExpress.Utils.Behaviors): the registry that ties a
// behavior to a component type through a source (registrations are not kept), and the stub-glyph behavior's source interface
// and arguments. The arguments hand a glyph back to the component through the setter they carry.
using System;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils.DPI;

namespace DevExpress.Utils.Behaviors {
    public abstract partial class Behavior { }

    public static partial class BehaviorManager {
        public static void Register<TComponent, TBehavior, TSource>(Func<TComponent, TSource> createSource) where TBehavior : Behavior { }
        public static void Suppress(Type componentType, Type sourceType) { }
    }
}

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
