// Stand-in for the editor suite's diagnostic parts that the library's diagnostic panels build on:
// the panel base (a grid bound to the panel's list, "show all" and update/reset), the GUI resource
// and handle counters (they count what this process can see: its open forms and the window
// handles of their controls, by type for the spy), the localizer with its query events, the text painter
// that can be replaced, and the file-path behavior.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.Internal {
    /// <summary>A panel with a grid of the rows GetDataSource gives; UpdateData and ResetData refresh or clear them.</summary>
    public abstract partial class ucDiagnosticBase : UserControl {
        protected readonly DataGridView dataGridView = new DataGridView {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.CellSelect
        };
        protected bool canUpdate = true;
        bool showAll;
        protected ucDiagnosticBase() {
            Size = GetInitialSize();
            Controls.Add(dataGridView);
            dataGridView.BindingContext = new BindingContext();
            dataGridView.DataSource = GetDataSource();
            SetUpColumns();
            AutoUpdate = AutoUpdateInitialState == true;
        }
        public bool ShowAll { get { return showAll; } set { showAll = value; DoUpdateData(false); } }
        public bool AutoUpdate { get; set; }
        protected bool InAutoUpdate { get; private set; }
        public void UpdateData() { DoUpdateData(false); }
        public void ResetData() { OnReset(); }
        protected void DoUpdateData(bool auto) {
            if(!canUpdate) return;
            InAutoUpdate = auto;
            try { OnUpdate(); } finally { InAutoUpdate = false; }
        }
        protected abstract object GetDataSource();
        protected abstract void OnUpdate();
        protected abstract void OnReset();
        protected virtual Size GetInitialSize() { return new Size(640, 480); }
        protected virtual void SetUpColumns() { }
        protected virtual bool? AutoUpdateInitialState { get { return null; } }
        protected virtual string GetShowAllCaption() { return "Show All"; }
        protected virtual void InitializeAdditionalComponents() { }
        /// <summary>The panel's additional controls are made when it loads.</summary>
        protected override void OnLoad(EventArgs e) { InitializeAdditionalComponents(); base.OnLoad(e); }
    }
}

namespace DevExpress.Utils.Diagnostics {
    /// <summary>The resources this process can count: the window handles of its open forms' controls, and those forms.</summary>
    public static partial class GUIResources {
        public partial class Handle {
            public Handle(string name, int value) { Name = name; Value = value; }
            public string Name { get; }
            public int Value { get; }
        }
        public static IEnumerable<Handle> GetHandles() {
            Func<Control, int> count = null;
            count = c => (c.IsHandleCreated ? 1 : 0) + c.Controls.Cast<Control>().Sum(count);
            yield return new Handle("Window Handles", Application.OpenForms.Cast<Form>().ToArray().Sum(count));
            yield return new Handle("Open Forms", Application.OpenForms.Count);
            yield return new Handle("ImageList Image", 0);
        }
    }

    /// <summary>Counts the window handles of the open forms' controls, by control type, since the last report.</summary>
    public partial class HandleSpy {
        public enum HandleCreationType { None, Delayed }
        public enum HandleDestroyingType { None, Unexpected }
        public partial class TypeHandle {
            public string Name { get; set; }
            public int Value { get; set; }
            public int Delta { get; set; }
            public HandleCreationType CreationType { get; set; }
            public HandleDestroyingType DestroyingType { get; set; }
        }
        readonly HashSet<Control> excluded = new HashSet<Control>();
        readonly Dictionary<string, int> previous = new Dictionary<string, int>();
        public void Exclude(Control control) { excluded.Add(control); }
        public IEnumerable<TypeHandle> GetTypeHandles() {
            var counts = new Dictionary<string, int>();
            foreach(Form form in Application.OpenForms.Cast<Form>().ToArray()) Count(form, counts);
            var result = counts.Select(p => new TypeHandle { Name = p.Key, Value = p.Value, Delta = previous.TryGetValue(p.Key, out int old) ? p.Value - old : p.Value }).ToList();
            previous.Clear();
            foreach(var pair in counts) previous[pair.Key] = pair.Value;
            return result;
        }
        void Count(Control control, Dictionary<string, int> counts) {
            if(excluded.Contains(control)) return;
            if(control.IsHandleCreated) {
                string name = control.GetType().FullName;
                counts[name] = counts.TryGetValue(name, out int n) ? n + 1 : 1;
            }
            foreach(Control child in control.Controls) Count(child, counts);
        }
    }
}

