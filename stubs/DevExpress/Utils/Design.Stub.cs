// Stand-in for the editor suite's design-time layer that the tile, tab and sparkline files name:
// smart-tag action and property attributes, the design-time manager base and menu items (their
// toolbox attributes, property-grid editors and converters, category and assembly names are with
// the other editors' stand-in). The attributes carry nothing; no designer runs here.
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.Utils.Design {
    public enum SmartTagActionType { None, RefreshAfterExecute, CloseAfterExecute, RefreshBoundsAfterExecute }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public partial class SmartTagActionAttribute : Attribute {
        public SmartTagActionAttribute(Type provider, string method, string caption, SmartTagActionType type = SmartTagActionType.None) { }
    }
    [AttributeUsage(AttributeTargets.Property)]
    public partial class SmartTagPropertyAttribute : Attribute {
        public SmartTagPropertyAttribute(string name, string category, int order, SmartTagActionType type = SmartTagActionType.None) { }
    }

    /// <summary>The designer's base: the component it works on and that component's site.</summary>
    public partial class BaseDesignTimeManager {
        public BaseDesignTimeManager(IComponent component, ISite site) { DesignComponent = component; DesignSite = site; }
        public IComponent DesignComponent { get; }
        public ISite DesignSite { get; }
    }
}

namespace DevExpress.Utils.Menu {
    public partial class DXMenuItem {
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public event EventHandler Click;
    }
}
