/*
 * Holds the small data types the image slider shares with its users: a hit-test result that keeps
 * a point and the area it last fell in, and event arguments that ask a handler for an image, ask
 * whether a next or previous image exists, or report a changed image. A handler answers by filling
 * Image or CanGetImage on the args it receives.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.ComponentModel.Design;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing.Animation;
using DevExpress.Skins;
using DevExpress.Drawing;
namespace DevExpress.XtraEditors.Controls {
	public class ImageSliderHitInfo {
		private Point hitPoint;
		private ImageSliderHitTest hitTest;
		public ImageSliderHitInfo() {
			hitPoint = Point.Empty;
			hitTest = ImageSliderHitTest.None;
		}
		/// <summary>
		/// Records hitTest only when HitPoint lies inside bounds; on a miss the earlier result
		/// stays, so HitTest keeps the last area that matched.
		/// </summary>
		public bool Check(Rectangle bounds, ImageSliderHitTest hitTest) {
			if(bounds.Contains(HitPoint)) {
				this.hitTest = hitTest;
				return true;
			}
			return false;
		}
		public Point HitPoint {
			get { return hitPoint; }
			set { hitPoint = value; }
		}
		public ImageSliderHitTest HitTest {
			get { return hitTest; }
		}
	}
	public class GetImageEventArgs : EventArgs {
		public GetImageEventArgs(bool isNext, bool isPrev, bool isStartUp, bool currentImageUpdated) {
			Image = null;
			IsNext = isNext;
			IsPrev = isPrev;
			IsStartUp = isStartUp;
			CurrentImageUpdated = currentImageUpdated;
		}
		/// <summary>
		/// Used for first/last requests, so the next, previous, start-up and updated flags all
		/// start false.
		/// </summary>
		public GetImageEventArgs(bool isFirst, bool isLast)
			: this(false, false, false, false) {
			IsFirst = isFirst;
			IsLast = isLast;
		}
		public Image Image { get; set; }
		public bool IsNext { get; set; }
		public bool IsPrev { get; set; }
		public bool IsFirst { get; set; }
		public bool IsLast { get; set; }
		public bool IsStartUp { get; set; }
		public bool CurrentImageUpdated { get; set; }
	}
	public class CanGetNextPrevImageEventArgs : EventArgs {
		public CanGetNextPrevImageEventArgs(bool isNext) {
			// Defaults to false, so the answer is no unless a handler sets it.
			CanGetImage = false;
			IsNext = isNext;
		}
		public bool CanGetImage { get; set; }
		public bool IsNext { get; set; }
	}
	public class ImageChangedEventArgs : EventArgs {
		private Image image;
		public ImageChangedEventArgs(Image image) {
			this.image = image;
		}
		public Image Image {
			get { return image; }
		}
	}
}
