/*
 * Event data for customizing the track bar label at one value: it starts with an empty-text label
 * for that value and Handled false; TrackBarLabelInfo pairs a label with its bounds and mirrored
 * bounds.
 */
using DevExpress.XtraEditors.Repository;
using System;

namespace DevExpress.XtraEditors {
    public class CustomLabelEventArgs : EventArgs {
        public CustomLabelEventArgs(int value) {
            this.LabelInfo = new TrackBarLabel(string.Empty, value);
            this.Handled = false;
        }
        public TrackBarLabel LabelInfo { get; set; }
        public bool Handled { get; set; }
    }
    public class TrackBarLabelInfo {
        public TrackBarLabel Label { get; set; }
        public System.Drawing.Rectangle Bounds { get; set; }
        public System.Drawing.Rectangle MirrorBounds { get; set; }
    }
}
