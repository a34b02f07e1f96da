/*
 * Describes one radio group option: a value, a caption, an enabled flag, an accessible name and a
 * free-form tag. The setters for Value, Description, Enabled and AccessibleName raise Changed only
 * when the new value differs. RadioGroupItemCollection turns that event into Refresh
 * notifications, while Tag changes raise nothing. Description is never null, because null is
 * stored as an empty string.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils.Editors;

namespace DevExpress.XtraEditors {
	[TypeConverter("DevExpress.XtraEditors.Design.RadioGroupItemTypeConverter, DevExpress.XtraEditors.v24.1.Design, Version=24.1.15.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	public class RadioGroupItem : ICloneable {
		#region Fields & Properties
		object _value;
		object _tag;
		string description;
		string accessibleName;
		bool enabled;
		public event EventHandler Changed;
		public RadioGroupItem() : this(null, string.Empty, true) { }
		public RadioGroupItem(object value, [Localizable(true)]string description) : this(value, description, true) { }
		public RadioGroupItem(object value, [Localizable(true)]string description, bool enabled) : this(value, description, enabled, null) { }
		public RadioGroupItem(object value, [Localizable(true)]string description, bool enabled, object tag) : this(value, description, enabled, tag, null) { }
		public RadioGroupItem(object value, [Localizable(true)]string description, bool enabled, object tag, string accessibleName) {
			_value = value;
			_tag = tag;
			this.description = (description == null) ? string.Empty : description;
			this.enabled = enabled;
			this.accessibleName = accessibleName;
		}
		[DescriptionAttribute("Gets or sets the value associated with the current item.")]
		[EditorAttribute(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DXCategory("Data")]
		public virtual object Value { 
			get { return _value; }
			set { 
				// This compares references, so assigning a different boxed copy of an equal value,
				// such as a new boxed 5, still counts as a change and raises Changed.
				if(Value != value) { 
					_value = value;
					ItemChanged();
				}
			}
		}
		[DescriptionAttribute("Gets or sets the item’s caption.")]
		[Localizable(true)]
		[DXCategory("Appearance")]
		public virtual string Description { 
			get { return description; }
			set { 
				if(value == null) value = string.Empty;
				if(Description != value) { 
					description = value;
					ItemChanged();
				}
			}
		}
		[DescriptionAttribute("Gets or sets whether the item is enabled."), DefaultValue(true)]
		[DXCategory("Behavior")]
		public virtual bool Enabled { 
			get { return enabled; }
			set { 
				if(Enabled != value) { 
					enabled = value;
					ItemChanged();
				}
			}
		}
		[DescriptionAttribute("Gets or sets the object’s name used by accessibility client applications."), DefaultValue(null)]
		[DXCategory("Accessibility"), Localizable(true)]
		public virtual string AccessibleName {
			get { return accessibleName; }
			set {
				// Uses string equality, so assigning the same text again raises nothing.
				if(AccessibleName == value) return;
				accessibleName = value;
				ItemChanged();
			}
		}
		[DescriptionAttribute("Gets or sets an object that contains custom data for the current RadioGroupItem object.")]
		[DefaultValue(null), EditorAttribute(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DXCategory("Data")]
		public virtual object Tag { get { return _tag; } set { _tag = value; } }
		#endregion
		/// <summary>
		/// Builds a new item from Value, Description, Enabled and Tag. Handlers attached to Changed
		/// are not carried over, and Value and Tag keep referring to the same objects.
		/// </summary>
		public virtual object Clone() {
			return new RadioGroupItem(Value, Description, Enabled, Tag);
		}
		protected virtual void ItemChanged() {
			if(Changed != null) Changed(this, EventArgs.Empty);
		}
		/// <summary>
		/// Falls back to object's ToString, the type name, when the caption is empty.
		/// </summary>
		public override string ToString() {
			if(Description != string.Empty) return Description;
			return base.ToString();
		}
	}
}
