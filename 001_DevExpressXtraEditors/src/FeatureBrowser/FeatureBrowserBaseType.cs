/*
 * Class-level attribute that stores one Type, given to the constructor and exposed read-only
 * through BaseType.
 */
using System;


namespace DevExpress.XtraEditors.FeatureBrowser {
    [AttributeUsage(AttributeTargets.Class)]
    public class FeatureBrowserBaseType : Attribute {
        Type baseType;
        public FeatureBrowserBaseType(Type baseType) {
            this.baseType = baseType;
        }
        public Type BaseType { get { return baseType; } }
    }
}
