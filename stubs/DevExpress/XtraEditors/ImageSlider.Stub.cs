// Stand-in for the editor suite's image slider (DevExpress.XtraEditors.Controls.ImageSlider) and
// its view infos: a control that shows one image of its list, or in virtual mode asks its
// handlers for the next or previous image; sliding raises the image and index change events.
// The view info keeps the bounds it is given and takes the context buttons of the current image
// from the library's SliderContextButtonsHolder. There is no slide animation; while the slider has
// its window, the library's SlideAnimationManager slides it every AutoSlideInterval as AutoSlide says.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Controls {
    public enum AutoSlide { None, Forward, Backward }
    public enum ImageSliderHitTest { None, Image, LeftArrow, RightArrow, ContextButton }

    public partial class ImageSlider : BaseStyleControl, ISupportContextItems, IContextItemCollectionOwner {
        public List<Image> Images { get; } = new List<Image>();
        public bool VirtualMode { get; set; }
        public int CurrentImageIndex { get; private set; } = -1;
        public Image CurrentImage { get; private set; }
        public Image NextImage { get; private set; }
        AutoSlide autoSlide;
        SlideAnimationManager slideAnimation;
        public AutoSlide AutoSlide { get { return autoSlide; } set { autoSlide = value; if(IsHandleCreated) slideAnimation.Start(); } }
        public int AutoSlideInterval { get; set; } = 2000;
        public DefaultBoolean ScrollButtonVisibility { get; set; }
        public bool IsDesignMode { get { return DesignMode; } }
        public ContextItemCollection ContextItems { get; } = new ContextItemCollection();
        public ContextItemCollectionOptions Options { get; } = new ContextItemCollectionOptions();
        public event EventHandler<CanGetNextPrevImageEventArgs> CanGetNextPrevImage;
        public event EventHandler<GetImageEventArgs> GetImage;
        public event EventHandler<ImageChangedEventArgs> ImageChanged;
        public event EventHandler<ImageSliderCurrentImageIndexChangedEventArgs> CurrentImageIndexChanged;
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); (slideAnimation = new SlideAnimationManager(this)).Start(); }
        protected override void OnHandleDestroyed(EventArgs e) { slideAnimation.Stop(); base.OnHandleDestroyed(e); }
        public bool SlideNext() { return Slide(true); }
        public bool SlidePrev() { return Slide(false); }
        /// <summary>In virtual mode the handlers say whether there is an image and give it; otherwise the list wraps round.</summary>
        bool Slide(bool next) {
            if(VirtualMode) {
                var can = new CanGetNextPrevImageEventArgs(next);
                CanGetNextPrevImage?.Invoke(this, can);
                if(!can.CanGetImage) return false;
                var get = new GetImageEventArgs(next, !next, false, false);
                GetImage?.Invoke(this, get);
                if(get.Image == null) return false;
                SetCurrentImage(get.Image);
                return true;
            }
            if(Images.Count == 0) return false;
            SetCurrentImageIndex((CurrentImageIndex + (next ? 1 : Images.Count - 1)) % Images.Count);
            return true;
        }
        public void SetCurrentImageIndex(int index) {
            int prevIndex = CurrentImageIndex;
            CurrentImageIndex = index;
            SetCurrentImage(Images[index]);
            CurrentImageIndexChanged?.Invoke(this, new ImageSliderCurrentImageIndexChangedEventArgs(prevIndex, index));
        }
        void SetCurrentImage(Image image) {
            CurrentImage = image;
            ImageChanged?.Invoke(this, new ImageChangedEventArgs(image));
            Invalidate();
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo {
    public partial class BaseSliderViewInfo : BaseControlViewInfo {
        public BaseSliderViewInfo(BaseControl owner) : base(owner) { }
        public float LeftArrowCurrentOpacity { get; set; } = 1f;
        public float RightArrowCurrentOpacity { get; set; } = 1f;
        public Rectangle LeftArrowBounds { get; set; }
        public Rectangle RightArrowBounds { get; set; }
        public SkinElementInfo GetLeftArrowInfo() { return new SkinElementInfo(new SkinElement(), LeftArrowBounds); }
        public SkinElementInfo GetRightArrowInfo() { return new SkinElementInfo(new SkinElement(), RightArrowBounds); }
    }
}

namespace DevExpress.XtraEditors {
    public partial class ImageSliderViewInfo : BaseSliderViewInfo {
        public ImageSliderViewInfo(ImageSlider slider) : base(slider) {
            ImageSlider = slider;
            ContextButtonsHolder = new SliderContextButtonsHolder(this);
        }
        public ImageSlider ImageSlider { get; }
        public SliderContextButtonsHolder ContextButtonsHolder { get; }
        public Image CurrentImage { get { return ImageSlider.CurrentImage; } }
        public Rectangle CurrentImageBounds { get; set; }
        public Rectangle NextImageBounds { get; set; }
        public bool ShouldDrawCurrentImage { get { return CurrentImage != null; } }
        public bool ShouldDrawNextImage { get { return ImageSlider.NextImage != null; } }
        public bool ShouldUseDisabledPainter { get { return !ImageSlider.Enabled; } }
        public ContextItemCollectionViewInfo ContextButtonsViewInfo {
            get { return CurrentImage == null ? null : ContextButtonsHolder.GetContextButtonsViewInfo(CurrentImage); }
        }
    }
}
