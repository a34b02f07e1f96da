/*
 * Design-time helper for a tile control that creates new groups, items and elements and builds
 * "Add …" menu entries for custom types registered on the control. The designer services are read
 * from the tile control's site the first time they are used and then cached. Registered types are
 * taken from the registrator when the control supplies one. Every create call falls back to the
 * base tile type when no usable registered type exists. Removal notifications and custom-menu
 * clicks go to empty virtual hooks for subclasses to fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using DevExpress.Utils.Design;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors {
	public class BaseTilesDesignTimeManager : BaseDesignTimeManager {
		INameCreationService nameService;
		IComponentChangeService componentChangeService;
		public BaseDesignTimeManager GetBase() {
			return this;
		}
		public TileControlDesignerRegistratorBase Registrator { get; private set; }
		public ITileControl TileControl { get; private set; }
		public IComponent Component { get; private set; }
		/// <summary>
		/// Looked up from TileControl.Site on first read and cached; a null lookup result is not
		/// cached, so the next read asks the site again.
		/// </summary>
		public INameCreationService NameService {
			get {
				if(nameService == null) {
					nameService = TileControl.Site.GetService(typeof(INameCreationService)) as INameCreationService;
				}
				return nameService;
			}
		}
		public IComponentChangeService ComponentChangeService {
			get {
				if(componentChangeService == null) {
					componentChangeService = TileControl.Site.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
				}
				return componentChangeService;
			}
		}
		/// <summary>
		/// TileControl must be set before ComponentChangeService is read, because that getter goes
		/// through TileControl.Site. A null component skips the removal subscription. Registrator
		/// stays null unless the control implements ISupportDesignerRegistration.
		/// </summary>
		public BaseTilesDesignTimeManager(IComponent component, ITileControl tileControl) : base(component, tileControl.Site) {
			this.TileControl = tileControl;
			this.Component = component;
			if(Component != null)
				ComponentChangeService.ComponentRemoved += OnComponentRemoved;
			if(tileControl is ISupportDesignerRegistration)
				this.Registrator = ((ISupportDesignerRegistration)tileControl).DesignerRegistrator;
		}
		/// <summary>
		/// Passing null for member, old value and new value reports a change to the component as a
		/// whole; it does nothing when the service or comp is null.
		/// </summary>
		public void ComponentChanged(IComponent comp) {
			if(ComponentChangeService != null && comp != null)
				ComponentChangeService.OnComponentChanged(comp, null, null, null);
		}
		protected virtual void OnComponentRemoved(object sender, ComponentEventArgs e) {
		}
		/// <summary>
		/// Activator.CreateInstance needs a public parameterless constructor; the as-cast gives
		/// null when the created object is not a T.
		/// </summary>
		T CreateInstanceCore<T>(Type type) where T : class {
			return Activator.CreateInstance(type) as T;
		}
		/// <summary>
		/// A customClass is used only if its Name is listed in CustomGroups; with no customClass
		/// the first registered group type is used. Example: if Groups[0].Type does not derive from
		/// TileGroup, the cast gives null and a plain TileGroup is returned.
		/// </summary>
		public TileGroup CreateNewGroup(TileControlClassInfo customClass = null) {
			if(Registrator != null) {
				if(customClass != null) {
					if(Registrator.CustomGroups.Contains(customClass.Name)) {
						Type type = customClass.Type;
						TileGroup item = CreateInstanceCore<TileGroup>(type);
						if(item != null)
							return item;
					}
				}
				else if(Registrator.Groups.Count > 0) {
					Type type = Registrator.Groups[0].Type;
					TileGroup item = CreateInstanceCore<TileGroup>(type);
					if(item != null)
						return item;
				}
			}
			return new TileGroup();
		}
		/// <summary>
		/// Same choice as CreateNewGroup but with CustomItems and Items; an unlisted custom class
		/// or a non-TileItem type ends in a plain TileItem.
		/// </summary>
		public TileItem CreateNewItem(TileControlClassInfo customClass = null) {
			if(Registrator != null) {
				if(customClass != null) {
					if(Registrator.CustomItems.Contains(customClass.Name)) {
						Type type = customClass.Type;
						TileItem item = CreateInstanceCore<TileItem>(type);
						if(item != null)
							return item;
					}
				}
				else if(Registrator.Items.Count > 0) {
					Type type = Registrator.Items[0].Type;
					TileItem item = CreateInstanceCore<TileItem>(type);
					if(item != null)
						return item;
				}
			}
			return new TileItem();
		}
		/// <summary>
		/// Only the first registered element type is tried; there is no custom-class choice here.
		/// </summary>
		public TileItemElement CreateNewElement() {
			if(Registrator != null && Registrator.Elements.Count > 0) {
				Type type = Registrator.Elements[0].Type;
				TileItemElement item = CreateInstanceCore<TileItemElement>(type);
				if(item != null)
					return item;
			}
			return new TileItemElement();
		}
		/// <summary>
		/// Each entry keeps its class info in Tag so the click handler can tell which type to add.
		/// Entries are disabled while the control reports DebuggingState.
		/// </summary>
		protected List<DXMenuItem> PrepareCustomItems() {
			List<DXMenuItem> items = new List<DXMenuItem>();
			if(Registrator != null) {
				foreach(TileControlClassInfo item in Registrator.CustomItems) {
					DXMenuItem barItem = new DXMenuItem() { Caption = "Add " + item.Name, Tag = item };
					barItem.Click += OnAddCustomItemClick;
					barItem.Enabled = !TileControl.DebuggingState;
					items.Add(barItem);
				}
			}
			return items;
		}
		protected List<DXMenuItem> PrepareCustomGroups() {
			List<DXMenuItem> items = new List<DXMenuItem>();
			if(Registrator != null) {
				foreach(TileControlClassInfo item in Registrator.CustomGroups) {
					DXMenuItem barItem = new DXMenuItem() { Caption = "Add " + item.Name, Tag = item };
					barItem.Click += OnAddCustomGroupClick;
					barItem.Enabled = !TileControl.DebuggingState;
					items.Add(barItem);
				}
			}
			return items;
		}
		/// <summary>
		/// Empty hooks wired to the custom menu entries; a subclass reads the sender's Tag to find
		/// the chosen class.
		/// </summary>
		protected virtual void OnAddCustomItemClick(object sender, EventArgs e) { }
		protected virtual void OnAddCustomGroupClick(object sender, EventArgs e) { }
		/// <summary>
		/// Passing null selects the first registered type instead of a custom one.
		/// </summary>
		public TileItem CreateDefaultItem() {
			return CreateNewItem(null);
		}
		public TileGroup CreateDefaultGroup() {
			return CreateNewGroup(null);
		}
		public TileItemElement CreateDefaultElement() {
			return CreateNewElement();
		}
	}
}
