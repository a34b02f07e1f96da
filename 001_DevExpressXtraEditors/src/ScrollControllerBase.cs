/*
 * Manages one vertical scroll bar for an owner control. It creates the bar hidden and links its
 * look and feel to the owner's. It places the bar along the right edge of ClientRect, or along the
 * left edge when IsRightToLeft is set. Changing ClientRect, IsRightToLeft or VScrollVisible calls
 * LayoutChanged, which recomputes the bar rectangle and then applies the bounds and visibility.
 * The bar appears only after AddControls puts it in a container, and Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace DevExpress.XtraEditors {
	public abstract class ScrollControllerBase : IDisposable {
		BaseStyleControl owner;
		VScrollBar vScroll;
		bool vScrollVisible, isRightToLeft;
		Rectangle clientRect, vscrollRect;
		/// <summary>
		/// A reentrancy counter: it is nonzero while LayoutChanged runs, so nested layout requests
		/// are dropped.
		/// </summary>
		int lockLayout;
		public ScrollControllerBase(BaseStyleControl owner) {
			this.owner = owner;
			clientRect = vscrollRect = Rectangle.Empty;
			// This virtual call lets a subclass supply its own scroll bar.
			vScroll = CreateVScroll();
			VScroll.Visible = false;
			VScroll.SmallChange = 1;
			isRightToLeft = false;
			this.VScroll.LookAndFeel.ParentLookAndFeel = owner.LookAndFeel;
			ScrollBarBase.ApplyUIMode(this.VScroll);
		}
		protected virtual VScrollBar CreateVScroll() {
			return new VScrollBar();
		}
		public virtual void AddControls(Control container) {
			if(container == null) return;
			container.Controls.Add(VScroll);
		}
		public virtual void RemoveControls(Control container) {
			if(container == null) return;
			container.Controls.Remove(VScroll);
		}
		public virtual int VScrollWidth { get { return VScroll.GetDefaultVerticalScrollBarWidth(); } }
		public int VScrollPosition { get { return VScroll.Value; } }
		public VScrollBar VScroll { get { return vScroll; } }
		public BaseStyleControl Owner { get { return owner; } }
		public bool IsOverlapScrollbar { get { return VScroll.IsOverlapScrollBar; } }
		public ScrollArgs VScrollArgs {
			get {
				return new ScrollArgs(VScroll);
			}
			set {
				value.AssignTo(VScroll);
			}
		}
		public Rectangle VScrollRect { get { return vscrollRect; } }
		public int VScrollMaximum { get { return VScroll.Maximum; } }
		public int VScrollLargeChange { get { return VScroll.LargeChange; } }
		public bool VScrollVisible {
			get { return vScrollVisible; }
			set {
				// Setting the same value still reapplies visibility and bounds, without
				// recomputing the rectangles.
				if(VScrollVisible == value) {
					UpdateVisibility();
					return;
				}
				vScrollVisible = value;
				LayoutChanged();
			}
		}
		public Rectangle ClientRect {
			get { return clientRect; }
			set {
				if(ClientRect == value) return;
				clientRect = value;
				LayoutChanged();
			}
		}
		public bool IsRightToLeft {
			get { return isRightToLeft; } 
			set {
				if(isRightToLeft == value) return;
				isRightToLeft = value;
				LayoutChanged();
			}
		}
		protected virtual void CalcRects() {
			vscrollRect = Rectangle.Empty;
			Rectangle res = Rectangle.Empty;
			if(VScrollVisible) {
				if(!IsRightToLeft) {
					// E.g. with ClientRect (0, 0, 200, 100) and a bar width of 17, the bar is
					// placed at (183, 0) with size 17x100.
					res.Location = new Point(ClientRect.Right - VScrollWidth, ClientRect.Y);
				}
				else {
					res.Location = new Point(ClientRect.X, ClientRect.Y);
				}
				res.Size = new Size(VScrollWidth, ClientRect.Height);
				vscrollRect = res;
			}
		}
		public void UpdateVisibility() {
			// The bar shows only when it is requested and ClientRect is not Rectangle.Empty.
			VScroll.SetVisibility(vScrollVisible && !ClientRect.IsEmpty);
			VScroll.Bounds = VScrollRect;
		}
		public virtual void LayoutChanged() {
			if(lockLayout != 0) return;
			lockLayout++;
			try {
				CalcRects();
				UpdateVisibility();
				if(ClientRect.IsEmpty) VScroll.SetVisibility(false);
			}
			finally {
				// Done in finally so the counter resets even if layout throws; otherwise later
				// layout changes would be ignored.
				lockLayout--;
			}
		}
		public event EventHandler VScrollValueChanged {
			// Handlers attach directly to the bar's ValueChanged event and are detached the same
			// way.
			add { VScroll.ValueChanged += value; }
			remove { VScroll.ValueChanged -= value; }
		}
		internal void OnAction(ScrollNotifyAction action) {
			VScroll.OnAction(action);
		}
		public void Dispose() {
			Dispose(true);
		}
		protected virtual void Dispose(bool disposing) {
			// Only the scroll bar is disposed; the owner control is not touched.
			if(disposing && this.VScroll != null)
				this.VScroll.Dispose();
		}
	} 
}
