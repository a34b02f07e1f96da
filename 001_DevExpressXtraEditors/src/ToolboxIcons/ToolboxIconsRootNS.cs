/*
 * Empty internal class in the ToolboxIcons namespace, with no members or behavior.
 */
namespace DevExpress.XtraEditors.ToolboxIcons {
    class ToolboxIconsRootNS { }
}
