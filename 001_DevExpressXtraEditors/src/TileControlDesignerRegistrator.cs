/*
 * Supplies the concrete designer registration: one class info each for the tile item, group and
 * element types, and no custom items or groups. TileControlClassInfo pairs a display name with a
 * type and records the first collection that takes it. TileControlClassInfoCollection keeps a name
 * hash beside its list, so Contains is a hash lookup by name.
 */
using System;
using System.Collections.Generic;
namespace DevExpress.XtraEditors
{
    public class TileControlDesignerRegistrator: TileControlDesignerRegistratorBase
    {
        protected override void RegisterItems(TileControlClassInfoCollection collection) {
            collection.Add(new TileControlClassInfo("TileItem", typeof(TileItem)));
        }
        protected override void RegisterGroups(TileControlClassInfoCollection collection) {
            collection.Add(new TileControlClassInfo("TileGroup", typeof(TileGroup)));
        }
        protected override void RegisterElements(TileControlClassInfoCollection collection) {
            collection.Add(new TileControlClassInfo("TileItemElement", typeof(TileItemElement)));
        }
        protected override void RegisterCustomItems(TileControlClassInfoCollection collection) {
        }
        protected override void RegisterCustomGroups(TileControlClassInfoCollection collection) {
        }
    }
    public class TileControlClassInfo
    {
        private Type _type;
        private string _name;
        private TileControlClassInfoCollection _collection;
        public TileControlClassInfo(string name, Type type) {
            _name = name;
            _type = type;
        }
        public string Name { get { return _name; } }
        public Type Type { get { return _type; } }
        public TileControlClassInfoCollection Collection { 
            get { return _collection; }
            // Only an assignment made while the field is unset sticks. A later value, even null,
            // is ignored, and removal from the collection does not clear it.
            set {
                if (_collection == null)
                    _collection = value;
            } 
        }
        public override string ToString() {
            return Name;
        }
    }
    public class TileControlClassInfoCollection : System.Collections.CollectionBase {
        System.Collections.Hashtable nameHash;
        public TileControlClassInfoCollection() {
            this.nameHash = new System.Collections.Hashtable();
        }
        protected virtual System.Collections.Hashtable NameHash {
            get { return nameHash; }
        }
        public virtual TileControlClassInfo this[int index] { get { return List[index] as TileControlClassInfo; } }
        public virtual void Add(TileControlClassInfo itemInfo) {
            this.List.Add(itemInfo);
        }
        public virtual void Remove(TileControlClassInfo itemInfo) {
            this.List.Remove(itemInfo);
        }
        /// <summary>
        /// Looks up by name in the hash, not by reference, so any class info with the same name
        /// counts.
        /// </summary>
        public virtual bool Contains(string name) {
            return NameHash[name] != null;
        }
        /// <summary>
        /// Hash registration and ownership happen only for a class info that has no owner yet and
        /// whose name is not hashed yet. Otherwise OnRealInsert is skipped.
        /// </summary>
        protected override void OnInsert(int index, object val) {
            TileControlClassInfo itemInfo = val as TileControlClassInfo;
            if(itemInfo == null || itemInfo.Collection != null || Contains(itemInfo.Name)) return;
            OnRealInsert(index, itemInfo);
            base.OnInsert(index, val);
        }
        protected virtual void OnRealInsert(int index, TileControlClassInfo classInfo) {
            NameHash[classInfo.Name] = classInfo;
            classInfo.Collection = this;
        }
        protected virtual void OnRealRemove(int index, TileControlClassInfo classInfo) {
            NameHash.Remove(classInfo.Name);
        }
        /// <summary>
        /// The hash entry is dropped by name once the list removal has completed.
        /// </summary>
        protected override void OnRemoveComplete(int index, object val) {
            TileControlClassInfo itemInfo = val as TileControlClassInfo;
            if(itemInfo != null) OnRealRemove(index, itemInfo);
            base.OnRemoveComplete(index, val);
        }
        /// <summary>
        /// Clearing empties the hash, but the owners already set on the class infos stay.
        /// </summary>
        protected override void OnClearComplete() {
            NameHash.Clear();
        }
    }
}
