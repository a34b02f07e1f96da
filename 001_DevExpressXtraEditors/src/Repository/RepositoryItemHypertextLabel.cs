/*
 * Configures a read-only hypertext label editor: it stores click and browser-window settings,
 * exposes a hyperlink event kept in the component's event list, and builds print bricks for its
 * cells. When HTML drawing is not switched off, GetBrick styles a markup text brick from the cell
 * appearance and fills its text and format string. It then lays out the cell text once so that
 * each embedded image is registered with the printing system before the brick is returned.
 * Otherwise the base button-edit brick is used. Many inherited editing, mask and null-prompt
 * members are re-declared only to hide them from designers and serialization, and they forward
 * straight to the base.
 */
namespace DevExpress.XtraEditors.Repository {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Xml.Serialization;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.Utils.Text;
    using DevExpress.Utils.Text.Internal;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Drawing;
    using DevExpress.XtraPrinting.Native;

    /// <summary>
    /// The item derives from the button edit item, but CreateDefaultButton is empty, so no button
    /// is added by default and the label shows only its text.
    /// </summary>
    [ToolboxBitmap(typeof(DevExpress.XtraEditors.ToolboxIcons.ToolboxIconsRootNS), "LabelControl.bmp")]
    public class RepositoryItemHypertextLabel : RepositoryItemButtonEdit {
        /// <summary>
        /// Backing field for BrowserWindowStyle. The constructor sets it to Normal, which matches
        /// the property's DefaultValue, so a designer does not serialize the default.
        /// </summary>
        private ProcessWindowStyle browserWindowStyle;
        /// <summary>
        /// Backing field for SingleClick. It starts as true, which matches the property's
        /// DefaultValue(true).
        /// </summary>
        bool singleClick;
        public RepositoryItemHypertextLabel() {
            browserWindowStyle = ProcessWindowStyle.Normal;
            singleClick = true;
        }
        /// <summary>
        /// Handlers are kept in the inherited Events list under the static openHyperlink key rather
        /// than in a delegate field, so Assign can copy them from another item through the same
        /// key.
        /// </summary>
        [DXCategory("Action"), Description("Fires when a hyperlink is clicked, and a browser is about to be opened.")]
        public event OpenHyperlinkEventHandler OpenHyperlink {
            add { Events.AddHandler(openHyperlink, value); }
            remove { Events.RemoveHandler(openHyperlink, value); }
        }
        /// <summary>
        /// Both True and Default count as enabled, and only an explicit False turns markup drawing
        /// off. For example, AllowHtmlDraw = Default returns true. GetBrick applies the same rule
        /// when it chooses between the markup brick and the base brick.
        /// </summary>
        protected internal override bool GetAllowHtmlDraw() {
            return AllowHtmlDraw == DefaultBoolean.False ? false : true;
        }
        /// <summary>
        /// The delegate is looked up by key on each call, so handlers attached later or copied in
        /// by Assign are included. When no handler is attached, nothing happens.
        /// </summary>
        internal void RaiseOpenHyperlink(OpenHyperlinkEventArgs e) {
            OpenHyperlinkEventHandler handler = (OpenHyperlinkEventHandler)Events[openHyperlink];
            if(handler != null) handler(this, e);
        }
        /// <summary>
        /// The copy is wrapped in BeginUpdate/EndUpdate, and the finally block makes EndUpdate run
        /// even on the early return. That return is taken when item is not a
        /// RepositoryItemHypertextLabel, and then only the base settings are copied.
        /// </summary>
        public override void Assign(RepositoryItem item) {
            BeginUpdate();
            try {
                base.Assign(item);
                var source = item as RepositoryItemHypertextLabel;
                if(source == null) return;
                // The fields are written directly instead of through their setters, so these two
                // copies raise no OnPropertiesChanged of their own.
                this.singleClick = source.SingleClick;
                this.browserWindowStyle = source.BrowserWindowStyle;
                // The source's handlers are added to this item's list under the same key, and any
                // handlers this item already has are kept, so both sets run when
                // RaiseOpenHyperlink fires here.
                Events.AddHandler(openHyperlink, source.Events[openHyperlink]);
            }
            finally {
                EndUpdate();
            }
        }
        /// <summary>
        /// This override is empty on purpose, so the button collection inherited from the button
        /// edit starts empty.
        /// </summary>
        public override void CreateDefaultButton() {
        }
        [DXCategory("Appearance"), DefaultValue(ProcessWindowStyle.Normal),
        Description("Gets or sets the window state to use when a browser is opened.")]
        public virtual ProcessWindowStyle BrowserWindowStyle {
            get { return browserWindowStyle; }
            // The setter returns early when the value is unchanged, so OnPropertiesChanged fires
            // only on a real change. SingleClick uses the same guard.
            set {
                if(BrowserWindowStyle == value) return;
                browserWindowStyle = value;
                OnPropertiesChanged();
            }
        }
        [Browsable(false)]
        public override string EditorTypeName { get { return HypertextLabel.EditClassName; } }
        [DXCategory("Behavior"), DefaultValue(true),
        Description("If the label contains a hyperlink, gets or sets whether a single or double click opens a browser.")]
        public bool SingleClick {
            get { return singleClick; }
            set {
                if(SingleClick == value) return;
                singleClick = value;
                OnPropertiesChanged();
            }
        }
        public override bool RequireDisplayTextSorting { get { return true; } }
        /// <summary>
        /// The style is fully set before CreateMarkupTextBrick attaches it to the brick. Image
        /// registration runs last, once the brick has its text and settings.
        /// </summary>
        public override VisualBrick GetBrick(PrintCellHelperInfo info) {
            if(AllowHtmlDraw != DefaultBoolean.False) {
                BrickStyle style = CreateBrickStyle(info, "text");
                SetMarkupBrickStyleProperties(info, style);
                var textBrick = CreateMarkupTextBrick(info, style);
                AssignTextBrickFormatSettings(textBrick);
                RegisterImages(info, textBrick);
                return textBrick;
            }
            return base.GetBrick(info);
        }
        /// <summary>
        /// The brick is first bound to the print cell's printing system. The remaining work runs
        /// only when the cell view info is a HypertextLabelViewInfo and a printing system is
        /// present. In that case the cell text is laid out into blocks, and each image block whose
        /// name is not yet in the shared ImageResources gets added. An image used by many cells is
        /// therefore stored only once.
        /// </summary>
        void RegisterImages(PrintCellHelperInfo info, MarkupTextBrick markupTextBrick) {
            markupTextBrick.PrintingSystem = info.PS;
            HypertextLabelViewInfo vi = info.CellViewInfo as HypertextLabelViewInfo;
            if(vi != null && markupTextBrick.PrintingSystem != null) {
                // StringPainter needs a graphics context to lay out text. The context is scaled by
                // the owner editor's DPI when an owner exists, and the finally block releases it
                // even if the layout throws.
                vi.GInfo.AddGraphics(null, OwnerEdit?.ScaleDPI);
            try {
                    // The layout rectangle is empty because only the resulting block list is read
                    // here, never a measured size. A null edit value is laid out as an empty
                    // string.
                    var args = new StringCalculateArgs(vi.GInfo.Cache, vi.PaintAppearance, vi.DefaultTextOptions, GetHypertextCellValue(info.EditValue), Rectangle.Empty, vi) { RoundTextHeight = true };
                    var result = StringPainter.Default.Calculate(args);
                    List<StringBlock> blocks = result.Blocks;
                    if(blocks != null) 
                        for(int i = 0; i < blocks.Count; i++) {
                            StringBlock block = blocks[i];
                            ImageItemCollection resources = markupTextBrick.PrintingSystem.ImageResources;
                            // The Contains check skips names that are already registered,
                            // including names registered by earlier cells. An image that cannot be
                            // resolved is skipped, so its name stays unregistered and a later cell
                            // may try again.
                            if(block.Type == StringBlockType.Image && !resources.Contains(block.ImageName)) {
                                Image img = GetBlockImage(block, vi);
                                if(img != null) {
                                    resources.Add(block.ImageName, new ImageSource(ImageHelper.ToDXImage(img)));
                                }
                            }
                        }
                }
                finally {
                    vi.GInfo.ReleaseGraphics();
                }
            }
        }
        /// <summary>
        /// A name that starts with '#' is resolved through the current ResourceImageProvider, with
        /// the view info passed as context. Any other name is resolved by the view info itself when
        /// it implements IStringImageProvider. Null or empty names, and names with no provider,
        /// return null. For example, "#logo" goes to the resource provider and "logo" goes to the
        /// view info.
        /// </summary>
        Image GetBlockImage(StringBlock block, object vi) {
            if(string.IsNullOrEmpty(block.ImageName)) return null;
            if(block.ImageName[0] == '#')
                return ResourceImageProvider.Current.GetImage(vi, block.ImageName);
            var stringImageProvider = vi as IStringImageProvider;
            if(stringImageProvider != null) return stringImageProvider.GetImage(block.ImageName);
            return null;
        }
        /// <summary>
        /// A null value becomes an empty string, so the layout arguments always get a text.
        /// </summary>
        string GetHypertextCellValue(object editValue) {
            string text = string.Empty;
            if(editValue != null) text = editValue.ToString();
            return text;
        }
        /// <summary>
        /// The print cell's horizontal alignment wins unless it is Default. In that case the
        /// appearance's alignment is used. For example, cell Default with appearance Far gives Far.
        /// </summary>
        void SetMarkupBrickStyleProperties(PrintCellHelperInfo info, BrickStyle style) {
            HorzAlignment ha = info.HAlignment == HorzAlignment.Default ? info.Appearance.HAlignment : info.HAlignment;
            DevExpress.Drawing.DXStringTrimming trimming = ToStringTrimming(info.Appearance.TextOptions.Trimming);
            TextAlignment alignment = TextAlignmentConverter.ToTextAlignment(ha, info.Appearance.TextOptions.VAlignment);
            WordWrap wordWrap = info.Appearance.TextOptions.WordWrap;
            // Text wraps for both Wrap and Default, so only some other WordWrap value turns
            // wrapping off.
            bool wrapText = wordWrap == WordWrap.Wrap || wordWrap == WordWrap.Default;
            BrickStringFormat format = BrickStringFormat.Create(alignment, wrapText, trimming, info.Appearance.TextOptions.RightToLeft);
            style.TextAlignment = alignment;
            style.Font = DevExpress.Drawing.Internal.SystemDrawingConverter.CreateDXFont(info.Appearance.Font);
            // An empty fore color in the appearance prints as black.
            style.ForeColor = info.Appearance.ForeColor == Color.Empty ? Color.Black : info.Appearance.ForeColor;
            style.StringFormat = format;
        }
        /// <summary>
        /// A null edit value leaves Text unset. The export mode sets the XLS native flag:
        /// DisplayText gives False, Value gives True, and any other mode gives Default.
        /// </summary>
        MarkupTextBrick CreateMarkupTextBrick(PrintCellHelperInfo info, BrickStyle style) {
            MarkupTextBrick textBrick = new MarkupTextBrick();
            textBrick.Style = style;
            textBrick.Modifier = info.BrickModifier;
            if(info.EditValue != null) textBrick.Text = info.EditValue.ToString();
            SetCommonBrickProperties(textBrick, info);
            ExportMode exportMode = GetExportMode();
            textBrick.XlsExportNativeFormat = exportMode == ExportMode.DisplayText ? DevExpress.Utils.DefaultBoolean.False :
                exportMode == ExportMode.Value ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.Default;
            // Custom display formats get no format string. For other formats, the print cell's own
            // format string is preferred. The item's DisplayFormat string is used only when the
            // cell supplies none and DisplayFormat has a non-empty one. For example, an empty cell
            // format and a DisplayFormat of "c2" give "c2".
            if(!IsFormatTypeCustom(DisplayFormat)) {
                if(string.IsNullOrEmpty(info.TextValueFormatString) && DisplayFormat != null && !string.IsNullOrEmpty(DisplayFormat.FormatString)) {
                    textBrick.TextValueFormatString = DisplayFormat.FormatString;
                } else {
                    textBrick.TextValueFormatString = info.TextValueFormatString;
                }
            }
            return textBrick;
        }
        /// <summary>
        /// The getter always returns DisableTextEditor, so the label's text cannot be edited in
        /// place.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override TextEditStyles TextEditStyle { get { return TextEditStyles.DisableTextEditor; } }
        /// <summary>
        /// This returns the item itself, so code written as item.Properties.Member still compiles
        /// and reaches the same object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false), Obsolete("Please remove the 'Properties.' string from the call.")]
        public RepositoryItemHypertextLabel Properties { get { return this; } }
        /// <summary>
        /// From here down, the members forward to the base class. Their attributes hide them from
        /// the property grid, code completion and designer serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override DevExpress.Utils.AppearanceObject AppearanceFocused { get { return base.AppearanceFocused; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override DevExpress.XtraEditors.Mask.MaskProperties Mask { get { return base.Mask; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override DevExpress.XtraEditors.Mask.MaskSettings MaskSettings { get { return base.MaskSettings; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override bool UseMaskAsDisplayFormat { get { return base.UseMaskAsDisplayFormat; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override bool ValidateOnEnterKey { get { return base.ValidateOnEnterKey; } set { base.ValidateOnEnterKey = value; } }
        /// <summary>
        /// Assignments are discarded, so reading this always returns the base value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override ExportMode ExportMode { get { return base.ExportMode; } set { } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override EditValueChangedFiringMode EditValueChangedFiringMode { get { return base.EditValueChangedFiringMode; } set { base.EditValueChangedFiringMode = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public int EditValueChangedDelay { get { return base.EditValueChangedDelay; } set { base.EditValueChangedDelay = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override bool HideSelection { get { return base.HideSelection; } set { base.HideSelection = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override char PasswordChar { get { return base.PasswordChar; } set { base.PasswordChar = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override bool UseSystemPasswordChar { get { return base.UseSystemPasswordChar; } set { base.UseSystemPasswordChar = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override FormatInfo EditFormat { get { return base.EditFormat; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override FormatInfo DisplayFormat { get { return base.DisplayFormat; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override string NullValuePrompt { get { return base.NullValuePrompt; } set { base.NullValuePrompt = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override bool NullValuePromptShowForEmptyValue { get { return base.NullValuePromptShowForEmptyValue; } set { base.NullValuePromptShowForEmptyValue = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override int MaxLength { get { return base.MaxLength; } set { base.MaxLength = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override DefaultBoolean AllowNullInput { get { return base.AllowNullInput; } set { base.AllowNullInput = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override bool AllowMouseWheel { get { return base.AllowMouseWheel; } set { base.AllowMouseWheel = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public bool ShowNullValuePromptWhenFocused { get { return base.ShowNullValuePromptWhenFocused; } set { base.ShowNullValuePromptWhenFocused = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public bool ShowNullValuePromptWhenReadOnly { get { return base.ShowNullValuePromptWhenReadOnly; } set { base.ShowNullValuePromptWhenReadOnly = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public ShowNullValuePromptOptions ShowNullValuePrompt { get { return base.ShowNullValuePrompt; } set { base.ShowNullValuePrompt = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override bool AutoHeight { get { return base.AutoHeight; } set { base.AutoHeight = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override DevExpress.Utils.AppearanceObject AppearanceDisabled { get { return base.AppearanceDisabled; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override DevExpress.Utils.AppearanceObject AppearanceReadOnly { get { return base.AppearanceReadOnly; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override bool UseReadOnlyAppearance { get { return base.UseReadOnlyAppearance; } set { base.UseReadOnlyAppearance = value; } }
        [DXCategory("Appearance"), DXBrowsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public TextEditAdvancedModeOptions AdvancedModeOptions { get { return base.AdvancedModeOptions; } }
        [DXCategory("Appearance"), DXBrowsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DefaultValue(Utils.DefaultBoolean.Default)]
        public new DefaultBoolean UseAdvancedMode { get { return base.UseAdvancedMode; } set { base.UseAdvancedMode = value; } }
        /// <summary>
        /// This is the shared key for the OpenHyperlink delegate in each instance's Events list. It
        /// is static, so the event accessors, RaiseOpenHyperlink and Assign all use the same key
        /// for every instance.
        /// </summary>
        static readonly object openHyperlink = new object();
        /// <summary>
        /// This returns true only when the runtime type is exactly RepositoryItemHypertextLabel, so
        /// any derived item reports false.
        /// </summary>
        protected override bool IsTryGetThreadSafeFuncValid { get => this.GetType() == typeof(RepositoryItemHypertextLabel); }
    }
}
