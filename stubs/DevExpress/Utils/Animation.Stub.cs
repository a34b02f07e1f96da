// Stand-in for the editor suite's animator (DevExpress.Utils.Drawing.Animation): animation infos
// kept per animated object and id. A timer animation ticks on a WinForms timer while it is in the
// animator's list; value animations are only kept, they do not run.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing.Animation {
    public interface ISupportXtraAnimation {
        bool CanAnimate { get; }
        Control OwnerControl { get; }
    }

    public partial class BaseAnimationInfo {
        protected BaseAnimationInfo(ISupportXtraAnimation animatedObject, object animationId) {
            AnimatedObject = animatedObject;
            AnimationId = animationId;
        }
        public ISupportXtraAnimation AnimatedObject { get; }
        public object AnimationId { get; }
        protected internal virtual void Start() { }
        protected internal virtual void Stop() { }
    }

    /// <summary>Calls its handler every interval milliseconds while it is in the animator.</summary>
    public partial class TimerAnimationInfo : BaseAnimationInfo {
        readonly int interval;
        readonly Action<BaseAnimationInfo> tick;
        Timer timer;
        public TimerAnimationInfo(ISupportXtraAnimation animatedObject, object animationId, int interval, Action<BaseAnimationInfo> tick) : base(animatedObject, animationId) {
            this.interval = Math.Max(1, interval);
            this.tick = tick;
        }
        protected internal override void Start() {
            timer = new Timer { Interval = interval };
            timer.Tick += (s, e) => tick(this);
            timer.Start();
        }
        protected internal override void Stop() { timer?.Dispose(); timer = null; }
    }

    public partial class FloatAnimationInfo : BaseAnimationInfo {
        public FloatAnimationInfo(ISupportXtraAnimation animatedObject, object animationId, int duration, float start, float end, bool finalFrame) : base(animatedObject, animationId) {
            Value = start;
        }
        public float Value { get; protected set; }
        public bool UseSpline { get; set; }
        public bool RunThread { get; set; }
        public int MaxRandomDelay { get; set; }
        protected virtual void FrameStepCore(float k) { }
        protected virtual void Invalidate() { }
    }

    public partial class AnimationCollection : Collection<BaseAnimationInfo> {
        protected override void InsertItem(int index, BaseAnimationInfo item) { base.InsertItem(index, item); item.Start(); }
        protected override void RemoveItem(int index) { this[index].Stop(); base.RemoveItem(index); }
    }

    public partial class XtraAnimator {
        public static XtraAnimator Current { get; } = new XtraAnimator();
        public AnimationCollection Animations { get; } = new AnimationCollection();
        public BaseAnimationInfo Get(ISupportXtraAnimation animatedObject, object animationId) {
            return Animations.FirstOrDefault(a => a.AnimatedObject == animatedObject && Equals(a.AnimationId, animationId));
        }
        public void AddAnimation(BaseAnimationInfo info) { Animations.Add(info); }
        public void Invalidate(Control control, Rectangle bounds) { control.Invalidate(bounds); }
    }

    public partial class SplineAnimationHelper {
        public void Init(double start, double end, double duration) { }
        public double CalcSpline(double position) { return position; }
    }
}
