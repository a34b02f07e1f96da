// Stand-in for the editor suite's animator (DevExpress.Utils.Drawing.Animation): animation infos
// kept per animated object and id (their base, counted in frames, is with the text-editing core's
// stand-in). A timer animation ticks on a WinForms timer while it is in the animator's list; value
// animations are only kept, they do not run: a frame step is taken only when asked for.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing.Animation {
    public partial class BaseAnimationInfo {
        /// <summary>Called when the animator takes the animation in, and when it lets it go.</summary>
        protected internal virtual void Start() { }
        protected internal virtual void Stop() { }
    }

    /// <summary>Calls its handler every interval milliseconds while it is in the animator.</summary>
    public partial class TimerAnimationInfo : BaseAnimationInfo {
        readonly int interval;
        readonly Action<BaseAnimationInfo> tick;
        Timer timer;
        public TimerAnimationInfo(ISupportXtraAnimation animatedObject, object animationId, int interval, Action<BaseAnimationInfo> tick) : base(animatedObject, animationId, Math.Max(1, interval), 1) {
            this.interval = Math.Max(1, interval);
            this.tick = tick;
        }
        public override void FrameStep() { tick(this); }
        protected internal override void Start() {
            timer = new Timer { Interval = interval };
            timer.Tick += (s, e) => FrameStep();
            timer.Start();
        }
        protected internal override void Stop() { timer?.Dispose(); timer = null; }
    }

    public partial class FloatAnimationInfo : BaseAnimationInfo {
        readonly float start, end;
        public FloatAnimationInfo(ISupportXtraAnimation animatedObject, object animationId, int duration, float start, float end, bool finalFrame) : base(animatedObject, animationId, 1, Math.Max(1, duration)) {
            this.start = start;
            this.end = end;
            Value = start;
        }
        public float Value { get; protected set; }
        /// <summary>The next frame: the value moves on by the frame's share of the way, then the animated object redraws.</summary>
        public override void FrameStep() {
            CurrentFrame = Math.Min(FrameCount, CurrentFrame + 1);
            float k = (float)CurrentFrame / FrameCount;
            Value = start + (end - start) * k;
            FrameStepCore(k);
            Invalidate();
        }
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
