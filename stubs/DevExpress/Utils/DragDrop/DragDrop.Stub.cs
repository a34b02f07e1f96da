// Stand-in for the editor suite's drag-and-drop behavior that the library's list-box drag source
// plugs into: the behavior registry (which source class serves which control type, and which are
// suppressed), the source base with its drag events and their arguments, and the drag preview
// context. No system drag loop runs here: DoDragDrop starts nothing, and the preview
// renders a plain bitmap.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils {
    public static partial class MouseButtonsExtensions {
        public static bool HasLeft(this MouseButtons buttons) { return (buttons & MouseButtons.Left) != 0; }
    }
    public partial class GraphicsClipInfo { public Rectangle MaximumBounds { get; set; } }
}

namespace DevExpress.Utils.Drawing {
    public partial class GraphicsCache {
        public GraphicsClipInfo ClipInfo { get; } = new GraphicsClipInfo();
    }
}

namespace DevExpress.Utils.Behaviors {
    /// <summary>Which behavior source serves a control type: registered factories, minus suppressed ones.</summary>
    public partial class BehaviorManager {
        static readonly List<Tuple<Type, Type, Type, Func<object, object>>> sources = new List<Tuple<Type, Type, Type, Func<object, object>>>();
        static readonly HashSet<Tuple<Type, Type>> suppressed = new HashSet<Tuple<Type, Type>>();
        public static void Register<TOwner, TBehavior, TSource>(Func<TOwner, TSource> create) {
            sources.RemoveAll(s => s.Item1 == typeof(TOwner) && s.Item2 == typeof(TBehavior));
            sources.Add(Tuple.Create(typeof(TOwner), typeof(TBehavior), typeof(TSource), (Func<object, object>)(owner => create((TOwner)owner))));
        }
        public static void Suppress(Type componentType, Type sourceType) { suppressed.Add(Tuple.Create(componentType, sourceType)); }
        /// <summary>A new source of that behavior for the owner, or null when none is registered or it is suppressed.</summary>
        public static object CreateSource(Type behaviorType, object owner) {
            foreach(var s in sources)
                if(s.Item2 == behaviorType && s.Item1.IsInstanceOfType(owner) && !suppressed.Contains(Tuple.Create(owner.GetType(), s.Item3)))
                    return s.Item4(owner);
            return null;
        }
    }
}

namespace DevExpress.Utils.DragDrop {
    [Flags] public enum DragDropActions { None = 0, Copy = 1, Move = 2, All = 3 }
    public enum InsertType { None, Before, After, Between }
    [Flags] public enum DragDropKeyState { None = 0, DDKeyLeftButton = 1, DDKeyShift = 4, DDKeyCtrl = 8 }

    public partial class DragDropBehavior : Behaviors.Behavior { }

    public partial class DoDragDropEventArgs {
        public static DoDragDropEventArgs Create(object source, object data, DragDropActions actions, Func<Image> getPreview, bool useDefaultCursors) {
            return new DoDragDropEventArgs { Source = source, Data = data, Actions = actions, GetPreview = getPreview };
        }
        public object Source { get; private set; }
        public object Data { get; private set; }
        public DragDropActions Actions { get; private set; }
        public Func<Image> GetPreview { get; private set; }
    }

    public partial class DXDragEventArgs : EventArgs {
        public object Data { get; set; }
        public object Source { get; set; }
        public Point Location { get; set; }
        public DragDropActions Action { get; set; }
        public InsertType InsertType { get; set; }
        public DragDropKeyState KeyState { get; set; }
        public Cursor Cursor { get; set; }
    }
    public partial class DragDropEventArgs : DXDragEventArgs { }
    public partial class DragEnterEventArgs : DXDragEventArgs { }
    public partial class DragLeaveEventArgs : DXDragEventArgs { }
    public partial class DragOverEventArgs : DXDragEventArgs {
        public Point InsertIndicatorLocation { get; set; }
        public Size InsertIndicatorSize { get; set; }
    }
    public partial class EndDragDropEventArgs : EventArgs { }

    /// <summary>A drag source and drop target for one control (its Owner).</summary>
    public abstract partial class DragDropBehaviorSourceBase<T> : IDisposable where T : class {
        protected DragDropBehaviorSourceBase(T owner) { Owner = owner; }
        public T Owner { get; }
        protected void DoDragDrop(DoDragDropEventArgs args) { }
        public virtual void EndDragDrop(EndDragDropEventArgs e) { }
        public abstract void DragDrop(DragDropEventArgs e);
        public abstract void DragEnter(DragEnterEventArgs e);
        public abstract void DragLeave(DragLeaveEventArgs e);
        public abstract void DragOver(DragOverEventArgs e);
        protected virtual bool AllowSystemDrop { get { return false; } }
        protected abstract IntPtr Handle { get; }
        protected abstract bool IsHandleCreated { get; }
        protected virtual void OnDisposeCore() { }
        public void Dispose() { OnDisposeCore(); }
    }
}

namespace DevExpress.Utils.DragDrop.Internal {
    /// <summary>Draws the drag preview into a bitmap of the allocated size.</summary>
    public partial class DragPreviewRenderContext : IDisposable {
        Bitmap bitmap;
        Graphics graphics;
        public Size CalcLegendMinSize(GraphicsCache cache, int count) { return new Size(24, 16); }
        public GraphicsCache Allocate(Size size) {
            bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            graphics = Graphics.FromImage(bitmap);
            return new GraphicsCache(graphics);
        }
        public void Clear(Color color) { graphics?.Clear(color); }
        public void DrawLegend(Rectangle bounds, Color backColor, int count) { }
        public Image Render(int suppressBorderHeight) { var result = bitmap; bitmap = null; return result; }
        public void Dispose() { graphics?.Dispose(); bitmap?.Dispose(); }
    }
}
