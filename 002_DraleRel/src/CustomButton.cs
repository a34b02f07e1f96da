using System;
using System.Windows.Forms;
using File = System.IO.File;

namespace DraleRel
{
    public enum CustomButtonState
    {
        /// <summary>
        /// Numbering starts at 1, so an unset field holds 0, which matches no member.
        /// </summary>
        Normal = 1,
        Hot = 2,
        Pressed = 3,
        Disabled = 4,
        Focused = 5,
    }

    /// <summary>
    /// Values are distinct bits so corners combine with |; All is 1+2+4+8 = 15.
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
}
