/*
 * Paints a FilterControl. Draw lays out sizes and draws the node tree from the root. It then has
 * the owner sync focus, hot tracking, editor position and scroll bars before drawing the focus
 * frame, border and scroll corner. Each node paints its label before its children, and tree lines
 * follow a node's children unless the visual criteria style is active.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
namespace DevExpress.XtraEditors.Filtering {
    public class FilterControlPainter : BaseControlPainter {
        readonly FilterControl owner;
        public FilterControlPainter(FilterControl owner) {
            this.owner = owner;
        }
        bool IsRightToLeft { get { return Owner.FilterViewInfo.RightToLeft; } }
        public FilterControl Owner { get { return owner; } }
        protected WinFilterTreeNodeModel Model { get { return Owner.Model; } }
		public override void Draw(ControlGraphicsInfoArgs info) {
			// Sizes must exist before any label is painted, because DrawTreeLines reads the bounds
			// they produce.
			Owner.Model.CalcSizes(info);
			DrawNode(Owner.RootNode, info);
			Owner.EnsureDelayedFocusAfterRebuild();
            Owner.UpdateHotTrackItem();
			Owner.RefreshEditorPosition();
			Owner.InvalidateScrollBarPosition();
			Owner.InvalidateHorzScroll();
            DrawFocusRectangle(info);
			DrawBorder(info, owner.FilterViewInfo);
            DrawScrollSquareRectangle(owner.ScrollSquareRectangle, info);
			// Queued actions run after everything is drawn, and the list is then cleared, so each
			// one runs on a single paint only.
			foreach (Action action in owner.doAfterPaint) {
				action();
			}
			owner.doAfterPaint.Clear();
		}
        protected void DrawBorder(ControlGraphicsInfoArgs info, FilterControlViewInfo viewInfo) {
            var painter = BorderHelper.GetPainter(owner.BorderStyle, owner.LookAndFeel);
            painter.DrawObject(new BorderObjectInfoArgs(info.Cache, viewInfo.PaintAppearance, viewInfo.Bounds, viewInfo.State));
        }
		protected void DrawNode(Node node, ControlGraphicsInfoArgs info) {
			DrawNodeLabel(node, info);
			DrawNodeChildren(node, info);
		}
		protected void DrawNodeChildren(Node node, ControlGraphicsInfoArgs info) {
			if(node == null) return;
			foreach(Node child in node.GetChildren())
				DrawNode(child, info);
			if(!Owner.IsVisualFilterCriteriaDisplayStyle())
				DrawTreeLines(node, info);
		}
		protected virtual void DrawNodeLabel(Node node, ControlGraphicsInfoArgs info) {
			FilterControlLabelInfo label = Model[node];
			if(label != null)
				label.Paint(info);
		}
		protected virtual void DrawTreeLines(Node node, ControlGraphicsInfoArgs info) {
			IList<INode> children = node.GetChildren();
			if(children.Count == 0) return;
			FilterControlLabelInfo label = Model[node];
			int width = ((FilterLabelInfoTextViewInfo)label.ViewInfo[0]).ItemBounds.Width;
			// The vertical line sits half the first item's width in, capped at half the level
			// indent: with width 20 and LevelIndent 30, indent is 10 and x is ContentLocation.X +
			// 10, or + 40 in right-to-left layout.
			int indent = Math.Min(width / 2, Owner.LevelIndent / 2);
			int x = label.ContentLocation.X + indent + (IsRightToLeft ? width + indent : 0);
			int y = label.NodeBounds.Bottom;
			int height = 0;
			// The line runs from the node's bottom down to the middle of the last child's first
			// line.
			if(children.Count > 0)
				height = Model[(Node)children[children.Count - 1]].ContentBounds.Top + Owner.FilterViewInfo.SingleLineHeight / 2 - y;
			info.Cache.FillRectangle(Owner.FilterViewInfo.LineBrush, new Rectangle(x, y, 1, height));
			foreach(Node child in children) {
				FilterControlLabelInfo label2 = Model[child];
				y = label2.ContentBounds.Top + Owner.FilterViewInfo.SingleLineHeight / 2;
				// Each connector spans from the vertical line to the child's left edge, or in
				// right-to-left layout from the child's right content edge back to the line.
				int w = label2.Left - x;
				if(IsRightToLeft)
					w = x - label2.ContentLocation.X - label2.ContentBounds.Width;
				info.Cache.FillRectangle(Owner.FilterViewInfo.LineBrush, new Rectangle(x - (IsRightToLeft ? w : 0), y, w, 1));
			}
		}
        public virtual void DrawFocusRectangle(ControlGraphicsInfoArgs info) {
            // No focus frame is drawn while an editor is open, in visual criteria style, when
            // read-only, or when the add-condition or add-group item is focused with editors
            // shown.
            if (Owner.ActiveEditor != null || Owner.IsVisualFilterCriteriaDisplayStyle() || Owner.ReadOnly)
                return;
            if (Owner.ShowEditors) {
                if (Owner.FocusedItemType == ElementType.AddCondition || Owner.FocusedItemType == ElementType.AddGroup)
                    return;
            }
            if (Owner.FocusedItem != null) {
                Rectangle rect = Owner.FocusedItem.ItemBounds;
                // The frame grows by 2 pixels on each side horizontally and 3 vertically, then
                // loses one pixel of width: a 50x20 item becomes 53x26.
                rect.Inflate(2, 3);
                rect.Width--;
                Color color = Owner.FilterViewInfo.GetSystemColor(System.Drawing.SystemColors.Control);
                if (Owner.Focused)
                    color = Owner.FilterViewInfo.GetSystemColor(System.Drawing.SystemColors.WindowText);
                info.Cache.DrawFocusRectangle(rect, color, Color.Empty);
            }
        }
        public virtual void DrawScrollSquareRectangle(Rectangle rect, ControlGraphicsInfoArgs info) {
            if (rect.IsEmpty)
                return;
            info.ViewInfo.PaintAppearance.FillRectangle(info.Cache, rect);
        }
	}
}
