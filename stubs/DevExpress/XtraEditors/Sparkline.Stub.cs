// Stand-in for the editor suite's sparkline engine (DevExpress.Sparkline) and the sparkline
// editor's settings and painter: the view types, the data interfaces, value ranges, and a painter
// that maps the values to points across the editor's client rectangle (first value at the left,
// the smallest value at the bottom). Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Sparkline;
using DevExpress.Sparkline.Core;
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.Sparkline {
    public enum SparklineViewType { Line, Area, Bar, WinLoss }
    public partial class SparklineViewBase {
        public SparklineViewType Type { get; set; }
    }
}

namespace DevExpress.Sparkline.Core {
    public interface ISparklineData { IList<double> Values { get; } }
    public interface ISparklineSettings { }

    public partial class SparklineMappedPointInfo {
        public PointF Point { get; set; }
        public int Index { get; set; }
    }

    public partial class SparklineRangeData {
        public SparklineRangeData(double min, double max) { Min = min; Max = max; }
        public double Min { get; }
        public double Max { get; }
    }

    public partial class SparklineDataWrapper {
        public SparklineDataWrapper(ISparklineData data) { Data = data; }
        public ISparklineData Data { get; }
    }

    public partial class SparklineDataProvider {
        public SparklineDataProvider(SparklineDataWrapper data, SparklineRangeData dataValueRange) { Data = data; DataValueRange = dataValueRange; }
        public SparklineDataWrapper Data { get; }
        public SparklineRangeData DataValueRange { get; set; }
    }

    public partial class BaseSparklinePainter {
        ISparklineData data;
        Rectangle bounds;
        /// <summary>
        /// The settings argument is dropped here, so the view type and range options play no part
        /// in the mapping, unlike the suite's painter, which draws by its settings.
        /// </summary>
        public void Initialize(ISparklineData data, ISparklineSettings settings, Rectangle bounds) { this.data = data; this.bounds = bounds; }
        public List<SparklineMappedPointInfo> GetMappedPoints() {
            IList<double> values = data.Values;
            if(values.Count == 0) return new List<SparklineMappedPointInfo>();
            // The span comes only from the values' own minimum and maximum. For example, 5 values
            // in a 101-pixel-wide rectangle give a step of 25, and equal values give a range of 0,
            // so they all sit on the bottom row.
            double min = values.Min(), range = values.Max() - min;
            float step = values.Count > 1 ? (bounds.Width - 1f) / (values.Count - 1) : 0;
            return values.Select((v, i) => new SparklineMappedPointInfo {
                Index = i,
                Point = new PointF(bounds.Left + i * step, (float)(bounds.Bottom - 1 - (range == 0 ? 0 : (v - min) / range * (bounds.Height - 1))))
            }).ToList();
        }
    }
}

namespace DevExpress.Utils.Sparkline.Design { public partial class SparklineActions { } }
namespace DevExpress.XtraEditors.ViewInfo {
    public enum SparklineValueAnimationType { Simultaneously, Sequenced }
}

namespace DevExpress.XtraEditors.Drawing {
    public partial class SparklineEditPainter : BaseEditPainter {
        public BaseSparklinePainter GetPainter(SparklineEditViewInfo viewInfo) { return new BaseSparklinePainter(); }
    }
}

namespace DevExpress.XtraEditors.Repository {
    /// <summary>The sparkline editor's settings: its view, binding and value-change animation.</summary>
    public partial class RepositoryItemSparklineEdit : RepositoryItem, ISparklineSettings {
        public override string EditorTypeName { get { return "SparklineEdit"; } }
        public SparklineViewBase View { get; set; } = new SparklineViewBase();
        public bool UseBinding { get; set; }
        public DefaultBoolean AllowAnimationOnValueChanged { get; set; }
        public virtual IList<double> GetBoundValues(object editValue) { return null; }
        public override BaseEditPainter CreatePainter() { return new SparklineEditPainter(); }
    }
}
