// Stand-in for the editor suite's parts that the library's hypertext label settings build on: the
// repository item's general settings (appearances, prompts, input limits, export and printing
// hooks, assignment from another item), the text options, the string painter's blocks (the text is
// one text block; no markup is parsed here), the hypertext label and its view info, and the
// hyperlink event. Settings are only stored.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.DPI;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Text.Internal;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;

namespace DevExpress.Utils {
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum HKeyPrefix { Default, None, Show, Hide }

    public partial class TextOptions {
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        public bool RightToLeft { get; set; }
        public HKeyPrefix HotkeyPrefix { get; set; }
    }

    public partial class AppearanceObject {
        public HorzAlignment HAlignment { get { return TextOptions.HAlignment; } }
    }
}

namespace DevExpress.Utils.Drawing {
    public partial class GraphicsInfo {
        public GraphicsCache AddGraphics(Graphics graphics, ScaleHelper scale) { return Cache = new GraphicsCache(graphics); }
        public void ReleaseGraphics() { Cache = null; }
    }
}

namespace DevExpress.Utils.Text.Internal {
    public enum StringBlockType { Text, Image, Link }
    public partial class StringBlock {
        public StringBlockType Type { get; set; }
        public string Text { get; set; }
        public string ImageName { get; set; }
    }
}

namespace DevExpress.Utils.Text {
    public partial class StringCalculateArgs {
        public StringCalculateArgs(GraphicsCache cache, AppearanceObject appearance, TextOptions options, string text, Rectangle bounds, object context) {
            Cache = cache; Appearance = appearance; Options = options; Text = text; Bounds = bounds; Context = context;
        }
        public GraphicsCache Cache { get; }
        public AppearanceObject Appearance { get; }
        public TextOptions Options { get; }
        public string Text { get; }
        public Rectangle Bounds { get; }
        public object Context { get; }
        public bool RoundTextHeight { get; set; }
    }
    public partial class StringInfo {
        public List<StringBlock> Blocks { get; } = new List<StringBlock>();
    }
    /// <summary>Splits a text into blocks: here the whole text is one text block.</summary>
    public partial class StringPainter {
        public static StringPainter Default { get; } = new StringPainter();
        /// <summary>
        /// Text with markup tags comes out here as one plain text block, tags included, and empty
        /// or null text gives no block at all; the editor suite parses the markup into text, image
        /// and link blocks.
        /// </summary>
        public StringInfo Calculate(StringCalculateArgs args) {
            var info = new StringInfo();
            if(!string.IsNullOrEmpty(args.Text)) info.Blocks.Add(new StringBlock { Type = StringBlockType.Text, Text = args.Text });
            return info;
        }
    }
    public partial interface IStringImageProvider { Image GetImage(string id); }
    public partial class ResourceImageProvider {
        public static ResourceImageProvider Current { get; } = new ResourceImageProvider();
        public Image GetImage(object context, string id) { return null; }
    }
}

namespace DevExpress.XtraEditors.Controls {
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum ShowNullValuePromptOptions { Default, EmptyValue, EditorFocused, EditorReadOnly }

    public partial class OpenHyperlinkEventArgs : EventArgs {
        public OpenHyperlinkEventArgs(string link) { Link = link; }
        public string Link { get; }
        public bool Handled { get; set; }
    }
    public delegate void OpenHyperlinkEventHandler(object sender, OpenHyperlinkEventArgs e);
}

namespace DevExpress.XtraEditors {
    public enum ExportMode { Default, DisplayText, Value }

    public partial class HypertextLabel : BaseEdit {
        public const string EditClassName = "HypertextLabel";
    }
}

namespace DevExpress.XtraEditors.ViewInfo {
    public partial class HypertextLabelViewInfo : BaseEditViewInfo {
        public HypertextLabelViewInfo(Repository.RepositoryItem item) : base(item) { }
        public TextOptions DefaultTextOptions { get; } = new TextOptions();
    }
}

