namespace DevExpress.XtraEditors {
    using System;
    using System.Data;
    using System.Drawing.Design;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.Windows.Forms;
    using DevExpress.Accessibility;
    using DevExpress.Utils.Serializing.Helpers;
    using DevExpress.Data.Filtering;
    using DevExpress.XtraEditors.Container;
    using DevExpress.XtraEditors.Repository;

    /// <summary>
    /// Represents a token.
    /// </summary>
    [System.ComponentModel.TypeConverter("DevExpress.XtraEditors.Design.TokenEditTokenTypeConverter, DevExpress.XtraEditors.v24.1.Design, Version=24.1.15.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    public class TokenEditToken : ICloneable {
        string description;
        object tokenValue;
        bool autoPopulated;

        /// <summary>
        /// Initializes a new instance of the <see cref="TokenEditToken"/> class.
        /// </summary>
        public TokenEditToken() : this(String.Empty, null) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TokenEditToken"/> class with specified value.
        /// </summary>
        /// <param name="tokenValue">An object that associated with the token.</param>
        public TokenEditToken(object tokenValue) : this(tokenValue.ToString(), tokenValue) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TokenEditToken"/> class with specified text and value.
        /// </summary>
        /// <param name="description">The text displayed within the token.</param>
        /// <param name="tokenValue">An object that associated with the token.</param>
        public TokenEditToken(string description, object tokenValue) {
            this.description = description;
            this.tokenValue = tokenValue;
            this.autoPopulated = false;
        }

        internal TokenEditToken(string description, object tokenValue, bool autoPopulated)
            : this(description, tokenValue) {
            this.autoPopulated = autoPopulated;
        }

        /// <summary>
        /// Gets or sets the text displayed within the token.
        /// </summary>
        [DXCategory("Data"), DefaultValue("")]
        public string Description {
            get { return description; }
            set {
                if(this.Description == value)
                    return;
                description = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets the object that associated with the token.
        /// </summary>
        [
        DXCategory("Data"), DefaultValue(null),
        Editor(typeof(DevExpress.Utils.Editors.UIObjectEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(DevExpress.Utils.Editors.ObjectEditorTypeConverter)),
        ]
        public virtual object Value {
            get { return tokenValue; }
            set {
                // Values are compared by reference, so a boxed value equal to the current one
                // still replaces it and raises Changed.
                if(this.Value == value)
                    return;
                tokenValue = value;
                OnChanged();
            }
        }
        internal bool AutoPopulated { get { return autoPopulated; } }

        /// <summary>
        /// Gets whether the current token is equal to the specified object.
        /// </summary>
        /// <param name="obj">An object to compare with the current token.</param>
        /// <returns>True, if the current token is equal to a different token; otherwise, false.</returns>
        public override bool Equals(object obj) {
            TokenEditToken item = obj as TokenEditToken;
            if(item == null) return false;
            if(!string.Equals(this.Description, item.Description, StringComparison.Ordinal)) return false;
            // Descriptions are compared ordinally, and values with their own Equals. GetHashCode
            // uses the same two fields, which keeps hashing consistent with Equals; changing
            // either field while a token sits in a hash set breaks lookups.
            return this.Value == null ? item.Value == null : this.Value.Equals(item.Value);
        }
        public override int GetHashCode() {
            return DevExpress.Utils.HashCodeHelper.CalculateGeneric(tokenValue, description);
        }
        public override string ToString() {
            // An empty description falls back to the type name, so the token never shows as a
            // blank string.
            if(string.IsNullOrEmpty(this.Description))
                return base.ToString();
            else
                return this.Description;
        }


        #region ICloneable implementation

        object ICloneable.Clone() {
            return Clone();
        }
        /// <summary>
        /// Makes a copy of the current token object.
        /// </summary>
        /// <returns>The copy of the current token.</returns>
        public virtual TokenEditToken Clone() {
            // The copy takes the value by reference and keeps the AutoPopulated flag. Changed
            // handlers are not copied.
            TokenEditToken res = new TokenEditToken();
            res.Assign(this);
            return res;
        }
        protected virtual void Assign(TokenEditToken item) {
            this.tokenValue = item.Value;
            this.description = item.Description;
            this.autoPopulated = item.AutoPopulated;
        }
        #endregion

        protected internal event EventHandler Changed;
        protected virtual void OnChanged() {
            if(Changed != null) {
                Changed(this, EventArgs.Empty);
            }
        }
    }
    /// <summary>
    /// Serves as a base class for collections of tokens supporting read/write access.
    /// </summary>
    [ListBindable(false), DebuggerDisplay("Count = {Count}")]
    public abstract class TokenEditTokenCollectionBase : CollectionBase {
        // fields
        int lockUpdate;
        readonly RepositoryItemTokenEdit properties;
        TokenEditToken trackedToken;

        // constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TokenEditTokenCollectionBase"/> class with the specified settings.
        /// </summary>
        /// <param name="properties">A <see cref="RepositoryItemTokenEdit"/> object that represents the repository item to which the token collection belongs.</param>
        public TokenEditTokenCollectionBase(RepositoryItemTokenEdit properties) {
            this.lockUpdate = 0;
            this.properties = properties;
        }

        // list management overrides
        /// <summary>
        /// Adds the specified token to the end of the token collection.
        /// </summary>
        /// <param name="item">A <see cref="TokenEditToken"/> object that represents the token to be appended to the collection.</param>
        public virtual void Add(TokenEditToken item) {
            List.Add(item);
        }

        /// <summary>
        /// Appends a range of tokens to the end of the token collection.
        /// </summary>
        /// <param name="tokensOrValues">An object that represents a list of tokens to be appended to the collection. Each array element can contain a <see cref="TokenEditToken"/> object (in that case,its inner value is used), as well as a value to be used to create a new token.</param>
        public virtual void AddRange(IEnumerable tokensOrValues) {
            BeginUpdate();
            try {
                // A raw value becomes a token whose description is its ToString(), so a null value
                // throws NullReferenceException. Listeners get one Reset for the whole range.
                foreach(object item in tokensOrValues) {
                    if(item is TokenEditToken)
                        Add((TokenEditToken)item);
                    else
                        Add(new TokenEditToken(item));
                }
            } finally {
                EndUpdate();
            }
        }

        /// <summary>
        /// Gets or sets the token with the specified index.
        /// </summary>
        /// <param name="index">An integer that specifies the index of the token in the collection. Zero-based.</param>
        /// <returns>A <see cref="TokenEditToken"/> object that represents the retrieved or set token</returns>
        public virtual TokenEditToken this[int index] {
            get { return List[index] as TokenEditToken; }
            set {
            if(value == null)
                return;
                List[index] = value;
            }
        }

        /// <summary>
        /// Copies tokens from the specified collection.
        /// </summary>
        /// <param name="tokens">A <see cref="TokenEditTokenCollectionBase"/> object that represents the collection whose elements are copied to the current collection.</param>
        public void Assign(TokenEditTokenCollectionBase tokens) {
            if(tokens == null)
                return;
            // Tokens are appended as they are, not cloned, so both collections share the same
            // token objects.
            this.Clear();
            this.AddRange(tokens);
        }

        /// <summary>
        /// Removes the specified item from the collection.
        /// </summary>
        /// <param name="item">A <see cref="TokenEditToken"/> object to be removed.</param>
        /// <returns>true, if the token was successfully removed from the collection; otherwise false.</returns>
        public virtual bool Remove(TokenEditToken item) {
            // Contains is checked first because List.Remove throws when the item is absent; this
            // way an absent token just returns false.
            if(!Contains(item))
                return false;
            List.Remove(item);
            return true;
        }

        /// <summary>
        /// Inserts the token in the specfied position of the collection.
        /// </summary>
        /// <param name="position">The zero-based index at which the token should be inserted.</param>
        /// <param name="item">A <see cref="TokenEditToken"/> object that represents the token to insert. The value can be null.</param>
        public virtual void Insert(int position, TokenEditToken item) {
            // Insert silently ignores a token that is already present, going by Equals, while Add
            // allows duplicates.
            if(Contains(item))
                return;
            List.Insert(position, item);
        }

        /// <summary>
        /// Determines whether a token is in the collection.
        /// </summary>
        /// <param name="item">A <see cref="TokenEditToken"/> object to locate in the collection.</param>
        /// <returns>true if item is found in the collection; otherwise false.</returns>
        public virtual bool Contains(TokenEditToken item) {
            return List.Contains(item);
        }


        /// <summary>
        /// Items are removed one by one from the end, inside an update block, so OnRemoveComplete
        /// runs for each and clears the tracked token. The block then raises a single Reset.
        /// </summary>
        protected override void OnClear() {
            BeginUpdate();
            try {
                for(int i = this.Count - 1; i >= 0; i--)
                    RemoveAt(i);
            } finally {
                EndUpdate();
            }
        }
        /// <summary>
        /// Determines the index of the specified token in the collection.
        /// </summary>
        /// <param name="item">A <see cref="TokenEditToken"/> object for which to get the index in the collection.</param>
        /// <returns>An integer that represents the item's zero-based index in the collection; or -1, if the item is not found in the collection.</returns>
        public virtual int IndexOf(TokenEditToken item) {
            return List.IndexOf(item);
        }

        protected override void OnInsert(int position, object value) {
            // Values that are not tokens skip the base check, but CollectionBase still inserts
            // them. Only the indexer setter guards against null.
            if(!(value is TokenEditToken))
                return;
            base.OnInsert(position, value);
        }

        protected override void OnInsertComplete(int position, object value) {
            base.OnInsertComplete(position, value);
            RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, position));
        }
        protected override void OnRemoveComplete(int position, object value) {
            base.OnRemoveComplete(position, value);
            // A tracked token that is removed is cleared here, so EndRemoveTracking can tell that
            // the removal happened.
            if (value == trackedToken)
                trackedToken = null;
            RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, position));
        }
        protected override void OnClearComplete() {
            base.OnClearComplete();
            trackedToken = null;
            RaiseListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        protected override void OnSetComplete(int index, object oldValue, object newValue) {
            base.OnSetComplete(index, oldValue, newValue);
            RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
        }
        /// <summary>
        /// Tracking records one token. EndRemoveTracking returns true only when that token was
        /// removed while it was tracked, or when the list was cleared, and it always resets the
        /// tracking.
        /// </summary>
        internal void BeginRemoveTracking(TokenEditToken token)
        {
            trackedToken = token;
        }
        internal bool EndRemoveTracking()
        {
            bool result = trackedToken == null;
            trackedToken = null;
            return result;
        }
        public virtual void BeginUpdate() {
            this.lockUpdate++;
        }
        public virtual void EndUpdate() {
            // Nested Begin/End pairs raise only one Reset, when the outermost block ends. An
            // EndUpdate with no matching BeginUpdate drives the counter below zero and turns
            // notifications off for good.
            if(--this.lockUpdate == 0)
                RaiseListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Occurs when the token collection is changed.
        /// </summary>
        public event ListChangedEventHandler ListChanged;
        /// <summary>
        /// Raises the <see cref="TokenEditTokenCollectionBase.ListChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="ListChangedEventArgs"/> object that contains event data.</param>
        protected virtual void RaiseListChanged(ListChangedEventArgs e) {
            // While an update is open, each notice is dropped rather than queued; the closing
            // EndUpdate reports everything as one Reset.
            if (lockUpdate != 0)
            {
                return;
            }
            if(ListChanged != null) ListChanged(this, e);
        }
        /// <summary>
        /// Gets the collection owner.
        /// </summary>
        protected internal RepositoryItemTokenEdit Properties { get { return properties; } }
    }
    /// <summary>
    /// Serves as a base class for a read-only token collection.
    /// </summary>
    [ListBindable(false)]
    public abstract class TokenEditTokenReadOnlyCollectionBase : System.Collections.ReadOnlyCollectionBase, IEnumerable<TokenEditToken> {
        // fields
        RepositoryItemTokenEdit properties;
        int lockChanged;

        // constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TokenEditTokenReadOnlyCollectionBase"/> class with the specified settings.
        /// </summary>
        /// <param name="properties">A <see cref="RepositoryItemTokenEdit"/> object that represents the repository item to which the token collection belongs.</param>
        public TokenEditTokenReadOnlyCollectionBase(RepositoryItemTokenEdit properties) {
            this.lockChanged = 0;
            this.properties = properties;
        }

        // access members
        /// <summary>
        /// Gets the token with the specified index.
        /// </summary>
        public TokenEditToken this[int index] { get { return (TokenEditToken)InnerList[index]; } }

        /// <summary>
        /// Gets whether the token is within the collection.
        /// </summary>
        /// <param name="token">A <see cref="TokenEditToken"/> object to locate in the collection.</param>
        /// <returns>true if item is found in the collection; otherwise false.</returns>
        public bool Contains(TokenEditToken token) {
            // IndexOf matches with the token's Equals, so a different token with the same
            // description and value counts as present.
            return InnerList.IndexOf(token) == -1 ? false : true;
        }

        protected internal void Remove(TokenEditToken token) {
            int position = InnerList.IndexOf(token);
            if(position == -1) return;
            InnerList.Remove(token);
            RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, position));
        }

        /// <summary>
        /// Gets a value that indicates whether there are any token within the collection.
        /// </summary>
        public bool IsEmpty { get { return Count == 0; } }
        protected internal TokenEditToken Get() {
            if(Count == 0) return null;
            return this[0];
        }

        // set members
        protected internal virtual void Assign(ICollection col) {
            // Clear runs inside the lock, so its Reset is held back and the whole reassignment
            // raises one Reset from EndUpdate. The items are added as they are, with no
            // MaxTokenCount check.
            BeginUpdate();
            Clear();
            try {
                InnerList.AddRange(col);
            } finally {
                EndUpdate();
            }
        }

        protected internal virtual void Clear() {
            InnerList.Clear();
            RaiseListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected internal void BeginUpdate() {
            this.lockChanged++;
        }

        protected internal void EndUpdate() {
            if(--this.lockChanged == 0)
                RaiseListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Unlike EndUpdate, this lowers the lock without raising Reset, so changes made during the
        /// block are not reported. Calls must match BeginUpdate, or notifications stay off.
        /// </summary>
        protected internal void CancelUpdate() {
            this.lockChanged--;
        }

        /// <summary>
        /// Occurs when the token collection is changed.
        /// </summary>
        public event ListChangedEventHandler ListChanged;

        protected virtual void RaiseListChanged(ListChangedEventArgs e) {
            if (lockChanged != 0)
            {
                return;
            }
            if(ListChanged != null) ListChanged(this, e);
        }
        /// <summary>
        /// Gets the collection owner.
        /// </summary>
        protected internal RepositoryItemTokenEdit Properties { get { return properties; } }

        IEnumerator<TokenEditToken> System.Collections.Generic.IEnumerable<TokenEditToken>.GetEnumerator() {
            foreach(TokenEditToken token in InnerList)
                yield return token;
        }

        protected internal abstract TokenEditToken Set(TokenEditToken token);
    }
    /// <summary>
    /// Represents a collection of tokens that can be changed.
    /// </summary>
    [TypeConverter(typeof(DevExpress.Utils.Design.UniversalCollectionTypeConverter))]
    [Editor("DevExpress.XtraEditors.Design.TokenEditTokenCollectionEditor,DevExpress.XtraEditors.v24.1.Design, Version=24.1.15.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
    public class TokenEditTokenCollection : TokenEditTokenCollectionBase, IEnumerable<TokenEditToken> {
        public TokenEditTokenCollection(RepositoryItemTokenEdit properties) : base(properties) { }

        /// <summary>
        /// Creates a token associated with the specified value and adds it to the current token collection.
        /// </summary>
        /// <param name="value">An object that is associated with the created token.</param>
        /// <returns>The token that was created.</returns>
        public TokenEditToken AddToken(object value) {
            TokenEditToken token = new TokenEditToken(value);
            Add(token);
            return token;
        }

        /// <summary>
        /// Creates a token with a specified description and value, and adds it to the current token collection.
        /// </summary>
        /// <param name="description">The text to be displayed within the created token.</param>
        /// <param name="value">An object that is associated with the created token.</param>
        /// <returns>The token that was created.</returns>
        public TokenEditToken AddToken(string description, object value) {
            TokenEditToken token = new TokenEditToken(description, value);
            Add(token);
            return token;
        }

        /// <summary>
        /// Adds the elements of a specified enumeration to the end of the token collection.
        /// </summary>
        /// <param name="enumType">A Type object that represents the enumeration whose elements to be appended to the collection.</param>
        public void AddEnum(Type enumType) {
            bool isFlagsEnum = EnumDisplayTextHelper.IsFlagsEnum(enumType);
            AddEnum(enumType, isFlagsEnum, isFlagsEnum);
        }

        /// <summary>
        /// Adds the elements of a specified enumeration to the end of the token collection.
        /// </summary>
        /// <typeparam name="TEnum">The type of the enumeration whose elemetns to be appended to the collection..</typeparam>
        public void AddEnum<TEnum>() {
            AddEnum(typeof(TEnum));
        }

        /// <summary>
        /// Adds the elements of a specified enumeration to the end of the token collection.
        /// </summary>
        /// <typeparam name="TEnum">A Type object that represents the enumeration whose elements to be appended to the collection.</typeparam>
        /// <param name="addEnumeratorIntegerValues">True, to make elements' underlying integer values to be tokens' value; false, to use the element itself as a token's value.</param>
        public void AddEnum<TEnum>(bool addEnumeratorIntegerValues) {
            AddEnum(typeof(TEnum), addEnumeratorIntegerValues);
        }

        /// <summary>
        /// Adds the elements of a specified enumeration to the end of the token collection.
        /// </summary>
        /// <param name="enumType">A Type object that represents the enumeration whose elements to be appended to the collection.</param>
        /// <param name="skipNone">True, to skip the 'None' element; otherwise, false.</param>
        /// <param name="skipComposite">True, to skip composite elements; otherwise, false.</param>
        public void AddEnum(System.Type enumType, bool skipNone, bool skipComposite) {
            TokenEditGuard.CheckIfArgumentIsEnum(enumType);
            BeginUpdate();
            try {
                Array arr = EnumDisplayTextHelper.GetEnumValues(enumType);
                foreach(Enum value in arr) {
                    // Both skip flags are set only for flags enumerations, so the zero member and
                    // combined members do not appear as separate tokens there.
                    if(skipNone && EnumDisplayTextHelper.IsNoneEnumValue(value)) continue;
                    if(skipComposite && EnumDisplayTextHelper.IsCompositeValue(value)) continue;
                    Add(new TokenEditToken(EnumDisplayTextHelper.GetDisplayText(value), value));
                }
            }
            finally {
                EndUpdate();
            }
        }

        /// <summary>
        /// Adds the elements of a specified enumeration to the end of the token collection.
        /// </summary>
        /// <param name="enumType">A Type object that represents the enumeration whose elements to be appended to the collection.</param>
        /// <param name="addEnumeratorIntegerValues">True, to make elements' underlying integer values to be tokens' value; false, to use the element itself as a token's value.</param>
        public void AddEnum(System.Type enumType, bool addEnumeratorIntegerValues) {
            // Enum edit values are rebuilt by casting token values back to the enumeration, so
            // integer token values are refused for that value type.
            if(Properties.EditValueType == TokenEditValueType.Enum & addEnumeratorIntegerValues)
                throw new InvalidOperationException("Cannot use the enumeration's underlying integer values as token values. Set the EditValueType option to String or List, or disable the AddEnum method's addEnumeratorIntegerValues parameter.");
            TokenEditGuard.CheckIfArgumentIsEnum(enumType);
            BeginUpdate();
            try {
                Array arr = EnumDisplayTextHelper.GetEnumValues(enumType);
                foreach(Enum value in arr) {
                    object tokenValue = EnumDisplayTextHelper.GetEnumValue(addEnumeratorIntegerValues, value, enumType);
                    Add(new TokenEditToken(EnumDisplayTextHelper.GetDisplayText(value), tokenValue));
                }
            } finally {
                EndUpdate();
            }
        }
        #region Internal API

        internal void AddEnum(System.Type enumType, bool addEnumeratorIntegerValues, Converter<object, string> displayTextConverter) {
            TokenEditGuard.CheckIfArgumentIsEnum(enumType);
            if(displayTextConverter == null)
                displayTextConverter = obj => EnumDisplayTextHelper.GetDisplayText(obj);
            BeginUpdate();
            try {
                Array arr = EnumDisplayTextHelper.GetEnumValues(enumType);
                foreach(Enum value in arr) {
                    object tokenValue = EnumDisplayTextHelper.GetEnumValue(addEnumeratorIntegerValues, value, enumType);
                    Add(new TokenEditToken(displayTextConverter(value), tokenValue));
                }
            } finally {
                EndUpdate();
            }
        }
        #endregion
        #region IEnumerable<TokenEditToken>
        IEnumerator<TokenEditToken> System.Collections.Generic.IEnumerable<TokenEditToken>.GetEnumerator() {
            foreach(TokenEditToken token in this) yield return token;
        }
        #endregion
    }
    /// <summary>
    /// Represents a collection of <see cref="TokenEditToken"/> objects that are selected in a parent <see cref="TokenEdit"/> control.
    /// </summary>
    [ListBindable(false)]
    public class TokenEditSelectedItemCollection : TokenEditTokenReadOnlyCollectionBase, ICloneable {
        public TokenEditSelectedItemCollection(RepositoryItemTokenEdit properties) : base(properties) { }
        /// <summary>
        /// Returns a collection to which no tokens have been added.
        /// </summary>
        /// <param name="properties">> A <see cref="RepositoryItemTokenEdit"/> object that represents the repository item to which the token collection belongs.</param>
        /// <returns>A collection of token items to which no tokens have been added.</returns>
        public static TokenEditSelectedItemCollection ReturnEmpty(RepositoryItemTokenEdit properties) {
            return new TokenEditSelectedItemCollection(properties);
        }
        protected internal override TokenEditToken Set(TokenEditToken token) {
            // A negative MaxTokenCount means there is no limit. Once the limit is reached, the
            // token is refused and null is returned, with no notification raised.
            if(Properties.MaxTokenCount > -1 && InnerList.Count >= Properties.MaxTokenCount)
                return null;
            int position = InnerList.Add(token);
            RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, position));
            return token;
        }

        /// <summary>
        /// Gets the first selected token in the collection.
        /// </summary>
        public TokenEditToken FirstToken {
            get {
                if(Count == 0) return null;
                return this[0];
            }
        }

        /// <summary>
        /// Gets the last selected token in the collection.
        /// </summary>
        public TokenEditToken LastToken {
            get {
                if(Count == 0) return null;
                return this[Count - 1];
            }
        }

        /// <summary>
        /// Gets the zero-based index of a specified token.
        /// </summary>
        /// <param name="token">A <see cref="TokenEditToken"/> item to locate in the collection.</param>
        /// <returns>An integer that represents the token's index in the collection; or -1, if the token is not found in the collection.</returns>
        public int IndexOf(TokenEditToken token) {
            return InnerList.IndexOf(token);
        }

        /// <summary>
        /// Returns the token that follows the specified token in the collection of selected tokens.
        /// </summary>
        /// <param name="token">A <see cref="TokenEditToken"/> object whose following item needs to be returned.</param>
        /// <returns>A <see cref="TokenEditToken"/> object that represents the following token.</returns>
        public TokenEditToken GetNextToken(TokenEditToken token) {
            int i = IndexOf(token);
            if(i == -1 || i == Count - 1) return null;
            return this[i + 1];
        }
        /// <summary>
        /// Makes a copy of the current collection.
        /// </summary>
        /// <returns>The copy of the current collection.</returns>
        public TokenEditSelectedItemCollection Clone() {
            TokenEditSelectedItemCollection col = new TokenEditSelectedItemCollection(Properties);
            col.Assign(this);
            return col;
        }
        object ICloneable.Clone() {
            return Clone();
        }

        protected internal bool ContainsValue(object value) {
            if(value == null) return false;
            foreach(TokenEditToken item in InnerList) {
                if(item.Value != null && item.Value.Equals(value)) return true;
            }
            return false;
        }
    }
    /// <summary>
    /// Represents a collection of <see cref="TokenEditToken"/> objects that are checked in a parent <see cref="TokenEdit"/> control.
    /// </summary>
    [ListBindable(false)]
    public class TokenEditCheckedItemCollection : TokenEditTokenReadOnlyCollectionBase {
        public TokenEditCheckedItemCollection(RepositoryItemTokenEdit properties) : base(properties) { }

        protected internal override TokenEditToken Set(TokenEditToken token) {
            return DoSet(token, true);
        }
        /// <summary>
        /// forcing check cheked item
        /// </summary>
        /// <param name="token">token</param>
        /// <returns>cheked token</returns>
        protected internal TokenEditToken SetInternal(TokenEditToken token) {
            return DoSet(token, false);
        }

        protected virtual TokenEditToken DoSet(TokenEditToken token, bool checkKeyboard) {
            // In Multiple mode a click toggles a token only while Ctrl or Shift is held;
            // SetInternal bypasses the key check and always toggles. Otherwise the selection is
            // replaced by this one token.
            if(Properties.GetCheckMode() == TokenEditCheckMode.Multiple && (IsControlOrShiftPressed || !checkKeyboard)) {
                DoSetMultiple(token);
                return token;
            }
            DoSetSingle(token);
            return token;
        }

        protected bool IsControlOrShiftPressed {
            get {
                return ((Control.ModifierKeys & (Keys.Control | Keys.Shift)) != 0);
            }
        }

        protected void DoSetSingle(TokenEditToken token) {
            // A single checked item is replaced in place and raises ItemChanged. Any other count,
            // including zero, is cleared and refilled inside an update block, so listeners get one
            // Reset.
            if(InnerList.Count == 1) {
                InnerList[0] = token;
                RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, 0));
            }
            else {
                BeginUpdate();
                try {
                    InnerList.Clear();
                    InnerList.Add(token);
                }
                finally {
                    EndUpdate();
                }
            }
        }

        protected void DoSetMultiple(TokenEditToken token) {
            int position = InnerList.IndexOf(token);
            // A token that is already checked is unchecked, so the same call switches it on and
            // off.
            if(position > -1) {
                InnerList.Remove(token);
                RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, position));
                return;
            }
            position = InnerList.Add(token);
            RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, position));
        }
    }
    /// <summary>
    /// Serves as the base class for classes that map between a <see cref="TokenEdit"/> editor'/> and <see cref="BaseEdit.EditValue">EditValue</see> formats.
    /// </summary>
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class TokenEditValueMapperBase {
        /// <summary>
        /// Returns the tokens within the token collection that correspond to the specified edit value.
        /// </summary>
        /// <param name="properties">A <see cref="RepositoryItemTokenEdit"/> object that represents the repository item to which the token collection belongs.</param>
        /// <param name="editValue">An editor's <see cref="BaseEdit.EditValue">EditValue</see>.</param>
        protected abstract TokenEditSelectedItemCollection DoGetTokens(RepositoryItemTokenEdit properties, object editValue);
        protected abstract object UpdateEditValueCore(RepositoryItemTokenEdit properties, TokenEditSelectedItemCollection col, object editValue, out bool modified);
        /// <summary>
        /// Gets tokens in the token collection that correspond to the specified edit value.
        /// </summary>
        /// <param name="properties">A <see cref="RepositoryItemTokenEdit"/> object that represents the repository item to which the token collection belongs.</param>
        /// <param name="editValue">An editor's <see cref="BaseEdit.EditValue">EditValue</see>.</param>
        /// <returns>The retrieved tokens.</returns>
        public TokenEditSelectedItemCollection GetTokens(RepositoryItemTokenEdit properties, object editValue) {
            // Empty, not-loaded and null-equivalent edit values all give a new empty collection,
            // so the mappers never see them.
            if(ContainerHelper.IsEmptyEditValue(editValue) || BaseEdit.IsNotLoadedValue(editValue))
                return TokenEditSelectedItemCollection.ReturnEmpty(properties);
            if(properties.IsNullValue(editValue))
                return TokenEditSelectedItemCollection.ReturnEmpty(properties);
            TokenEditSelectedItemCollection col = DoGetTokens(properties, editValue);
            // The duplicate check is skipped in design mode, so a designer can show a collection
            // that would be rejected at run time.
            if(!properties.IsDesignMode)
                ValidateTokenCollection(col);
            return col;
        }

        /// <summary>
        /// Updates the specified edit value to correspond with tokens in the token collection.
        /// </summary>
        /// <param name="properties">A <see cref="RepositoryItemTokenEdit"/> object that represents the repository item to which the token collection belongs.</param>
        /// <param name="selectedItems">A <see cref="TokenEditSelectedItemCollection"/> object that represents a collection of selected tokens.</param>
        /// <param name="editValue">The current <see cref="BaseEdit.EditValue">EditValue</see>.</param>
        /// <returns>The edit value that reflects changes in the token collection.</returns>
        public object UpdateEditValue(RepositoryItemTokenEdit properties, TokenEditSelectedItemCollection selectedItems, object editValue) {
            bool modified;
            return UpdateEditValueCore(properties, selectedItems, editValue, out modified);
        }
        /// <summary>
        /// Tries to update an edit value to correspond with tokens in the token collection. If successful, the method returns true and outputs the updated edit value. If the operation fails, the method returns false.
        /// </summary>
        /// <param name="properties">A <see cref="RepositoryItemTokenEdit"/> object that represents the repository item to which the token collection belongs.</param>
        /// <param name="selectedItems">A <see cref="TokenEditSelectedItemCollection"/> object that represents a collection of selected tokens.</param>
        /// <param name="editValue">The current <see cref="BaseEdit.EditValue">EditValue</see>.</param>
        /// <param name="result">The edit value that reflects changes in the token collection. This parameter is passed uninitialized.</param>
        /// <returns>true if the operation completed successfully; otherwise, false.</returns>
        public bool TryUpdateEditValue(RepositoryItemTokenEdit properties, TokenEditSelectedItemCollection selectedItems, object editValue, out object result) {
            bool modified;
            result = UpdateEditValueCore(properties, selectedItems, editValue, out modified);
            return modified;
        }
        [DevExpress.Logify.LogifyIgnoreException]
        protected void RaiseMapperPanic(string key, string editValue) {
            throw new InvalidOperationException(string.Format("Can't transform the '{0}' part of '{1}' EditValue in Tokens", key, editValue));
        }
        protected void ValidateTokenCollection(TokenEditSelectedItemCollection col) {
            // Two tokens with equal values, including two null values, throw because edit value
            // mapping can only tell tokens apart by their values. HashSet uses each value's Equals
            // and GetHashCode.
            if(col.Count == 0) return;
            HashSet<object> values = new HashSet<object>();
            foreach(TokenEditToken item in col)
            {
                object val = item.Value;
                if(values.Contains(val))
                {
                    TokenEditExceptionHelper.ThrowInvalidTokenException(item, "TokenEditToken.Value", null);
                }
                values.Add(val);
            }
        }
    }
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public class TokenEditStringEditValueMapper : TokenEditValueMapperBase {
        protected override TokenEditSelectedItemCollection DoGetTokens(RepositoryItemTokenEdit properties, object editValue) {
            string val = editValue as string;
            if(!properties.TryValidateEditValue(val, typeof(string)))
                return TokenEditSelectedItemCollection.ReturnEmpty(properties);
            string[] keys = GetKeys(properties, (string)val);
            if(keys.Length == 0) return TokenEditSelectedItemCollection.ReturnEmpty(properties);
            TokenEditTokenCacheBase cache = properties.GetStringCache();
            TokenEditSelectedItemCollection col = new TokenEditSelectedItemCollection(properties);
            for(int i = 0; i < keys.Length; i++) {
                TokenEditToken token = cache[keys[i]];
                // Same lookup order as the list mapper: cache first, then the validator, and a key
                // that still cannot be resolved throws outside design mode.
                if(token == null && properties.Validator.AllowValidation)
                    token = properties.Validator.DoValidateCore(keys[i], false);
                if(token == null && !properties.IsDesignMode)
                    RaiseMapperPanic(keys[i], editValue.ToString());
                if(token != null)
                    col.Set(token);
            }
            return col;
        }
        protected override object UpdateEditValueCore(RepositoryItemTokenEdit properties, TokenEditSelectedItemCollection col, object editValue, out bool modified) {
            modified = false;
            string result = properties.StringFormatter.GetString(col);
            // An empty result with an edit value that is null or "" counts as no change, so the
            // editor does not flip between null and an empty string.
            if(string.IsNullOrEmpty(result)) {
                if(object.Equals(null, editValue) || object.Equals(string.Empty, editValue))
                    return result;
            }
            modified = !object.Equals(editValue, result);
            return result;
        }
        protected string[] GetKeys(RepositoryItemTokenEdit properties, string value) {
            StringCollection sepCollection = properties.GetSeparators();
            // Splitting needs at least one separator; an empty Separators collection throws
            // instead of treating the whole string as one key.
            if(sepCollection.Count == 0)
                throw new InvalidOperationException("You should initialize 'Separators' collection to complete this operation");
            return TokenEditValidationController.GetKeys(value, sepCollection);
        }
    }
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public class TokenEditListEditValueMapper : TokenEditValueMapperBase {
        internal ListChangedEventArgs updateListArgs;
        protected override TokenEditSelectedItemCollection DoGetTokens(RepositoryItemTokenEdit properties, object editValue) {
            IList list = editValue as IList;
            if(list == null) {
                // A value that is not a list is parsed into one first. Only the parsed result is
                // validated, while a list passed in directly skips validation.
                list = properties.DoParseEditValue(editValue) as IList;
                if(!properties.TryValidateEditValue(list, typeof(IList)))
                    return TokenEditSelectedItemCollection.ReturnEmpty(properties);
            }
            TokenEditTokenCacheBase cache = properties.GetObjectCache();
            TokenEditSelectedItemCollection col = new TokenEditSelectedItemCollection(properties);
            foreach(object key in list) {
                TokenEditToken token = cache[key];
                if(token == null && properties.Validator.AllowValidation)
                    token = properties.Validator.DoValidateCore(key.ToString(), false);
                // In design mode an unknown key is skipped quietly; at run time it throws, naming
                // both the key and the whole edit value.
                if(token == null && !properties.IsDesignMode)
                    RaiseMapperPanic(key.ToString(), editValue.ToString());
                if(token != null)
                    col.Set(token);
            }
            return col;
        }
        protected override object UpdateEditValueCore(RepositoryItemTokenEdit properties, TokenEditSelectedItemCollection selectedItems, object editValue, out bool modified) {
            modified = false;
            // A null edit value is replaced by a new BindingList, so the list mapper always
            // returns a list and never null.
            if(editValue == null) {
                editValue = new BindingList<object>();
            }
            // Arrays have a fixed length, so a new array of the selection's size is built with the
            // original element type. The result is always a new instance, even when modified is
            // false.
            Array array = editValue as Array;
            if(array != null) {
                Type elementType = array.GetType().GetElementType();
                Array result = Array.CreateInstance(elementType, selectedItems.Count);
                modified = UpdateArray(selectedItems, array, result);
                return result;
            }
            IList ilist = (IList)editValue;
            modified = UpdateList(selectedItems, ilist);
            return ilist;
        }
        bool UpdateArray(TokenEditSelectedItemCollection selectedItems, Array array, Array resultArray) {
            // Counts that differ already count as a change. Positions past the end of the
            // selection are compared against null, which catches items removed from the end.
            bool same = array.Length == selectedItems.Count;
            for(int i = 0; i < array.Length; i++) {
                // SetValue throws when a token value cannot be stored in the original element
                // type, such as a string placed into an int array.
                object val = i < selectedItems.Count ? selectedItems[i].Value : null;
                if(!object.Equals(array.GetValue(i), val))
                    same = false;
                if(i < resultArray.Length)
                    resultArray.SetValue(val, i);
            }
            return !same;
        }
        bool UpdateList(TokenEditSelectedItemCollection selectedItems, IList list) {
            bool same = list.Count == selectedItems.Count;
            BindingList<object> bList = list as BindingList<object>;
            // Notifications are turned off while the list is rebuilt. A single ResetBindings is
            // raised at the end, only when something changed, so bound controls do not see each
            // step.
            if(bList != null) bList.RaiseListChangedEvents = false;
            // One pending ListChanged notice is replayed first, so a single insert or delete moves
            // the existing list items in place instead of shifting them. The full sync below then
            // corrects anything still different. The notice is used only once and only when the
            // counts differ.
            if(updateListArgs != null && !same) {
                int position = updateListArgs.NewIndex;
                if(updateListArgs.ListChangedType == ListChangedType.ItemDeleted)
                    list.RemoveAt(position);
                // The position is checked against the selection because a stale notice could point
                // past its end; a deleted index is not checked and depends on the notice being
                // current.
                if(updateListArgs.ListChangedType == ListChangedType.ItemAdded && position >= 0 && position < selectedItems.Count)
                    list.Insert(position, selectedItems[position].Value);
                updateListArgs = null;
            }
            for(int i = 0; i < selectedItems.Count; i++) {
                object val = selectedItems[i].Value;
                if(i >= list.Count) {
                    list.Add(val);
                    same = false;
                }
                    else if(!object.Equals(list[i], val)) {
                    list[i] = val;
                    same = false;
                }
            }
            // Trailing items that no longer match any selected token are removed from the end, one
            // at a time, until the counts match.
            while(list.Count > selectedItems.Count)
            {
                list.RemoveAt(selectedItems.Count);
                same = false;
            }
            if(bList != null) {
                bList.RaiseListChangedEvents = true;
                if(!same) bList.ResetBindings();
            }
            return !same;
        }
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public class TokenEditEnumEditValueMapper : TokenEditValueMapperBase {
        protected override TokenEditSelectedItemCollection DoGetTokens(RepositoryItemTokenEdit properties, object editValue) {
            Enum val = editValue as Enum;
            if(!properties.TryValidateEditValue(val, typeof(Enum)))
                return TokenEditSelectedItemCollection.ReturnEmpty(properties);
            int baseVal = EnumDisplayTextHelper.GetEnumUnderlyingValue(val);
            // A zero underlying value has no bits set, so it maps to no tokens at all, even when
            // the enumeration defines a named zero member.
            if(baseVal.Equals(0))
                return TokenEditSelectedItemCollection.ReturnEmpty(properties);
            // This checks the tokens that are selected now, not the new collection. It throws if
            // any current selection holds a non-Enum value, before the cache is read.
            CheckSelectedItems(properties.SelectedItems);
            TokenEditTokenCacheBase cache = properties.GetObjectCache();
            TokenEditSelectedItemCollection col = new TokenEditSelectedItemCollection(properties);
            List<Enum> vals = GetEnumValues(baseVal, val.GetType());
            // Walking backwards over the high-first list means tokens are set in ascending flag
            // order, so the order of the selected tokens is the same on every round trip.
            for(int i = vals.Count - 1; i >= 0; i--) {
                TokenEditToken token = cache[vals[i]];
                if(token == null && !properties.IsDesignMode)
                    RaiseMapperPanic(vals[i].ToString(), editValue.ToString());
                if(token != null)
                    col.Set(token);
            }
            return col;
        }
        protected override object UpdateEditValueCore(RepositoryItemTokenEdit properties, TokenEditSelectedItemCollection col, object editValue, out bool modified) {
            modified = false;
            // An empty selection maps to the "none" value of the current edit value's type, so the
            // editor keeps its enum type. Only a null edit value stays null.
            if(col.Count == 0) {
                if(editValue != null) {
                    object value = EnumDisplayTextHelper.GetNoneEnumValue(editValue.GetType());
                    modified = !object.Equals(value, editValue);
                    return value;
                }
                else {
                    modified = !object.Equals(null, editValue);
                    return null;
                }
            }
            // The null check looks only at the last token, because GetEnumValue takes the enum
            // type from that token's value.
            if(properties.IsNullValue(col.LastToken?.Value))
                throw new InvalidOperationException("If the EditValueType option is set to Enum, you cannot assign null to the EditValue property. Set the EditValueType property to String or List, or use a non-null value as the token value.");
            object result = GetEnumValue(properties, col);
            modified = !object.Equals(result, editValue);
            return result;
        }

        object GetEnumValue(RepositoryItemTokenEdit properties, TokenEditSelectedItemCollection col) {
            int baseVal = 0;
            // The type of the last token's value decides which enumeration the result gets. When
            // the editor is data-bound and that value is not an enum, the type comes from the
            // annotation attributes instead.
            Type enumType = col.LastToken.Value.GetType();
            if(properties.IsDataBound && !enumType.IsEnum) {
                enumType = properties.GetEnumDataTypeFromAnnotationAttributes();
            }
            // With no enum type found, the selected tokens are checked here, so a non-Enum value
            // throws a descriptive exception before Enum.ToObject is reached with a null type.
            if(enumType == null)
                CheckSelectedItems(col);
            // Each token value is unboxed straight to int, so every value must be a boxed Int32 or
            // an enum whose underlying type is int; any other type throws InvalidCastException.
            // The flags are combined with OR, so overlapping composite values do not add twice.
            foreach(TokenEditToken token in col)
                baseVal |= (int)token.Value;
            return Enum.ToObject(enumType, baseVal);
        }

        protected List<Enum> GetEnumValues(int baseVal, Type enumType) {
            int tmp = baseVal;
            List<Enum> vals = new List<Enum>();
            int i = 1;
            while(tmp != 0) {
                if((tmp & 1) != 0) {
                    // Bit position i maps to the flag 1 << (i - 1): i == 1 gives 1, and for i >= 2
                    // the value 2 << (i - 2) gives the same power. For example, baseVal 13 (binary
                    // 1101) yields flags 1, 4 and 8.
                    if(i == 1)
                        vals.Add((Enum)Enum.ToObject(enumType, i));
                    else vals.Add((Enum)Enum.ToObject(enumType, (2 << (i - 2))));
                }
                // Shifting as uint makes the scan logical rather than arithmetic, so a negative
                // value whose sign bit is set still reaches zero; an arithmetic shift would keep
                // refilling the sign bit and never end the loop.
                tmp = (int)((uint)tmp >> 1);
                i++;
            }
            // The scan finds flags from low to high, so reversing puts the highest flag first.
            // DoGetTokens then walks the list backwards, which adds tokens to the selection from
            // low flag to high flag.
            if(vals.Count > 1) vals.Reverse();
            return vals;
        }

        protected void CheckSelectedItems(TokenEditSelectedItemCollection col) {
            foreach(TokenEditToken token in col) {
                Type value = token.Value.GetType();
                if(!typeof(Enum).IsAssignableFrom(value)) throw new InvalidOperationException("The ValueMember property must specify a data source field of the Enum type.");
            }
        }

    }
}
