using System.Windows.Forms;

namespace DraleRel
{
    /// <summary>
    /// The dialing box; its owner's KeyPress handler decides which keys it takes. It has no
    /// context menu of its own, so a right-click shows the ContextMenuStrip its owner gives it
    /// (Mono's TextBox would otherwise show its built-in menu instead).
    /// </summary>
    public class NumericTextbox : TextBox
    {
        public NumericTextbox()
        {
            ContextMenu = null;
        }
    }
}
