// Stand-in for namespaces of the editor suite that the library's UI files import but take nothing
// from that is not declared elsewhere in this stand-in.
namespace DevExpress.Utils.Frames { static partial class NamespacePlaceholder { } }
namespace DevExpress.Utils.VisualEffects { static partial class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.Design { static partial class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.Collections { static partial class NamespacePlaceholder { } }
namespace DevExpress.LookAndFeel.Helpers { static partial class NamespacePlaceholder { } }
namespace DevExpress.XtraPrinting.Export.Web { static partial class NamespacePlaceholder { } }
namespace DevExpress.Utils.Html.Internal { static partial class NamespacePlaceholder { } }
namespace DevExpress.Data.ExpressionEditor { static partial class NamespacePlaceholder { } }
namespace DevExpress.Accessibility.Internal { static partial class NamespacePlaceholder { } }
