// Stand-in for the editor suite's filter control (DevExpress.XtraEditors.FilterControl) and its
// model as the library's filtering files use them: the filter columns base and collection, the
// node tree (group and clause nodes with their editable elements, built by the caller), the
// node model that keeps a label (its view infos and bounds) for each node, the control's view
// info, focus and hot-track state, the default editors by type, the auto-filter conditions and
// the compatibility settings. The control builds no nodes from criteria and shows no editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Frames;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.Utils.Menu { public partial interface IDXMenuManager { } }
namespace DevExpress.Utils.Design {
    [AttributeUsage(AttributeTargets.Property)]
    public partial class SmartTagSearchNestedPropertiesAttribute : Attribute { }
}

namespace DevExpress.Utils.Frames {
    public partial class LabelInfoTextElement { public string Text { get; set; } = string.Empty; }
    public partial class LabelInfoText { public object Tag { get; set; } }
    public partial class LabelInfoTextViewInfoBase {
        public LabelInfoText InfoText { get; set; } = new LabelInfoText();
        public LabelInfoTextElement TextElement { get; set; } = new LabelInfoTextElement();
    }
    /// <summary>The text items of a label, in order; ActiveItem is the hot-tracked one.</summary>
    public partial class LabelInfoViewInfo : List<LabelInfoTextViewInfoBase> {
        public LabelInfoTextViewInfoBase ActiveItem { get; set; }
    }
}

namespace DevExpress.Utils.Drawing {
    public partial class BorderObjectInfoArgs : ObjectInfoArgs {
        public BorderObjectInfoArgs(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, ObjectState state) {
            Cache = cache; Appearance = appearance; Bounds = bounds; State = state;
        }
        public AppearanceObject Appearance { get; }
    }
    public partial class BorderPainter : ObjectPainter { }
    public partial class GraphicsCache {
        public void FillRectangle(Brush brush, Rectangle rect) { Graphics.FillRectangle(brush, rect); }
        public void DrawFocusRectangle(Rectangle rect, Color foreColor, Color backColor) { ControlPaint.DrawFocusRectangle(Graphics, rect, foreColor, backColor); }
        public void DrawImage(Image image, Rectangle bounds) { Graphics.DrawImage(image, bounds); }
    }
}

namespace DevExpress.Utils {
    public partial class AppearanceObject {
        /// <summary>No appearance colours are kept here: nothing is filled.</summary>
        public void FillRectangle(GraphicsCache cache, Rectangle bounds) { }
    }
}

namespace DevExpress.XtraEditors.Drawing {
    public partial class ControlGraphicsInfoArgs : ObjectInfoArgs {
        public ControlGraphicsInfoArgs(BaseControlViewInfo viewInfo, GraphicsCache cache, Rectangle bounds) { ViewInfo = viewInfo; Cache = cache; Bounds = bounds; }
        public BaseControlViewInfo ViewInfo { get; }
    }
    public partial class BaseControlPainter : ObjectPainter {
        /// <summary>
        /// Draw paints nothing in this stub, whereas the library's control painters draw the
        /// control into the cache they are given.
        /// </summary>
        public virtual void Draw(ControlGraphicsInfoArgs info) { }
    }
    public static partial class BorderHelper {
        /// <summary>
        /// The border style and look-and-feel are ignored here, so every call gives a new plain
        /// BorderPainter; the library instead returns the painter that matches the style and the
        /// current skin.
        /// </summary>
        public static BorderPainter GetPainter(BorderStyles style, LookAndFeel.UserLookAndFeel lookAndFeel) { return new BorderPainter(); }
    }
}

namespace DevExpress.XtraEditors.ColumnFilter {
    public enum ColumnAutoFilterCondition { Default, Equals, DoesNotEqual, Less, LessOrEqual, Greater, GreaterOrEqual, Like, Contains, DoesNotContain, BeginsWith, EndsWith }

