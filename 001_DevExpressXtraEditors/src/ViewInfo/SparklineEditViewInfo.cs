/*
 * Turns a sparkline editor's edit value into a list of doubles that the painter reads through
 * ISparklineData. When the value changes and animation is allowed, the view info maps the previous
 * and current values to points in the client rectangle. If the two value lists differ, it replaces
 * any running SparklineValueChangeAnimation registered with XtraAnimator with a new one. Each
 * animation frame moves a working copy of the points vertically from the old positions to the new
 * ones, either all together or one by one with staggered starts. Offset shifts all three point
 * lists so they stay aligned with the moved bounds.
 */
namespace DevExpress.XtraEditors.ViewInfo {
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;
	using System.Collections;
	using System.Linq;
	using DevExpress.Utils.Drawing;
	using DevExpress.Utils;
	using DevExpress.Utils.Controls;
	using DevExpress.Utils.Menu;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraEditors.Drawing;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.Accessibility;
	using DevExpress.Utils.Gesture;
	using DevExpress.Utils.Design;
	using DevExpress.Utils.Drawing.Animation;
	using DevExpress.Utils.DirectXPaint;
	using DevExpress.Sparkline.Core;
	using DevExpress.Data.Utils;

	public class SparklineEditViewInfo : BaseEditViewInfo, ISparklineData, ISupportXtraAnimation {
		ISparklineSettings settings;
		/// <summary>
		/// values is what the painter draws; prevValues holds the previous edit value's data, which
		/// is compared with values to decide whether to animate.
		/// </summary>
		IList<double> values, prevValues;

		public override void Dispose() {
			DestroyAnimation();
			base.Dispose();
		}

		protected internal IList<double> ValuesCore { get { return values; } }
		protected internal IList<double> PrevValuesCore { get { return prevValues; } }
		protected internal List<SparklineMappedPointInfo> PrevPoints { get; private set; }
		protected internal List<SparklineMappedPointInfo> CurrPoints { get; private set; }

		IList<double> ISparklineData.Values { get { return values; } }
		internal RepositoryItemSparklineEdit SparklineItem { get { return Item; } }
		/// <summary>
		/// Minimum content width enforced by CalcContentSize.
		/// </summary>
		protected virtual int CustomWidth { get { return 150; } }

		public SparklineEditViewInfo(RepositoryItem item) : base(item) {
			Guard.ArgumentMatchType<RepositoryItemSparklineEdit>(item, "item");
			settings = item as RepositoryItemSparklineEdit;
			UpdateValues();
		}

		/// <summary>
		/// Only the list references are copied, so both view infos share the same value lists.
		/// </summary>
		protected override void Assign(BaseControlViewInfo info) {
			base.Assign(info);
			SparklineEditViewInfo viewInfo = info as SparklineEditViewInfo;
			if(viewInfo == null) return;
			prevValues = viewInfo.PrevValuesCore;
			values = viewInfo.ValuesCore;
		}

		void OffsetMappedPoints(List<SparklineMappedPointInfo> points, int x, int y) {
			if(points == null) return;
			foreach(SparklineMappedPointInfo p in points)
				p.Point = new PointF(p.Point.X + x, p.Point.Y + y);
		}

		/// <summary>
		/// Mapped points are absolute coordinates taken from ClientRect, so they must move with the
		/// bounds or the animation would draw at the old location.
		/// </summary>
		public override void Offset(int x, int y) {
			base.Offset(x, y);
			OffsetMappedPoints(PrevPoints, x, y);
			OffsetMappedPoints(CurrPoints, x, y);
			SparklineValueChangeAnimation anim = (SparklineValueChangeAnimation)ValueChangeAnimation;
			if(anim != null) OffsetMappedPoints(anim.Points, x, y);
		}

		/// <summary>
		/// Numeric lists win; otherwise design mode gets random sample data and skips binding, and
		/// outside design mode bound values are used only when UseBinding is set. If neither
		/// applies, values stays null.
		/// </summary>
		void UpdateValues() {
			values = ConvertValuesToDouble(EditValue);
			if(values == null) {
				if(Item.IsDesignMode) {
					values = GenerateRandomValues();
					return;
				}
				if(SparklineItem.UseBinding)
					values = SparklineItem.GetBoundValues(EditValue);
			}
		}

