// Stand-in for the editor suite's HTML-CSS layer that the library's HTML content popup builds on:
// templates, a tiny template reader (well-formed markup only: each tag is an element with its id
// and text; "${Field}" in text shows the client's display value of that field; CSS is kept, not
// applied), elements laid out one per line down the available width, the element mouse events
// (down, up, click on the element pressed, over and out) raised through the context, and the
// presenter data that reads a field of the bound object. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using DevExpress.LookAndFeel;
using DevExpress.Utils.DPI;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils.Html {
    public enum DxHtmlLayoutChangeActions { None, Update, Layout }

    public partial class HtmlTemplate : INotifyPropertyChanged {
        string template = string.Empty, styles = string.Empty;
        public string Template { get { return template; } set { template = value ?? string.Empty; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Template")); } }
        public string Styles { get { return styles; } set { styles = value ?? string.Empty; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Styles")); } }
        public event PropertyChangedEventHandler PropertyChanged;
    }

    public partial class DxHtmlElementBase {
        public DxHtmlElement Parent { get; internal set; }
    }

    /// <summary>An element: its tag, id, own text, children, bounds after Calc, and disabled state.</summary>
    public partial class DxHtmlElement : DxHtmlElementBase {
        public string TagName { get; internal set; }
        public string Id { get; internal set; }
        public string Text { get; internal set; } = string.Empty;
        public string DisplayText { get; internal set; } = string.Empty;
        public bool Disabled { get; set; }
        public Rectangle Bounds { get; internal set; }
        public List<DxHtmlElement> Children { get; } = new List<DxHtmlElement>();
        public IEnumerable<DxHtmlElement> Descendants() { foreach(var child in Children) { yield return child; foreach(var d in child.Descendants()) yield return d; } }
        public void ForEach(Action<DxHtmlElement> action, Func<DxHtmlElement, bool> predicate) {
            foreach(var e in new[] { this }.Concat(Descendants()).ToArray()) if(predicate(e)) action(e);
        }
        public DxHtmlElement FindElementById(string id) { return new[] { this }.Concat(Descendants()).FirstOrDefault(e => e.Id == id); }
    }

    /// <summary>The root of a template's elements: it lays them out and binds their field texts through the client.</summary>
    public partial class DxHtmlRootElement : DxHtmlElement {
        internal IDxHtmlClient Client { get; set; }
        public DxHtmlLayoutChangeActions PendingChanges { get; private set; }
        public void LayoutChanged(DxHtmlLayoutChangeActions changes) { PendingChanges = changes; }
        public void Release() { }
        public void ResetDynamicState() { }
        /// <summary>Each element with text takes one line of the font's height, down the given width; the size used is returned.</summary>
        public Size Calc(GraphicsCacheDxHtmlWrapper cache, Point location, Size containerSize, Font font, Color textColor) {
            int top = location.Y, width = 0, lineHeight = font.Height;
            foreach(var e in new[] { (DxHtmlElement)this }.Concat(Descendants())) {
                e.DisplayText = Regex.Replace(e.Text, @"\$\{(\w+)\}", m => Client?.GetDisplayValue(m.Groups[1].Value, e) ?? string.Empty);
                if(e.DisplayText.Length == 0) continue;
                int textWidth = TextRenderer.MeasureText(e.DisplayText, font).Width;
                e.Bounds = new Rectangle(location.X, top, Math.Min(containerSize.Width, textWidth), lineHeight);
                width = Math.Max(width, e.Bounds.Width);
                top += lineHeight;
            }
            PendingChanges = DxHtmlLayoutChangeActions.None;
            return new Size(width, top - location.Y);
        }
        public void Draw(GraphicsCacheDxHtmlWrapper cache) { }
        /// <summary>The innermost element with text at the point, or null.</summary>
        public DxHtmlElement HitTest(Point point) { return new[] { (DxHtmlElement)this }.Concat(Descendants()).LastOrDefault(e => e.Bounds.Contains(point)); }
    }

    public partial class DxHtmlElementEventArgs : EventArgs {
        public DxHtmlElementEventArgs(DxHtmlElementBase element, DxHtmlRootElement root) { Element = element as DxHtmlElement; Root = root; }
        public DxHtmlElement Element { get; }
        public DxHtmlRootElement Root { get; }
        public string ElementId { get { return Element?.Id; } }
        public bool ParentHasId(string id) { for(var e = Element?.Parent; e != null; e = e.Parent) if(e.Id == id) return true; return false; }
    }
    public delegate void DxHtmlElementEventHandler(object sender, DxHtmlElementEventArgs e);
    public partial class DxHtmlElementMouseEventArgs : DxHtmlElementEventArgs {
        public DxHtmlElementMouseEventArgs(DxHtmlElementBase element, DxHtmlRootElement root, MouseEventArgs mouseArgs) : base(element, root) { MouseArgs = mouseArgs; }
        public MouseEventArgs MouseArgs { get; }
        /// <summary>The click being raised, while its handlers run.</summary>
        [ThreadStatic] internal static DxHtmlElementMouseEventArgs Current;
    }
    public delegate void DxHtmlElementMouseEventHandler(object sender, DxHtmlElementMouseEventArgs e);

    public partial interface IDxHtmlClient {
        object GetValue(string fieldName, DxHtmlElementBase element);
        string GetDisplayValue(string fieldName, DxHtmlElementBase element);
        object GetImage(string imageId, bool field, DxHtmlElementBase element);
        DxHtmlRootElement Element { get; }
    }
    public partial interface IDxHtmlDesignerDataProvider {
        object GetHtmlImages();
        string[] GetFields();
    }
    public partial class HtmlContentControlScrollInfo { }
    public partial interface IHtmlContentControl {
        bool AutoScroll { get; }
        AppearanceObject Appearance { get; }
        AppearanceDefault DefaultAppearance { get; }
        ScaleHelper ScaleDPI { get; }
        bool IsRightToLeft { get; }
        bool IsDesignMode { get; }
        string Template { get; }
        string Styles { get; }
        DxHtmlContext Context { get; }
        BindingContext BindingContext { get; }
        ContentPresenterData Data { get; }
        Cursor Cursor { get; set; }
        HtmlContentControlScrollInfo ScrollInfo { get; }
        bool Enabled { get; }
        void Invalidate(Rectangle rect, bool recalculate);
        void Invalidate(bool recalculate);
        void Invalidate(DxHtmlLayoutChangeActions changes);
    }

    /// <summary>The bound object (or a BindingSource's current item) and its field values.</summary>
    public partial class ContentPresenterData {
        public ContentPresenterData(object owner) { Owner = owner; }
        public object Owner { get; }
        public object DataSource { get; set; }
        object Row { get { return DataSource is BindingSource source ? source.Current : DataSource; } }
        public object GetRowValue(string fieldName) { var row = Row; return row == null ? null : TypeDescriptor.GetProperties(row)[fieldName]?.GetValue(row); }
        public string GetRowValueDisplayText(string fieldName, out object value) { value = GetRowValue(fieldName); return Convert.ToString(value); }
        public void ReleaseData() { DataSource = null; }
    }

    public partial class GraphicsCacheDxHtmlWrapper : IDisposable {
        public GraphicsCacheDxHtmlWrapper(GraphicsCache cache, UserLookAndFeel lookAndFeel) { Cache = cache; LookAndFeel = lookAndFeel; }
        public GraphicsCache Cache { get; }
        public UserLookAndFeel LookAndFeel { get; }
        public void Dispose() { }
    }

    /// <summary>
    /// Reads templates into elements, raising a load for each, and turns the mouse over the root's
    /// elements into element events: down and up on the element under the pointer, a click when
    /// the pointer comes up on the element it went down on, over and out as it moves between
    /// elements.
    /// </summary>
    public abstract partial class DxHtmlContext {
        DxHtmlElement pressed, hot;
        public DxHtmlRootElement Get(string template, object styles, object client) {
            var root = new DxHtmlRootElement { TagName = "root", Client = client as IDxHtmlClient };
            try {
                var document = new XmlDocument();
                document.LoadXml("<root>" + template + "</root>");
                Read(document.DocumentElement, root);
            } catch(XmlException) { }
            foreach(var e in root.Descendants()) RaiseLoadCore(new DxHtmlElementEventArgs(e, root));
            return root;
        }
        static void Read(XmlNode node, DxHtmlElement element) {
            foreach(XmlNode child in node.ChildNodes) {
                if(child is XmlText text) element.Text += text.Value.Trim();
                else if(child is XmlElement xml) {
                    var e = new DxHtmlElement { TagName = xml.Name, Id = xml.GetAttribute("id"), Parent = element };
                    if(e.Id.Length == 0) e.Id = null;
                    element.Children.Add(e);
                    Read(xml, e);
                }
            }
        }
        public void OnResize(DxHtmlRootElement root) { root?.LayoutChanged(DxHtmlLayoutChangeActions.Layout); }
        public void OnMouseMove(DxHtmlRootElement root, MouseEventArgs e) {
            DxHtmlElement element = root?.HitTest(e.Location);
            if(element != hot) {
                if(hot != null) RaiseMouseOutCore(new DxHtmlElementMouseEventArgs(hot, root, e));
                hot = element;
                if(hot != null) RaiseMouseOverCore(new DxHtmlElementMouseEventArgs(hot, root, e));
            }
            if(element != null) RaiseMouseMoveCore(new DxHtmlElementMouseEventArgs(element, root, e));
            SetCursor(element);
        }
        public void OnMouseDown(DxHtmlRootElement root, MouseEventArgs e) {
            pressed = root?.HitTest(e.Location);
            if(pressed != null && !pressed.Disabled) RaiseMouseDownCore(new DxHtmlElementMouseEventArgs(pressed, root, e));
        }
        public void OnMouseUp(DxHtmlRootElement root, MouseEventArgs e) {
            DxHtmlElement element = root?.HitTest(e.Location);
            if(element == null || element.Disabled) { pressed = null; return; }
            RaiseMouseUpCore(new DxHtmlElementMouseEventArgs(element, root, e));
            if(element == pressed) {
                var args = new DxHtmlElementMouseEventArgs(element, root, e);
                DxHtmlElementMouseEventArgs.Current = args;
                try { RaiseMouseClickCore(args); } finally { DxHtmlElementMouseEventArgs.Current = null; }
            }
            pressed = null;
        }
        public void OnMouseLeave() { hot = null; pressed = null; }
        public ToolTipControlInfo GetToolTipInfo(DxHtmlRootElement root, Point point) { return null; }
        protected virtual object GetContainerCore() { return null; }
        protected virtual object SenderCore { get { return null; } }
        protected virtual void SetCursor(DxHtmlElementBase element) { }
        protected Cursor GetCursor(DxHtmlElementBase element) { return element == null ? Cursors.Default : Cursors.Hand; }
        protected virtual void RaiseMouseDownCore(DxHtmlElementMouseEventArgs e) { }
        protected virtual void RaiseMouseMoveCore(DxHtmlElementMouseEventArgs e) { }
        protected virtual void RaiseMouseOutCore(DxHtmlElementMouseEventArgs e) { }
        protected virtual void RaiseMouseOverCore(DxHtmlElementMouseEventArgs e) { }
        protected virtual void RaiseMouseUpCore(DxHtmlElementMouseEventArgs e) { }
        protected virtual void RaiseMouseClickCore(DxHtmlElementMouseEventArgs e) { }
        protected virtual void RaiseMouseDoubleClickCore(DxHtmlElementMouseEventArgs e) { }
        protected virtual void RaiseBlurCore(DxHtmlElementEventArgs e) { }
        protected virtual void RaiseFocusCore(DxHtmlElementEventArgs e) { }
        protected virtual void RaiseLoadCore(DxHtmlElementEventArgs e) { }
        protected virtual void OnInvalidatedCallback(DxHtmlRootElement root) { }
        public virtual DevExpress.Skins.ISkinProvider SkinProvider { get { return null; } }
        public virtual bool GetRightToLeft() { return false; }
    }

    public static partial class HtmlImageCollectionHelper {
        /// <summary>The image of that name or index in the images (an ImageList or a list of images), or null.</summary>
        public static object GetImageObject(object images, string id) {
            if(images is ImageList list) return list.Images.ContainsKey(id) ? list.Images[id] : null;
            return images is System.Collections.IList items && int.TryParse(id, out int index) && index >= 0 && index < items.Count ? items[index] : null;
        }
    }
    public static partial class DxHtmlBinderHelper {
        public static object FindContainer(Control control) { for(var c = control; c != null; c = c.Parent) if(c is ContainerControl) return c; return null; }
    }
}

namespace DevExpress.Utils.Html.Internal {
    /// <summary>Keeps a style sheet's text; no rule is applied here.</summary>
    public partial class CssParser {
        public object Parse(string styles) { return styles; }
    }
}

namespace DevExpress.XtraEditors {
    /// <summary>The display text of a bound field, which handlers may change.</summary>
    public partial class HtmlContentCustomDisplayTextEventArgs : CustomDisplayTextEventArgs {
        public string FieldName { get; private set; }
        public void SetArgs(string fieldName, object value, string displayText) { FieldName = fieldName; Value = value; DisplayText = displayText; }
    }
}
