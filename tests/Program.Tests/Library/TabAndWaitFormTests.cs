/*
 * Two tests of tab and wait-form internals. The first picks a wait form's show-mode strategy for
 * each ShowFormOnTopMode and parent, runs it, and plays a deactivation. It then checks the form's
 * TopMost flag and where its shadow lands in the z-order, using PumpUntil to let posted messages
 * run. The second covers custom header buttons, stub glyph events, tab row hit testing and free
 * width, and the close-page button helper.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors.Common;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.FormShadow;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Behaviors;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraWaitForm;
using Xunit;

namespace Program.Tests.Library
{
    public class TabAndWaitFormTests
    {
        /// <summary>Runs the message loop until done says so or two seconds pass.</summary>
        internal static void PumpUntil(Func<bool> done)
        {
            // Stops when done() returns true or after 2000 ms; a timeout returns quietly, so the
            // caller's next assertion is what reports the failure.
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 2000) Application.DoEvents();
        }

        /// <summary>
        /// Records the window handle the shadow would be placed after instead of moving any window;
        /// it stays IntPtr.Zero until the first call, which the first test polls for.
        /// </summary>
        class RecordingShadow : FormShadow
        {
            public IntPtr InsertAfter;
            public override void UpdateZOrder(IntPtr insertAfter) { InsertAfter = insertAfter; }
        }

        /// <summary>A wait form whose deactivation (the user going to another window) can be played.</summary>
        class PlayedWaitForm : WaitForm
        {
            /// <summary>
            /// OnDeactivate is protected, so this exposes it to let a test play the form losing
            /// focus without another window taking it.
            /// </summary>
            public void PlayDeactivation() { OnDeactivate(EventArgs.Empty); }
        }

        [Fact]
        public void WaitFormStaysAboveItsParentInEachShowMode()
        {
            using (var parent = new Form())
            using (var mdi = new Form { IsMdiContainer = true })
            using (var wait = new PlayedWaitForm())
            {
                // The mode must be set before Create, because the factory decides from the form's
                // current ShowOnTopMode; the same wait form serves every strategy.
                Func<ShowFormOnTopMode, WaitFormShowModeSupportStrategyBase> create = mode =>
                {
                    wait.ShowOnTopMode = mode;
                    return WaitFormShowModeSupportStrategyBase.Create(wait);
                };
                // The strategy types are checked by name because they are not referenced directly.
                // With an MDI container as parent, Default mode is expected to give the classic
                // above-all strategy, and ObsoleteAboveParent with a plain parent gives it too.
                wait.Properties.ParentForm = mdi;
                Assert.Equal("WaitFormAboveAllClassicShowModeSupportStrategy", create(ShowFormOnTopMode.Default).GetType().Name);
                wait.Properties.ParentForm = parent;
                Assert.Equal("WaitFormAboveAllClassicShowModeSupportStrategy", create(ShowFormOnTopMode.ObsoleteAboveParent).GetType().Name);
                // Running the above-all strategy makes the form TopMost; the using block disposes
                // the strategy at once.
                using (var aboveAll = create(ShowFormOnTopMode.AboveAll)) aboveAll.Run();
                Assert.True(wait.TopMost);

                // The parent is shown and the wait form is shown as its owned window, so both have
                // handles before the parent-related strategies run.
                parent.Show();
                wait.Show(parent);
                using (var classic = create(ShowFormOnTopMode.ObsoleteAboveParent))
                {
                    classic.Run();
                    // Under the classic strategy, losing focus is expected to drop TopMost.
                    wait.PlayDeactivation();
                    Assert.False(wait.TopMost);
                }
                // The recording shadow must be attached before the above-parent strategy is
                // created and run.
                var shadow = new RecordingShadow();
                wait.FormShadow = shadow;
                using (var aboveParent = create(ShowFormOnTopMode.AboveParent))
                {
                    aboveParent.Run();
                    wait.PlayDeactivation();
                    // The z-order update is expected after the deactivation is handled, so
                    // messages are pumped until the shadow has been moved, then its target is
                    // checked against the parent's handle.
                    PumpUntil(() => shadow.InsertAfter != IntPtr.Zero);
                }
                Assert.Equal(parent.Handle, shadow.InsertAfter);
            }
        }

        [Fact]
        public void TabHeaderButtonStubGlyphsHeaderRowAndCloseButton()
        {
            var tabs = new XtraTabControl();
            // The pin button is expected to take the tab skin's header-button element for its
            // image, keep the given red back colour, sit on the left and report Index 1, its place
            // after the default button added first.
            var pin = new CustomHeaderButton(ButtonPredefines.Glyph, "Pin", -1, true, true, new EditorButtonImageOptions(), new AppearanceObject { BackColor = Color.Red }, "Pin", null, null);
            tabs.CustomHeaderButtons.Add(new CustomHeaderButton());
            tabs.CustomHeaderButtons.Add(pin);
            Assert.Equal(new object[] { SkinProductId.Tab, TabSkins.SkinTabHeaderButton, Color.Red, true, 1 },
                new object[] { pin.ImageOptions.ProductId, pin.ImageOptions.ElementName, pin.Appearance.BackColor, pin.IsLeft, pin.Index });

            var orders = new XtraTabPage { Text = "Orders" };
            tabs.TabPages.Add(orders);
            tabs.TabPages.Add(new XtraTabPage { Text = "Calls" });
            var captions = new List<string>();
            // Records each queried page text and answers with a 16×16 bitmap.
            EventHandler<StubGlyphEventArgs> makeGlyph = (s, e) => { captions.Add(e.Text); e.Image = new Bitmap(16, 16); };
            ((IStubGlyphBehaviorSource)new StubGlyphBehaviorSourceForXtraTabControl(tabs)).StubGlyph += makeGlyph;
            // Subscribing through the control source is expected to query both pages (Orders,
            // Calls). This explicit query adds Orders, subscribing through the page source adds
            // Orders again, and renaming the page adds Open orders, giving five captions in that
            // order.
            tabs.OnQueryTabPageStubGlyph(orders);
            ((IStubGlyphBehaviorSource)new StubGlyphBehaviorSourceForXtraTabPage(orders)).StubGlyph += makeGlyph;
            orders.Text = "Open orders";
            Assert.Equal(new[] { "Orders", "Calls", "Orders", "Orders", "Open orders" }, captions);
            // The page that got no other image keeps the generated bitmap.
            Assert.NotNull(tabs.TabPages[1].Image);

            var header = new BaseTabHeaderViewInfo(new BaseTabControlViewInfo(tabs));
            // The row is 300 wide; the pages span x 0–110 and 100–180, so they overlap between 100
            // and 110.
            var row = new BaseTabRowViewInfo(header) { Client = new Rectangle(0, 0, 300, 20) };
            row.Pages.Add(new BaseTabPageViewInfo(orders) { Bounds = new Rectangle(0, 0, 110, 20) });
            row.Pages.Add(new BaseTabPageViewInfo(tabs.TabPages[1]) { Bounds = new Rectangle(100, 0, 80, 20), PageState = ObjectState.Selected });
            // At x 105 both pages match; the normal search returns the first page, while the
            // reversed search is expected to return the selected later one.
            Assert.Same(orders, row.FindPage(new Point(105, 5)).Page);
            header.UseReversedHitTest = true;
            Assert.Same(row.SelectedPage, row.FindPage(new Point(105, 5)));
            // The unused width is expected to be 300 minus the right edge 180 of the last page,
            // giving 120.
            Assert.Equal(120, row.GetUnusedSize());
            var rows = new BaseTabRowViewInfoCollection();
            rows.Add(row);
            rows.Add(new BaseTabRowViewInfo(header));
            // The row holding the selected page was added first and is expected to be moved to the
            // end.
            rows.MakeSelectedRowLast();
            Assert.Same(row, rows.LastRow);

            // The close helper is expected to come set up with a Close-kind button and a painter.
            var close = new BaseClosePageButtonHelper(new BaseTabControlViewInfo(tabs));
            Assert.Equal(ButtonPredefines.Close, close.ButtonInfoArgs.Button.Kind);
            Assert.NotNull(close.ButtonPainter);
        }
    }
}
