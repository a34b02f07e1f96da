/*
 * Scroll bar API helper for the editors: it recognizes TextBoxMaskBox controls and expands
 * vertical scroll bar bounds inside a TextEdit by the editor's padding and text padding.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.ScrollHelpers {
    public class ScrollBarEditorsAPIHelper : ScrollBarAPIHelper {
        protected override bool IsTextBoxMaskBox(Control control) {
            return control is TextBoxMaskBox;
        }
        protected override Rectangle ReverseAdjustmentPadding(Rectangle bounds, Control parent, bool isHorz) {
            if (!(parent is TextEdit))
                return bounds;
            if (!isHorz) {
                // The top moves up by both top paddings and the height grows by both vertical
                // totals, so the bottom also extends by the bottom paddings.
                bounds.Y -= ((TextEdit)parent).ViewInfo.Padding.Top + ((TextEdit)parent).ViewInfo.TextPadding.Top;
                bounds.Height += ((TextEdit)parent).ViewInfo.Padding.Vertical + ((TextEdit)parent).ViewInfo.TextPadding.Vertical;
            }
            return bounds;
        }
    }
}
