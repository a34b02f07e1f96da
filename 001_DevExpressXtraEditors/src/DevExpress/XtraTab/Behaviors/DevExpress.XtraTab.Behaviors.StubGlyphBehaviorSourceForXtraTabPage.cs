/*
 * Lets a stub-glyph behavior supply the image of a single tab page. Adding a StubGlyph handler
 * hooks the look-and-feel style change, the page's TextChanged and, under per-monitor DPI
 * awareness, the DPI change, and then raises the event at once. Each raise passes the page's text,
 * look-and-feel and DPI scale, together with a setter that writes to the page's Image. Removing a
 * handler unhooks the same events.
 */
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils.Structures;
using DevExpress.Utils.Behaviors;
using DevExpress.Skins.XtraForm;
using DevExpress.Utils.Behaviors.Common;
namespace DevExpress.XtraTab.Behaviors {
    public class StubGlyphBehaviorSourceForXtraTabPage : IStubGlyphBehaviorSource, IDisposable {
        protected XtraTabPage source;
        public StubGlyphBehaviorSourceForXtraTabPage(XtraTabPage source) {
            this.source = source;
        }
        event EventHandler<Utils.Behaviors.Common.StubGlyphEventArgs> IStubGlyphBehaviorSource.StubGlyph {
            add {
                source.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
                // The page text is part of the args, so a text change has to produce the image
                // again.
                source.TextChanged += Source_TextChanged;
				if(Utils.DPI.DpiAwarenessHelper.Default.IsPerMonitor()) {
                    Utils.DPI.DpiUtilities.Default.AddDpiChangedBeforeParentEventHandler(source, LookAndFeel_StyleChanged);
				}
                InternalEvent += value;
                // The page gets an image right away, with the page itself as the sender.
                RaiseChangeImage(source);
            }
            remove {
                source.LookAndFeel.StyleChanged -= LookAndFeel_StyleChanged;
                source.TextChanged -= Source_TextChanged;
				if(Utils.DPI.DpiAwarenessHelper.Default.IsPerMonitor()) {
                    Utils.DPI.DpiUtilities.Default.RemoveDpiChangedBeforeParentEventHandler(source, LookAndFeel_StyleChanged);
				}
                InternalEvent -= value;
            }
        }
        void Source_TextChanged(object sender, EventArgs e) {
            RaiseChangeImage(sender);
        }
        private void LookAndFeel_StyleChanged(object sender, EventArgs e) {
            RaiseChangeImage(sender);
        }
        /// <summary>
        /// The forwarded sender varies: it is the page when a handler is added or the text changes,
        /// and it is whatever the look-and-feel or DPI helper passes otherwise.
        /// </summary>
        void RaiseChangeImage(object sender) {
            if(InternalEvent != null) {
                // Text and DPI scale are read at the time of the raise, so every raise reflects
                // the page's current state.
                var args = new Utils.Behaviors.Common.StubGlyphEventArgs(x => source.Image = x, source.LookAndFeel, source.Text, source.ScaleDPI);
                InternalEvent(sender, args);
            }
        }
        event EventHandler<Utils.Behaviors.Common.StubGlyphEventArgs> InternalEvent;
        void IDisposable.Dispose() {
            // Only the page reference is cleared; handlers stay attached until they are removed.
            source = null;
            GC.SuppressFinalize(this);
        }
        public static void Register() {
            BehaviorManager.Register<XtraTabPage, Utils.Behaviors.Common.StubGlyphBehavior, StubGlyphBehaviorSourceForXtraTabPage>(source => new StubGlyphBehaviorSourceForXtraTabPage(source));
        }
        public static void Suppress(Type componentType) {
            BehaviorManager.Suppress(componentType, typeof(StubGlyphBehaviorSourceForXtraTabPage));
        }
    }
}
