/*
 * Lays out one row of tab headers and its page view infos. It hit-tests a point against those
 * pages, finds the last header still inside the client area, measures the space left in the row,
 * and reports the selected page. The collection of rows can move the row holding the selected page
 * to the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils.Drawing;
namespace DevExpress.XtraTab.ViewInfo {
	
	public class BaseTabRowViewInfo : IDisposable {
		PageViewInfoCollection pages;
		BaseTabHeaderViewInfo header;
		Rectangle bounds;
		Rectangle client;
		internal Size buttonsSize;
		public BaseTabRowViewInfo(BaseTabHeaderViewInfo header) {
			this.header = header;
			pages = new PageViewInfoCollection();
			client = bounds = Rectangle.Empty;
		}
		public virtual void Dispose() {
			Clear();
		}
		public virtual void Clear() {
			client = bounds = Rectangle.Empty;
			pages.Clear();
		}
		public Rectangle Bounds {
			get { return bounds; }
			set { bounds = value; }
		}
		public Rectangle Client {
			get { return client; }
			set { client = value; }
		}
		public BaseTabHeaderViewInfo Header { get { return header; } }
		protected bool UseReversedHitTest { get { return Header.UseReversedHitTest; } }
		public virtual PageViewInfoCollection Pages { get { return pages; } }
		public virtual BaseTabPageViewInfo FindPage(Point pt) {
			bool useReverse = UseReversedHitTest;
			// When reversed hit testing is on, pages are scanned from last to first, so where
			// headers overlap the later page in the list is returned.
			for(int i = useReverse ? Pages.Count - 1 : 0; useReverse ? i >= 0 : i < Pages.Count; i += useReverse ? -1 : 1) {
				BaseTabPageViewInfo pvi = Pages[i];
				// A page is a hit only if it is drawn, its bounds contain the point, and any
				// PageRegion or ClipRegion also contains it; a null region adds no limit.
				if(!pvi.AllowDraw) continue;
				if(pvi.Bounds.Contains(pt)) {
					if(pvi.PageRegion == null || pvi.PageRegion.IsVisible(pt)) {
						if(pvi.ClipRegion != null) {
							if(pvi.ClipRegion.IsVisible(pt)) 
								return pvi;
						} else return pvi;
					} 
				}
			}
			return null;
		}
		public BaseTabPageViewInfo GetLastVisiblePageHeader() {
			if(Client.IsEmpty) return null;
			for(int i = Pages.Count - 1; i >= 0; i --) {
				BaseTabPageViewInfo pvi = Pages[i];
				if(pvi.Bounds.IsEmpty) continue;
				// A page counts as visible even if it only partly overlaps the client area.
				if(Client.IntersectsWith(pvi.Bounds)) return pvi;
			}
			return null;
		}
		public int GetUnusedSize() {
			// With no pages, the whole client extent along the header is unused.
			if(Pages.Count == 0) return Header.GetSizeWidth(Client.Size);
			BaseTabPageViewInfo pvi = Pages[Pages.Count - 1];
			// Clamped at zero. For example, a client far edge of 500 and a last page far edge of
			// 420 give 80, while a page edge of 520 gives 0.
			return Math.Max(0, Header.IsRightToLeftLocation ? Header.GetRectNear(pvi.Bounds) : Header.GetRectFar(Client) - Header.GetRectFar(pvi.Bounds));
		}
		internal Size GetPagesSize() {
			Size res = Size.Empty;
			foreach(BaseTabPageViewInfo pvi in Pages) {
				// Both dimensions are summed over all pages, not maximized.
				res.Width += pvi.Bounds.Width;
				res.Height += pvi.Bounds.Height;
			}
			return res;
		}
		public virtual BaseTabPageViewInfo SelectedPage {
			get {
				foreach(BaseTabPageViewInfo pvi in Pages) {
					if((pvi.PageState & ObjectState.Selected) != 0) return pvi;
				}
				return null;
			}
		}
	}
	
	public class BaseTabRowViewInfoCollection : System.Collections.CollectionBase, IEnumerable<BaseTabRowViewInfo> {
		public virtual BaseTabRowViewInfo LastRow { get { return Count > 0 ? this[Count - 1] : null; } }
		public virtual BaseTabRowViewInfo this[int index] { get { return List[index] as BaseTabRowViewInfo; } }
		public virtual void Add(BaseTabRowViewInfo rowInfo) {
			List.Add(rowInfo);
		}
		public virtual void MakeSelectedRowLast() {
			int rowIndex = -1;
			for(int i = Count - 1; i >= 0; i--) {
				if(this[i].SelectedPage != null) {
					rowIndex = i; 
					break;
				}
			}
			// Nothing moves if no row has a selected page or that row is already last.
			if(rowIndex == Count - 1 || rowIndex < 0) return;
			// Appending first and then removing at rowIndex keeps the index valid, because
			// rowIndex is below the old Count. For example, [A,B,C] with B selected becomes
			// [A,B,C,B] and then [A,C,B].
			InnerList.Add(this[rowIndex]);
			InnerList.RemoveAt(rowIndex);
		}
		public int IndexOf(BaseTabRowViewInfo rowInfo) {
			if(!List.Contains(rowInfo)) return -1;
			return List.IndexOf(rowInfo);
		}
		IEnumerator<BaseTabRowViewInfo> IEnumerable<BaseTabRowViewInfo>.GetEnumerator() {
			foreach(BaseTabRowViewInfo item in List) {
				yield return item;	
			}
		}
	}
}