namespace DevExpress.Utils.Localization {
    /// <summary>A localizer: every string asked for is reported to the query listeners.</summary>
    public abstract partial class XtraLocalizer {
        public partial class QueryLocalizedStringEventArgs : EventArgs {
            public QueryLocalizedStringEventArgs(Type containerType, string resourceStringID, string value, bool isTranslated) {
                ContainerType = containerType; ResourceStringID = resourceStringID; Value = value; IsTranslated = isTranslated;
            }
            public Type ContainerType { get; }
            public string ResourceStringID { get; }
            public string Value { get; }
            public bool IsTranslated { get; }
        }
        public delegate void QueryLocalizedStringEventHandler(object sender, QueryLocalizedStringEventArgs e);
        public static event QueryLocalizedStringEventHandler QueryLocalizedString;
        public static event QueryLocalizedStringEventHandler QueryLocalizedStringNonTranslated;
        public static event QueryLocalizedStringEventHandler QueryLocalizedStringContainerResource;
        static readonly Dictionary<string, string> asked = new Dictionary<string, string>();
        public static void HandleAllThreadEvents() { }
        public static void ClearAll(bool onlyAsked) { lock(asked) asked.Clear(); }
        /// <summary>Writes the strings asked for so far as a .resx file.</summary>
        public static void WriteAllToXml(string path) {
            using(var writer = new System.Resources.ResXResourceWriter(path))
                lock(asked) foreach(var pair in asked) writer.AddResource(pair.Key, pair.Value);
        }
        /// <summary>Reports an untranslated (English) string of this localizer and returns it.</summary>
        protected string Report(object id, string value) {
            string resourceId = id.ToString();
            lock(asked) asked[resourceId] = value;
            var args = new QueryLocalizedStringEventArgs(GetType(), resourceId, value, false);
            QueryLocalizedString?.Invoke(this, args);
            QueryLocalizedStringNonTranslated?.Invoke(this, args);
            return value;
        }
    }
}

namespace DevExpress.Utils.Drawing {
    public partial class StringFormatInfo { }

    public partial class GraphicsCache {
        public Pen GetPen(Color color, int width) { return new Pen(color, width); }
        public void DrawRectangle(Pen pen, Rectangle r) { Graphics?.DrawRectangle(pen, r); }
        public void DrawRectangle(Pen pen, RectangleF r) { Graphics?.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height); }
        public SizeF CalcTextSize(string text, Font font) { return Graphics == null ? TextRenderer.MeasureText(text, font) : Graphics.MeasureString(text, font); }
    }
}

namespace DevExpress.Utils.Paint {
    /// <summary>The text painter; a custom painter replaces it until it is set back to null.</summary>
    public partial class XPaint {
        protected XPaint() { }
        public static XPaint Custom { get; private set; }
        public static void CreateCustomPainter(XPaint painter) { Custom = painter; }
        protected virtual void InternalDrawString(GraphicsCache cache, string s, Font font, Rectangle r, Brush foreBrush, StringFormat strFormat) { cache.Graphics?.DrawString(s, font, foreBrush, r, strFormat); }
        protected virtual void InternalDrawString(GraphicsCache cache, string s, Font font, Rectangle r, Brush foreBrush, StringFormatInfo strFormat) { cache.Graphics?.DrawString(s, font, foreBrush, r); }
        protected virtual void InternalDrawString(GraphicsCache cache, string s, Font font, PointF point, Brush foreBrush, StringFormat stringFormat) { cache.Graphics?.DrawString(s, font, foreBrush, point, stringFormat); }
    }
}

namespace DevExpress.Utils.Behaviors {
    public partial class BehaviorManager {
        public static BehaviorManager Default { get; } = new BehaviorManager();
        /// <summary>Attaches a behavior to the control after the settings action has set it up; disposing detaches it.</summary>
        public IDisposable Attach<TBehavior>(Control control, Action<TBehavior> settings) where TBehavior : Behavior, new() {
            var behavior = new TBehavior { Control = control };
            settings?.Invoke(behavior);
            return behavior;
        }
    }
    public abstract partial class Behavior : IDisposable {
        public Control Control { get; internal set; }
        public void Dispose() { Control = null; }
    }
}

namespace DevExpress.Utils.Behaviors.Common {
    public partial class FilePathBehavior : Behavior {
        public partial class FilePathProperties { public string Filter { get; set; } }
        public FilePathProperties Properties { get; } = new FilePathProperties();
    }
}

namespace DevExpress.XtraEditors {
    public partial class XtraDialogForm : XtraForm { }

    public partial class ButtonEdit {
        public event Controls.ButtonPressedEventHandler ButtonClick {
            add { Properties.ButtonClick += value; }
            remove { Properties.ButtonClick -= value; }
        }
    }
}
