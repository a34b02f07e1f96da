// Stand-in for the editor suite's design-time layer that the tile, tab and sparkline files name:
// smart-tag and toolbox attributes, property-grid editors and converters, category names, the
// assembly names of the designers, the design-time manager base and menu items. The attributes
// and editors carry nothing; no designer runs here.
using System;
using System.ComponentModel;
using System.Drawing.Design;

/// <summary>Names of the suite's assemblies, as the designer attributes quote them.</summary>
public static class AssemblyInfo {
    public const string SRAssemblyDesign = "DevExpress.Design.v24.1";
    public const string SRAssemblyEditors = "DevExpress.XtraEditors.v24.1";
    public const string SRAssemblyEditorsDesign = "DevExpress.XtraEditors.v24.1.Design";
    public const string SRAssemblyBarsDesign = "DevExpress.XtraBars.v24.1.Design";
}

namespace DevExpress.XtraEditors {
    public static class CategoryName {
        public const string Appearance = "Appearance", Behavior = "Behavior", Data = "Data", Layout = "Layout",
            Properties = "Properties", Events = "Events", Focus = "Focus";
    }
}

namespace DevExpress.Utils {
    public enum DXToolboxItemKind { Free, Regular, Hidden }
    [AttributeUsage(AttributeTargets.Class)]
    public partial class DXToolboxItemAttribute : Attribute {
        public DXToolboxItemAttribute(DXToolboxItemKind kind) { }
    }
    [AttributeUsage(AttributeTargets.Class)]
    public partial class ToolboxTabNameAttribute : Attribute {
        public ToolboxTabNameAttribute(string name) { }
    }
}

namespace DevExpress.Utils.Design {
    public enum SmartTagActionType { None, RefreshAfterExecute, CloseAfterExecute, RefreshBoundsAfterExecute }

    [AttributeUsage(AttributeTargets.Class)]
    public partial class SmartTagSupportAttribute : Attribute {
        public enum SmartTagCreationMode { Auto, OnlyWhenSelected }
        public SmartTagSupportAttribute(Type boundsProvider, SmartTagCreationMode mode) { }
    }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public partial class SmartTagActionAttribute : Attribute {
        public SmartTagActionAttribute(Type provider, string method, string caption, SmartTagActionType type = SmartTagActionType.None) { }
    }
    [AttributeUsage(AttributeTargets.Property)]
    public partial class SmartTagPropertyAttribute : Attribute {
        public SmartTagPropertyAttribute(string name, string category, int order, SmartTagActionType type = SmartTagActionType.None) { }
    }
    [AttributeUsage(AttributeTargets.Property)]
    public partial class SmartTagSearchNestedPropertiesAttribute : Attribute { }

    public partial class UniversalCollectionTypeConverter : TypeConverter { }
    public partial class DXCollectionEditorBase : UITypeEditor { }

    /// <summary>The designer's base: the component it works on and that component's site.</summary>
    public partial class BaseDesignTimeManager {
        public BaseDesignTimeManager(IComponent component, ISite site) { DesignComponent = component; DesignSite = site; }
        public IComponent DesignComponent { get; }
        public ISite DesignSite { get; }
    }
}

namespace DevExpress.Utils.Editors {
    public partial class UIObjectEditor : UITypeEditor { }
    public partial class ObjectEditorTypeConverter : TypeConverter { }
}

namespace DevExpress.Utils.Menu {
    public partial class DXMenuItem {
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public event EventHandler Click;
    }
}
