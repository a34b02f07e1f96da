// Stand-in for the editor suite's design-time parts that the library's designer files use: the
// design assembly with its help service (here the library's own assembly and a help service that
// shows nothing), type and assembly lookup by name, resource and URI images,
// the collection editor base, the designer group panels, and the search control's provider base.
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;

namespace DevExpress {
    /// <summary>The design assembly's help service: no help viewer exists here.</summary>
    public static partial class HelpService {
        public static readonly string StrDXHelpKeyword = "DevExpress.HelpKeyword";
        public static void Show(string typeName, string propertyName, IServiceProvider provider) { }
    }
}

namespace DevExpress.Data.Utils {
    /// <summary>The suite's assemblies; the design assembly is this one here.</summary>
    public static partial class DXAssemblies {
        public static Assembly Design { get { return typeof(DXAssemblies).Assembly; } }
    }
}

namespace DevExpress.Data.Internal {
    public static partial class SafeTypeResolver {
        public static Type GetKnownType(Assembly assembly, string typeName, bool throwOnError, bool? ignoreCase) {
            return assembly?.GetType(typeName, throwOnError, ignoreCase ?? false);
        }
        /// <summary>The loaded assembly of that simple name, else the one loaded by that name, else null.</summary>
        public static Assembly GetOrLoadAssembly(string assemblyName, bool throwOnError) {
            Assembly found = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName);
            if(found != null) return found;
            try { return Assembly.Load(assemblyName); }
            catch { if(throwOnError) throw; return null; }
        }
    }
}

namespace DevExpress.Utils {
    public static partial class ResourceImageHelperCore {
        /// <summary>The image in that manifest resource, or null when there is none.</summary>
        public static Image CreateImageFromResources(string name, Assembly assembly) {
            var stream = assembly?.GetManifestResourceStream(name);
            return stream == null ? null : Image.FromStream(stream);
        }
    }

    /// <summary>An image named by URI; no image library exists here, so it has no image.</summary>
    public partial class DxImageUri {
        public DxImageUri(string uri) { Uri = uri; }
        public string Uri { get; }
        public Image GetImage() { return null; }
    }
}

namespace DevExpress.Utils.Design {
    public partial class DXCollectionEditorBase : CollectionEditor {
        public DXCollectionEditorBase(Type type) : base(type) { }
        protected virtual bool AllowLiveUpdates { get { return false; } }

        public partial class ItemTypeInfo {
            public Type Type { get; set; }
            public Image Image { get; set; }
            public string DisplayName { get; set; }
        }
    }
}

namespace DevExpress.XtraEditors.Frames.DesignTabs {
    public partial class DesignerGroupControl {
        public partial class DesignerSkinGroupObjectPainer : SkinGroupObjectPainter {
            public DesignerSkinGroupObjectPainer(IPanelControlOwner owner, ISkinProvider provider) : base(owner, provider) { }
        }
    }

    /// <summary>A group panel with sort glyphs: their image indexes (-1 for none) and where they go.</summary>
    public partial class SortGroupPanel : System.Windows.Forms.Panel, IPanelControlOwner {
        public int SortState { get; set; } = -1;
        public int SortOrder { get; set; } = -1;
        public Rectangle SortRectangle { get; set; }
        public object LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    }
}

