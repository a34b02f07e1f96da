/*
 * Holds the result of a hit test on the lookup popup: what was hit, where, and the item index. The
 * parameterless constructor and Reset both produce the empty state: type Unknown, point (-10000,
 * -10000) and index -1. Assign copies all three fields from another instance, and Point can change
 * only through these two methods.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraEditors.Popup {
    public class LookUpPopupHitTest {
        LookUpPopupHitType type;
        Point pt;
        int index;
        public LookUpPopupHitTest() : this(new Point(-10000, -10000)) {}
        public LookUpPopupHitTest(Point pt) {
            this.type = LookUpPopupHitType.Unknown;
            this.pt = pt; 
            this.index = -1;
        }
        public LookUpPopupHitType HitType { 
            get { return this.type; }
            set { this.type = value; }
        }
        public Point Point { get { return this.pt; } }
        public int Index {
            get { return this.index; }
            set { this.index = value; } 
        }
        public void Assign(LookUpPopupHitTest source) {
            type = source.type;
            pt = source.pt;
            index = source.index;
        }
        public void Reset() {
            type = LookUpPopupHitType.Unknown;
            pt = new Point(-10000, -10000);
            index = -1;
        }
    }
}
