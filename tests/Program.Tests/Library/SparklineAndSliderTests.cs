/*
 * Tests the sparkline editor's value handling and point layout, then the image slider's virtual
 * mode, auto-slide, hit testing and per-image context buttons. The sparkline view info turns
 * numeric lists into its value series and animates changes only once an owner edit is set. The
 * slider part uses events in virtual mode, switches to real images for auto-slide on a shown form,
 * and caches context-button view info for each image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using Xunit;

namespace Program.Tests.Library
{
    public class SparklineAndSliderTests
    {
        [Fact]
        public void SparklineTakesASeriesAndItsViewInfoReadsAnyNumericList()
        {
            var edit = new SparklineEdit { Data = new[] { 1.0, 3, 2 } };
            Assert.IsType<RepositoryItemSparklineEdit>(edit.Properties);
            // Data becomes the EditValue unchanged.
            Assert.Equal(new[] { 1.0, 3, 2 }, edit.EditValue);

            var info = new SparklineEditViewInfo(edit.Properties) { ClientRect = new Rectangle(0, 0, 100, 20) };
            info.EditValue = new List<int> { 4, 5 };
            // An int list is turned into doubles. A double list is used as the same instance, and
            // a string gives null.
            Assert.Equal(new[] { 4.0, 5 }, info.ValuesCore);
            var series = new List<double> { 7 };
            info.EditValue = series;
            Assert.Same(series, info.ValuesCore);
            info.EditValue = "7";
            Assert.Null(info.ValuesCore);
            // With no values, the data range's maximum is 1.
            Assert.Equal(1, info.GetDataProvider().DataValueRange.Max);
            // The view info needs a sparkline repository item, and a plain one is rejected.
            Assert.Throws<ArgumentException>(() => new SparklineEditViewInfo(new RepositoryItem()));

            info.OwnerEdit = edit;
            info.EditValue = new[] { 1.0, 2 };
            // With an owner edit set, a new value starts a change animation.
            Assert.True(info.InValueChangeAnimation);
            // In the 100 by 20 client area, the low value sits on the bottom row (y 19) at the
            // first column and the high value on the top row at the last column (x 99).
            Assert.Equal(new[] { new PointF(0, 19), new PointF(99, 0) }, new[] { info.CurrPoints[0].Point, info.CurrPoints[1].Point });
            info.Dispose();
            // Disposing stops the animation.
            Assert.False(info.InValueChangeAnimation);
        }

        [Fact]
        public void ImageSliderVirtualModeEventsHitTestAutoSlideAndContextButtons()
        {
            Image first = new Bitmap(4, 4), second = new Bitmap(4, 4);
            var slider = new ImageSlider { VirtualMode = true };
            var shown = new List<Image>();
            // In virtual mode, only the next image is offered, and the next image is second.
            // SlidePrev therefore fails and only one image is shown.
            slider.CanGetNextPrevImage += (s, e) => e.CanGetImage = e.IsNext;
            slider.GetImage += (s, e) => e.Image = e.IsNext ? second : null;
            slider.ImageChanged += (s, e) => shown.Add(e.Image);
            Assert.True(slider.SlideNext());
            Assert.False(slider.SlidePrev());
            Assert.Equal(new[] { second }, shown);

            slider.VirtualMode = false;
            slider.Images.AddRange(new[] { first, second });
            var indexes = new List<string>();
            slider.CurrentImageIndexChanged += (s, e) => indexes.Add(e.PrevIndex + ">" + e.CurrentIndex);
            slider.AutoSlide = AutoSlide.Forward;
            slider.AutoSlideInterval = 10;
            using (var form = new Form())
            {
                form.Controls.Add(slider);
                form.Show();
                // Messages are pumped until the 10 ms auto-slide timer has raised at least two
                // index changes: first from −1 to 0, then 0 to 1.
                TabAndWaitFormTests.PumpUntil(() => indexes.Count >= 2);
                // The slider is taken off the form before the form is disposed so it can still be
                // used below.
                form.Controls.Remove(slider);
            }
            Assert.Equal(new[] { "-1>0", "0>1" }, indexes.GetRange(0, 2));

            var hit = new ImageSliderHitInfo { HitPoint = new Point(5, 5) };
            // A passing check records its hit area, and the failing check below leaves it as
            // LeftArrow.
            Assert.True(hit.Check(new Rectangle(0, 0, 10, 10), ImageSliderHitTest.LeftArrow));
            Assert.False(hit.Check(new Rectangle(20, 0, 10, 10), ImageSliderHitTest.RightArrow));
            Assert.Equal(ImageSliderHitTest.LeftArrow, hit.HitTest);

            var like = new ContextItem { Name = "like" };
            slider.ContextItems.Add(like);
            var holder = new SliderContextButtonsHolder(new ImageSliderViewInfo(slider));
            ContextItemCollectionViewInfo buttons = holder.GetContextButtonsViewInfo(first);
            // View info is cached per image, so the same image returns the same instance and
            // another image gets its own.
            Assert.Same(buttons, holder.GetContextButtonsViewInfo(first));
            Assert.NotSame(buttons, holder.GetContextButtonsViewInfo(second));
            Assert.Same(like, buttons.Items[0].OriginItem);
            // The button items are separate objects that point back to their source item through
            // OriginItem.
            Assert.NotSame(like, buttons.Items[0]);
            slider.Dispose();
        }
    }
}
