/*
 * Drives the slider's automatic sliding through the shared XtraAnimator. Start registers a timer
 * animation keyed by this manager and a private id, and each callback moves the slider according
 * to its AutoSlide setting. IsActive tracks whether that timer is registered.
 */
using System.Collections.Generic;
using DevExpress.Utils.Drawing.Animation;
namespace DevExpress.XtraEditors.Controls {
	class SlideAnimationManager : ISupportXtraAnimation {
		readonly object AutoSlideAnimationId = new object();
		public SlideAnimationManager(ImageSlider slider) {
			Slider = slider;
		}
		public ImageSlider Slider { get; set; }
		public bool IsActive { get; set; }
		public void Start() {
			if(Slider.IsDesignMode) return;
			// Removing any existing timer first keeps at most one auto-slide animation per
			// manager.
			Stop();
			TimerAnimationInfo startAnim = new TimerAnimationInfo(this, AutoSlideAnimationId, Slider.AutoSlideInterval, OnAutoSlideAnimation);
			XtraAnimator.Current.AddAnimation(startAnim);
			IsActive = true;
		}
		void OnAutoSlideAnimation(BaseAnimationInfo info) {
			switch(Slider.AutoSlide) {
				// Switching AutoSlide to None stops the timer from inside its own callback.
				case AutoSlide.None: Stop(); break;
				case AutoSlide.Forward: Slider.SlideNext(); break;
				case AutoSlide.Backward: Slider.SlidePrev(); break;
			}
		}
		public void Stop() {
			BaseAnimationInfo info = XtraAnimator.Current.Get(this, AutoSlideAnimationId);
			if(info != null) XtraAnimator.Current.Animations.Remove(info);
			IsActive = false;
		}
		#region ISupportXtraAnimation Members
		System.Windows.Forms.Control ISupportXtraAnimation.OwnerControl {
			get { return Slider; }
		}
		bool ISupportXtraAnimation.CanAnimate {
			get { return true; }
		}
		#endregion
	}
}
