/*
 * Builds a checkable tree from a flat array of DateTime, DateOnly, TimeSpan or TimeOnly values,
 * grouped as year/month/day or as nested time levels, and lets the user check branches of it. Each
 * node keeps an interval in its Tag. Check states are seeded from a set of intervals: a node is
 * checked when an interval covers its own, and a parent with some checked children becomes
 * indeterminate. GenerateTree builds the nodes on a worker task and installs them on the UI
 * scheduler, and the Get…Intervals methods read the checked intervals back. The counters
 * lockCheckBranch and lockNodeChecked keep programmatic check changes from cascading again or
 * raising NodeChecked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data.Utils.SearchFilter;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.DPI;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Filtering.Internal;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Internal;
using DevExpress.XtraWaitForm;
namespace DevExpress.XtraEditors.Filtering.Controls {
	[ToolboxItem(false)]
	public class FilterTreeControl : DXSolutionTreeViewScrollable {
		/// <summary>
		/// Key object for the NodeChecked handler in the Events list.
		/// </summary>
		readonly object nodeChecked = new();
		/// <summary>
		/// Every generated root node, kept so FilterNodes can rebuild the visible Nodes collection
		/// for each new search without regenerating.
		/// </summary>
		FilterTreeNode[] dataNodes;
		/// <summary>
		/// Created lazily and reused, so only the first CreateShowAllNode call decides its caption.
		/// </summary>
		FilterTreeNode showAllNode;
		/// <summary>
		/// Above zero while a BranchOperationContext is alive; OnAfterCheck then skips CheckBranch.
		/// </summary>
		int lockCheckBranch;
		/// <summary>
		/// Above zero during programmatic check changes; OnBeforeCheck skips the base handler and
		/// OnNodeChecked raises no event.
		/// </summary>
		internal int lockNodeChecked;
		/// <summary>
		/// The last compiled search predicate, re-applied by GenerateTree so freshly built nodes
		/// respect the current search.
		/// </summary>
		Func<TreeNode, bool> searchPredicate;
		/// <summary>
		/// Pushes a node and all of its descendants in preorder, so Pop returns each descendant
		/// before its ancestor. SetCheckStateInternal relies on this to settle children before it
		/// reads their states for the parent.
		/// </summary>
		sealed class BranchOperationContext : IDisposable {
			readonly FilterTreeControl tree;
			readonly Stack<FilterTreeNode> nodes = new();
			public BranchOperationContext(FilterTreeNode node) {
				// When the node is not inside a FilterTreeControl, such as nodes still being
				// built, tree is null and no lock is taken or released.
				this.tree = node.TreeView as FilterTreeControl;
				if(tree != null)
					this.tree.lockCheckBranch++;
				CollectNodes(node, nodes);
			}
			void IDisposable.Dispose() {
				if(tree != null)
					this.tree.lockCheckBranch--;
			}
			public int Count => nodes.Count;
			public FilterTreeNode Pop() => nodes.Pop();
			void CollectNodes(FilterTreeNode node, Stack<FilterTreeNode> nodes) {
				nodes.Push(node);
				foreach(FilterTreeNode child in node.GetNodes())
					CollectNodes(child, nodes);
			}
		}
		protected override void Dispose(bool disposing) {
			this.dataNodes = null;
			base.Dispose(disposing);
		}
		public int NodeCount { get { return Nodes.Count; } }
		public FilterTreeNode CreateShowAllNode(string selectAllName = null) {
			if(this.showAllNode == null)
				this.showAllNode = new FilterTreeNode(new TreeShowAllElement(this, selectAllName));
			return this.showAllNode;
		}
		/// <summary>
		/// Returns null outside 0..NodeCount-1, e.g. index 3 when there are three root nodes.
		/// </summary>
		public FilterTreeNode GetFilterNode(int index) {
			if(index < 0 || index > NodeCount - 1)
				return null;
			return Nodes[index] as FilterTreeNode;
		}
		/// <summary>
		/// Searches root nodes only and returns null when none matches.
		/// </summary>
		internal object FindValue(Predicate<object> predicate) {
			foreach(FilterTreeNode node in Nodes) {
				if(node != null && predicate(node.Value))
					return node.Value;
			}
			return null;
		}
		/// <summary>
		/// Expands only the roots, so for dates each year shows its months while deeper levels stay
		/// collapsed.
		/// </summary>
		internal void ExpandByMonth() {
			foreach(FilterTreeNode node in Nodes)
				node.Expand();
		}
#pragma warning disable VSTHRD110
		/// <summary>
		/// Shows a progress panel, builds the nodes off the UI thread, then on uiScheduller swaps
		/// in the new dataNodes, re-applies the search, expands the roots and scrolls to the first
		/// node. The progress panel is completed and then destroyed in later continuations.
		/// </summary>
		internal void GenerateTree<T>(object[] values, IReadOnlyCollection<Interval<T>> intervals, Action updateAllNodes, string emptyName, Action updateUIAction, TaskScheduler uiScheduller) where T : struct {
			ProgressPanel progress = null;
			if(ProgressTracker.EnsureProgressPanel(ref progress, values.Length))
				progress.Parent = this;
			GenerateTreeAsync<T>(values, intervals, emptyName)
				.ContinueWith(nodesTask => {
					BeginUpdate();
					this.dataNodes = nodesTask.Result;
					FilterNodes(searchPredicate);
					ExpandByMonth();
					if(updateAllNodes != null)
						updateAllNodes();
					// Scrolls back to the top after the roots have been replaced; null when
					// nothing survived the filter.
					TopNode = Nodes.Count > 0 ? Nodes[0] : null;
					EndUpdate();
					if(updateUIAction != null)
						updateUIAction();
				}, uiScheduller)
				.ContinueWith(t => {
					ProgressTracker.CompleteVisibleProgress();
				})
				.ContinueWith(t => {
					ProgressTracker.DestroyProgressPanel(ref progress);
				}, uiScheduller);
		}
		/// <summary>
		/// Captures CurrentCulture on the calling thread and passes it to the worker, which formats
		/// month nodes with it. A T other than the four supported types yields an empty array.
		/// </summary>
		Task<FilterTreeNode[]> GenerateTreeAsync<T>(object[] values, object intervals, string emptyName) where T : struct {
			var data = new Tuple<CultureInfo, object[]>(CultureInfo.CurrentCulture, values);
			return Task<FilterTreeNode[]>.Factory.StartNew((state) => {
				var item = state as Tuple<CultureInfo, object[]>;
				if(typeof(T) == typeof(DateTime))
					return GenerateTreeCore(item.Item1, item.Item2, (IReadOnlyCollection<Interval<DateTime>>)intervals, emptyName);
				if(typeof(T) == typeof(DateOnly))
					return GenerateTreeCore(item.Item1, item.Item2, (IReadOnlyCollection<Interval<DateOnly>>)intervals, emptyName);
				// Duration and time-of-day trees take no culture.
				if(typeof(T) == typeof(TimeSpan))
					return GenerateTreeCore(item.Item2, (IReadOnlyCollection<Interval<TimeSpan>>)intervals, emptyName);
				if(typeof(T) == typeof(TimeOnly))
					return GenerateTreeCore(item.Item2, (IReadOnlyCollection<Interval<TimeOnly>>)intervals, emptyName);
				return EmptyArray<FilterTreeNode>.Instance;
			}, data);
		}
#pragma warning restore VSTHRD110
		static BranchOperationContext EnterBranchOperation(FilterTreeNode node) {
			return new BranchOperationContext(node);
		}
		/// <summary>
		/// Raises lockNodeChecked while CheckBranch cascades the new state, so the cascaded changes
		/// stay silent. NodeChecked is then raised once for the node the user checked, unless an
		/// outer lock is active.
		/// </summary>
		protected override void OnAfterCheck(TreeViewEventArgs e) {
			base.OnAfterCheck(e);
			try {
				lockNodeChecked++;
				if(lockCheckBranch == 0)
					CheckBranch(e.Node, e.Node.Checked);
			} finally {
				lockNodeChecked--;
			}
			OnNodeChecked(e);
		}
		/// <summary>
		/// Walks children through GetNodes instead of the TreeNode Nodes collection. It calls the
		/// handler on each child, then passes that child to base.EnumChildren.
		/// </summary>
		protected override void EnumChildren(TreeNode node, Action<TreeNode> handler) {
			foreach(TreeNode child in ((FilterTreeNode)node).GetNodes()) {
				handler(child);
				base.EnumChildren(child, handler);
			}
		}
		/// <summary>
		/// Visits the branch children-first. A node whose interval matches is checked, and so is a
		/// leaf with no match is set unchecked. An unmatched parent becomes Checked if all children
		/// are checked, Indeterminate if any child is checked or indeterminate, else Unchecked.
		/// Example: a month with days 1, 2 and 3 and an interval spanning days 1–2 gives days 1 and
		/// 2 checked, day 3 unchecked and the month indeterminate.
		/// </summary>
		static void SetCheckStateInternal(FilterTreeNode node, Func<object, bool> isMatch, ref int lockNodeChecked) {
			using(var context = EnterBranchOperation(node)) {
				while(context.Count > 0) {
					FilterTreeNode current = context.Pop();
					bool match = isMatch(current.Tag);
					SetCheckStateInternal(current, match ? CheckState.Checked : CheckState.Unchecked, ref lockNodeChecked);
					if(match || current.GetNodesCount() <= 0)
						continue;
					bool allChecked = current.GetNodes().All(n => n.Checked);
					if(allChecked) {
						SetCheckStateInternal(current, CheckState.Checked, ref lockNodeChecked);
					} else {
						bool anyMatch = current.GetNodes()
							.Any(n => n.IsIndeterminate || n.Checked);
						SetCheckStateInternal(current, anyMatch ? CheckState.Indeterminate : CheckState.Unchecked, ref lockNodeChecked);
					}
				}
			}
		}
		/// <summary>
		/// Each overload casts every Tag in the branch to the matching interval type.
		/// </summary>
		static void SetCheckStateInternal(FilterTreeNode node, IReadOnlyCollection<Interval<DateTime>> intervals, ref int lockNodeChecked) {
			SetCheckStateInternal(node, tag => IsMatch((Interval<DateTime>)tag, intervals), ref lockNodeChecked);
		}
		static void SetCheckStateInternal(FilterTreeNode node, IReadOnlyCollection<Interval<DateOnly>> intervals, ref int lockNodeChecked) {
			SetCheckStateInternal(node, tag => IsMatch((Interval<DateOnly>)tag, intervals), ref lockNodeChecked);
		}
		static void SetCheckStateInternal(FilterTreeNode node, IReadOnlyCollection<Interval<TimeSpan>> intervals, ref int lockNodeChecked) {
			SetCheckStateInternal(node, tag => IsMatch((Interval<TimeSpan>)tag, intervals), ref lockNodeChecked);
		}
		static void SetCheckStateInternal(FilterTreeNode node, IReadOnlyCollection<Interval<TimeOnly>> intervals, ref int lockNodeChecked) {
			SetCheckStateInternal(node, tag => IsMatch((Interval<TimeOnly>)tag, intervals), ref lockNodeChecked);
		}
		/// <summary>
		/// True when any interval in the set covers the node's interval; an empty set never
		/// matches.
		/// </summary>
		static bool IsMatch(Interval<DateTime> date, IReadOnlyCollection<Interval<DateTime>> intervals) {
			foreach(Interval<DateTime> item in intervals) {
				if(IsMatch(item, date)) {
					return true;
				}
			}
			return false;
		}
		static bool IsMatch(Interval<DateOnly> date, IReadOnlyCollection<Interval<DateOnly>> intervals) {
			foreach(Interval<DateOnly> item in intervals) {
				if(IsMatch(item, date)) {
					return true;
				}
			}
			return false;
		}
		static bool IsMatch(Interval<TimeSpan> duration, IReadOnlyCollection<Interval<TimeSpan>> intervals) {
			foreach(Interval<TimeSpan> item in intervals) {
				if(IsMatch(item, duration)) {
					return true;
				}
			}
			return false;
		}
		static bool IsMatch(Interval<TimeOnly> time, IReadOnlyCollection<Interval<TimeOnly>> intervals) {
			foreach(Interval<TimeOnly> item in intervals) {
				if(IsMatch(item, time)) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Covers when equal, or when x starts no later and ends no earlier. Example: x = Jan 1–Dec
		/// 31 covers Mar 1–Mar 31, but an x starting Mar 2 does not.
		/// </summary>
		static bool IsMatch(Interval<DateTime> x, Interval<DateTime> date) {
			if(x == date)
				return true;
			if(x.Begin <= date.Begin)
				return x.End >= date.End;
			return false;
		}
		static bool IsMatch(Interval<DateOnly> x, Interval<DateOnly> date) {
			if(x == date)
				return true;
			if(x.Begin <= date.Begin)
				return x.End >= date.End;
			return false;
		}
		static bool IsMatch(Interval<TimeSpan> x, Interval<TimeSpan> duration) {
			if(x == duration)
				return true;
			if(x.Begin <= duration.Begin)
				return x.End >= duration.End;
			return false;
		}
		static bool IsMatch(Interval<TimeOnly> x, Interval<TimeOnly> time) {
			if(x == time)
				return true;
			if(x.Begin <= time.Begin)
				return x.End >= time.End;
			return false;
		}
		/// <summary>
		/// Sets Checked and IsIndeterminate together, so Indeterminate leaves Checked false.
		/// Instance callers pass the control's field, while tree generation passes a local counter.
		/// </summary>
		static void SetCheckStateInternal(FilterTreeNode node, CheckState state, ref int lockNodeChecked) {
			lockNodeChecked++;
			node.Checked = (state == CheckState.Checked);
			node.IsIndeterminate = (state == CheckState.Indeterminate);
			lockNodeChecked--;
		}
		public event TreeViewEventHandler NodeChecked {
			add { Events.AddHandler(nodeChecked, value); }
			remove { Events.RemoveHandler(nodeChecked, value); }
		}
		/// <summary>
		/// Restores compacted children before the base expand so they exist when the node opens;
		/// OnAfterCollapse compacts them again once it has closed.
		/// </summary>
		protected override void OnBeforeExpand(TreeViewCancelEventArgs e) {
			var node = e.Node as FilterTreeNode;
			if(node != null)
				node.EnsureCompactedNodes();
			base.OnBeforeExpand(e);
		}
		protected override void OnAfterCollapse(TreeViewEventArgs e) {
			base.OnAfterCollapse(e);
			var node = e.Node as FilterTreeNode;
			if(node != null)
				node.CompactNodes();
		}
		/// <summary>
		/// Under the lock the base handler is not run, so BeforeCheck handlers cannot cancel
		/// programmatic changes.
		/// </summary>
		protected override void OnBeforeCheck(TreeViewCancelEventArgs e) {
			if(lockNodeChecked > 0)
				return;
			base.OnBeforeCheck(e);
		}
		protected virtual void OnNodeChecked(TreeViewEventArgs e) {
			if(lockNodeChecked > 0)
				return;
			var handler = Events[nodeChecked] as TreeViewEventHandler;
			if(handler != null)
				handler(this, e);
		}
		/// <summary>
		/// These wrappers apply the interval overloads with the control's own lock counter.
		/// </summary>
		internal void SetCheckStateInternal(FilterTreeNode node, IReadOnlyCollection<Interval<DateTime>> intervals) {
			SetCheckStateInternal(node, intervals, ref lockNodeChecked);
		}
		internal void SetCheckStateInternal(FilterTreeNode node, IReadOnlyCollection<Interval<DateOnly>> intervals) {
			SetCheckStateInternal(node, intervals, ref lockNodeChecked);
		}
		internal void SetCheckStateInternal(FilterTreeNode node, IReadOnlyCollection<Interval<TimeSpan>> intervals) {
			SetCheckStateInternal(node, intervals, ref lockNodeChecked);
		}
		internal void SetCheckStateInternal(FilterTreeNode node, IReadOnlyCollection<Interval<TimeOnly>> intervals) {
			SetCheckStateInternal(node, intervals, ref lockNodeChecked);
		}
		internal void SetCheckStateInternal(FilterTreeNode node, CheckState state) {
			SetCheckStateInternal(node, state, ref lockNodeChecked);
		}
		static bool IsNullOrDBNull(object value) {
			return value == null || value == DBNull.Value;
		}
		static bool IsNotLoaded(object value) {
			return value is NotLoadedObject;
		}
		/// <summary>
		/// Groups by comparing each value only with the previous one, so a year or month node is
		/// shared only by adjacent values. Example: 2023-05-02, 2023-05-07, 2024-01-03 yield year
		/// 2023 → May → days 2 and 7, then year 2024 → January → day 3. Not-loaded values are
		/// skipped, and each null or DBNull adds its own empty root.
		/// </summary>
		static FilterTreeNode[] GenerateTreeCore(CultureInfo culture, object[] dates, IReadOnlyCollection<Interval<DateTime>> intervals, string emptyName) {
			IList<FilterTreeNode> dataNodes = new List<FilterTreeNode>();
			FilterTreeNode curYearNode = null;
			FilterTreeNode curMonthNode = null;
			for(int i = 0; i < dates.Length; i++) {
				if(IsNotLoaded(dates[i]))
					continue;
				if(IsNullOrDBNull(dates[i])) {
					Interval<DateTime> empty = DateInterval.Empty;
					var emptyNode = new FilterTreeNode(null, emptyName, empty);
					dataNodes.Add(emptyNode);
					continue;
				}
				var date = (DateTime)dates[i];
				// Value holds the boxed year, and object.Equals compares the boxed ints by value.
				if(curYearNode == null || !object.Equals(date.Year, curYearNode.Value)) {
					string yearString = date.Year.ToString();
					YearInterval year = new YearInterval(new DateTime(date.Year, 1, 1));
					curYearNode = new FilterTreeNode(date.Year, yearString, year);
					dataNodes.Add(curYearNode);
					// A new year always starts a new month node, even when the month number
					// repeats.
					curMonthNode = null;
				}
				if(curMonthNode == null || !object.Equals(date.Month, curMonthNode.Value)) {
					curMonthNode = curYearNode.AddMonth(culture, date);
				}
				curMonthNode.AddDay(date);
			}
			// The nodes are not attached to a control yet, so a local counter stands in for the
			// field.
			int lockNodeChecked = 0;
			for(int index = 0; index < dataNodes.Count; index++) {
				SetCheckStateInternal(dataNodes[index], intervals, ref lockNodeChecked);
			}
			return dataNodes.ToArray();
		}
		static FilterTreeNode[] GenerateTreeCore(CultureInfo culture, object[] dates, IReadOnlyCollection<Interval<DateOnly>> intervals, string emptyName) {
			IList<FilterTreeNode> dataNodes = new List<FilterTreeNode>();
			FilterTreeNode curYearNode = null;
			FilterTreeNode curMonthNode = null;
			for(int i = 0; i < dates.Length; i++) {
				if(IsNotLoaded(dates[i]))
					continue;
				if(IsNullOrDBNull(dates[i])) {
					Interval<DateTime> empty = DateInterval.Empty;
					var emptyNode = new FilterTreeNode(null, emptyName, empty);
					dataNodes.Add(emptyNode);
					continue;
				}
				var date = (DateOnly)dates[i];
				if(curYearNode == null || !object.Equals(date.Year, curYearNode.Value)) {
					string yearString = date.Year.ToString();
					DateOnlyYearInterval year = new DateOnlyYearInterval(new DateOnly(date.Year, 1, 1));
					curYearNode = new FilterTreeNode(date.Year, yearString, year);
					dataNodes.Add(curYearNode);
					curMonthNode = null;
				}
				if(curMonthNode == null || !object.Equals(date.Month, curMonthNode.Value)) {
					curMonthNode = curYearNode.AddMonth(culture, date);
				}
				curMonthNode.AddDay(date);
			}
			int lockNodeChecked = 0;
			for(int index = 0; index < dataNodes.Count; index++) {
				SetCheckStateInternal(dataNodes[index], intervals, ref lockNodeChecked);
			}
			return dataNodes.ToArray();
		}
		/// <summary>
		/// Levels are Days → Hours → Minutes → Seconds. Example: 1.02:30:15 goes under root
		/// "Days:1", then hour 2, minute 30, second 15. Each level is reset when the level above
		/// changes.
		/// </summary>
		static FilterTreeNode[] GenerateTreeCore(object[] durations, IReadOnlyCollection<Interval<TimeSpan>> intervals, string emptyName) {
			IList<FilterTreeNode> dataNodes = new List<FilterTreeNode>();
			FilterTreeNode curDaysNode = null;
			FilterTreeNode curHoursNode = null;
			FilterTreeNode curMinutesNode = null;
			for(int i = 0; i < durations.Length; i++) {
				if(IsNotLoaded(durations[i]))
					continue;
				if(IsNullOrDBNull(durations[i])) {
					Interval<TimeSpan> empty = DurationInterval.Empty;
					var emptyNode = new FilterTreeNode(null, emptyName, empty);
					dataNodes.Add(emptyNode);
					continue;
				}
				var duration = (TimeSpan)durations[i];
				if(curDaysNode == null || !object.Equals(duration.Days, curDaysNode.Value)) {
					string daysString = "Days:" + duration.Days.ToString();
					var days = new DaysInterval(duration);
					curDaysNode = new FilterTreeNode(duration.Days, daysString, days);
					dataNodes.Add(curDaysNode);
					curHoursNode = null;
				}
				if(curHoursNode == null || !object.Equals(duration.Hours, curHoursNode.Value)) {
					curHoursNode = curDaysNode.AddHours(duration);
					curMinutesNode = null;
				}
				if(curMinutesNode == null || !object.Equals(duration.Minutes, curMinutesNode.Value)) {
					curMinutesNode = curHoursNode.AddMinutes(duration);
				}
				curMinutesNode.AddSeconds(duration);
			}
			int lockNodeChecked = 0;
			for(int index = 0; index < dataNodes.Count; index++) {
				SetCheckStateInternal(dataNodes[index], intervals, ref lockNodeChecked);
			}
			return dataNodes.ToArray();
		}
		/// <summary>
		/// Levels are hour → minute → second → millisecond. The variables curDaysNode, curHoursNode
		/// and curMinutesNode hold the hour, minute and second nodes.
		/// </summary>
		static FilterTreeNode[] GenerateTreeCore(object[] durations, IReadOnlyCollection<Interval<TimeOnly>> intervals, string emptyName) {
			IList<FilterTreeNode> dataNodes = new List<FilterTreeNode>();
			FilterTreeNode curDaysNode = null;
			FilterTreeNode curHoursNode = null;
			FilterTreeNode curMinutesNode = null;
			for(int i = 0; i < durations.Length; i++) {
				if(IsNotLoaded(durations[i]))
					continue;
				if(IsNullOrDBNull(durations[i])) {
					Interval<TimeSpan> empty = DurationInterval.Empty;
					var emptyNode = new FilterTreeNode(null, emptyName, empty);
					dataNodes.Add(emptyNode);
					continue;
				}
				var duration = (TimeOnly)durations[i];
				if(curDaysNode == null || !object.Equals(duration.Hour, curDaysNode.Value)) {
					var days = new TimeIntervalHour(duration);
					curDaysNode = new FilterTreeNode(duration.Hour, duration.Hour.ToString(), days);
					dataNodes.Add(curDaysNode);
					curHoursNode = null;
				}
				if(curHoursNode == null || !object.Equals(duration.Minute, curHoursNode.Value)) {
					curHoursNode = curDaysNode.AddMinute(duration);
					curMinutesNode = null;
				}
				if(curMinutesNode == null || !object.Equals(duration.Second, curMinutesNode.Value)) {
					curMinutesNode = curHoursNode.AddSecond(duration);
				}
				curMinutesNode.AddMillisecond(duration);
			}
			int lockNodeChecked = 0;
			for(int index = 0; index < dataNodes.Count; index++) {
				SetCheckStateInternal(dataNodes[index], intervals, ref lockNodeChecked);
			}
			return dataNodes.ToArray();
		}
		/// <summary>
		/// Returns an empty collection when the show-all node is checked.
		/// </summary>
		public IReadOnlyCollection<Interval<DateTime>> GetDateTimeIntervals() {
			return GetIntervals<DateTime>(Nodes.OfType<FilterTreeNode>()).ToArray();
		}
		public IReadOnlyCollection<Interval<DateOnly>> GetDateOnlyIntervals() {
			return GetIntervals<DateOnly>(Nodes.OfType<FilterTreeNode>()).ToArray();
		}
		public IReadOnlyCollection<Interval<TimeSpan>> GetTimeSpanIntervals() {
			return GetIntervals<TimeSpan>(Nodes.OfType<FilterTreeNode>()).ToArray();
		}
		public IReadOnlyCollection<Interval<TimeOnly>> GetTimeOnlyIntervals() {
			return GetIntervals<TimeOnly>(Nodes.OfType<FilterTreeNode>()).ToArray();

		}
		/// <summary>
		/// Yields nothing if a checked show-all node is among these nodes. Checked nodes give their
		/// own Tag without descending, indeterminate nodes recurse, and unchecked nodes give
		/// nothing. Example: year 2023 indeterminate, May checked, June indeterminate with day 3
		/// checked gives the May and June 3 intervals.
		/// </summary>
		static IEnumerable<Interval<T>> GetIntervals<T>(IEnumerable<FilterTreeNode> nodes) where T : struct {
			bool all = nodes
				.Any(n => n.Value is TreeShowAllElement && n.CheckState == CheckState.Checked);
			if(all) {
				yield break;
			}
			foreach(FilterTreeNode node in nodes) {
				if(node.CheckState == CheckState.Checked)
					yield return node.Tag as Interval<T>;
				if(node.CheckState == CheckState.Indeterminate) {
					var result = GetIntervals<T>(node.GetNodes());
					foreach(Interval<T> item in result)
						yield return item;
				}
			}
		}
		protected override SearchControlProviderBase CreateSearchProviderCore() {
			return new SearchProvider(this);
		}
		/// <summary>
		/// When filtering is unavailable or the control is being disposed, it only clears the
		/// stored predicate. Otherwise it compiles the criteria into a TreeNode predicate and
		/// rebuilds the roots.
		/// </summary>
		protected override void ApplyItemsFilter(CriteriaOperator criteriaOperator) {
			if(!CanFilterItems || Disposing || IsDisposed) {
				this.searchPredicate = null;
				return;
			}
			BeginUpdate();
			this.searchPredicate = CriteriaCompiler.ToPredicate<TreeNode>(criteriaOperator, searchDescriptor);
			FilterNodes(searchPredicate);
			EndUpdate();
		}
		/// <summary>
		/// Clears the roots and re-adds the show-all node first, then each data node that
		/// ApplyFilter accepts.
		/// </summary>
		void FilterNodes(Func<TreeNode, bool> predicate) {
			Nodes.Clear();
			if(this.showAllNode != null && this.showAllNode.ApplyFilter(predicate))
				Nodes.Add(this.showAllNode);
			if(this.dataNodes == null)
				return;
			for(int i = 0; i < this.dataNodes.Length; i++)
				if(this.dataNodes[i].ApplyFilter(predicate))
					Nodes.Add(this.dataNodes[i]);
		}
		/// <summary>
		/// Compiled once for TreeNode and shared by all instances.
		/// </summary>
		static readonly CriteriaCompilerDescriptor searchDescriptor = CriteriaCompilerDescriptor.Get(typeof(TreeNode));
		sealed class SearchProvider : DXTreeView.DXTreeViewSearchControlProvider {
			public SearchProvider(FilterTreeControl tree) : base(tree) { }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new BorderPainter BorderPainter { get { return base.BorderPainter; } }
		/// <summary>
		/// Counts one for each root plus its GetNodesCount. Example: roots reporting 12 and 3 give
		/// 17.
		/// </summary>
		internal int VisibleNodeCount {
			get {
				int res = 0;
				foreach(FilterTreeNode node in Nodes) {
					res += node.GetNodesCount() + 1;
				}
				return res;
			}
		}
		protected internal new ScaleHelper ScaleDPI { get { return base.ScaleDPI; } }
	}
}
