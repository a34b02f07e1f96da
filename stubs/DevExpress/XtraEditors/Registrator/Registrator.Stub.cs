// Stand-in for the editor suite's editor registry that the library's registrators add to: each
// editor's class info (name, editor and repository item types, view info, painter, toolbox image,
// accessibility type) in the default registration's list, found again by name, and the settings
// an editor gets by its type name. The toolbox images are not shipped here, so a missing one is a
// blank 16x16 bitmap.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils {
    public static partial class ResourceImageHelperCore {
        public static Bitmap CreateBitmapFromResources(string name, Assembly assembly) {
            var stream = assembly?.GetManifestResourceStream(name);
            return stream == null ? new Bitmap(16, 16) : new Bitmap(stream);
        }
    }
}

namespace DevExpress.XtraEditors.Registrator {
    public partial class EditorClassInfo {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, ObjectPainter painter, bool designTimeVisible, Image image, Type accessibleType) {
            Name = name; EditorType = editorType; PropertiesType = propertiesType; ViewInfoType = viewInfoType;
            Painter = painter; DesignTimeVisible = designTimeVisible; Image = image; AccessibleType = accessibleType;
        }
        public string Name { get; }
        public Type EditorType { get; }
        public Type PropertiesType { get; }
        public Type ViewInfoType { get; }
        public ObjectPainter Painter { get; }
        public bool DesignTimeVisible { get; }
        public Image Image { get; }
        public Type AccessibleType { get; }
    }

    public partial class EditorClassInfoCollection : Collection<EditorClassInfo> {
        /// <summary>The last registered info of that name, or null.</summary>
        public EditorClassInfo this[string name] { get { return this.LastOrDefault(i => i.Name == name); } }
    }

    public partial class EditorRegistrationInfo {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();
        /// <summary>
        /// New settings of the editor of that name: its registered settings class, else the class
        /// RepositoryItem + name of this assembly, else a plain RepositoryItem.
        /// </summary>
        public Repository.RepositoryItem CreateRepositoryItem(string editorTypeName) {
            Type type = Editors[editorTypeName]?.PropertiesType
                ?? typeof(Repository.RepositoryItem).Assembly.GetType(typeof(Repository.RepositoryItem).Namespace + ".RepositoryItem" + editorTypeName);
            return type != null && typeof(Repository.RepositoryItem).IsAssignableFrom(type) ? (Repository.RepositoryItem)Activator.CreateInstance(type) : new Repository.RepositoryItem();
        }
    }
}
