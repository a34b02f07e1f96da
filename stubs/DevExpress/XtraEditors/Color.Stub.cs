// Stand-in for the editor suite's colour editors that the library's colour files build on: the
// colour edit and colour pick edit repository items, the two colour dialogs (simple and picker, as
// plain forms holding the colour), the dialog factory base that picks a strategy and wraps it in a
// controller, tooltips and the dispose helper.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils {
    public enum ToolTipLocation { Default, BottomRight }

    public partial class ToolTipItem { public string Text { get; set; } }
    public partial class ToolTipTitleItem : ToolTipItem { }
    public partial class SuperToolTip { public List<ToolTipItem> Items { get; } = new List<ToolTipItem>(); }

    public partial class ToolTipControlInfo {
        public string Title { get; set; } = string.Empty;
        public string Text { get; set; } = string.Empty;
        public object Object { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public int Interval { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public static partial class DisposeHelper {
        public static void Dispose<T>(ref T obj) where T : class, IDisposable {
            obj?.Dispose();
            obj = null;
        }
    }
}

namespace DevExpress.XtraEditors {
    public enum ColorTooltipFormat { RGB, Hex }
    public enum ColorDialogType { Simple, Advanced }

    public partial class ColorItemInfo {
        public ColorItemInfo(Color color) { Color = color; }
        public Color Color { get; }
    }

    public partial class ColorPickEditTooltipShowingEventArgs : EventArgs {
        public ColorPickEditTooltipShowingEventArgs(Color color, string titleText, string contentText, ColorTooltipFormat format) {
            Color = color; TitleText = titleText; ContentText = contentText; Format = format;
        }
        public Color Color { get; }
        public ColorTooltipFormat Format { get; }
        public string TitleText { get; set; }
        public string ContentText { get; set; }
    }

    public partial class FormIconOptions : DevExpress.Utils.ImageOptions {
        public Icon Icon { get; set; }
    }

    public partial class XtraForm : Form {
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
    }

    public partial class ColorPickDialogShowingEventArgs : EventArgs {
        public ColorPickDialogShowingEventArgs(XtraForm form) { Form = form; }
        public XtraForm Form { get; }
    }

    public partial class ColorDialogOptions {
        public bool AllowTransparency { get; set; } = true;
        public bool ShowPreview { get; set; }
        public FormIconOptions FormIconOptions { get; } = new FormIconOptions();
        public Icon FormIcon { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository {
    public partial class RepositoryItemColorEdit : RepositoryItemPopupBase {
        public ColorDialogType ColorDialogType { get; set; }
    }

    public partial class RepositoryItemColorPickEdit : RepositoryItemColorEdit {
        public ColorDialogOptions ColorDialogOptions { get; } = new ColorDialogOptions();
        public event EventHandler<ColorPickDialogShowingEventArgs> ColorPickDialogShowing;
        protected internal void RaiseColorPickDialogShowing(ColorPickDialogShowingEventArgs e) { ColorPickDialogShowing?.Invoke(this, e); }
    }
}

namespace DevExpress.XtraEditors.ColorPick.Picker {
    /// <summary>The simple colour dialog: a form that holds the colour it was given.</summary>
    public partial class SimpleColorPickFrm : XtraForm {
        /// <summary>
        /// The constructor only keeps the item and adds no child controls, so shown as a dialog
        /// this form is empty, whereas the editor suite's simple colour dialog fills itself with
        /// colour palettes.
        /// </summary>
        public SimpleColorPickFrm(RepositoryItemColorEdit item) { Item = item; }
        public RepositoryItemColorEdit Item { get; }
        public Color Color { get; set; }
        public bool AllowTransparencyBar { get; set; }
        public bool ShowPreview { get; set; }
    }

    /// <summary>The advanced colour picker: a form that holds the selected colour.</summary>
    public partial class FrmColorPicker : XtraForm {
        /// <summary>
        /// As with the simple dialog, no picker controls are built here, so this form only carries
        /// the SelectedColor value, while the suite's advanced picker shows its colour fields and
        /// sliders.
        /// </summary>
        public FrmColorPicker(RepositoryItemColorPickEdit item) { Item = item; }
        public RepositoryItemColorPickEdit Item { get; }
        public Color SelectedColor { get; set; }
    }
}

namespace DevExpress.XtraEditors.Popup {
    public partial interface IColorDialogStrategy : IDisposable {
        DialogResult ShowDialog(IWin32Window owner);
        Color GetColor();
        int[] GetCustomColors();
    }

    /// <summary>Creates the dialog strategy the item asks for (its ColorDialogType) and wraps it in a controller.</summary>
    public abstract partial class ColorDialogFactoryBase {
        protected ColorDialogFactoryBase(RepositoryItemColorEdit item) { Item = item; }
        public RepositoryItemColorEdit Item { get; }
        public ColorDialogController CreateDialogController(Color color, int[] customColors) {
            return new ColorDialogController(Item.ColorDialogType == ColorDialogType.Advanced
                ? CreateAdvancedDialogStrategy(color, customColors) : CreateSimpleDialogStrategy(color, customColors));
        }
        protected abstract IColorDialogStrategy CreateSimpleDialogStrategy(Color color, int[] customColors);
        protected abstract IColorDialogStrategy CreateAdvancedDialogStrategy(Color color, int[] customColors);
    }
}

