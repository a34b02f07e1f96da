/*
 * Owner-draws each tab as a vertical gradient with a one-pixel border and centred text, choosing
 * the active or inactive colours by whether the tab is selected. TabHeightIncrementor grows or
 * shrinks the tab height by the change in its value, so the height the designer set is kept as the
 * base.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DraleRel
{
    /// <summary>
    /// A tab control whose tabs are drawn with gradients and borders in the colours it is given;
    /// TabHeightIncrementor makes the tabs taller.
    /// </summary>
    public class CustomTabControl : TabControl
    {
        /// <summary>
        /// The height last added to ItemSize; the setter subtracts it again before adding the new
        /// value.
        /// </summary>
        private int tabHeightIncrementor;

        public CustomTabControl()
        {
            // Without an owner-draw mode, OnDrawItem is never raised and the colour properties
            // have no effect; Fixed gives every tab the same ItemSize.
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public Color BorderColor { get; set; } = SystemColors.ControlDark;
        public Color BackColorGradient1 { get; set; } = SystemColors.Control;
        public Color BackColorGradient2 { get; set; } = SystemColors.Control;
        public Color TabBorderColor { get; set; } = SystemColors.ControlDark;
        public Color TabActiveBorderColor { get; set; } = SystemColors.ControlDarkDark;
        public Color TabBackColorGradient1 { get; set; } = SystemColors.Control;
        public Color TabBackColorGradient2 { get; set; } = SystemColors.ControlLight;
        public Color TabActiveBackColorGradient1 { get; set; } = SystemColors.Window;
        public Color TabActiveBackColorGradient2 { get; set; } = SystemColors.Window;
        public Color TabEnabledForeColor { get; set; } = SystemColors.ControlText;
        public Color TabDisabledForeColor { get; set; } = SystemColors.GrayText;

        public int TabHeightIncrementor
        {
            get { return tabHeightIncrementor; }
            set
            {
                // Only the difference is applied. With ItemSize height 18 and an incrementor of 0,
                // setting 5 gives 18-0+5 = 23, and later setting 2 gives 23-5+2 = 20.
                ItemSize = new Size(ItemSize.Width, ItemSize.Height - tabHeightIncrementor + value);
                tabHeightIncrementor = value;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // A tab can have an empty rectangle, for example while the control is being laid out;
            // nothing is drawn for it then.
            Rectangle bounds = GetTabRect(e.Index);
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            bool active = e.Index == SelectedIndex;
            TabPage page = TabPages[e.Index];
            // The brush spans the tab's own rectangle, so the gradient runs from the top to the
            // bottom of each tab.
            using (var brush = new LinearGradientBrush(bounds, active ? TabActiveBackColorGradient1 : TabBackColorGradient1, active ? TabActiveBackColorGradient2 : TabBackColorGradient2, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, bounds);
            // DrawRectangle covers width+1 by height+1 pixels, so subtracting one keeps the right
            // and bottom edges inside the tab.
            using (var pen = new Pen(active ? TabActiveBorderColor : TabBorderColor))
                e.Graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            // The text colour follows the page's Enabled flag, while the background follows only
            // whether the tab is selected.
            TextRenderer.DrawText(e.Graphics, page.Text, Font, bounds, page.Enabled ? TabEnabledForeColor : TabDisabledForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
