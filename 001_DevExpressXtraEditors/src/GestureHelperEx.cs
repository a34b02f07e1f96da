/*
 * Gesture helper that handles a gesture-end message by calling OnGidEnd in place of the base
 * ProcessGidEnd.
 */
using DevExpress.Utils.Gesture;
using DevExpress.Utils.Drawing.Helpers;

namespace DevExpress.XtraEditors {
    public class GestureHelperEx : GestureHelper {
        public GestureHelperEx(IGestureClient owner) : base(owner) { }
        protected override void ProcessGidEnd(ref NativeMethods.GESTUREINFO gi) {
            this.OnGidEnd(ref gi);
        }
    }
}
