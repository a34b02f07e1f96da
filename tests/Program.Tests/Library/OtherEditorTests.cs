/*
 * Tests value mapping and label ordering for track bars, change notifications from radio-group and
 * image-list item collections, and the serialisation and copying of button image options. Each
 * part builds its own objects and records the events it raises, then compares the recorded
 * sequence. Item changes report the item's current index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Xunit;

namespace Program.Tests.Library
{
    public class OtherEditorTests
    {
        [Fact]
        public void TrackBarRadioImageListAndButtonImages()
        {
            var converter = new TrackBarValueConverter(new RepositoryItemTrackBar { Minimum = 0 });
            // The value maps as offset + value × step: 1 + 3 × 0.5 = 2.5, and the reverse call
            // maps 2.5 back to 3.
            Assert.Equal(2.5m, converter.ConvertValueToEditValue(3, 0.5m, 1m));
            Assert.Equal(3, converter.ConvertEditValueToValue(2.5m, 0.5m, 1m));
            Assert.Equal(23, converter.ConvertValueToEditValue(2, 10, 3));
            // (28 − 3) / 10 = 2.5 gives 2, while (29 − 3) / 10 = 2.6 gives 3.
            Assert.Equal((2, 3), (converter.ConvertEditValueToValue(28L, 10L, 3L), converter.ConvertEditValueToValue(29L, 10L, 3L)));
            Assert.Equal(-2, converter.ConvertEditValueToValue("abc", 0.5m, 1m));
            // A result past the decimal range is held at decimal.MaxValue.
            Assert.Equal(decimal.MaxValue, converter.ConvertValueToEditValue(2, decimal.MaxValue, decimal.MaxValue));
            var custom = new CustomLabelEventArgs(5);
            var labels = new List<TrackBarLabelInfo> { new TrackBarLabelInfo { Label = new TrackBarLabel("on", 10) }, new TrackBarLabelInfo { Label = custom.LabelInfo } };
            labels.Sort(new TrackBarLabelsComparer());
            // Labels sort by value, so the custom label at 5, with empty text, comes before the
            // one at 10.
            Assert.Equal((5, ""), (labels[0].Label.Value, labels[0].Label.Label));

            var radios = new RadioGroupItemCollection();
            var changes = new List<CollectionChangeAction>();
            radios.CollectionChanged += (s, e) => changes.Add(e.Action);
            radios.AddEnum<DayOfWeek>();
            // One item per enum member in declaration order. Friday is at 5 and its description is
            // the member name.
            Assert.Equal((7, 5, "Friday"), (radios.Count, radios.GetItemIndexByValue(DayOfWeek.Friday), radios[5].Description));
            radios[0].Description = "Pazar";
            radios[0].Description = null;
            // Three Refresh notifications arrive in all across AddEnum and the two description
            // changes, with no other action.
            Assert.Equal("Refresh Refresh Refresh", string.Join(" ", changes));
            // With no description, ToString gives the type's full name.
            Assert.Equal(typeof(RadioGroupItem).FullName, radios[0].ToString());

            var images = new ImageListBoxItemCollection();
            var notices = new List<(ListChangedType, int)>();
            images.ListChanged += (s, e) => notices.Add((e.ListChangedType, e.NewIndex));
            images.Add("Elma", 2);
            images.Add("Armut");
            Assert.Equal((1, 2, "Armut"), (images.IndexOf("Armut"), images[0].ImageIndex, images[1].ToString()));
            images[1].Description = "Pear";
            images[1].ImageIndex = 4;
            var removed = images[0];
            images.RemoveAt(0);
            removed.Description = "Apple";
            // Each change to an item in the list reports ItemChanged at its index. The item
            // removed at 0 raises nothing when changed afterwards.
            Assert.Equal(new[] { (ListChangedType.ItemAdded, 0), (ListChangedType.ItemAdded, 1), (ListChangedType.ItemChanged, 1), (ListChangedType.ItemChanged, 1), (ListChangedType.ItemDeleted, 0) }, notices);

            var button = new EditorButtonImageOptions();
            // Default options are not serialised. After EnableTransparency is turned off, Assign
            // carries that value over and the copy becomes serialisable.
            Assert.Equal((ImageLocation.MiddleCenter, false), (button.Location, button.ShouldSerialize()));
            button.EnableTransparency = false;
            var copy = new EditorButtonImageOptions();
            copy.Assign(button);
            Assert.Equal((false, true), (copy.EnableTransparency, copy.ShouldSerialize()));
        }
    }
}
