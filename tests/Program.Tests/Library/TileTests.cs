/*
 * Tests of the tile control's building blocks. They cover groups finding items, frames swapping
 * the shown elements, table-layout change notices and batched element updates. They also cover
 * highlighting values that serialize only when set, templates binding elements to fields, group
 * layout and hit testing, and the designer creating items. Each test builds its own objects, and
 * no state is shared between them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.TableLayout;
using Xunit;

namespace Program.Tests.Library
{
    public class TileTests
    {
        [Fact]
        public void GroupHoldsItemsAndFindsThemByTextOrName()
        {
            var group = new TileGroup { Text = "Apps" };
            var mail = new TileItem { Name = "mail", Text = "Mail" };
            var news = new TileItem { Name = "news", Text = "News" };
            group.Items.Add(mail);
            group.Items.Add(news);
            // Lookups are expected to return the very instance added, by Text or by Name; an
            // unknown text gives null.
            Assert.Same(news, group.GetTileItemByText("News"));
            Assert.Same(mail, group.GetTileItemByName("mail"));
            Assert.Null(group.GetTileItemByText("Weather"));
            group.Dispose();
            Assert.Empty(group.Items);
        }

        [Fact]
        public void TileShowsItsFramesInTurnAndFollowsEditsOfTheShownOne()
        {
            var tile = new TileItem();
            var sunny = new TileItemFrame { Text = "Sunny", Text2 = "21°" };
            var rain = new TileItemFrame { Text = "Rain" };
            tile.Frames.Add(sunny);
            tile.Frames.Add(rain);
            // Selecting a frame rebuilds the tile's Elements from that frame's texts. The rain
            // frame, with only Text, gives one element; the sunny frame gives Text and Text2 in
            // that order.
            tile.CurrentFrameIndex = 1;
            Assert.Equal(new[] { "Rain" }, tile.Elements.Cast<TileItemElement>().Select(e => e.Text));
            tile.CurrentFrameIndex = 0;
            Assert.Equal(new[] { "Sunny", "21°" }, tile.Elements.Cast<TileItemElement>().Select(e => e.Text));
            // Editing the shown frame updates the tile's Text, while editing the hidden frame
            // leaves it alone.
            sunny.Text = "Cloudy";
            rain.Text = "Snow";
            Assert.Equal("Cloudy", tile.Text);
        }

        [Fact]
        public void TableLayoutReportsRowColumnAndSpanChanges()
        {
            var options = new TileItemTableLayoutOptions();
            var changes = new List<Tuple<object, string>>();
            // Captures both the sender and the property name of each notice.
            options.PropertyChanged += (s, e) => changes.Add(Tuple.Create(s, e.PropertyName));
            var row = new TableRowDefinition();
            var span = new TableSpan();
            // Adding to a collection reports the collection's name, with Rows twice, then Columns,
            // then Spans. A change inside a member reports that member's property, with the member
            // itself as sender, so row is the last sender.
            options.Rows.Add(row);
            options.Rows.Add(new TableRowDefinition { AutoHeight = true });
            options.Columns.Add(new TableColumnDefinition());
            options.Spans.Add(span);
            span.ColumnSpan = 2;
            row.Length = 40;
            Assert.Equal(new[] { "Rows", "Rows", "Columns", "Spans", "ColumnSpan", "Length" }, changes.Select(c => c.Item2));
            Assert.Same(row, changes.Last().Item1);
            // A removed row stops forwarding its changes.
            options.Rows.Remove(row);
            changes.Clear();
            row.Length = 10;
            Assert.Empty(changes);
            // The clone is taken before Reset. It still holds the remaining AutoHeight row, now at
            // index 0, and the span, while the reset original has nothing left to serialize.
            var copy = (TileItemTableLayoutOptions)((ICloneable)options).Clone();
            options.Reset();
            Assert.False(options.ShouldSerialize());
            Assert.True(copy.Rows[0].AutoHeight);
            Assert.Equal(2, copy.Spans[0].ColumnSpan);
        }

        /// <summary>
        /// Records each element the collection reports as changed; a null entry stands for a change
        /// to the whole collection.
        /// </summary>
        class ElementOwner : INotifyElementPropertiesChanged
        {
            public readonly List<TileItemElement> Changes = new List<TileItemElement>();
            public void OnElementPropertiesChanged(TileItemElement element) { Changes.Add(element); }
            public ITileControl TileControl { get { return null; } }
        }

        [Fact]
        public void BatchEditOfElementsRaisesOneChange()
        {
            var owner = new ElementOwner();
            var elements = new TileItemElementCollection(owner);
            // BeginUpdate is nested twice, so nothing is reported until the second EndUpdate,
            // which then sends a single null notice for the whole batch.
            elements.BeginUpdate();
            elements.BeginUpdate();
            elements.Add(new TileItemElement { Text = "a" });
            elements.Add(new TileItemElement());
            elements[1].Text = "b";
            elements.RemoveAt(0);
            elements.EndUpdate();
            Assert.Empty(owner.Changes);
            elements.EndUpdate();
            Assert.Equal(new TileItemElement[] { null }, owner.Changes);
            // An edit outside a batch reports the edited element, while a batch closed by
            // CancelUpdate reports nothing, so the count stays at 2.
            elements[0].Text = "c";
            Assert.Same(elements[0], owner.Changes.Last());
            elements.BeginUpdate();
            elements[0].Text = "d";
            elements.CancelUpdate();
            Assert.Equal(2, owner.Changes.Count);
        }

        [Fact]
        public void GroupHighlightingWritesOnlyChangedValuesAndRestoresThem()
        {
            // Only MaskColor and HoveredMaskOpacity are set, and between the serializing calls
            // AllowProperty is expected to admit just those two.
            var saved = new GroupHighlightingProperties { MaskColor = Color.Black, HoveredMaskOpacity = 120 };
            string[] names = { "MaskColor", "MaskOpacity", "HoveredMaskColor", "HoveredMaskOpacity" };
            ((IXtraSerializable)saved).OnStartSerializing();
            var layout = names.Where(n => ((IXtraSerializableLayoutEx)saved).AllowProperty(null, n, 0))
                .ToDictionary(n => n, n => typeof(GroupHighlightingProperties).GetProperty(n).GetValue(saved));
            ((IXtraSerializable)saved).OnEndSerializing();
            Assert.Equal(new[] { "MaskColor", "HoveredMaskOpacity" }, layout.Keys);

            // MaskOpacity 10 is set before loading, and ResetProperties is expected to clear it.
            // The standard colour then uses opacity 50 with the saved black, and the hover colour
            // the saved 120 with white.
            var restored = new GroupHighlightingProperties { MaskOpacity = 10 };
            ((IXtraSerializable)restored).OnStartDeserializing(null);
            ((IXtraSerializableLayoutEx)restored).ResetProperties(null);
            foreach (var entry in layout) typeof(GroupHighlightingProperties).GetProperty(entry.Key).SetValue(restored, entry.Value);
            ((IXtraSerializable)restored).OnEndDeserializing(null);
            Assert.Equal(Color.FromArgb(50, Color.Black), restored.StandardColorGroup);
            Assert.Equal(Color.FromArgb(120, Color.White), restored.HoverColorGroup);
            // Opacity is a byte-range value, and 256 is expected to throw.
            Assert.Throws<Exception>(() => restored.MaskOpacity = 256);
        }

        [Fact]
        public void ItemTemplatesBindElementsToFields()
        {
            var template = new ItemTemplateBase { Name = "card" };
            int changes = 0;
            template.PropertyChanged += (s, e) => changes++;
            // Until real data is shown, the element displays its field name. The template core
            // finds it by field name through its indexer and by element name through
            // GetElementByName.
            var title = new TemplatedItemElement { Name = "title", FieldName = "Name" };
            template.Elements.Add(title);
            template.Rows.Add(new TableRowDefinition { AutoHeight = true });
            Assert.True(changes > 0);
            Assert.True(template.HasAutoHeightRow);
            Assert.Equal("Name", title.Text);
            Assert.Same(title, template.TemplateCore["Name"]);
            Assert.Same(title, template.TemplateCore.GetElementByName("title"));
            title.ShowRealData = true;
            title.Text = "Ada";
            Assert.Equal("Ada", title.GetDisplayText());
            title.ShowRealData = false;
            Assert.Equal("Name", title.GetDisplayText());

            // Assign is expected to copy templates rather than share them: the copy is a new
            // instance that keeps the element name and field mapping.
            var templates = new ItemTemplateRepositoryBase();
            templates.Add(template);
            var copies = new ItemTemplateRepositoryBase();
            copies.Assign(templates);
            Assert.NotSame(template, copies["card"]);
            Assert.Equal("title", copies["card"].TemplateCore["Name"].Name);
        }

        [Fact]
        public void GroupViewInfoLaysOutItemsAndHitTestsThem()
        {
            var control = new TileControl();
            control.Properties.ShowGroupText = true;
            var group = new TileGroup { Text = "Apps" };
            control.Groups.Add(group);
            var mail = new TileItem { Text = "Mail", ItemSize = TileItemSize.Medium };
            var news = new TileItem { Text = "News", ItemSize = TileItemSize.Wide };
            group.Items.Add(mail);
            group.Items.Add(news);
            // Caption bounds sit above the items; mail spans x 10–100 and news x 110–210, both at
            // y 30–120.
            var layout = new TileControlLayoutGroup { Group = group, Bounds = new Rectangle(10, 30, 200, 90), TextBounds = new Rectangle(10, 10, 60, 20) };
            layout.Items.Add(new TileControlLayoutItem { Item = mail, Bounds = new Rectangle(10, 30, 90, 90) });
            layout.Items.Add(new TileControlLayoutItem { Item = news, Bounds = new Rectangle(110, 30, 100, 90), Position = new TileItemPosition(0, 0, 1, 0, 0) });
            control.ViewInfo.Calculator.Groups.Add(layout);

            var info = new TileGroupViewInfo(group, control.ViewInfo);
            info.LayoutGroup(control.ViewInfo.Calculator, layout);
            // MakeOffset moves every item down 5, so news goes from y 30 to 35, and the column
            // from its layout position is kept.
            info.MakeOffset(0, 5);
            Assert.Equal(new Rectangle(110, 35, 100, 90), info.Items[1].Bounds);
            Assert.Equal(1, info.Items[1].Position.Column);
            Assert.Equal(2, info.CalcBestRowCount());
            // Point (150, 60) falls inside news, while (20, 20) falls inside the caption's text
            // bounds.
            var hit = new TileControlHitInfo { HitPoint = new Point(150, 60) };
            info.CalcHitInfo(hit);
            Assert.Equal(TileControlHitTest.Item, hit.HitTest);
            Assert.Same(news, hit.ItemInfo.Item);
            hit = new TileControlHitInfo { HitPoint = new Point(20, 20) };
            info.CalcHitInfo(hit);
            Assert.Equal(TileControlHitTest.GroupCaption, hit.HitTest);
            control.Dispose();
        }

        /// <summary>
        /// Registers the name "Card" for TemplatedItem so the designer test can ask for it.
        /// </summary>
        class CardRegistrator : TileControlDesignerRegistrator
        {
            protected override void RegisterCustomItems(TileControlClassInfoCollection collection)
            {
                collection.Add(new TileControlClassInfo("Card", typeof(TemplatedItem)));
            }
        }

        class CardTiles : TileControl
        {
            public override TileControlDesignerRegistratorBase DesignerRegistrator { get; } = new CardRegistrator();
        }

        [Fact]
        public void TileDesignerCreatesTheDefaultGroupItemsAndElements()
        {
            // The default creators give the base group, item and element types. A new item becomes
            // a TemplatedItem only for the registered name "Card"; the same type under "Other"
            // gives a plain TileItem.
            var manager = new BaseTilesDesignTimeManager(null, new CardTiles());
            Assert.Equal(typeof(TileGroup), manager.CreateDefaultGroup().GetType());
            Assert.Equal(typeof(TileItem), manager.CreateDefaultItem().GetType());
            Assert.Equal(typeof(TileItemElement), manager.CreateDefaultElement().GetType());
            Assert.IsType<TemplatedItem>(manager.CreateNewItem(new TileControlClassInfo("Card", typeof(TemplatedItem))));
            Assert.Equal(typeof(TileItem), manager.CreateNewItem(new TileControlClassInfo("Other", typeof(TemplatedItem))).GetType());
        }
    }
}
