/*
 * Caches one ContextItemCollectionViewInfo per image the slider shows, built from copies of the
 * slider's context items. Keys hold only a weak reference to the image, so the cache does not keep
 * images alive. Dead keys are swept on each cache miss, and Reset drops every entry.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using System.Drawing;
namespace DevExpress.XtraEditors.Controls {
	public class SliderContextButtonsHolder {
		public SliderContextButtonsHolder(ImageSliderViewInfo sliderInfo) {
			Dictionary = new Dictionary<SliderContextButtonsInfo, ContextItemCollectionViewInfo>();
			InvalidKeys = new List<SliderContextButtonsInfo>();
			SliderInfo = sliderInfo;
		}
		public ContextItemCollectionViewInfo GetContextButtonsViewInfo(Image image) {
			SliderContextButtonsInfo key = new SliderContextButtonsInfo(image);
			ContextItemCollectionViewInfo info;
			if(Dictionary.TryGetValue(key, out info)) return info;
			CheckInvalidKeys();
			ISupportContextItems item = SliderInfo.ImageSlider;
			ContextItemCollection coll = new ContextItemCollection();
			// Each cached collection gets its own clones, with OriginItem pointing back to the
			// slider's item, so each image has separate item instances.
			foreach(ContextItem citem in item.ContextItems) {
				ContextItem newItem = citem.Clone() as ContextItem;
				newItem.OriginItem = citem;
				coll.Add(newItem);
			}
			coll.Owner = SliderInfo.ImageSlider as IContextItemCollectionOwner;
			info = new ContextItemCollectionViewInfo(coll, item.Options, item) {
				ScaleDpiProvider = SliderInfo.OwnerControl
			};
			Dictionary.Add(key, info);
			return info;
		}
		List<SliderContextButtonsInfo> InvalidKeys { get; set; }
		/// <summary>
		/// Dead keys are gathered first because the dictionary cannot be changed while its Keys are
		/// enumerated.
		/// </summary>
		void CheckInvalidKeys() {
			foreach(SliderContextButtonsInfo info in Dictionary.Keys)
				if(!info.IsAlive) InvalidKeys.Add(info);
			foreach(SliderContextButtonsInfo invalidInfo in InvalidKeys)
				Dictionary.Remove(invalidInfo);
			InvalidKeys.Clear();
		}
		internal void Reset() {
			Dictionary.Clear();
		}
		Dictionary<SliderContextButtonsInfo, ContextItemCollectionViewInfo> Dictionary { get; set; }
		ImageSliderViewInfo SliderInfo { get; set; }
		class SliderContextButtonsInfo {
			int hashCode;
			WeakReference imageRef;
			public SliderContextButtonsInfo(Image image) {
				this.imageRef = new WeakReference(image);
				// The hash is read while the image is still reachable, since the key keeps only a
				// weak reference.
				this.hashCode = image.GetHashCode();
			}
			public override int GetHashCode() {
				return hashCode;
			}
			public bool IsAlive {
				get { return imageRef.IsAlive; }
			}
			public override bool Equals(object obj) {
				SliderContextButtonsInfo info = obj as SliderContextButtonsInfo;
				if(info == null || info.hashCode != this.hashCode) return false;
				// A key whose image has been collected equals no other key, so a lookup never
				// returns an entry for a lost image.
				return info.IsAlive && IsAlive;
			}
		}
	}
}
