/*
 * Drives an HTML content popup through its lifecycle in one fact: template binding with
 * display-text customisation, commands bound to element ids, clicks routed through the window's
 * handler, Hide versus Close, and a window service that shows a view model. The nested Popup
 * subclass exposes the protected Window so the test can inspect the live window. The same handler
 * counters run across every stage, so the expected counts build up in order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Html;
using DevExpress.XtraEditors;
using Xunit;

namespace Program.Tests.Library
{
    public class HtmlContentPopupTests
    {
        class Popup : HtmlContentPopup
        {
            /// <summary>
            /// Gives access to the protected window. It is null after the window service closes.
            /// </summary>
            public HtmlContentWindow Shown => Window;
        }

        public class Card
        {
            public string Name { get; set; } = "Ali";
            /// <summary>
            /// The window service reads this value as the window title.
            /// </summary>
            public string Title => "Card";
        }

        /// <summary>
        /// A command by convention. CanExecute returning false is expected to disable the bound
        /// element, and Execute throws, so any click that reached it would fail the test.
        /// </summary>
        class NeverRuns
        {
            public void Execute(object parameter) => throw new InvalidOperationException();
            public bool CanExecute(object parameter) => false;
        }

        /// <summary>
        /// Points one pixel inside the element's top-left corner so the hit test lands on that
        /// element.
        /// </summary>
        static MouseEventArgs At(DxHtmlElement element) =>
            new MouseEventArgs(MouseButtons.Left, 1, element.Bounds.X + 1, element.Bounds.Y + 1, 0);

        [Fact]
        public void ShowsClosesBindsCommandsAndServesWindows()
        {
            var popup = new Popup { DataContext = new Card() };
            popup.HtmlTemplate.Template = "<div id='title'>Hello ${Name}</div><div id='ok'><span>OK</span></div>";
            // Only the bound value is upper-cased: "Hello ${Name}" becomes "Hello ALI", not "HELLO
            // ALI".
            popup.CustomDisplayText += (s, e) => e.DisplayText = e.DisplayText.ToUpperInvariant();
            int runs = 0, hidden = 0, closed = 0;
            popup.BindCommand(new Action(() => runs++), "ok", null);
            popup.BindCommand(new NeverRuns(), "title", null);
            popup.Hidden += (s, e) => hidden++;
            popup.Closed += (s, e) => closed++;
            var loaded = new List<string>();
            popup.ElementLoad += (s, e) => loaded.Add(e.Element.TagName + "#" + e.ElementId);

            popup.Show(null, new Rectangle(10, 20, 200, 100));
            var window = popup.Shown;
            Assert.True(window.IsVisible);
            Assert.Equal(new Rectangle(10, 20, 200, 100), window.Bounds);
            DxHtmlRootElement root = window.ViewInfo.Root;
            // ElementLoad fires for each element in document order. The span has no id, so its
            // entry ends in an empty id.
            Assert.Equal(new[] { "div#title", "div#ok", "span#" }, loaded);
            Assert.Equal("Hello ALI", root.FindElementById("title").DisplayText);
            // The title is disabled because its command's CanExecute returns false.
            Assert.True(root.FindElementById("title").Disabled);

            var ok = root.FindElementById("ok").Children[0];
            // The click lands on the span inside the "ok" div and still reaches the command bound
            // to the div.
            window.Handler.OnMouseDown(At(ok));
            window.Handler.OnMouseUp(At(ok));
            window.Handler.OnMouseDown(At(root.FindElementById("title")));
            window.Handler.OnMouseUp(At(root.FindElementById("title")));
            // Only the "ok" click ran a command. The click on the disabled title ran nothing.
            Assert.Equal(1, runs);

            popup.Hide();
            // Hide raises Hidden but not Closed.
            Assert.Equal((false, 1, 0), (window.IsVisible, hidden, closed));
            popup.Show(null, new Rectangle(0, 0, 50, 50));
            popup.Close();
            // Close raises Closed and disposes the window.
            Assert.Equal((1, true), (closed, window.IsDisposed));

            popup.ViewModelType = typeof(Card);
            var service = popup.CreateWindowService();
            service.Show(new Card());
            Assert.True(popup.Shown.IsVisible);
            // A window shown through the service with no bounds comes up at 300 by 300.
            Assert.Equal(new Size(300, 300), popup.Shown.Size);
            Assert.Equal("Card", service.Window.Title);
            service.Close();
            Assert.Null(popup.Shown);
            Assert.Equal(2, closed);
        }
    }
}