    /// <summary>The sets of auto-filter conditions that an editor or a value type allows.</summary>
    public static partial class ColumnAutoFilterConditionGroups {
        public static readonly ColumnAutoFilterCondition[] EMPTY = new ColumnAutoFilterCondition[0];
        public static readonly ColumnAutoFilterCondition[] SIMPLE = { ColumnAutoFilterCondition.Equals, ColumnAutoFilterCondition.DoesNotEqual };
        public static readonly ColumnAutoFilterCondition[] COMPARABLE = SIMPLE.Concat(new[] { ColumnAutoFilterCondition.Less, ColumnAutoFilterCondition.LessOrEqual, ColumnAutoFilterCondition.Greater, ColumnAutoFilterCondition.GreaterOrEqual }).ToArray();
        public static readonly ColumnAutoFilterCondition[] NUMERIC = COMPARABLE, DATE = COMPARABLE, TIME = COMPARABLE;
        public static readonly ColumnAutoFilterCondition[] TEXT = SIMPLE.Concat(new[] { ColumnAutoFilterCondition.Like, ColumnAutoFilterCondition.Contains, ColumnAutoFilterCondition.DoesNotContain, ColumnAutoFilterCondition.BeginsWith, ColumnAutoFilterCondition.EndsWith }).ToArray();
        public static readonly ColumnAutoFilterCondition[] LOOKUP = SIMPLE.Concat(new[] { ColumnAutoFilterCondition.Like, ColumnAutoFilterCondition.Contains, ColumnAutoFilterCondition.BeginsWith }).ToArray();
        public static readonly ColumnAutoFilterCondition[] TOKEN = { ColumnAutoFilterCondition.Contains, ColumnAutoFilterCondition.DoesNotContain };
        public static readonly ColumnAutoFilterCondition[] NONDEFAULT = Enum.GetValues(typeof(ColumnAutoFilterCondition)).Cast<ColumnAutoFilterCondition>().Skip(1).ToArray();
    }
    public partial interface IAutoFilterByEditor { IEnumerable<ColumnAutoFilterCondition> GetAllowedConditions(); }
    public partial interface IAutoFilterByType { IEnumerable<ColumnAutoFilterCondition> ResolveByType(Type valueType); }
}

namespace DevExpress.XtraEditors {
    public enum WindowsFormsSettingsCompatibilityMode { v11_2, v16_2, v17_2, v18_1, v18_2, v19_1, v20_1, Latest }
    public static partial class WindowsFormsSettings {
        public static WindowsFormsSettingsCompatibilityMode DefaultSettingsCompatibilityMode { get; set; } = WindowsFormsSettingsCompatibilityMode.Latest;
    }

    public enum FormShowMode { Default, AfterInitialization }
    public partial class XtraForm {
        protected virtual FormShowMode ShowMode { get { return FormShowMode.Default; } }
    }

    /// <summary>
    /// The filter control: its columns, the node tree from RootNode, the model with a label for each
    /// node, and the view, focus and hot-track state that its painter and accessibles read.
    /// </summary>
    public partial class FilterControl : BaseStyleControl {
        internal readonly List<Action> doAfterPaint = new List<Action>();
        public FilterControl() { Model = new WinFilterTreeNodeModel(this); }
        public static bool SupportCustomFunctions { get; set; } = true;
        public WinFilterTreeNodeModel Model { get; }
        public Node RootNode { get; set; }
        public FilterColumnCollection FilterColumns { get; } = new FilterColumnCollection();
        public DefaultEditorsRepository DefaultEditorsRepository { get; } = new DefaultEditorsRepository();
        public IDXMenuManager MenuManager { get; set; }
        public FilterControlViewInfo FilterViewInfo { get; } = new FilterControlViewInfo();
        public LabelInfoViewInfo HotTrackLabelInfoViewInfo { get; } = new LabelInfoViewInfo();
        public FilterControlFocusInfo FocusInfo { get; } = new FilterControlFocusInfo();
        public BorderStyles BorderStyle { get; set; }
        public int LevelIndent { get; set; } = 20;
        public bool ShowEditors { get; set; }
        public bool ReadOnly { get; set; }
        public BaseEdit ActiveEditor { get; set; }
        public FilterLabelInfoTextViewInfo FocusedItem { get; set; }
        public ElementType FocusedItemType { get; set; }
        public Rectangle ScrollSquareRectangle { get; set; }
        public virtual bool IsVisualFilterCriteriaDisplayStyle() { return false; }
        public void DoAfterPaint(Action action) { doAfterPaint.Add(action); }
        internal void EnsureDelayedFocusAfterRebuild() { }
        internal void UpdateHotTrackItem() { }
        internal void RefreshEditorPosition() { }
        internal void InvalidateScrollBarPosition() { }
        internal void InvalidateHorzScroll() { }
        internal void SetActiveLabelInfo(int x, int y) { }
        internal void SetMouseDown(MouseEventArgs e) { }
        internal void OnElementClick(NodeEditableElement element) { }
        internal void CloseDropDown() { }
    }
}