		void SavePrevValues() {
			if(values == null) {
				prevValues = null;
				return;
			}
			prevValues = new List<double>(values.Count);
			foreach(double val in values)
				prevValues.Add(val);
		}

		/// <summary>
		/// An IList&lt;double&gt; is returned as the same instance. Lists of the other listed
		/// numeric types are converted element by element, e.g. int[] {1, 2} becomes {1.0, 2.0}.
		/// Null or any other type gives null.
		/// </summary>
		IList<double> ConvertValuesToDouble(object EditValue) {
			double[] vals = null;
			if(EditValue is IList<double>)
				return EditValue as IList<double>;
			if(EditValue is IList<sbyte> || EditValue is IList<byte> ||
				EditValue is IList<short> || EditValue is IList<ushort> ||
				EditValue is IList<int> || EditValue is IList<uint> ||
				EditValue is IList<long> || EditValue is IList<ulong> ||
				EditValue is IList<decimal> || EditValue is IList<float>) {
					IList list = EditValue as IList;
					vals = new double[list.Count];
					for(int i = 0; i < list.Count; i++) {
						vals[i] = Convert.ToDouble(list[i]);
					}
			}
			return vals;
		}

		/// <summary>
		/// Ten values, each NextDouble shifted down by 0.5, so design-time previews show both
		/// signs.
		/// </summary>
		List<double> GenerateRandomValues() {
			NonCryptographicRandom rnd = NonCryptographicRandom.Default;
			List<double> vals = new List<double>();
			for(int i = 0; i < 10; i++) vals.Add(rnd.NextDouble() - 0.5);
			return vals;
		}

		/// <summary>
		/// Values are refreshed first so AnimateValueChanged maps the new data.
		/// </summary>
		protected override void OnEditValueChanged() {
			UpdateValues();
			if(AllowValueChangeAnimation) AnimateValueChanged();
		}
		public RepositoryItemSparklineEdit Item { get { return base.Item as RepositoryItemSparklineEdit; } }

		/// <summary>
		/// values is swapped to the previous data for one GetMappedPoints call, so old and new
		/// points come from the same painter and ClientRect, and is then restored. The stored range
		/// is cleared first so stale animation scaling is not reused. Equal lists return before
		/// DestroyAnimation, leaving any running animation untouched.
		/// </summary>
		public override void AnimateValueChanged() {
			AnimatedDataValueRange = null;
			prevValues = ConvertValuesToDouble(PrevEditValue);
			IList<double> curr = values;
			values = prevValues;
			PrevPoints = GetMappedPoints();
			values = curr;
			CurrPoints = GetMappedPoints();
			if(IsEqualsValues(this.PrevValuesCore, this.ValuesCore)) return;
			DestroyAnimation();
			CreateAnimation();
		}
		public override object GenerateStartEditValue() {
			return PrevEditValue;
		}
		/// <summary>
		/// Null when there is no data. Otherwise the painter is initialized with this view info as
		/// its data source and the current ClientRect.
		/// </summary>
		List<SparklineMappedPointInfo> GetMappedPoints() {
			if(ValuesCore == null) return null;
			BaseSparklinePainter painter = ((SparklineEditPainter)Painter).GetPainter(this);
			painter.Initialize(this, SparklineItem, ClientRect);
			return painter.GetMappedPoints();
		}

		SparklineValueChangeAnimation GetAnimation() {
			return XtraAnimator.Current.Get(this, ValueChangeAnimationId) as SparklineValueChangeAnimation;
		}
		/// <summary>
		/// The random delay cap is 40% of the duration, e.g. 520 for a duration of 1300.
		/// </summary>
		private void CreateAnimation() {
			var animationInfo = new SparklineValueChangeAnimation(this, GetDuration()) { MaxRandomDelay = (int)(0.4f * GetDuration()) };
			XtraAnimator.Current.AddAnimation(animationInfo);
		}
		/// <summary>
		/// Removing the old animation keeps at most one value-change animation per view info in the
		/// animator.
		/// </summary>
		private void DestroyAnimation() {
			SparklineValueChangeAnimation animation = GetAnimation();
			if(animation != null) XtraAnimator.Current.Animations.Remove(animation);
		}
		/// <summary>
		/// Two nulls count as equal; a count mismatch short-circuits before the element-wise
		/// comparison.
		/// </summary>
		bool IsEqualsValues(IList<double> prev, IList<double> curr) {
			if(prev == null && curr == null) return true;
			if(prev == null || curr == null || prev.Count != curr.Count) return false;
			return prev.SequenceEqual(curr);
		}
		protected override bool SupportValueChangeAnimation {
			get {
				Control control = ((ISupportXtraAnimation)this).OwnerControl;
				return SupportValueChangeAnimationCore(control, Item.AllowAnimationOnValueChanged, true);
			}
		}
		protected override Size CalcContentSize(Graphics g) {
			Size res = base.CalcContentSize(g);
			res.Width = Math.Max(res.Width, CustomWidth);
			return res;
		}

