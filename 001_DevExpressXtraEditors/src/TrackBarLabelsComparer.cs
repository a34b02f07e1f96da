/*
 * Orders track bar label infos by ascending label Value and reports equal values as equal; both
 * infos and their Labels are dereferenced without null checks.
 */
using System.Collections.Generic;

namespace DevExpress.XtraEditors {
    public class TrackBarLabelsComparer : IComparer<TrackBarLabelInfo> {
        int IComparer<TrackBarLabelInfo>.Compare(TrackBarLabelInfo x, TrackBarLabelInfo y) {
            if(x.Label.Value < y.Label.Value) return -1;
            if(x.Label.Value > y.Label.Value) return 1;
            return 0;
        }
    }
}
