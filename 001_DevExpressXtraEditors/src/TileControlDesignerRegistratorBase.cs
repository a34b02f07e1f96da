/*
 * Base for designer registrators: the constructor creates five empty class info collections, calls
 * the abstract register hooks to fill them, and exposes them through read-only properties.
 */
namespace DevExpress.XtraEditors
{
    
    public abstract class TileControlDesignerRegistratorBase
    {
        /// <summary>
        /// Each collection is created once in the constructor and never replaced.
        /// </summary>
        TileControlClassInfoCollection groups, items, elements, customGroups, customItems;
        protected abstract void RegisterItems(TileControlClassInfoCollection collection);
        protected abstract void RegisterGroups(TileControlClassInfoCollection collection);
        protected abstract void RegisterElements(TileControlClassInfoCollection collection);
        protected abstract void RegisterCustomItems(TileControlClassInfoCollection collection);
        protected abstract void RegisterCustomGroups(TileControlClassInfoCollection collection);
        /// <summary>
        /// The hooks run from the base constructor, before any derived constructor body, so
        /// overrides must not rely on fields a derived type sets there. They run in this order:
        /// items, groups, elements, custom groups, custom items.
        /// </summary>
        public TileControlDesignerRegistratorBase()
        {
            groups = new TileControlClassInfoCollection();
            items = new TileControlClassInfoCollection();
            elements = new TileControlClassInfoCollection();
            customGroups = new TileControlClassInfoCollection();
            customItems = new TileControlClassInfoCollection();
            RegisterItems(items);
            RegisterGroups(groups);
            RegisterElements(elements);
            RegisterCustomGroups(customGroups);
            RegisterCustomItems(customItems);
        }
        public TileControlClassInfoCollection Groups { get { return groups; } }
        public TileControlClassInfoCollection Items { get { return items; } }
        public TileControlClassInfoCollection Elements { get { return elements; } }
        public TileControlClassInfoCollection CustomGroups { get { return customGroups; } }
        public TileControlClassInfoCollection CustomItems { get { return customItems; } }
    }
}
