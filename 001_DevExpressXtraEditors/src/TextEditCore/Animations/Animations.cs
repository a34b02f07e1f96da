/*
 * Animation states for a text editor, mostly built on SmoothAnimationInfo and repainting the
 * owning control on each frame step: a looping caret fade, a caret move between two points,
 * per-line fades and rectangle morphs for the selection, a scaled text-bounds move, and a typing
 * animation that reveals characters frame by frame. The code treats AnimationLength as 10,000
 * units per millisecond, so it scales elapsed milliseconds by 10,000 or divides AnimationLength by
 * 10,000. The caret fade's GetValue also advances its own forced-show state.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Text;
using DevExpress.Utils.Drawing.Animation;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.TextEditController;
using DevExpress.Utils;
using System.Windows.Forms;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors.Categories;
using DevExpress.XtraEditors.Designer;
using DevExpress.Data.Utils;
using DevExpress.Data;
using DevExpress.Utils.DragDrop;
using DevExpress.Skins;

namespace DevExpress.XtraEditors.TextEditCore.Animations {
	class TextEditCaretFadeAnimationInfo : SmoothAnimationInfo {
		TextEditAnimator animator;
		public TextEditCaretFadeAnimationInfo(TextEditAnimator animator, object animationId, int ms)
			: base(animator, animationId, ms) {
			this.animator = animator;
			base.AnimationType = XtraAnimation.AnimationType.Looping;
		}
		protected override void FrameStepCore(float k) {
			base.FrameStepCore(k);
			animator.Owner.Owner.Instance.Invalidate();
		}
		/// <summary>
		/// Caret opacity over a cycle of two frameLength halves: the first stays hidden to its
		/// midpoint, then rises as p^0.7; the second stays visible to its midpoint, then falls the
		/// same way. With caret animation off it is a plain hidden/visible blink. E.g. frameLength
		/// 500, t 375: p is 0.75 and the value is 0.5^0.7, about 0.62.
		/// </summary>
		public float GetValue() {
			long frameLength = base.AnimationLength / 10000;
			long timeElapsed = base.TimerElapsedMs;
			// A forced show ramps up linearly over ForcedShowMs, holds full for ForcedShowDelay,
			// then shifts StartMs so the normal cycle resumes about frameLength in, at the start
			// of the visible half.
			if(ForcedShow) {
				long showTime = timeElapsed - base.StartMs;
				if(showTime < ForcedShowMs) {
					return (float)showTime / (float)ForcedShowMs;
				}
				if(showTime < ForcedShowMs + ForcedShowDelay)
					return 1;
				else {
					base.StartMs += ForcedShowMs + ForcedShowDelay - frameLength;
					ForcedShow = false;
				}
			}
			long t = ((timeElapsed - base.StartMs) % (2 * frameLength));
			if(t < frameLength) {
				if(!animator.AllowCaretAnimation)
					return 0;
				float p = (float)t / (float)frameLength;
				if(p < 0.5) return 0;
				return (float)Math.Pow(((p - 0.5f) / 0.5f), 0.7);
			}
			if(!animator.AllowCaretAnimation)
				return 1;
			float ret = (float)(t - frameLength) / (float)frameLength;
			if(ret < 0.5) return 1;
			return 1 - (float)Math.Pow((ret - 0.5f) / 0.5f, 0.7);
		}
		bool ForcedShow { get; set; }
		long ForcedShowDelay { get { return 500; } }
		long ForcedShowMs { get { return 120; } }
		/// <summary>
		/// If already forcing and the ramp is done, StartMs moves so the hold restarts at full
		/// opacity. Otherwise the ramp is entered (1 - current value) × ForcedShowMs in, e.g. 90 ms
		/// in for a current value of 0.25.
		/// </summary>
		public void ForceShow() {
			long timeElapsed = base.TimerElapsedMs;
			if(ForcedShow) {
				if(timeElapsed - base.StartMs > ForcedShowMs) {
					base.StartMs = timeElapsed - ForcedShowMs;
				}
				return;
			}
			float k = GetValue();
			float delta = 1 - k;
			ForcedShow = true;
			base.StartMs = timeElapsed - (long)(delta * ForcedShowMs);
		}
	}
	class CaretMoveAnimationInfo : SmoothAnimationInfo {
		TextEditAnimator animator;
		public CaretMoveAnimationInfo(TextEditAnimator animator, object animationId, int ms, PointF start, PointF end)
			: base(animator, animationId, ms) {
			this.animator = animator;
			StartPoint = start;
			EndPoint = end;
		}
		public PointF StartPoint { get; set; }
		public PointF EndPoint { get; set; }
		protected override void FrameStepCore(float k) {
			base.FrameStepCore(k);
			animator.Owner.Owner.Instance.Invalidate();
		}
		public PointF GetValue() {
			float p = GetProgress();
			float x = StartPoint.X + (EndPoint.X - StartPoint.X) * p;
			float y = StartPoint.Y + (EndPoint.Y - StartPoint.Y) * p;
			return new PointF(x, y);
		}
		/// <summary>
		/// Progress is clamped to 1, so GetValue stays at EndPoint once the time runs out.
		/// </summary>
		public float GetProgress() {
			float ac = ActualElapsedMs * 10000;
			return Math.Min(1, ac / base.AnimationLength);
		}
	}
	/// <summary>
	/// Holds one TextSelectionAnimation per visual line of the selection, matched by the line's
	/// Top, each fading and morphing independently; the looping base animation only drives
	/// repaints.
	/// </summary>
	class TextSelectionAnimationInfo : SmoothAnimationInfo {
		TextEditAnimator animator;
		public TextSelectionAnimationInfo(TextEditAnimator animator, object animationId, int ms)
			: base(animator, animationId, ms) {
			this.animator = animator;
			base.AnimationType = XtraAnimation.AnimationType.Looping;
			Animations = new List<TextSelectionAnimation>();
		}
		public List<TextSelectionAnimation> Animations { get; set; }
		protected override void FrameStepCore(float k) {
			base.FrameStepCore(k);
			InvalidateSelection();
		}
		void InvalidateSelection() {
			LastUpdateTime = SmoothAnimationInfo.GetTime();
			animator.Owner.Owner.Instance.Invalidate();
		}
		/// <summary>
		/// Repaints if more than 30 GetTime units have passed since the last repaint from a frame
		/// step or from here.
		/// </summary>
		public void CheckUpdate() {
			if(SmoothAnimationInfo.GetTime() - LastUpdateTime > 30) {
				InvalidateSelection();
			}
		}
		public long LastUpdateTime { get; set; }
		/// <summary>
		/// True when every line's latest fade or bounds start lies more than one AnimationLength,
		/// in milliseconds, behind the timer; also true when the list is empty.
		/// </summary>
		public bool ShouldRemoveSelectionAnimation() {
			long frameLength = base.AnimationLength / 10000;
			long endTime = base.TimerElapsedMs - frameLength;
			for(int i = 0; i < Animations.Count; i++) {
				TextSelectionAnimation animation = Animations[i];
				if(Math.Max(animation.StartFadeMs, animation.StartBoundsMs) > endTime)
					return false;
			}
			return true;
		}
		/// <summary>
		/// forceUpdate replaces all lines with static, fully opaque ones. Otherwise stale lines are
		/// pruned or set fading out, then each new line updates the animation with the same Top or
		/// gets a new one that fades in from 0 with fixed rectangles.
		/// </summary>
		public void UpdateAnimation(List<RectangleF> boundsList, bool forceUpdate) {
			List<LineBoundsList> convertedBoundsList = CreateListBoundsList(boundsList);
			if(forceUpdate) {
				ForceUpdateAnimation(convertedBoundsList);
				return;
			}
			RemovePrevLineAnimations(convertedBoundsList);
			// Only animations present before this pass are searched, not ones added below.
			int animationsCount = Animations.Count;
			int boundsCount = convertedBoundsList.Count;
			for(int i = 0; i < boundsCount; i++) {
				LineBoundsList boundsInfo = convertedBoundsList[i];
				bool animationFound = false;
				for(int j = 0; j < animationsCount; j++) {
					TextSelectionAnimation animation = Animations[j];
					if(boundsInfo.Top == animation.Top) {
						animationFound = true;
						bool prevTextLine = false;
						// A fading-out line fades back in from its current opacity; if it had
						// vanished fully, old rectangles are dropped so the morph grows from zero
						// width.
						if(animation.EndOpacity != 1) {
							animation.StartOpacity = GetOpacity(animation);
							animation.EndOpacity = 1;
							animation.StartFadeMs = base.TimerElapsedMs;
							if(animation.StartOpacity == 0)
								prevTextLine = true;
						}
						// Unchanged rectangles leave the running morph alone; otherwise it
						// restarts from the rectangles currently drawn.
						if(boundsInfo.AreEqual(animation.EndBounds)) break;
						if(prevTextLine)
							animation.StartBounds = null;
						else
							animation.StartBounds = GetBounds(animation);
						animation.StartBoundsMs = base.TimerElapsedMs;
						animation.EndBounds = boundsInfo.Bounds;
						break;
					}
				}
				if(!animationFound) {
					TextSelectionAnimation animation = new TextSelectionAnimation();
					animation.StartBounds = animation.EndBounds = boundsInfo.Bounds;
					animation.Top = boundsInfo.Top;
					animation.StartOpacity = 0;
					animation.EndOpacity = 1;
					animation.StartFadeMs = animation.StartBoundsMs = base.TimerElapsedMs;
					Animations.Add(animation);
				}
			}
		}
		/// <summary>
		/// Groups rectangles into lines by consecutive equal Top, e.g. tops 0, 0, 16 give lines of
		/// two and one rectangle; null gives null.
		/// </summary>
		protected internal List<LineBoundsList> CreateListBoundsList(List<RectangleF> boundsList) {
			if(boundsList == null) return null;
			List<LineBoundsList> ret = new List<LineBoundsList>();
			LineBoundsList lastList = null;
			for(int i = 0, count = boundsList.Count; i < count; i++) {
				RectangleF bounds = boundsList[i];
				if(lastList != null && lastList.Top == bounds.Top) {
					lastList.Bounds.Add(bounds);
					continue;
				}
				lastList = new LineBoundsList();
				lastList.Top = bounds.Top;
				lastList.Bounds.Add(bounds);
				ret.Add(lastList);
			}
			return ret;
		}
		public void ForceUpdateAnimation(List<LineBoundsList> boundsList) {
			Animations.Clear();
			if(boundsList == null)
				return;
			for(int i = 0; i < boundsList.Count; i++) {
				LineBoundsList list = boundsList[i];
				TextSelectionAnimation animation = new TextSelectionAnimation();
				animation.EndBounds = animation.StartBounds = list.Bounds;
				animation.Top = list.Top;
				animation.StartOpacity = animation.EndOpacity = 1;
				animation.StartFadeMs = animation.StartBoundsMs = base.TimerElapsedMs;
				Animations.Add(animation);
			}
		}
		/// <summary>
		/// Removes fade-outs older than SelectionAnimationLength, removes lines whose every paired
		/// rectangle is at most 1 wide on both sides, and starts lines missing from the new bounds
		/// fading out from their current opacity. The i-- after each RemoveAt keeps the next entry
		/// from being skipped.
		/// </summary>
		void RemovePrevLineAnimations(List<LineBoundsList> boundsList) {
			for(int i = 0; i < Animations.Count; i++) {
				TextSelectionAnimation animation = Animations[i];
				if(animation.EndOpacity == 0) {
					if(base.TimerElapsedMs - animation.StartFadeMs > TextEditAnimator.SelectionAnimationLength) {
						Animations.RemoveAt(i);
						i--;
					}
					continue;
				}
				if(animation.EndBounds != null && animation.StartBounds != null) {
					bool anyCharacterSelected = false;
					for(int j = 0, count = Math.Min(animation.EndBounds.Count, animation.StartBounds.Count); j < count; j++) {
						if(animation.EndBounds[j].Width <= 1 && animation.StartBounds[j].Width <= 1)
							continue;
						anyCharacterSelected = true;
						break;
					}
					if(!anyCharacterSelected) {
						Animations.RemoveAt(i);
						i--;
						continue;
					}
				}
				bool boundsFound = false;
				for(int j = 0; j < boundsList.Count; j++) {
					LineBoundsList list = boundsList[j];
					if(animation.Top == list.Top) {
						boundsFound = true;
						break;
					}
				}
				if(!boundsFound) {
					animation.StartFadeMs = base.TimerElapsedMs;
					animation.StartOpacity = GetOpacity(animation);
					animation.EndOpacity = 0;
				}
			}
		}
		/// <summary>
		/// Linear fade over AnimationLength, clamped at EndOpacity; e.g. 0 to 1 with half the
		/// length elapsed gives 0.5.
		/// </summary>
		public float GetOpacity(TextSelectionAnimation animation) {
			float ac = (base.TimerElapsedMs - animation.StartFadeMs) * 10000;
			return animation.StartOpacity + ((animation.EndOpacity - animation.StartOpacity) * Math.Min(1, ac / base.AnimationLength));
		}
		/// <summary>
		/// Morphs rectangles pairwise by index; one with no partner starts or ends at zero width on
		/// the other's left edge, so it grows or shrinks from the left. Vertical extent comes from
		/// the end side. E.g. start 10..50, end 10..90, half progress gives 10..70.
		/// </summary>
		public List<RectangleF> GetBounds(TextSelectionAnimation animation) {
			List<RectangleF> ret = new List<RectangleF>();
			float ac = (base.TimerElapsedMs - animation.StartBoundsMs) * 10000;
			float progress = Math.Min(1, ac / base.AnimationLength);
			int startCount = animation.StartBounds == null ? 0 : animation.StartBounds.Count;
			int endCount = animation.EndBounds == null ? 0 : animation.EndBounds.Count;
			int count = Math.Max(endCount, startCount);
			for(int i = 0; i < count; i++) {
				RectangleF startBounds;
				RectangleF endBounds;
				if(i < startCount) {
					startBounds = animation.StartBounds[i];
				} else {
					startBounds = animation.EndBounds[i];
					startBounds.Width = 0;
				}
				if(i < endCount) {
					endBounds = animation.EndBounds[i];
				} else {
					endBounds = animation.StartBounds[i];
					endBounds.Width = 0;
				}
				float x1 = startBounds.Left + ((endBounds.Left - startBounds.Left) * progress);
				float x2 = startBounds.Right + ((endBounds.Right - startBounds.Right) * progress);
				ret.Add(RectangleF.FromLTRB(x1, endBounds.Y, x2, endBounds.Bottom));
			}
			return ret;
		}
	}
	class LineBoundsList {
		public LineBoundsList() {
			this.Bounds = new List<RectangleF>();
		}
		public List<RectangleF> Bounds { get; set; }
		public float Top { get; set; }
		/// <summary>
		/// Ordered exact comparison; a different count or any differing rectangle gives false.
		/// </summary>
		public bool AreEqual(List<RectangleF> endBounds) {
			int count = Bounds.Count;
			if(count != endBounds.Count)
				return false;
			for(int i = 0; i < count; i++) {
				if(endBounds[i] != Bounds[i])
					return false;
			}
			return true;
		}
	}
	class TextSelectionAnimation {
		public List<RectangleF> StartBounds { get; set; }
		public List<RectangleF> EndBounds { get; set; }
		public float Top { get; set; }
		public long StartBoundsMs { get; set; }
		public long StartFadeMs { get; set; }
		public float StartOpacity { get; set; }
		public float EndOpacity { get; set; }
	}
	class TextBoundsAnimationInfo : SmoothAnimationInfo {
		public TextBoundsAnimationInfo(TextEditAnimator owner, object animationId, int ms, PointF startPt, PointF endPt, float startProgress, float endProgress)
			: base(owner, animationId, ms) {
			this.Owner = owner.Owner;
			StartPoint = startPt;
			EndPoint = endPt;
			StartProgress = startProgress;
			EndProgress = endProgress;
		}
		TextEditController.TextEditController Owner { get; set; }
		public PointF StartPoint { get; set; }
		public PointF EndPoint { get; set; }
		public float StartProgress { get; set; }
		public float EndProgress { get; set; }
		protected override void FrameStepCore(float k) {
			base.FrameStepCore(k);
			Owner.Owner.Instance.Invalidate();
		}
		/// <summary>
		/// Progress is eased as p^0.4, fast at first and slow near the end; half the time gives
		/// about 0.76 of the way. Location and scale share this eased value.
		/// </summary>
		public void GetValue(out PointF location, out float scale) {
			float p = (float)Math.Pow(GetProgress(), 0.4f);
			float x = StartPoint.X + (EndPoint.X - StartPoint.X) * p;
			float y = StartPoint.Y + (EndPoint.Y - StartPoint.Y) * p;
			location = new PointF(x, y);
			scale = StartProgress + (EndProgress - StartProgress) * p;
		}
		public float GetProgress() {
			float ac = ActualElapsedMs * 10000;
			return Math.Min(1, ac / base.AnimationLength);
		}
	}
	class TypingAnimation : BaseAnimationInfo {
		public TypingAnimation(TextEdit textEdit, int startChar, int endChar, int animLength) : base(textEdit, textEdit.EditController.AnimationId, (int)(10000L * animLength / 300), 300) {
			TextEditControllerControl = textEdit.EditController;
			StartChar = startChar;
			EndChar = endChar;
		}
		SplineAnimationHelper TypeSplineHelper { get; }
		public TextEditController.TextEditController TextEditControllerControl {get;}
		public int StartChar {get;}
		public int EndChar { get; }
		public int CurrentChar { get; set; }
		/// <summary>
		/// CurrentChar is an offset from StartChar: with StartChar 10, EndChar 30 and half the
		/// frames done it is 10. The final frame forces p to 1 so truncation still reaches the full
		/// span.
		/// </summary>
		public override void FrameStep() {
			double p = (float)CurrentFrame / (float)FrameCount;
			if(IsFinalFrame) {
				p = 1;
			}
			CurrentChar = (int)(p * (EndChar - StartChar));
			TextEditControllerControl.Redraw(true);
		}
	}
}
