/*
 * Paints a button face itself: the mouse overrides record a hover or press state and call
 * Invalidate, and OnPaint turns that state, Enabled and Focused into a shade. Outline builds the
 * shape from RoundCorners, and OnPaint fills it, strokes its edge and centres the text.
 * PerformClick raises Click only when CanSelect is true, and NotifyDefault does nothing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using File = System.IO.File;

namespace DraleRel
{
    public enum CustomButtonState
    {
        Normal = 1,
        Hot = 2,
        Pressed = 3,
        Disabled = 4,
        Focused = 5,
    }

    /// <summary>
    /// Flags lets corners combine bitwise; All is 1|2|4|8 = 15.
    /// </summary>
    [Flags]
    public enum Corners
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
        All = TopLeft | TopRight | BottomLeft | BottomRight
    }

    /// <summary>
    /// A button drawn as a rectangle whose corners named in RoundCorners are rounded, shaded by
    /// its state. Its DialogResult is only carried: a click runs the Click handlers, which close
    /// the form themselves.
    /// </summary>
    public class CustomButton : ButtonBase, IButtonControl
    {
        public DialogResult DialogResult { get; set; }

        public void NotifyDefault(bool value)
        {
        }

        public void PerformClick()
        {
            if (CanSelect)
                OnClick(EventArgs.Empty);
        }

        private const int Radius = 6;
        private CustomButtonState state = CustomButtonState.Normal;
        private Corners roundCorners = Corners.None;

        public Corners RoundCorners
        {
            get { return roundCorners; }
            set { roundCorners = value; Invalidate(); }
        }

        /// <summary>
        /// Each state change forces a repaint, since OnPaint reads the state only when it draws.
        /// </summary>
        private void SetState(CustomButtonState value)
        {
            state = value;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); SetState(CustomButtonState.Hot); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); SetState(CustomButtonState.Normal); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); SetState(CustomButtonState.Pressed); }
        /// <summary>
        /// Releasing the button returns to Hot rather than Normal because the pointer is still over
        /// the control.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); SetState(CustomButtonState.Hot); }

        private GraphicsPath Outline(Rectangle r)
        {
            var path = new GraphicsPath();
            // d is the diameter of each corner arc: Radius 6 gives a 12-pixel square.
            int d = Radius * 2;
            // An unrounded corner adds a zero-length line at the corner point so the outline still
            // passes through it. The steps run clockwise from top-left, and CloseFigure joins
            // bottom-left back to the start.
            if ((roundCorners & Corners.TopLeft) != 0) path.AddArc(r.Left, r.Top, d, d, 180, 90); else path.AddLine(r.Left, r.Top, r.Left, r.Top);
            if ((roundCorners & Corners.TopRight) != 0) path.AddArc(r.Right - d, r.Top, d, d, 270, 90); else path.AddLine(r.Right, r.Top, r.Right, r.Top);
            if ((roundCorners & Corners.BottomRight) != 0) path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90); else path.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
            if ((roundCorners & Corners.BottomLeft) != 0) path.AddArc(r.Left, r.Bottom - d, d, d, 90, 90); else path.AddLine(r.Left, r.Bottom, r.Left, r.Bottom);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Disabled overrides every state, and Focused replaces only Normal. For example, a
            // focused, enabled button under the pointer shows Hot.
            CustomButtonState shown = !Enabled ? CustomButtonState.Disabled : state == CustomButtonState.Normal && Focused ? CustomButtonState.Focused : state;
            Color face = shown == CustomButtonState.Hot ? Color.FromArgb(255, 236, 200) : shown == CustomButtonState.Pressed ? Color.FromArgb(232, 200, 150) : shown == CustomButtonState.Disabled ? SystemColors.Control : Color.FromArgb(250, 240, 220);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing to the parent's colour makes the area outside the rounded corners match the
            // surface behind the button.
            e.Graphics.Clear(Parent?.BackColor ?? BackColor);
            // Width-1 and Height-1 keep the one-pixel stroke on the right and bottom edges inside
            // the control.
            using (GraphicsPath path = Outline(new Rectangle(0, 0, Width - 1, Height - 1)))
            using (var brush = new SolidBrush(face))
            using (var pen = new Pen(shown == CustomButtonState.Focused ? Color.SaddleBrown : Color.FromArgb(170, 140, 100)))
            {
                e.Graphics.FillPath(brush, path);
                e.Graphics.DrawPath(pen, path);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
