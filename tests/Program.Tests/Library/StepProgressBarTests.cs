/*
 * Exercises the step progress bar in one test. It builds three items from captions and checks how
 * they link to their neighbours. It then changes item state and progress, and checks how the bar
 * spreads those changes to the other items, the selected index and its two events. Finally it
 * checks that indicator options get marked dirty and merged, and that removing or disposing items
 * unlinks them.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Xunit;

namespace Program.Tests.Library
{
    public class StepProgressBarTests
    {
        [Fact]
        public void ItemsStatesProgressOptionsAndEvents()
        {
            var bar = new StepProgressBar();
            var selections = new List<int>();
            var progressed = new List<string>();
            // Records how many items are selected at each raise; by the end the list is expected
            // to read 2, 3, 0.
            bar.SelectedItemChanged += (s, e) => selections.Add(e.SelectedItems.Length);
            // Captions added through Items.Add(string) are expected to land in ContentBlock2,
            // which is why "Ödeme" can be found here.
            bar.ItemProgressChanged += (s, e) => progressed.Add(e.Item.ContentBlock2.Caption);
            foreach (string caption in new[] { "Başvuru", "Onay", "Ödeme" }) bar.Items.Add(caption);
            StepProgressBarItem first = bar.Items[0], second = bar.Items[1], last = bar.Items[2];
            Assert.True(first.IsFirstItem && last.IsLastItem);
            Assert.Same(last, second.GetNextItem());
            Assert.Null(first.GetPreviousItem());

            int stateChanges = 0;
            first.StateChanged += (s, e) => stateChanges++;
            // Activating the second item is expected to fill its progress and every earlier item's
            // to 100, leave later items at 0, select index 1 and raise the first item's
            // StateChanged once.
            second.State = StepProgressBarItemState.Active;
            Assert.Equal(new[] { 100, 100, 0 }, bar.Items.Select(i => i.Progress));
            Assert.Equal((1, 1), (bar.SelectedItemIndex, stateChanges));

            // Progress below 100 leaves the item Inactive but marks it as in progress; 150 is
            // clamped to 100, which activates it and moves the selection to index 2.
            last.Progress = 40;
            Assert.Equal((StepProgressBarItemState.Inactive, 40, true), (last.State, last.Progress, last.IsInProgress));
            last.Progress = 150;
            Assert.Equal((StepProgressBarItemState.Active, 100, 2), (last.State, last.Progress, bar.SelectedItemIndex));
            // Deactivating the first item resets every item's progress to 0 and clears the
            // selection, giving the final 0 count.
            first.State = StepProgressBarItemState.Inactive;
            Assert.Equal(new[] { 0, 0, 0 }, bar.Items.Select(i => i.Progress));
            Assert.Equal(new[] { 2, 3, 0 }, selections);
            Assert.Contains("Ödeme", progressed);

            var indicator = second.Options.Indicator;
            indicator.Width = 24;
            // Any indicator change marks the owning item's view info as needing its options
            // recomputed.
            Assert.True(second.ViewInfo.IsOptionsDirty);
            var global = new StepProgressBarIndicatorOptions(null, false) { ActiveStateDrawMode = IndicatorDrawMode.Full, AutoCropImage = DefaultBoolean.True };
            // Combine keeps the explicitly set Width of 24 and takes the draw mode and crop flag
            // from the global options; the crop flag is read back through AutoFitImage.
            indicator.Combine(global);
            Assert.Equal((24, IndicatorDrawMode.Full, DefaultBoolean.True), (indicator.Width, indicator.ActiveStateDrawMode, indicator.AutoFitImage));

            // Removing an item cuts its own links and joins its former neighbours directly;
            // disposing the collection empties it.
            bar.Items.Remove(second);
            Assert.Null(second.GetNextItem());
            Assert.Same(last, first.GetNextItem());
            bar.Items.Dispose();
            Assert.Empty(bar.Items);
        }
    }
}