namespace DevExpress.XtraEditors.Repository {
    /// <summary>An editor's general settings: stored values with their defaults.</summary>
    public partial class RepositoryItem {
        /// <summary>
        /// Unless a subclass overrides it, the name is the class name without RepositoryItem:
        /// RepositoryItemTextEdit gives TextEdit, but RepositoryItemComboBox would give ComboBox,
        /// while the editor suite names that editor ComboBoxEdit.
        /// </summary>
        public virtual string EditorTypeName { get { return GetType().Name.Replace("RepositoryItem", ""); } }
        public DefaultBoolean AllowHtmlDraw { get; set; } = DefaultBoolean.Default;
        protected internal virtual bool GetAllowHtmlDraw() { return AllowHtmlDraw == DefaultBoolean.True; }
        public virtual bool RequireDisplayTextSorting { get { return false; } }
        public virtual AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public virtual AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public virtual AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public virtual bool UseReadOnlyAppearance { get; set; } = true;
        public virtual ExportMode ExportMode { get; set; }
        public virtual EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public int EditValueChangedDelay { get; set; }
        public virtual bool AllowMouseWheel { get; set; } = true;
        public virtual DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        protected virtual bool IsTryGetThreadSafeFuncValid { get { return false; } }
        /// <summary>Copies another item's general settings.</summary>
        public virtual void Assign(RepositoryItem item) {
            // Only these four settings are copied here; the editor suite's Assign copies the
            // item's other settings and appearances too.
            if(item == null) return;
            AutoHeight = item.AutoHeight; ReadOnly = item.ReadOnly; AllowHtmlDraw = item.AllowHtmlDraw; ExportMode = item.ExportMode;
        }
        public void EndUpdate() { CancelUpdate(); OnPropertiesChanged(); }
        protected virtual void OnPropertiesChanged() { OwnerEdit?.OnPropertiesChanged(); }
        protected ExportMode GetExportMode() { return ExportMode; }
        protected bool IsFormatTypeCustom(FormatInfo format) { return format != null && format.FormatType == FormatType.Custom; }
        /// <summary>The printed cell: a text brick of the cell's display text.</summary>
        public virtual VisualBrick GetBrick(PrintCellHelperInfo info) {
            // The text is EditValue's ToString with no format applied, and a null value gives a
            // null text, unlike the editor suite, which prints the formatted display text.
            var brick = new TextBrick { Style = CreateBrickStyle(info, "text"), Text = info.EditValue?.ToString() };
            SetCommonBrickProperties(brick, info);
            return brick;
        }
        protected BrickStyle CreateBrickStyle(PrintCellHelperInfo info, string type) { return new BrickStyle(); }
        protected void SetCommonBrickProperties(VisualBrick brick, PrintCellHelperInfo info) { brick.Value = info.EditValue; }
        protected void AssignTextBrickFormatSettings(TextBrick brick) { }
        protected DevExpress.Drawing.DXStringTrimming ToStringTrimming(Trimming trimming) {
            return trimming == Trimming.Default ? DevExpress.Drawing.DXStringTrimming.Character : (DevExpress.Drawing.DXStringTrimming)(trimming - 1);
        }
    }

    public partial class RepositoryItemTextEdit {
        public virtual bool ValidateOnEnterKey { get; set; }
        public virtual bool HideSelection { get; set; } = true;
        public virtual char PasswordChar { get; set; }
        public virtual bool UseSystemPasswordChar { get; set; }
        public virtual string NullValuePrompt { get; set; } = string.Empty;
        public virtual bool NullValuePromptShowForEmptyValue { get; set; }
        public virtual int MaxLength { get; set; }
        public bool ShowNullValuePromptWhenFocused { get; set; }
        public bool ShowNullValuePromptWhenReadOnly { get; set; }
        public ShowNullValuePromptOptions ShowNullValuePrompt { get; set; }
        TextEditAdvancedModeOptions advancedModeOptions;
        public TextEditAdvancedModeOptions AdvancedModeOptions { get { return advancedModeOptions ?? (advancedModeOptions = new TextEditAdvancedModeOptions(this)); } }
        public DefaultBoolean UseAdvancedMode { get; set; } = DefaultBoolean.Default;
    }
}
