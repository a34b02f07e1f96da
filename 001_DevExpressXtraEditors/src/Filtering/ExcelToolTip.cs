/*
 * Holds the values and display texts offered in an Excel-style filter list and lets handlers edit
 * them as data items, add named criteria filters, and supply images or HTML text.
 * ExcelFilteringDataEventArgs starts from parallel value and text arrays. The first read of
 * DataItems wraps each position in an ExcelFilterDataItem that reads and writes those arrays by
 * index, and fills a lookup keyed by value, or by position when filtering by display text. Once
 * data items exist, GetValues, GetDisplayTexts and enumeration use them instead of the raw arrays.
 * DataItemsExtension wraps the unique values of a query result in a temporary args object, runs a
 * handler on it, and hands it back to the result.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Filtering;
using DevExpress.Utils.Filtering.Internal;
using DevExpress.Utils.Html.Internal;
using DevExpress.Utils.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
namespace DevExpress.XtraEditors.Filtering {
	/// <summary>
	/// Args built with null values, and the NotLoaded singleton, are immutable: AddData and
	/// AddFilter return null, while RemoveData, ChangeText and ClearData return false.
	/// </summary>
	public abstract class ExcelFilteringDataEventArgs : EventArgs, IExcelFilterDataItemLookup, IExcelFilterDataImagesLookup, IExcelFilterEnumDataItemsLookup, IEnumerable<ExcelFilterDataItem> {
		/// <summary>
		/// Shared immutable instance whose only value is NotLoadedObject.Instance, so nothing in it
		/// can be edited or cached.
		/// </summary>
		public static readonly ExcelFilteringDataEventArgs NotLoaded = NotLoadedExcelFilteringDataEventArgs.Instance;
		sealed class NotLoadedExcelFilteringDataEventArgs : ExcelFilteringDataEventArgs {
			NotLoadedExcelFilteringDataEventArgs() : base(new object[] { NotLoadedObject.Instance }) { }
			protected sealed override bool IsImmutable() {
				return true;
			}
			public static readonly ExcelFilteringDataEventArgs Instance = new NotLoadedExcelFilteringDataEventArgs();
		}
		readonly object[] values;
		readonly string[] displayTexts;
		readonly bool isInitialized;
		List<ExcelFilterDataItem> dataItemsCore;
		List<ExcelFilterItem> filterItemsCore;
		IDictionary<object, ExcelFilterDataItem> lookup;
		/// <summary>
		/// Maps an enum member's position to its position among the members present in values;
		/// filled only by IExcelFilterEnumDataItemsLookup.Initialize.
		/// </summary>
		IDictionary<int, int> visibleIndices; 
		bool htmlDrawAware;
		/// <summary>
		/// Set when an item is removed while keys are positions; the indexer then rebuilds the
		/// lookup before reading it.
		/// </summary>
		bool indicesLookupInvalid;
		internal bool ForceHtmlDraw;
		/// <summary>
		/// isInitialized is false only for null values; the two arrays are not checked for equal
		/// length.
		/// </summary>
		protected ExcelFilteringDataEventArgs(object[] values, string[] displayTexts) {
			this.isInitialized = values != null;
			this.values = values ?? EmptyArray<object>.Instance;
			this.displayTexts = displayTexts ?? EmptyArray<string>.Instance;
		}
		protected ExcelFilteringDataEventArgs(object[] values) {
			this.isInitialized = values != null;
			this.values = values ?? EmptyArray<object>.Instance;
			// Texts come from ToString, with null giving an empty string; values {5, null} give
			// texts {"5", ""}.
			this.displayTexts = values != null ? new string[values.Length] : EmptyArray<string>.Instance;
			for(int i = 0; i < this.values.Length; i++)
				this.displayTexts[i] = values[i] != null ? values[i].ToString() : string.Empty;
		}
		protected virtual Boolean IsImmutable() { return !isInitialized; }
		protected virtual Boolean IsFilterByDisplayText { get { return false; } }
		/// <summary>
		/// With htmlText the text goes to HtmlText and Text stays empty; a non-empty HTML text
		/// turns on htmlDrawAware, which enables the enum visibility remapping. Reading DataItems
		/// first wraps the original values, so the new item is appended after them.
		/// </summary>
		public ExcelFilterDataItem AddData(object value, string text, bool htmlText = false) {
			if(IsImmutable()) return null;
			ExcelFilterDataItem item = new ExcelFilterDataItem(value, htmlText ? string.Empty : text);
			if(htmlText) {
				item.HtmlText = text;
				htmlDrawAware |= !string.IsNullOrEmpty(text);
			}
			DataItems.Add(item);
			// A duplicate value replaces the earlier lookup entry instead of throwing.
			if(lookup != null)
				AddLookupDataItem(value, item);
			return item;
		}
		/// <summary>
		/// Only values passed at construction are searched, and the matching item is found through
		/// its index field, so items added by AddData (index -1) are never removed here. The values
		/// array itself is left unchanged.
		/// </summary>
		public bool RemoveData(object value) {
			if(IsImmutable()) return false;
			int index = Array.IndexOf<object>(values, value);
			if(index != -1) {
				RemoveDataItem(index);
				if(lookup != null) RemoveLookupDataItem(value, index);
			}
			return index != -1;
		}
		void RemoveDataItem(int index) {
			for(int i = DataItems.Count - 1; i >= 0; i--) {
				if(index == DataItems[i].index) {
					// With display-text filtering the lookup keys are positions, and removal
					// shifts every later position, so the lookup has to be rebuilt.
					indicesLookupInvalid = IsFilterByDisplayText;
					DataItems.RemoveAt(i);
					return;
				}
			}
		}
		/// <summary>
		/// Indexed data items read Text from displayTexts, so the new text shows both in DataItems
		/// and in DisplayTexts.
		/// </summary>
		public bool ChangeText(object value, string text) {
			if(IsImmutable()) return false;
			int index = Array.IndexOf<object>(values, value);
			if(index != -1)
				displayTexts[index] = text;
			return index != -1;
		}
		public bool ClearData() {
			if(IsImmutable()) return false;
			// If DataItems was never read, the original values are never wrapped, so the result is
			// an empty list, not a cleared copy.
			if(dataItemsCore == null) {
				dataItemsCore = new List<ExcelFilterDataItem>();
				lookup = new Dictionary<object, ExcelFilterDataItem>();
				return true;
			}
			DataItems.Clear();
			if(lookup != null)
				lookup.Clear();
			return true;
		}
		/// <summary>
		/// The criteria string is parsed immediately by CriteriaOperator.Parse.
		/// </summary>
		public ExcelFilterItem AddFilter(string text, string criteriaString, bool htmlText = false) {
			if(IsImmutable()) return null;
			ExcelFilterItem item = new ExcelFilterItem(htmlText ? string.Empty : text, criteriaString);
			if(htmlText)
				item.HtmlText = text;
			FilterItems.Add(item);
			return item;
		}
		public ExcelFilterItem AddFilter(string text, CriteriaOperator criteria, bool htmlText = false) {
			if(IsImmutable()) return null;
			ExcelFilterItem item = new ExcelFilterItem(htmlText ? string.Empty : text, criteria);
			if(htmlText)
				item.HtmlText = text;
			FilterItems.Add(item);
			return item;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public bool IsInitialized {
			get { return isInitialized; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public bool IsNotLoaded {
			get { return values.Length == 1 && BaseEdit.IsNotLoadedValue(values[0]); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public object[] Values {
			get { return values; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public string[] DisplayTexts {
			get { return displayTexts; }
		}
		/// <summary>
		/// Built lazily from values and cached only on mutable args. On immutable args nothing is
		/// cached and the getter returns null, although the enumeration still runs and replaces the
		/// lookup.
		/// </summary>
		public List<ExcelFilterDataItem> DataItems {
			get {
				if(dataItemsCore == null) {
					var data = new List<ExcelFilterDataItem>(values.Length);
					using(var e = GetDataItemsEnumerator())
						while(e.MoveNext())
							data.Add(e.Current);
					if(!IsImmutable())
						dataItemsCore = data;
				}
				return dataItemsCore;
			}
		}
		/// <summary>
		/// True only after DataItems was read or ClearData ran on initialized args. From then on
		/// the data items, not the raw arrays, are the source.
		/// </summary>
		internal bool HasDataItems { get { return isInitialized && dataItemsCore != null; } }
		/// <summary>
		/// Like DataItems, this returns null on immutable args.
		/// </summary>
		public List<ExcelFilterItem> FilterItems {
			get {
				if(filterItemsCore == null) {
					var data = new List<ExcelFilterItem>(4);
					if(!IsImmutable())
						filterItemsCore = data;
				}
				return filterItemsCore;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public IEnumerable<ExcelFilterItem> GetFilterItems() {
			if(filterItemsCore == null)
				return null;
			foreach(ExcelFilterItem item in FilterItems)
				item.htmlImages = HtmlImages;
			return filterItemsCore;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public object[] GetValues() {
			if(HasDataItems)
				return DataItems.Select(x => x.Value).ToArray();
			return values;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public string[] GetDisplayTexts() {
			if(HasDataItems)
				return DataItems.Select(x => x.Text).ToArray();
			return displayTexts;
		}
		/// <summary>
		/// Null values are looked up as BaseRowsKeeper.NullObject. When filtering by display text
		/// the keys are positions, so callers pass an index. Returns null before any lookup exists.
		/// </summary>
		ExcelFilterDataItem IExcelFilterDataItemLookup.this[object value] {
			get {
				if(HasDataItems && indicesLookupInvalid)
					EnsureDataItemIndicesLookup();
				ExcelFilterDataItem item = null;
				if(lookup == null || !lookup.TryGetValue(value ?? BaseRowsKeeper.NullObject, out item))
					return null;
				return item;
			}
		}
		/// <summary>
		/// A null enum type switches the remapping off. Otherwise each member, converted by
		/// EnumDisplayTextHelper.GetEnumValue, that appears in values gets the next visible slot:
		/// members A, B, C with A and C present give {0→0, 2→1}.
		/// </summary>
		void IExcelFilterEnumDataItemsLookup.Initialize(Type enumType, bool addEnumeratorIntegerValues) {
			if(enumType == null) {
				visibleIndices = null;
				return;
			}
			visibleIndices = new Dictionary<int, int>(this.values.Length);
			var values = Enum.GetValues(enumType);
			int k = 0;
			for(int i = 0; i < values.Length; i++) {
				var v = EnumDisplayTextHelper.GetEnumValue(addEnumeratorIntegerValues, values.GetValue(i), enumType);
				if(Array.IndexOf<object>(this.values, v) != -1)
					visibleIndices.Add(i, k++);
			}
		}
		/// <summary>
		/// The remapping applies only once HTML drawing is active and Initialize received an enum
		/// type; otherwise every index is visible.
		/// </summary>
		bool IExcelFilterEnumDataItemsLookup.GetVisible(int index) {
			return !htmlDrawAware || visibleIndices == null || visibleIndices.ContainsKey(index);
		}
		/// <summary>
		/// The dictionary indexer throws for a hidden index, so callers check GetVisible first.
		/// </summary>
		int IExcelFilterEnumDataItemsLookup.GetVisibleIndex(int index) {
			if(htmlDrawAware && visibleIndices != null) 
				return visibleIndices[index];
			return index;
		}
		int IExcelFilterEnumDataItemsLookup.GetVisibleItemsCount(int count) {
			if(htmlDrawAware && visibleIndices != null) 
				return visibleIndices.Count;
			return count;
		}
		/// <summary>
		/// Ignored on uninitialized args, which stay immutable.
		/// </summary>
		internal void MarkHtmlDrawAware() {
			if(!isInitialized) return;
			htmlDrawAware = true;
		}
		IEnumerator<ExcelFilterDataItem> IEnumerable<ExcelFilterDataItem>.GetEnumerator() {
			if(HasDataItems)
				return DataItems.GetEnumerator();
			return GetDataItemsEnumerator();
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			if(HasDataItems)
				return DataItems.GetEnumerator();
			return GetDataItemsEnumerator();
		}
		/// <summary>
		/// Iterator body: the lookup is replaced on the first MoveNext, not when this method is
		/// called. Items are indexed views into the arrays, and lookup.Add throws if two values map
		/// to the same key, so the values must be distinct.
		/// </summary>
		IEnumerator<ExcelFilterDataItem> GetDataItemsEnumerator() {
			lookup = new Dictionary<object, ExcelFilterDataItem>(this.values.Length + 1);
			for(int i = 0; i < this.values.Length; i++) {
				var item = new ExcelFilterDataItem(this, i);
				AddLookupDataItem(this.values[i], i, item);
				yield return item;
			}
		}
		/// <summary>
		/// When keys are positions, lookup.Count is used as the key of the appended item. This
		/// matches its list position only while the lookup holds one entry per item.
		/// </summary>
		void AddLookupDataItem(object value, ExcelFilterDataItem dataItem) {
			object key = !IsFilterByDisplayText ? value ?? BaseRowsKeeper.NullObject : (object)lookup.Count;
			if(!lookup.ContainsKey(key))
				lookup.Add(key, dataItem);
			else 
				lookup[key] = dataItem;
		}
		void AddLookupDataItem(object value, int index, ExcelFilterDataItem dataItem) {
			lookup.Add(!IsFilterByDisplayText ? value ?? BaseRowsKeeper.NullObject : (object)index, dataItem);
		}
		void RemoveLookupDataItem(object value, int index) {
			lookup.Remove(!IsFilterByDisplayText ? value ?? BaseRowsKeeper.NullObject : (object)index);
		}
		/// <summary>
		/// Rekeys every item by its current list position 0..n-1, after a removal has shifted the
		/// positions.
		/// </summary>
		void EnsureDataItemIndicesLookup() {
			if(lookup == null)
				lookup = new Dictionary<object, ExcelFilterDataItem>(DataItems.Count + 1);
			else
				lookup.Clear();
			for(int i = 0; i < DataItems.Count; i++)
				lookup.Add(i, DataItems[i]);
			indicesLookupInvalid = false;
		}
		public object HtmlImages { get; set; }
		/// <summary>
		/// The first matching editor type decides. A hypertext label always forces HTML drawing,
		/// the combo editors only when AllowHtmlDraw is True, and the lookup editor forces it only
		/// if it has custom draw cell subscribers.
		/// </summary>
		protected virtual void EnsureHtmlDraw(RepositoryItem item) {
			var itemHyperTextLabel = item as RepositoryItemHypertextLabel;
			if(itemHyperTextLabel != null) {
				DoForceHtmlDraw(itemHyperTextLabel);
				return;
			}
			var itemComboBox = item as RepositoryItemComboBox;
			if(itemComboBox != null && itemComboBox.AllowHtmlDraw == DefaultBoolean.True) {
				DoForceHtmlDraw(itemComboBox);
				return;
			}
			var itemCheckedComboBoxEdit = item as RepositoryItemCheckedComboBoxEdit;
			if(itemCheckedComboBoxEdit != null && itemCheckedComboBoxEdit.AllowHtmlDraw == DefaultBoolean.True) {
				DoForceHtmlDraw(itemCheckedComboBoxEdit);
				return;
			}
			var itemLookupEdit = item as RepositoryItemLookUpEdit;
			if(itemLookupEdit != null && itemLookupEdit.AllowHtmlDraw == DefaultBoolean.True) {
				DoForceHtmlDraw(itemLookupEdit, itemLookupEdit.HasCustomDrawCellSubscribers);
				return;
			}
		}
		/// <summary>
		/// Copies the editor's HtmlImages only on initialized args and only if none are set yet. A
		/// null force means true.
		/// </summary>
		void DoForceHtmlDraw(RepositoryItem item, Boolean? force = null) {
			if(IsInitialized) {
				if(HtmlImages == null && item.HtmlImages != null)
					HtmlImages = item.HtmlImages;
			}
			ForceHtmlDraw = force.GetValueOrDefault(true);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public object Images {
			get { return imagesCore; }
			// The first non-null image list on initialized args creates an empty imageIndices
			// table, so the image index lookups have a table to read and write.
			set {
				if(imagesCore == value) return;
				imagesCore = value;
				if(IsInitialized && value != null && imageIndices == null)
					imageIndices = new Hashtable(values.Length);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public HorzAlignment ImageAlignment {
			get;
			set;
		}
		bool IExcelFilterDataImagesLookup.HasImages { get { return Images != null; } }
		Size IExcelFilterDataImagesLookup.GetImageSize(out HorzAlignment alignment) {
			alignment = ImageAlignment;
			return ImageCollection.GetImageListSize(Images);
		}
		object imagesCore;
		internal Hashtable imageIndices;
		/// <summary>
		/// Lookup order: the image index table when no data items exist, then a data item's own
		/// index, then integer-like values used as indexes, and finally a string value used as an
		/// image name.
		/// </summary>
		Image IExcelFilterDataImagesLookup.GetImage(object value, ISvgPaletteProvider palette) {
			ExcelFilterDataItem dataItem;
			int index;
			if(!HasDataItems && TryGetImageIndex(value, out index))
				return GetDataImage(palette, index);
			if(HasDataItems && lookup.TryGetValue(value, out dataItem) && dataItem.ImageIndex != -1)
				return GetDataImage(palette, dataItem.ImageIndex);
			if(IsEnumValue(value))
				return GetDataImage(palette, GetEnumValueImageIndex(value));
			if(value is string)
				return ImageCollection.GetImageListImage(Images, (string)value);
			return null;
		}
		/// <summary>
		/// Same order as GetImage, but without the name lookup; -1 means no image.
		/// </summary>
		int IExcelFilterDataImagesLookup.GetImageIndex(object value) {
			ExcelFilterDataItem dataItem;
			int index;
			if(!HasDataItems && TryGetImageIndex(value, out index))
				return index;
			if(HasDataItems && lookup.TryGetValue(value, out dataItem) && dataItem.ImageIndex != -1)
				return dataItem.ImageIndex;
			if(IsEnumValue(value))
				return GetEnumValueImageIndex(value);
			return -1;
		}
		/// <summary>
		/// Small images take precedence over large ones. Image indices are keyed by display text or
		/// by value, matching how the lookup is keyed.
		/// </summary>
		protected virtual void InitializeDataImages(RepositoryItem item) {
			var itemImageComboBox = item as RepositoryItemImageComboBox;
			if(itemImageComboBox != null) {
				ImageAlignment = itemImageComboBox.GlyphAlignment;
				// Assigning the field directly skips the Images setter, so the table created there
				// is not built; imageIndices is assigned on the next line instead.
				imagesCore = itemImageComboBox.SmallImages ?? itemImageComboBox.LargeImages;
				if(IsFilterByDisplayText)
					imageIndices = itemImageComboBox.Items.GetDisplayTextImageIndices(displayTexts);
				else
					imageIndices = itemImageComboBox.Items.GetValueImageIndices();
			}
		}
		/// <summary>
		/// SVG images are drawn with the palette, raster images without it.
		/// </summary>
		Image GetDataImage(ISvgPaletteProvider palette, int index) {
			if(ImageCollection.IsSvgImageExists(Images, index))
				return ImageCollection.GetImageListImage(Images, index, palette);
			return ImageCollection.GetImageListImage(Images, index);
		}
		/// <summary>
		/// The Hashtable indexer gives null for a missing key, so a missing or non-int entry yields
		/// false and -1.
		/// </summary>
		Boolean TryGetImageIndex(object value, out int imageIndex) {
			imageIndex = -1;
			var result = imageIndices[value ?? BaseRowsKeeper.NullObject];
			if(result is int) {
				imageIndex = (int)result;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Enums and the signed integer types from 8 to 64 bits can act directly as image indexes.
		/// </summary>
		static Boolean IsEnumValue(object value) {
			return value is Enum
				|| value is Int32
				|| value is Int64
				|| value is Byte
				|| value is Int16;
		}
		/// <summary>
		/// Falls back to the numeric value itself: an enum member with value 3 gives image 3. A
		/// 64-bit value is truncated by the int cast.
		/// </summary>
		int GetEnumValueImageIndex(object value) {
			int imageIndex;
			if(HasDataItems && TryGetImageIndex(value, out imageIndex))
				return imageIndex;
			return (int)Convert.ToInt64(value);
		}
	}
	/// <summary>
	/// The column editor is read in the constructor, so a GetColumnEdit override runs before the
	/// derived constructor body and cannot rely on fields set there. The base version returns null,
	/// so no images or HTML settings are applied.
	/// </summary>
	public class ExcelFilteringDataEventArgs<TColumn> : ExcelFilteringDataEventArgs {
		readonly TColumn column;
		protected ExcelFilteringDataEventArgs(TColumn column, object[] values, string[] displayTexts) : base(values, displayTexts) {
			this.column = column;
			if(column != null) {
				RepositoryItem item = GetColumnEdit();
				InitializeDataImages(item);
				EnsureHtmlDraw(item);
			}
		}
		public virtual TColumn Column {
			get { return column; }
		}
		protected virtual RepositoryItem GetColumnEdit() {
			return null;
		}
	}
	/// <summary>
	/// Non-empty HTML text takes precedence over plain text and switches the item to HTML drawing.
	/// </summary>
	public abstract class ExcelFilterItemBase {
		protected abstract string GetText();
		protected internal abstract object GetHtmlImages();
		public virtual string HtmlText { get; set; }
		protected internal virtual bool IsHtmlDraw { get { return !string.IsNullOrEmpty(HtmlText); } }
		protected internal virtual string GetDrawText() {
			if(!string.IsNullOrEmpty(HtmlText))
				return HtmlText;
			return GetText();
		}
	}
	/// <summary>
	/// An item either views one position of its args' arrays (index ≥ 0) or holds its own value and
	/// text (index -1, no args).
	/// </summary>
	public class ExcelFilterDataItem : ExcelFilterItemBase {
		sealed class EmptyExcelFilterDataItemLookup : IExcelFilterDataItemLookup {
			EmptyExcelFilterDataItemLookup() { }
			ExcelFilterDataItem IExcelFilterDataItemLookup.this[object value] {
				get { return null; }
			}
			internal static readonly IExcelFilterDataItemLookup Instance = new EmptyExcelFilterDataItemLookup();
		}
		internal static IExcelFilterDataItemLookup EmptyLookup { get { return EmptyExcelFilterDataItemLookup.Instance; } }
		internal readonly int index;
		readonly ExcelFilteringDataEventArgs args;
		object valueCore;
		string textCore;
		internal ExcelFilterDataItem(ExcelFilteringDataEventArgs args, int index) {
			this.args = args;
			this.index = index;
		}
		public ExcelFilterDataItem(object value, string text) {
			index = -1;
			valueCore = value;
			textCore = text;
		}
		public object Value {
			// The setter of an indexed item writes into args.Values, the same array passed to the
			// args constructor.
			get { return args == null ? valueCore : args.Values[index]; }
			set {
				if(args != null)
					args.Values[index] = value;
				else valueCore = value;
			}
		}
		public string Text {
			get { return args == null ? textCore : args.DisplayTexts[index]; }
			set {
				if(args != null)
					args.DisplayTexts[index] = value;
				else textCore = value;
			}
		}
		/// <summary>
		/// Setting non-empty HTML on an indexed item turns on HTML-aware visibility for its args.
		/// </summary>
		public override string HtmlText {
			get { return base.HtmlText; }
			set {
				base.HtmlText = value;
				if(args != null && !String.IsNullOrEmpty(value))
					args.MarkHtmlDrawAware();
			}
		}
		protected sealed override string GetText() {
			return Text;
		}
		protected internal sealed override object GetHtmlImages() {
			return args == null ? null : args.HtmlImages;
		}
		int imageIndexCore = -1;
		/// <summary>
		/// Indexed items store their image in args.imageIndices keyed by their current value, so
		/// that table must exist. A missing entry falls back to the item's own field, which is -1
		/// unless set.
		/// </summary>
		public int ImageIndex {
			get {
				if(args == null) return imageIndexCore;
				object imageIndex = args.imageIndices[Value ?? BaseRowsKeeper.NullObject];
				return imageIndex is int ? (int)imageIndex : imageIndexCore;
			}
			set {
				if(args != null)
					args.imageIndices[Value ?? BaseRowsKeeper.NullObject] = value;
				else imageIndexCore = value;
			}
		}
	}
	/// <summary>
	/// A named predefined filter; its criteria object is also exposed as IUserDefinedFilterItem,
	/// with Text as the name.
	/// </summary>
	public class ExcelFilterItem : ExcelFilterItemBase, IUserDefinedFilterItem {
		public ExcelFilterItem(string text, CriteriaOperator criteria) {
			Text = text;
			Criteria = criteria;
		}
		public ExcelFilterItem(string text, string criteriaString) {
			Text = text;
			Criteria = CriteriaOperator.Parse(criteriaString);
		}
		public string Text { get; private set; }
		protected sealed override string GetText() {
			return Text;
		}
		protected internal sealed override object GetHtmlImages() {
			return htmlImages;
		}
		public CriteriaOperator Criteria { get; private set; }
		string IUserDefinedFilterItem.Name { get { return Text; } }
		/// <summary>
		/// Set by GetFilterItems from the owning args' HtmlImages.
		/// </summary>
		internal object htmlImages;
	}
	public static class DataItemsExtension {
		sealed class UniqueValuesDataArgs : ExcelFilteringDataEventArgs {
			/// <summary>
			/// The single-argument constructor derives texts from ToString, and display-text
			/// filtering stays off, so lookups are keyed by value.
			/// </summary>
			internal UniqueValuesDataArgs(object[] values) : base(values) { }
		}
		/// <summary>
		/// Thin wrapper that forwards every member to the args object, so edits made through it
		/// land in the args.
		/// </summary>
		public sealed class DataItems : IEnumerable<ExcelFilterDataItem> {
			readonly ExcelFilteringDataEventArgs args;
			internal DataItems(ExcelFilteringDataEventArgs args) {
				this.args = args;
			}
			[EditorBrowsable(EditorBrowsableState.Never)]
			[Browsable(false)]
			public bool IsNotLoaded {
				get { return args.IsNotLoaded; }
			}
			public object[] Values {
				get { return args.Values; }
			}
			public string[] DisplayTexts {
				get { return args.DisplayTexts; }
			}
			public IList<ExcelFilterDataItem> Items {
				get { return args.DataItems; }
			}
			public ExcelFilterDataItem Add(object value, string text, bool htmlText = false) {
				return args.AddData(value, text, htmlText);
			}
			public bool Remove(object value) {
				return args.RemoveData(value);
			}
			public bool ChangeText(object value, string text) {
				return args.ChangeText(value, text);
			}
			public bool ClearData() {
				return args.ClearData();
			}
			IEnumerator<ExcelFilterDataItem> IEnumerable<ExcelFilterDataItem>.GetEnumerator() { return ((IEnumerable<ExcelFilterDataItem>)args).GetEnumerator(); }
			IEnumerator IEnumerable.GetEnumerator() { return ((IEnumerable)args).GetEnumerator(); }
			public object HtmlImages {
				get { return args.HtmlImages; }
				set { args.HtmlImages = value; }
			}
			[EditorBrowsable(EditorBrowsableState.Never)]
			[Browsable(false)]
			public object Images {
				get { return args.Images; }
				set { args.Images = value; }
			}
			[EditorBrowsable(EditorBrowsableState.Never)]
			[Browsable(false)]
			public HorzAlignment ImageAlignment {
				get { return args.ImageAlignment; }
				set { args.ImageAlignment = value; }
			}
		}
		/// <summary>
		/// The handler runs only when the result is unique-values data of the matching kind whose
		/// unique values are an object array; otherwise nothing happens.
		/// </summary>
		public static void WithDataItems(this QueryLookupDataEventArgs e, Action<DataItems> action) {
			UniqueValuesLookupData data = e.Result as UniqueValuesLookupData;
			if(data != null && data.UniqueValues is object[])
				WithDataArgs(data, action, new UniqueValuesDataArgs((object[])data.UniqueValues));
		}
		public static void WithDataItems(this QueryRangeDataEventArgs e, Action<DataItems> action) {
			UniqueValuesRangeData data = e.Result as UniqueValuesRangeData;
			if(data != null && data.UniqueValues is object[])
				WithDataArgs(data, action, new UniqueValuesDataArgs((object[])data.UniqueValues));
		}
		public static void WithDataItems(this QueryEnumChoiceDataEventArgs e, Action<DataItems> action) {
			UniqueValuesEnumChoiceData data = e.Result as UniqueValuesEnumChoiceData;
			if(data != null && data.UniqueValues is object[])
				WithDataArgs(data, action, new UniqueValuesDataArgs((object[])data.UniqueValues));
		}
		public static void WithDataItems(this QueryBooleanChoiceDataEventArgs e, Action<DataItems> action) {
			UniqueValuesBooleanChoiceData data = e.Result as UniqueValuesBooleanChoiceData;
			if(data != null && data.UniqueValues is object[])
				WithDataArgs(data, action, new UniqueValuesDataArgs((object[])data.UniqueValues));
		}
		/// <summary>
		/// Skipped when there is no handler or the data is not loaded. After the handler has edited
		/// the items, the same args are passed to data.SetDataItemsLookup.
		/// </summary>
		static void WithDataArgs(MetricAttributesData data, Action<DataItems> action, UniqueValuesDataArgs dataArgs) {
			if(action == null || dataArgs.IsNotLoaded) return;
			action(new DataItems(dataArgs));
			data.SetDataItemsLookup(dataArgs);
		}
	}
}