namespace DevExpress.XtraEditors.Filtering {
    public enum ElementType { None, Property, Operation, Value, AggregateProperty, Aggregate, Not, And, Or, Word, AddCondition, AddGroup, NodeAdd, NodeRemove }

    public partial interface INode { }

    /// <summary>A node of the filter tree: its text, its editable elements and its child nodes.</summary>
    public abstract partial class Node : INode {
        readonly List<INode> children = new List<INode>();
        public Node ParentNode { get; private set; }
        public string Text { get; set; } = string.Empty;
        public List<NodeEditableElement> Elements { get; } = new List<NodeEditableElement>();
        public IList<INode> GetChildren() { return children; }
        public void AddChild(Node child) { child.ParentNode = this; children.Add(child); }
    }
    public partial class GroupNode : Node { }
    public partial class ClauseNode : Node { }

    /// <summary>An element of a node; its Index is its place in the node's Elements, or -1 once it is not there.</summary>
    public partial class NodeEditableElement {
        public NodeEditableElement(Node node, ElementType elementType, string text) { Node = node; ElementType = elementType; Text = text; }
        public Node Node { get; }
        public ElementType ElementType { get; }
        public string Text { get; }
        public int Index { get { return Node?.Elements.IndexOf(this) ?? -1; } }
    }

    public partial class FilterControlFocusInfo {
        public Node Node { get; set; }
        public int ElementIndex { get; set; }
    }

    public partial class FilterLabelInfoTextViewInfo : LabelInfoTextViewInfoBase {
        public Rectangle ItemBounds { get; set; }
    }
    public partial class FilterElementViewInfo : FilterLabelInfoTextViewInfo {
        public NodeElementType ElementType { get; set; }
    }
    public partial class FilterElementsViewInfo : LabelInfoViewInfo { }

    /// <summary>The label of a node: its text items and where it is placed.</summary>
    public partial class FilterControlLabelInfo {
        public FilterControlLabelInfo(Node node) { Node = node; }
        public Node Node { get; }
        public LabelInfoViewInfo ViewInfo { get; set; } = new LabelInfoViewInfo();
        public Point ClientLocation { get; set; }
        public Size ClientSize { get; set; }
        public Point ContentLocation { get; set; }
        public Rectangle ContentBounds { get; set; }
        public Rectangle NodeBounds { get; set; }
        public int Left { get; set; }
        public virtual void Paint(ControlGraphicsInfoArgs info) { }
    }

    public partial class FilterControlViewInfo : BaseControlViewInfo {
        public ObjectState State { get; set; }
        public bool RightToLeft { get; set; }
        public int SingleLineHeight { get; set; } = 16;
        public Brush LineBrush { get; set; } = SystemBrushes.ControlDark;
        public Color GetSystemColor(Color color) { return color; }
    }

