/*
 * A Panel subclass with no members of its own, so it behaves exactly as Panel.
 */
using System.Windows.Forms;

namespace DraleRel
{
    public class CustomPanel : Panel
    {
    }
}
