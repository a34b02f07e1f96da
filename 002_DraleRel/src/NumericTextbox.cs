using System.Windows.Forms;

namespace DraleRel
{
    /// <summary>
    /// The dialing box; its owner's KeyPress handler decides which keys it takes.
    /// </summary>
    public class NumericTextbox : TextBox
    {
    }
}
