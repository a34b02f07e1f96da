/*
 * Lets a stub-glyph behavior supply an image for every page of a tab control. Adding a StubGlyph
 * handler hooks the look-and-feel style change, the control's per-page query event and, under
 * per-monitor DPI awareness, the DPI change, and then raises the event once for each existing
 * page. Each raise passes args with a setter that writes to that one page's Image, plus the
 * control's look-and-feel, the page text and the DPI scale. Removing a handler unhooks the same
 * events. Register and Suppress bind this source to XtraTabControl through BehaviorManager.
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
    public class StubGlyphBehaviorSourceForXtraTabControl : IStubGlyphBehaviorSource, IDisposable {
        protected XtraTabControl source;
        public StubGlyphBehaviorSourceForXtraTabControl(XtraTabControl source) {
            this.source = source;
        }
        event EventHandler<Utils.Behaviors.Common.StubGlyphEventArgs> IStubGlyphBehaviorSource.StubGlyph {
            add {
                source.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
                source.QueryTabPageStubGlyph += Source_QueryTabPageStubGlyph;
                // A DPI change reuses the style handler, so the images of all pages are produced
                // again at the new scale.
                if(Utils.DPI.DpiAwarenessHelper.Default.IsPerMonitor()) {
                    Utils.DPI.DpiUtilities.Default.AddDpiChangedBeforeParentEventHandler(source, LookAndFeel_StyleChanged);
                }
                InternalEvent += value;
                // Pages that existed before the subscription get their images here, without
                // waiting for a style change.
                RaiseChangeImage(source);
            }
            remove {
                source.LookAndFeel.StyleChanged -= LookAndFeel_StyleChanged;
                source.QueryTabPageStubGlyph -= Source_QueryTabPageStubGlyph;
                if(Utils.DPI.DpiAwarenessHelper.Default.IsPerMonitor()) {
                    Utils.DPI.DpiUtilities.Default.RemoveDpiChangedBeforeParentEventHandler(source, LookAndFeel_StyleChanged);
                }
                InternalEvent -= value;
            }
        }
        /// <summary>
        /// The `as` cast yields null for a sender that is not a page, and RaiseChangeImageCore then
        /// does nothing.
        /// </summary>
        void Source_QueryTabPageStubGlyph(object sender, EventArgs e) {
            RaiseChangeImageCore(sender as XtraTabPage);
        }
        private void LookAndFeel_StyleChanged(object sender, EventArgs e) {
            RaiseChangeImage(sender);
        }
        /// <summary>
        /// The sender argument is not used; every page in TabPages is processed.
        /// </summary>
        void RaiseChangeImage(object sender) {
            foreach(XtraTabPage page in source.TabPages) {
                RaiseChangeImageCore(page);
            }
        }
        void RaiseChangeImageCore(XtraTabPage sender) {
            if(InternalEvent != null && sender != null) {
                // The lambda captures this page, so the image the behavior produces is written
                // back to the page that asked for it.
                var args = new Utils.Behaviors.Common.StubGlyphEventArgs(x => sender.Image = x, source.LookAndFeel, sender.Text, source.ScaleDPI);
                InternalEvent(sender, args);
            }
        }
        event EventHandler<Utils.Behaviors.Common.StubGlyphEventArgs> InternalEvent;
        /// <summary>
        /// Only the control reference is cleared; handlers are detached only through the event's
        /// remove accessor.
        /// </summary>
        void IDisposable.Dispose() {
            source = null;
            GC.SuppressFinalize(this);
        }
        public static void Register() {
            BehaviorManager.Register<XtraTabControl, Utils.Behaviors.Common.StubGlyphBehavior, StubGlyphBehaviorSourceForXtraTabControl>(source => new StubGlyphBehaviorSourceForXtraTabControl(source));
        }
        public static void Suppress(Type componentType) {
            BehaviorManager.Suppress(componentType, typeof(StubGlyphBehaviorSourceForXtraTabControl));
        }
    }
}