		/// <summary>
		/// An in-place owner takes precedence over OwnerEdit as the control that gets repainted.
		/// </summary>
		bool ISupportXtraAnimation.CanAnimate {
			get { return OwnerEdit != null || InplaceOwnerControl != null; }
		}
		Control ISupportXtraAnimation.OwnerControl {
			get { return InplaceOwnerControl != null ? InplaceOwnerControl : OwnerEdit; }
		}
		protected override int GetDefaultDuration() {
			return 1300;
		}
		/// <summary>
		/// Values are scaled against a 0..1 range by default; while an animation is running and a
		/// range has been stored, that range replaces it.
		/// </summary>
		protected internal virtual SparklineDataProvider GetDataProvider() {
			SparklineDataProvider result = new SparklineDataProvider(
				new SparklineDataWrapper(this), new SparklineRangeData(0, 1));
			if(InValueChangeAnimation && AnimatedDataValueRange != null) {
				result.DataValueRange = AnimatedDataValueRange;
			}
			return result;
		}
		protected internal SparklineRangeData AnimatedDataValueRange { get; set; }
		/// <summary>
		/// Null when no value-change animation is running for this view info.
		/// </summary>
		protected internal List<SparklineMappedPointInfo> GetAnimatedPoints() {
			BaseAnimationInfo animationInfo = ValueChangeAnimation;
			return animationInfo != null ? ((SparklineValueChangeAnimation)animationInfo).Points : null;
		}
		protected sealed override bool IsTryGetThreadSafeFuncValid {
			get { return false; }
		}
	}

