/*
 * Checks a simple colour-pick control hosted in a shown form. Setting its colour raises a HexColor
 * change on the controller and fills the hex and R, G, B text editors. Editing the G box feeds
 * back into the colour. Registering the pick-edit repository item adds a ColorPickEdit entry to
 * the default editor registry.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ColorPick.Picker;
using Xunit;

namespace Program.Tests.Library
{
    public class ColourPickTests
    {
        [Fact]
        public void PickControlSelectionAndChangeEvents()
        {
            using (var form = new Form())
            {
                // Transparency is off, so the alpha editor is expected to stay hidden.
                var picker = new SimpleColorPickControl { AllowTransparency = false };
                form.Controls.Add(picker);
                form.Show();
                var changes = new List<string>();
                // Subscribed before the colour is set, so the notifications raised by that
                // assignment are captured.
                picker.Controller.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
                picker.Color = Color.FromArgb(255, 0, 128, 255);
                Assert.Contains("HexColor", changes);
                // The editors sit either directly in the first child panel or one level deeper
                // inside its table layout panels, so both levels are gathered and keyed by control
                // name.
                var editors = picker.Controls[0].Controls.OfType<Control>().Concat(picker.Controls[0].Controls.OfType<TableLayoutPanel>().SelectMany(p => p.Controls.OfType<Control>()))
                    .OfType<TextEdit>().ToDictionary(e => e.Name, e => e);
                // 0080FF is the hex form of R=0, G=128, B=255.
                Assert.Equal(("0080FF", "0", "128", "255"), (editors["teColor"].Text, editors["teRColor"].Text, editors["teGColor"].Text, editors["teBColor"].Text));
                Assert.False(editors["teAColor"].Visible);

                editors["teGColor"].Text = "64";
                Assert.Equal(Color.FromArgb(255, 0, 64, 255), picker.Color);
                // 300 lies outside the 0–255 range of a colour component.
                Assert.False(picker.Controller.IsColorComponentValid("300"));

                // The registry collection is read before Register runs; the lookup afterwards
                // finds the entry that Register added to it.
                var registered = DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors;
                ColorPickEditRepositoryItemRegistrator.Register();
                Assert.Equal(typeof(ColorPickEdit), registered["ColorPickEdit"].EditorType);
            }
        }
    }
}
