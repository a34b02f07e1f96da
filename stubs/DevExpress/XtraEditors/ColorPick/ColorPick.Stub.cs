// Stand-in for the editor suite's colour-pick parts that the library's colour pick control and
// view info build on: the picker's controller (the colour and its hex, decimal, hue/saturation/
// brightness and alpha forms, with change notifications for data binding), the picker's plain
// child controls, the inner colour pick control base, the user control, the error provider, and
// the helper that binds a control property to a data member.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils.Extensions {
    public static partial class ControlExtensions {
        /// <summary>Binds the control's property to the source's member of that name (or of the property's name); a change the source reports is read at once.</summary>
        public static Binding Bind(Control control, object source, string propertyName, string dataMember, ConvertEventHandler format, ConvertEventHandler parse) {
            var binding = new Binding(propertyName, source, dataMember ?? propertyName, true, DataSourceUpdateMode.OnPropertyChanged);
            if(format != null) binding.Format += format;
            if(parse != null) binding.Parse += parse;
            control.DataBindings.Add(binding);
            if(source is INotifyPropertyChanged notifying)
                notifying.PropertyChanged += (s, e) => { if(e.PropertyName == binding.BindingMemberInfo.BindingMember) binding.ReadValue(); };
            return binding;
        }
        public static bool IsRightToLeft(Control control) { return control != null && control.RightToLeft == RightToLeft.Yes; }
    }
}

namespace DevExpress.XtraEditors {
    public partial class XtraUserControl : UserControl { }

    public partial class TextEdit {
        public void Select(int start, int length) { textBox.Select(start, length); }
    }

    /// <summary>An editor of a colour: its EditValue is the Color.</summary>
    public partial class ColorEdit : PopupBaseEdit {
        protected override void CreateRepositoryItem() { fProperties = new Repository.RepositoryItemColorEdit(); fProperties.SetOwnerEdit(this); }
        public Color Color { get { return EditValue is Color c ? c : Color.Empty; } set { EditValue = value; } }
        public override object EditValue { get; set; }
    }
    public partial class ColorPickEdit : ColorEdit {
        protected override void CreateRepositoryItem() { fProperties = new Repository.RepositoryItemColorPickEdit(); fProperties.SetOwnerEdit(this); }
    }

    public abstract partial class InnerColorPickControlBase : BaseStyleControl { }
}

namespace DevExpress.XtraEditors.Repository {
    public partial class RepositoryItem {
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }
}

namespace DevExpress.XtraEditors.Drawing {
    public partial class ColorEditPainter : DevExpress.Utils.Drawing.ObjectPainter { }
}

namespace DevExpress.XtraEditors.DXErrorProvider {
    public partial class DXErrorProvider : ErrorProvider {
        public DXErrorProvider(IContainer container) : base(container) { }
    }
}

namespace DevExpress.XtraEditors.ColorPick.Picker {
    public partial class XYColorControl : Control {
        public int XValue { get; set; }
        public int YValue { get; set; }
        public Color ZColor { get; set; }
    }
    public partial class ZColorControl : Control { public int ZValue { get; set; } }
    public partial class AlphaColorControl : Control {
        public int Alpha { get; set; } = 255;
        public Color Color { get; set; }
    }
    public partial class ColorPreviewControl : Control { public Color Color { get; set; } }

    /// <summary>
    /// The picker's colour and its other forms: hex (RRGGBB, or AARRGGBB when transparent), decimal
    /// components, alpha, and hue (ZValue, 0-359) with saturation (XValue) and brightness (YValue)
    /// in percent. Setting any form sets the colour; every form then reports a change.
    /// </summary>
    public partial class SimpleColorPickControlController : INotifyPropertyChanged {
        Color color = Color.Empty;
        public event PropertyChangedEventHandler PropertyChanged;
        public bool ShowPreview { get; set; } = true;
        public bool AllowTransparency { get; set; } = true;
        public Color Color {
            get { return color; }
            set {
                if(color == value) return;
                color = value;
                foreach(string name in new[] { "Color", "HexColor", "RDecColor", "GDecColor", "BDecColor", "ADecColor", "Alpha", "XValue", "YValue", "ZValue", "ZColor" })
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }
        public string HexColor {
            get { return color.A == 255 || color.IsEmpty ? string.Format("{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B) : string.Format("{0:X8}", color.ToArgb()); }
            set {
                if(!IsColorStringValid(value)) return;
                int argb = int.Parse(value, NumberStyles.HexNumber);
                Color = Color.FromArgb(value.Length == 6 ? 255 : (argb >> 24) & 0xFF, Color.FromArgb(argb));
            }
        }
        public string RDecColor { get { return color.R.ToString(); } set { if(IsColorComponentValid(value)) Color = Color.FromArgb(color.A, int.Parse(value), color.G, color.B); } }
        public string GDecColor { get { return color.G.ToString(); } set { if(IsColorComponentValid(value)) Color = Color.FromArgb(color.A, color.R, int.Parse(value), color.B); } }
        public string BDecColor { get { return color.B.ToString(); } set { if(IsColorComponentValid(value)) Color = Color.FromArgb(color.A, color.R, color.G, int.Parse(value)); } }
        public string ADecColor { get { return color.A.ToString(); } set { if(IsColorComponentValid(value)) Alpha = int.Parse(value); } }
        public int Alpha { get { return color.A; } set { Color = Color.FromArgb(Math.Max(0, Math.Min(255, value)), color); } }
        public int ZValue { get { return (int)color.GetHue(); } set { SetHsb(value, XValue, YValue); } }
        public int XValue { get { return (int)Math.Round(color.GetSaturation() * 100); } set { SetHsb(ZValue, value, YValue); } }
        public int YValue { get { return (int)Math.Round(color.GetBrightness() * 100); } set { SetHsb(ZValue, XValue, value); } }
        public Color ZColor { get { return FromHsl(ZValue, 1, 0.5); } }
        public bool IsColorComponentValid(string text) { return int.TryParse(text, out int value) && value >= 0 && value <= 255; }
        public bool IsColorStringValid(string text) {
            return text != null && (text.Length == 6 || text.Length == 8) && int.TryParse(text, NumberStyles.HexNumber, null, out _);
        }
        void SetHsb(int hue, int saturation, int brightness) { Color = Color.FromArgb(color.A, FromHsl(hue, saturation / 100.0, brightness / 100.0)); }
        static Color FromHsl(double h, double s, double l) {
            double c = (1 - Math.Abs(2 * l - 1)) * s, x = c * (1 - Math.Abs(h / 60 % 2 - 1)), m = l - c / 2;
            double[] rgb = h < 60 ? new[] { c, x, 0 } : h < 120 ? new[] { x, c, 0 } : h < 180 ? new[] { 0, c, x } : h < 240 ? new[] { 0, x, c } : h < 300 ? new[] { x, 0, c } : new[] { c, 0, x };
            return Color.FromArgb((int)Math.Round((rgb[0] + m) * 255), (int)Math.Round((rgb[1] + m) * 255), (int)Math.Round((rgb[2] + m) * 255));
        }
    }
}