	/// <summary>
	/// Drives an animated value from 0 to 1 over the duration and rewrites the Y coordinates of its
	/// own point copies on each frame.
	/// </summary>
	public class SparklineValueChangeAnimation : FloatAnimationInfo {
		private SparklineValueAnimationType valueAnimation;
		/// <summary>
		/// Runs on a separate thread only when the owner paints with DirectX. Bar views animate bar
		/// by bar; all other view types move all points together.
		/// </summary>
		public SparklineValueChangeAnimation(SparklineEditViewInfo viewInfo, int duration)
			: base(viewInfo, viewInfo.ValueChangeAnimationId, duration, 0f, 1f, true) {
			this.ViewInfo = viewInfo;
			IDirectXClient client = ((ISupportXtraAnimation)this.ViewInfo).OwnerControl as IDirectXClient;
			RunThread = client != null && client.UseDirectXPaint;
			InitializeValues();
			ValueAnimation = this.ViewInfo.Item.View.Type == DevExpress.Sparkline.SparklineViewType.Bar ? 
				SparklineValueAnimationType.Sequenced : SparklineValueAnimationType.Simultaneously;
		}
		/// <summary>
		/// Sequenced mode turns off the base spline because FrameStepCore applies its own spline
		/// per point.
		/// </summary>
		public SparklineValueAnimationType ValueAnimation {
			get { return valueAnimation; }
			set {
				valueAnimation = value;
				UseSpline = !(ValueAnimation == SparklineValueAnimationType.Sequenced);
			}
		}
		/// <summary>
		/// Points gets max(prev, curr) entries, each copied from the previous point where one
		/// exists and from the current point otherwise; e.g. 3 previous and 5 current points give
		/// indices 0–2 from previous and 3–4 from current. New objects are created so moving them
		/// leaves PrevPoints unchanged. Points stays null when both lists are null.
		/// </summary>
		void InitializeValues() {
			if(ViewInfo.PrevPoints == null && ViewInfo.CurrPoints == null) return;
			int prevCount = ViewInfo.PrevPoints == null ? 0 : ViewInfo.PrevPoints.Count;
			int currCount = ViewInfo.CurrPoints == null ? 0 : ViewInfo.CurrPoints.Count;
			Points = new List<SparklineMappedPointInfo>(Math.Max(currCount, prevCount));
			for(int i = 0; i < Points.Capacity; i++) {
				if(ViewInfo.PrevPoints != null && i < ViewInfo.PrevPoints.Count) {
					SparklineMappedPointInfo pt = ViewInfo.PrevPoints[i];
					Points.Add(new SparklineMappedPointInfo() { Point = pt.Point, Index = pt.Index, });
					continue;
				}
				SparklineMappedPointInfo cp = ViewInfo.CurrPoints[i];
				Points.Add(new SparklineMappedPointInfo() { Point = cp.Point, Index = cp.Index, });
			}
		}
		public List<SparklineMappedPointInfo> Points { get; private set; }
		public SparklineEditViewInfo ViewInfo { get; protected set; }
		protected override void FrameStepCore(float k) {
			base.FrameStepCore(k);
			if(Points.Count == 0) return;
			IEnumerator<SparklineMappedPointInfo> pe = ViewInfo.PrevPoints != null ? ViewInfo.PrevPoints.GetEnumerator() : null;
			IEnumerator<SparklineMappedPointInfo> ce = ViewInfo.CurrPoints != null ? ViewInfo.CurrPoints.GetEnumerator() : null;
			IEnumerator<SparklineMappedPointInfo> tm = Points.GetEnumerator();
			SplineAnimationHelper helper = new SplineAnimationHelper();
			helper.Init(0, 1, 1);
			// Linear blend driven by Value, capped at 1; e.g. old Y 10, new Y 30, Value 0.25 gives
			// 15. A missing old or new point counts as Y 0, and X is never changed.
			if(ValueAnimation == SparklineValueAnimationType.Simultaneously) {
				float valMul = Math.Min(Value, 1);
				for(int i = 0; i < Points.Count; i++) {
					tm.MoveNext();
					float b = pe != null && pe.MoveNext() ? pe.Current.Point.Y : 0;
					float c = ce != null && ce.MoveNext() ? ce.Current.Point.Y : 0;
					float val = b + valMul * (c - b);
					tm.Current.Point = new PointF(tm.Current.Point.X, val);
				}
				return;
			}
			// Point i starts at k = 0.3·i/n and then runs a spline over 0.7 of the progress. For n
			// = 3, point 2 starts at k = 0.2 and reaches stepPos 1 at k = 0.9. Points whose start
			// has not yet been reached keep their Y, while both enumerators still advance.
			float animationPhase = 0.7f;
			float pause = 1f - animationPhase;
			float delta = pause / Points.Count;
			for(int i = 0; i < Points.Count; i++) {
				tm.MoveNext();
				float prevPoint = delta * i;
				float b = pe != null && pe.MoveNext() ? pe.Current.Point.Y : 0;
				float c = ce != null && ce.MoveNext() ? ce.Current.Point.Y : 0;
				if(prevPoint > k) continue;
				float stepPos = (k - prevPoint) / animationPhase;
				float valMul = (float)helper.CalcSpline(stepPos);
				if(valMul > 1) valMul = 1;
				float val = b + valMul * (c - b);
				tm.Current.Point = new PointF(tm.Current.Point.X, val);
			}
		}
		/// <summary>
		/// A standalone editor repaints its Bounds. An in-place editor repaints only when
		/// InplaceAnimationBounds is set.
		/// </summary>
		protected override void Invalidate() {
			Control surface = ((ISupportXtraAnimation)ViewInfo).OwnerControl;
			if(surface == null) return;
			if(ViewInfo.InplaceType == InplaceType.None || !ViewInfo.InplaceAnimationBounds.IsEmpty) {
				Rectangle anr = ViewInfo.InplaceType == InplaceType.None ? ViewInfo.Bounds : ViewInfo.InplaceAnimationBounds;
				XtraAnimator.Current.Invalidate(surface, anr);
			}
		}
	}
}
