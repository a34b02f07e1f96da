/*
 * Looks up a help service type by reflection once per process and uses it to open F1 help for a
 * designer property. The static constructor resolves the type and reads two things from it: the
 * keyword attribute name and a delegate to its static Show method. Each public Show call then
 * finds the type that declares the property, registers "Type.Property" as an F1 keyword on the
 * host's IHelpService, calls the delegate, and removes the keyword again. The last keyword added
 * is kept in shared static state.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.Data.Internal;
using DevExpress.Data.Utils;

namespace DevExpress.XtraEditors.Designer.Utils {
    static class DesignTimeHelp {
        static readonly string DXHelpKeyword;

        static Action<string, string, IServiceProvider> ShowHelp;

        static bool isInitialized;

        /// <summary>
        /// Any exception during the lookup is swallowed, and isInitialized stays false. The public
        /// Show methods then return at once, so help simply does nothing.
        /// </summary>
        static DesignTimeHelp() {
            try {
                Type helpServiceType = GetHelpServiceType();
                DXHelpKeyword = GetDXHelpKeyword(helpServiceType);
                ShowHelp = CreateShowHelpDelegate(helpServiceType);
                isInitialized = true;
            } catch { }
        }

        static Type GetHelpServiceType() {
            System.Reflection.Assembly designAssembly = DXAssemblies.Design;
            return SafeTypeResolver.GetKnownType(designAssembly, "DevExpress.HelpService", false, default(bool?));
        }

        /// <summary>
        /// Binds to a public static Show(string, string, IServiceProvider) method on the service
        /// type. If the type or that exact overload is missing, it returns null.
        /// </summary>
        static Action<string, string, IServiceProvider> CreateShowHelpDelegate(Type helpServiceType) {
            if(helpServiceType == null) return null;
            var showHelpMethod = helpServiceType.GetMethod("Show", new Type[] { typeof(string), typeof(string), typeof(IServiceProvider) });
            if(showHelpMethod == null) return null;
            return Delegate.CreateDelegate(typeof(Action<string, string, IServiceProvider>), showHelpMethod) as Action<string, string, IServiceProvider>;
        }

        /// <summary>
        /// Reads the public static StrDXHelpKeyword field. This value is the attribute name under
        /// which keywords are added to and removed from IHelpService.
        /// </summary>
        static string GetDXHelpKeyword(Type helpServiceType) {
            if(helpServiceType == null) return null;
            var dxHelpKeywordField = helpServiceType.GetField("StrDXHelpKeyword", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            if(dxHelpKeywordField == null) return null;
            return dxHelpKeywordField.GetValue(null) as string;
        }

        static string GetPropertyDeclaringTypeName(PropertyDescriptor propertyDescriptor, PropertyDescriptor parentPropertyDescriptor) {
            var declaringType = GetPropertyDeclaringType(propertyDescriptor, parentPropertyDescriptor);
            if(declaringType == null) return null;
            return declaringType.FullName;
        }

        /// <summary>
        /// For a nested property, the parent descriptor's PropertyType is searched first, because
        /// the property lives on that object and not on the component. If nothing is found there,
        /// the search is repeated on the component type.
        /// </summary>
        static Type GetPropertyDeclaringType(PropertyDescriptor propertyDescriptor, PropertyDescriptor parentPropertyDescriptor) {
            if(propertyDescriptor == null) return null;
            var sourceType = parentPropertyDescriptor != null ? parentPropertyDescriptor.PropertyType : propertyDescriptor.ComponentType;
            var mainType = FindDeclaringType(sourceType, propertyDescriptor.Name);
            if(mainType == null && sourceType != propertyDescriptor.ComponentType) {
                sourceType = propertyDescriptor.ComponentType;
                mainType = FindDeclaringType(sourceType, propertyDescriptor.Name);
            }
            return mainType;
        }

        /// <summary>
        /// A property inherited from a base class is already found on the first type checked,
        /// because GetProperties includes inherited members. Its DeclaringType, the base class, is
        /// what gets returned. Interfaces have no BaseType, so the loop checks only the interface
        /// itself, and the second loop then searches the interfaces it extends.
        /// </summary>
        static Type FindDeclaringType(Type sourceType, string propertyName) {
            if(sourceType == null) return null;
            System.Reflection.PropertyInfo foundProperty = null;
            Type baseType = sourceType;
            while(baseType != null) {
                if(TryFindProperty(baseType, propertyName, out foundProperty)) return foundProperty.DeclaringType;
                baseType = baseType.BaseType;
            }
            if(sourceType.IsInterface) {
                foreach(var interfaceType in sourceType.GetInterfaces()) {
                    if(TryFindProperty(interfaceType, propertyName, out foundProperty)) return foundProperty.DeclaringType;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches names with case-sensitive ordinal equality and takes the first match. Static
        /// properties are not searched.
        /// </summary>
        static bool TryFindProperty(Type type, string targetPropertyName, out System.Reflection.PropertyInfo foundProperty) {
            foundProperty = null;
            var sourceTypeProperties = type.GetProperties(
                System.Reflection.BindingFlags.NonPublic |
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.Public);
            foreach(var property in sourceTypeProperties) {
                if(property.Name == targetPropertyName) {
                    foundProperty = property;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For example, declaring type "A.B.Editor" and property "Caption" give
        /// "A.B.Editor.Caption".
        /// </summary>
        static string GetPropertyFullName(string declaringTypeName, string propertyName) {
            return string.Format("{0}.{1}", declaringTypeName, propertyName);
        }

        /// <summary>
        /// The keyword is added only when it differs from the one last recorded. actualKeyword is
        /// set only after the add succeeds.
        /// </summary>
        static void UpdateContext(IServiceProvider serviceProvider, string keyword) {
            if(serviceProvider == null || string.IsNullOrEmpty(keyword) || keyword == actualKeyword) return;
            var helpService = serviceProvider.GetService(typeof(IHelpService)) as IHelpService;
            if(helpService != null) {
                helpService.AddContextAttribute(DXHelpKeyword, keyword, HelpKeywordType.F1Keyword);
                actualKeyword = keyword;
            }
        }

        static string actualKeyword;

        /// <summary>
        /// Removes the keyword recorded by UpdateContext, using the same attribute name.
        /// </summary>
        static void ClearContext(IServiceProvider serviceProvider) {
            if(!isInitialized || serviceProvider == null || string.IsNullOrEmpty(actualKeyword)) return;
            var helpService = serviceProvider.GetService(typeof(IHelpService)) as IHelpService;
            if(helpService != null) {
                helpService.RemoveContextAttribute(DXHelpKeyword, actualKeyword);
            }
        }

        /// <summary>
        /// The grid item's parent descriptor is passed on so that properties of expanded
        /// sub-objects are resolved against the parent's type.
        /// </summary>
        public static void Show(IServiceProvider serviceProvider, GridItem gridItem) {
            if(gridItem == null) return;
            Show(serviceProvider, gridItem.PropertyDescriptor, gridItem.Parent.PropertyDescriptor);
        }
        public static void Show(IServiceProvider serviceProvider, PropertyDescriptor propertyDescriptor) {
            Show(serviceProvider, propertyDescriptor, null);
        }
        /// <summary>
        /// The order matters: the F1 context keyword must be present while the help delegate runs,
        /// and it is removed afterwards.
        /// </summary>
        public static void Show(IServiceProvider serviceProvider, PropertyDescriptor propertyDescriptor, PropertyDescriptor parentPropertyDescriptor) {
            if(!isInitialized || serviceProvider == null || propertyDescriptor == null) return;
            string declaringTypeName = GetPropertyDeclaringTypeName(propertyDescriptor, parentPropertyDescriptor);
            string propertyName = propertyDescriptor.Name;
            if(string.IsNullOrEmpty(declaringTypeName) || string.IsNullOrEmpty(propertyName)) return;
            UpdateContext(serviceProvider, GetPropertyFullName(declaringTypeName, propertyName));
            ShowHelp(declaringTypeName, propertyName, serviceProvider);
            ClearContext(serviceProvider);
        }
    }
}
