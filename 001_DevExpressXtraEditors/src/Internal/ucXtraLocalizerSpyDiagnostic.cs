/*
 * Records each localized-string lookup raised by XtraLocalizer into a grid, one row per resource
 * string ID, and can save everything to a .resx file. One handler is attached to three
 * XtraLocalizer events. It uses a concurrent dictionary keyed by ResourceStringID to either add a
 * new entry or sync an existing one. In async mode the bound list stops raising change events, and
 * a 250 ms WinForms timer pushes batched changes to the grid on the UI thread. Selecting rows sets
 * the strings that a custom XPaint painter outlines in red wherever it draws them. ShowAll
 * switches the Container column to full type names.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors.Common;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.Paint;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Localization;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Internal {
	[EditorBrowsable(EditorBrowsableState.Never)]
	[ToolboxItem(false), Browsable(false)]
	public class ucXtraLocalizerSpyDiagnostic : ucDiagnosticBase, ucXtraLocalizerSpyDiagnostic.IResourceEntryOptions {
		/// <summary>
		/// Lets entries read the ShowAll option live, so toggling it changes the Container text
		/// without rebuilding any entry.
		/// </summary>
		interface IResourceEntryOptions {
			bool ShowFullNamespaces { get; }
		}
		/// <summary>
		/// Outlines any drawn string found in the highlight set with a 2-pixel red rectangle, then
		/// draws the text as usual. A single shared instance is used through Instance.
		/// </summary>
		sealed class HighlightPaint : XPaint {
			HashSet<string> HighlightStrings;
			HighlightPaint() { }
			/// <summary>
			/// The set is stored on the shared instance; null turns highlighting off.
			/// </summary>
			public static void SetHighlightString(HashSet<string> value) {
				((HighlightPaint)Instance).HighlightStrings = value;
			}
			protected override void InternalDrawString(GraphicsCache cache, string s, Font font, Rectangle r, Brush foreBrush, StringFormat strFormat) {
				if(HighlightStrings != null && HighlightStrings.Contains(s)) {
					cache.DrawRectangle(cache.GetPen(Color.Red, 2), r);
				}
				base.InternalDrawString(cache, s, font, r, foreBrush, strFormat);
			}
			protected override void InternalDrawString(GraphicsCache cache, string s, Font font, Rectangle r, Brush foreBrush, StringFormatInfo strFormat) {
				if(HighlightStrings != null && HighlightStrings.Contains(s)) {
					cache.DrawRectangle(cache.GetPen(Color.Red, 2), r);
				}
				base.InternalDrawString(cache, s, font, r, foreBrush, strFormat);
			}
			/// <summary>
			/// This overload has only a point, so the outline rectangle is built from that point
			/// and the measured text size.
			/// </summary>
			protected override void InternalDrawString(GraphicsCache cache, string s, Font font, PointF point, Brush foreBrush, StringFormat stringFormat) {
				if(HighlightStrings != null && HighlightStrings.Contains(s)) {
					cache.DrawRectangle(cache.GetPen(Color.Red, 2), new RectangleF(point, cache.CalcTextSize(s, font)));
				}
				base.InternalDrawString(cache, s, font, point, foreBrush, stringFormat);
			}
			public static readonly XPaint Instance = new HighlightPaint();
		}
		/// <summary>
		/// Two entries are equal and hash alike exactly when their full resource string IDs match.
		/// </summary>
		sealed class ResourceEntry : IEquatable<ResourceEntry> {
			readonly string resourceStringID;
			readonly IResourceEntryOptions options;
			readonly Type ContainerType;
			public ResourceEntry(IResourceEntryOptions options, XtraLocalizer.QueryLocalizedStringEventArgs args) {
				this.resourceStringID = args.ResourceStringID;
				this.options = options;
				this.ContainerType = args.ContainerType;
				// For containers not derived from XtraLocalizer, the first FullName.Length + 1
				// characters are cut from the ID. With container "A.B.Form1",
				// "A.B.Form1.button1.Text" becomes "button1.Text".
				this.ID = typeof(XtraLocalizer).IsAssignableFrom(args.ContainerType) ? args.ResourceStringID : args.ResourceStringID.Substring(ContainerType.FullName.Length + 1);
				this.IsTranslated = args.IsTranslated;
				this.Value = args.Value;
			}
			/// <summary>
			/// Copies the translated flag and value every time, and returns true only if either one
			/// changed.
			/// </summary>
			public bool Sync(XtraLocalizer.QueryLocalizedStringEventArgs args) {
				bool result = IsTranslated != args.IsTranslated || Value != args.Value;
				IsTranslated = args.IsTranslated;
				Value = args.Value;
				return result;
			}
			[DisplayName("#")]
			public bool IsTranslated { get; private set; }
			public string Container { get { return options.ShowFullNamespaces ? ContainerType.FullName : ContainerType.Name; } }
			public string ID { get; private set; }
			public string Value { get; private set; }
			public bool Equals(ResourceEntry entry) { return entry != null && resourceStringID.Equals(entry.resourceStringID); }
			public sealed override int GetHashCode() { return resourceStringID.GetHashCode(); }
			public sealed override bool Equals(object obj) { return Equals(obj as ResourceEntry); }
		}
		/// <summary>
		/// Auto update starts switched on for this view.
		/// </summary>
		protected override System.Nullable<bool> AutoUpdateInitialState { get { return true; } }
		protected override Size GetInitialSize() { return new Size(960, 584); }
		protected override string GetShowAllCaption() { return "Show Full Namespaces"; }
		ButtonEdit saveToResXPathEdit;
		SimpleButton saveToResXPathButton;
		readonly System.Windows.Forms.Timer asyncUpdateTimer;
		/// <summary>
		/// Folder of the entry assembly; it seeds the file dialog and the default .resx path.
		/// </summary>
		string intitialDirectory;
		IDisposable filePathBehavior;
		/// <summary>
		/// isAsyncUpdateQueued marks a pending timer flush. prevShowFullNamespaces remembers the
		/// option as of the last full rebind.
		/// </summary>
		bool isAsyncUpdateQueued, prevShowFullNamespaces;
		bool IResourceEntryOptions.ShowFullNamespaces { get { return ShowAll; } }
		readonly BindingList<ResourceEntry> entries = new BindingList<ResourceEntry>();
		/// <summary>
		/// Concurrent because, in async mode, lookups can arrive from several threads; additions to
		/// entries are also guarded by lock(entries).
		/// </summary>
		readonly ConcurrentDictionary<string, ResourceEntry> identityMap = new ConcurrentDictionary<string, ResourceEntry>();
		public ucXtraLocalizerSpyDiagnostic(bool isAsync = false) {
			if(isAsync) {
				// Lookups from other threads must not notify the grid directly; OnAsyncUpdate
				// turns notifications on only briefly to flush them.
				entries.RaiseListChangedEvents = false;
				asyncUpdateTimer = new System.Windows.Forms.Timer();
				asyncUpdateTimer.Interval = 250;
				asyncUpdateTimer.Tick += OnAsyncUpdate;
				XtraLocalizer.HandleAllThreadEvents();
			}
			XtraLocalizer.QueryLocalizedString += XtraLocalizer_QueryLocalizedString;
			XtraLocalizer.QueryLocalizedStringNonTranslated += XtraLocalizer_QueryLocalizedString;
			XtraLocalizer.QueryLocalizedStringContainerResource += XtraLocalizer_QueryLocalizedString;
			dataGridView.SelectionChanged += DataGridView_SelectionChanged;
			XtraLocalizer.ClearAll(true);
		}
		/// <summary>
		/// The localizer events are static, so they are detached here; otherwise they would keep
		/// referencing this control.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(asyncUpdateTimer != null) {
				// The flag is cleared first, so a Tick that still arrives does nothing in
				// OnAsyncUpdate.
				isAsyncUpdateQueued = false;
				asyncUpdateTimer.Stop();
				asyncUpdateTimer.Tick -= OnAsyncUpdate;
				asyncUpdateTimer.Dispose();
			}
			filePathBehavior.Dispose();
			dataGridView.SelectionChanged -= DataGridView_SelectionChanged;
			XtraLocalizer.QueryLocalizedString -= XtraLocalizer_QueryLocalizedString;
			XtraLocalizer.QueryLocalizedStringNonTranslated -= XtraLocalizer_QueryLocalizedString;
			XtraLocalizer.QueryLocalizedStringContainerResource -= XtraLocalizer_QueryLocalizedString;
			base.Dispose(disposing);
		}
		protected override void InitializeAdditionalComponents() {
			saveToResXPathEdit = new ButtonEdit();
			saveToResXPathEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			saveToResXPathEdit.Properties.AutoHeight = false;
			saveToResXPathEdit.Location = new Point(360, 20);
			saveToResXPathEdit.Name = "saveToResXPathEdit";
			saveToResXPathEdit.Size = new Size(520, 24);
			saveToResXPathEdit.TabIndex = 10;
			saveToResXPathButton = new SimpleButton();
			saveToResXPathButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			saveToResXPathButton.Location = new Point(884, 20);
			saveToResXPathButton.Name = "saveToResXPathButton";
			saveToResXPathButton.Size = new Size(60, 24);
			saveToResXPathButton.TabIndex = 10;
			saveToResXPathButton.Text = "Save";
			saveToResXPathButton.Enabled = false;
			saveToResXPathButton.Click += OnSaveToResXButtonClick;
			Controls.Add(saveToResXPathEdit);
			Controls.Add(saveToResXPathButton);
			filePathBehavior = BehaviorManager.Default.Attach<FilePathBehavior>(saveToResXPathEdit, settings => { settings.Properties.Filter = "resx files (*.resx)|*.resx|All files (*.*)|*.*"; });
			saveToResXPathEdit.ButtonClick += OnSaveToResXPathEditButtonClick;
			// The handler is attached before the default path is set, so that assignment already
			// enables Save.
			saveToResXPathEdit.EditValueChanged += OnSaveToResXPathEditValueChanged;
			Assembly entry = Assembly.GetEntryAssembly();
			intitialDirectory = Path.GetDirectoryName(entry.Location);
			// The default is the entry assembly's file name with a .resx extension, in the same
			// folder, e.g. Tool.exe gives Tool.resx.
			saveToResXPathEdit.EditValue = Path.Combine(intitialDirectory, Path.GetFileNameWithoutExtension(entry.Location) + ".resx");
		}
		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			// The painter is installed only while the window handle exists and is removed in
			// OnHandleDestroyed.
			XPaint.CreateCustomPainter(HighlightPaint.Instance);
			// QueueAsyncUpdate cannot start the timer without a handle, so an update queued
			// earlier is started here.
			if(isAsyncUpdateQueued)
				asyncUpdateTimer.Start();
		}
		protected override void OnHandleDestroyed(EventArgs e) {
			XPaint.CreateCustomPainter(null);
			base.OnHandleDestroyed(e);
		}
		void OnSaveToResXPathEditButtonClick(object sender, ButtonPressedEventArgs e) {
			ButtonEdit button = sender as ButtonEdit;
			using(OpenFileDialog dialog = new OpenFileDialog()) {
				dialog.Multiselect = false;
				dialog.InitialDirectory = intitialDirectory;
				dialog.Filter = "Resource files (*.resx)|*.resx|All files (*.*)|*.*";
				dialog.Title = "Save as Resource file (*.resx)";
				// Only the chosen path is taken here; writing happens on Save, and
				// EditValueChanged updates the button.
				if(dialog.ShowDialog() == DialogResult.OK) {
					button.EditValue = dialog.FileName;
				}
			}
        }
		void OnSaveToResXPathEditValueChanged(object sender, EventArgs e) {
			// Save is enabled for a non-empty path ending in .resx, in any letter case; "x.RESX"
			// enables it, "x.txt" does not.
			saveToResXPathButton.Enabled = !string.IsNullOrEmpty(saveToResXPathEdit.Text) && string.Equals(Path.GetExtension(saveToResXPathEdit.Text), ".resx", StringComparison.OrdinalIgnoreCase);
		}
		void OnSaveToResXButtonClick(object sender, EventArgs e) {
			XtraLocalizer.WriteAllToXml(saveToResXPathEdit.Text);
		}
		/// <summary>
		/// Returns false in sync mode so the caller refreshes the row itself. In async mode, only
		/// the first call between flushes starts the timer, and BeginInvoke moves that start onto
		/// the UI thread.
		/// </summary>
		bool QueueAsyncUpdate() {
			if(asyncUpdateTimer == null) return false;
			if(!isAsyncUpdateQueued) {
				isAsyncUpdateQueued = true;
				if(IsHandleCreated) BeginInvoke(new Action(() => asyncUpdateTimer.Start()));
			}
			return true;
		}
		/// <summary>
		/// Under the lock, notifications are enabled just long enough for one ResetBindings, then
		/// disabled again so concurrent additions stay silent.
		/// </summary>
		void OnAsyncUpdate(object sender, EventArgs e) {
			if(isAsyncUpdateQueued && IsHandleCreated) {
				isAsyncUpdateQueued = false;
				asyncUpdateTimer.Stop();
				lock(entries) {
					entries.RaiseListChangedEvents = true;
					entries.ResetBindings();
					entries.RaiseListChangedEvents = false;
				}
			}
		}
		/// <summary>
		/// A new ID is added to the list and then to the map, and an update is queued. For a known
		/// ID, a changed entry causes either a queued update (async) or a refresh of just its row
		/// (sync).
		/// </summary>
		void XtraLocalizer_QueryLocalizedString(object sender, XtraLocalizer.QueryLocalizedStringEventArgs e) {
			ResourceEntry item;
			if(!identityMap.TryGetValue(e.ResourceStringID, out item)) {
				lock(entries) entries.Add(item = new ResourceEntry(this, e));
				identityMap.TryAdd(e.ResourceStringID, item);
				QueueAsyncUpdate();
			} else if(item.Sync(e) && !QueueAsyncUpdate()) entries.ResetItem(entries.IndexOf(item));
		}
		protected override object GetDataSource() {
			return entries;
		}
		/// <summary>
		/// A full rebind happens when ShowAll changed since the last rebind or when the update was
		/// not automatic. Automatic ticks with an unchanged option do nothing, since entries
		/// already report their own changes.
		/// </summary>
		protected override void OnUpdate() {
			if(prevShowFullNamespaces != ShowAll || !InAutoUpdate) {
				prevShowFullNamespaces = ShowAll;
				entries.ResetBindings();
			}
		}
		/// <summary>
		/// The map and the list are cleared together, so the next lookup of any ID creates a fresh
		/// row.
		/// </summary>
		protected override void OnReset() {
			XtraLocalizer.ClearAll(false);
			identityMap.Clear();
			entries.Clear();
		}
		protected override void SetUpColumns() {
			// Whole-row selection is needed because SelectionChanged reads SelectedRows.
			dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridView.Columns[0].Width = ScaleUtils.ScaleValue(32);
			dataGridView.Columns[1].Width = ScaleUtils.ScaleValue(200);
			dataGridView.Columns[2].Width = ScaleUtils.ScaleValue(240);
			dataGridView.Columns[3].Width = ScaleUtils.ScaleValue(480);
		}
		void DataGridView_SelectionChanged(object sender, EventArgs e) {
			if(dataGridView.SelectedRows.Count == 0) {
				HighlightPaint.SetHighlightString(null);
				return;
			}
			IEnumerable<ResourceEntry> selectedEntries = dataGridView.SelectedRows.OfType<DataGridViewRow>().Select(x => x.DataBoundItem as ResourceEntry);
			// Matching is ordinal on the selected rows' Value strings. Selecting rows valued "OK"
			// and "Cancel" outlines every drawn "OK" or "Cancel".
			HighlightPaint.SetHighlightString(new HashSet<string>(selectedEntries.Select(x => x.Value), StringComparer.Ordinal));
		}
	}
}
