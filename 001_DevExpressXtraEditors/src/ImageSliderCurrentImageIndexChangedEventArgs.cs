/*
 * Immutable event data carrying the image index before and after a change of the current image.
 */
using System;
namespace DevExpress.XtraEditors {
	public class ImageSliderCurrentImageIndexChangedEventArgs : EventArgs {
		public ImageSliderCurrentImageIndexChangedEventArgs(int prevIndex, int currentIndex) {
			this.prevIndex = prevIndex;
			this.currentIndex = currentIndex;
		}
		readonly int prevIndex;
		readonly int currentIndex;
		public int PrevIndex { get { return prevIndex; } }
		public int CurrentIndex { get { return currentIndex; } }
	}
}