    public partial class FilterTreeNodeModel {
        /// <summary>
        /// This stub gives a new empty list for every property, so no property has children here;
        /// the library lists the child properties of the given property.
        /// </summary>
        public virtual List<IBoundProperty> GetChildrenProperties(IBoundProperty property) { return new List<IBoundProperty>(); }
        public virtual void RebuildElements() { }
    }

    /// <summary>The model of a filter control: a label for each node, made on first request.</summary>
    public partial class WinFilterTreeNodeModel : FilterTreeNodeModel {
        readonly Dictionary<Node, FilterControlLabelInfo> labels = new Dictionary<Node, FilterControlLabelInfo>();
        public WinFilterTreeNodeModel(FilterControl control) { Control = control; }
        public FilterControl Control { get; }
        public FilterControlLabelInfo this[Node node] {
            get {
                if(node == null) return null;
                if(!labels.TryGetValue(node, out FilterControlLabelInfo label)) labels.Add(node, label = new FilterControlLabelInfo(node));
                return label;
            }
        }
        public virtual void CalcSizes(ControlGraphicsInfoArgs info) { }
    }

    public partial class CreateCustomRepositoryItemEventArgs : EventArgs {
        public CreateCustomRepositoryItemEventArgs(FilterColumn column) { Column = column; }
        public FilterColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    /// <summary>A column a filter can be built on: its name, caption, type, editor and image.</summary>
    public abstract partial class FilterColumn : IBoundProperty, IDisposable {
        public FilterTreeNodeModel Model { get; set; }
        public abstract string FieldName { get; }
        public abstract string ColumnCaption { get; }
        public abstract Type ColumnType { get; }
        public abstract RepositoryItem ColumnEditor { get; }
        public abstract Image Image { get; }
        protected virtual PropertyDescriptor Descriptor { get { return null; } }
        public virtual List<IBoundProperty> Children { get { return null; } }
        public virtual IBoundProperty Parent { get; set; }
        public virtual bool HasChildren { get { return false; } }
        public virtual bool IsList { get { return false; } }
        public virtual bool IsAggregate { get { return false; } }
        public abstract void SetColumnEditor(RepositoryItem item);
        public abstract void SetColumnCaption(string caption);
        public abstract void SetImage(Image image);
        protected internal virtual string GetDisplayText(object value) { return ColumnEditor.GetDisplayText(value); }
        protected void RebuildModel() { Model?.RebuildElements(); }
        public virtual void Dispose() { }
        string IBoundProperty.Name { get { return FieldName; } }
        string IBoundProperty.DisplayName { get { return ColumnCaption; } }
        Type IBoundProperty.Type { get { return ColumnType; } }
    }

    public partial class FilterColumnCollection : CollectionBase {
        public FilterColumn this[int index] { get { return (FilterColumn)List[index]; } }
        public int Add(FilterColumn column) { return List.Add(column); }
    }

    /// <summary>The filter control's editors by value type (a text editor each); IsDefault tells one of them.</summary>
    public partial class DefaultEditorsRepository {
        readonly Dictionary<Type, RepositoryItem> items = new Dictionary<Type, RepositoryItem>();
        /// <summary>
        /// The annotation attributes are ignored in this stub. Each value type gets one
        /// RepositoryItemTextEdit, made on its first request and reused after that. The library
        /// instead picks the editor by type, for example a date editor for dates and a check editor
        /// for Boolean values.
        /// </summary>
        public virtual RepositoryItem GetRepositoryItem(Type type, AnnotationAttributes attributes = null) {
            if(!items.TryGetValue(type, out RepositoryItem item)) items.Add(type, item = new RepositoryItemTextEdit());
            return item;
        }
        public bool IsDefault(RepositoryItem item) { return items.ContainsValue(item); }
        public static bool IsTimeOnly(Type type) { return (Nullable.GetUnderlyingType(type ?? typeof(object)) ?? type) == typeof(TimeOnly); }
        public static bool IsTimeSpan(Type type) { return (Nullable.GetUnderlyingType(type ?? typeof(object)) ?? type) == typeof(TimeSpan); }
    }
}
