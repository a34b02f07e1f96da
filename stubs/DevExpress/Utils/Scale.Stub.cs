// Stand-in for the editor suite's DPI scaling helpers that the library's UI files call: values,
// sizes and the per-control scale helper. Everything runs at 96 DPI here, so a factor of 1 unless
// one is given.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.DPI;

namespace DevExpress.Utils {
    public static partial class ScaleUtils {
        public static int ScaleValue(int value, bool useDpi = true) { return value; }
        public static Size ScaleSize(Size size, float scaleFactor) {
            return new Size((int)Math.Round(size.Width * scaleFactor), (int)Math.Round(size.Height * scaleFactor));
        }
    }
}

namespace DevExpress.Utils.DPI {
    public partial class ScaleHelper {
        public int ScaleDpi { get { return (int)Math.Round(96 * ScaleFactor); } }
        public int ScaleVertical(int value) { return (int)Math.Round(value * ScaleFactor); }
        public static ScaleHelper CreateScaleHelperByDPI(Control control) { return new ScaleHelper(1f); }
    }
}

namespace DevExpress.XtraEditors {
    public partial class BaseControl {
        public ScaleHelper ScaleDPI { get; } = new ScaleHelper(1f);
    }
}
