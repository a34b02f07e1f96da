/*
 * Exercises colour items and the colour-dialog controllers built by the repository item factories.
 * Plain and auto colour items are checked for their text and auto flag, and tooltip info is built
 * in RGB and hex form. Each factory's controller is then inspected: a simple strategy for the
 * default dialog type and a standard strategy once the type is Advanced. The pick-edit factory's
 * ShowForm raises ColorPickDialogShowing with the picker form.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using Xunit;

namespace Program.Tests.Library
{
    public class ColourTests
    {
        [Fact]
        public void ColourItemsTooltipsAndDialogStrategies()
        {
            var orange = new ColorItem(Color.FromArgb(255, 128, 0));
            Assert.Equal("ColorItem: (Color [A=255, R=255, G=128, B=0])", orange.ToString());
            Assert.True(new AutoColorItem(Color.Black).IsAutoColor);
            Assert.False(orange.IsAutoColor);
            // A null old item gives an Empty old colour.
            var changed = new InnerColorPickControlSelectedColorChangedEventArgs(null, orange);
            Assert.Equal((Color.Empty, orange.Color), (changed.OldColor, changed.NewColor));

            var rgb = ColorItemUtils.GetTooltipInfo(orange.Color, ColorTooltipFormat.RGB);
            // The RGB text lists the red, green and blue parts separated by semicolons, and the
            // info reports an interval of 500.
            Assert.Equal((KnownColorsUtil.GetColorName(orange.Color), "255; 128; 0", 500), (rgb.Title, rgb.Text, rgb.Interval));
            // The callback clears the title, so it comes back empty, while the super tip still
            // holds one item.
            var hex = ColorItemUtils.GetTooltipInfo(Color.Red, ColorTooltipFormat.Hex, e => e.TitleText = string.Empty);
            Assert.Equal(("", "#FF0000", 1), (hex.Title, hex.Text, hex.SuperTip.Items.Count));

            var colorEdit = new RepositoryItemColorEdit();
            // The int array is the custom colours handed in; with the default dialog type they are
            // not kept, as GetCustomColors comes back empty.
            using (ColorDialogController simple = new ColorEditDialogFactory(colorEdit).CreateDialogController(Color.Teal, new[] { 255 }))
            {
                Assert.IsType<SimpleColorDialogStrategy>(simple.Strategy);
                DialogResult result = DialogResult.None;
                // The test helper dismisses the dialog, so ShowForm returns Cancel and the colour
                // stays at the input Teal.
                TestSetup.DismissingDialogs(() => result = simple.ShowForm(null));
                Assert.Equal((DialogResult.Cancel, Color.Teal), (result, simple.GetColor()));
                Assert.Empty(simple.GetCustomColors());
            }
            colorEdit.ColorDialogType = ColorDialogType.Advanced;
            using (ColorDialogController standard = new ColorEditDialogFactory(colorEdit).CreateDialogController(Color.Teal, new[] { 255 }))
            {
                var strategy = Assert.IsType<StandardColorDialogStrategy>(standard.Strategy);
                // Initialize is fed the strategy's own input colour, so the result keeps Teal's
                // ARGB and the custom colour list keeps 255 at index 0.
                strategy.Initialize(strategy.InputColor);
                Assert.Equal(Color.Teal.ToArgb(), standard.GetColor().ToArgb());
                Assert.Equal(255, standard.GetCustomColors()[0]);
            }

            var pickEdit = new RepositoryItemColorPickEdit { ColorDialogType = ColorDialogType.Advanced };
            Form shown = null;
            // Records the form passed in the event, so the test can check which dialog was shown.
            pickEdit.ColorPickDialogShowing += (s, e) => shown = e.Form;
            using (ColorDialogController picker = new ColorPickEditDialogFactory(pickEdit).CreateDialogController(Color.Navy, null))
            {
                TestSetup.DismissingDialogs(() => picker.ShowForm(null));
                Assert.IsType<DevExpress.XtraEditors.ColorPick.Picker.FrmColorPicker>(shown);
                Assert.Equal(Color.Navy, picker.GetColor());
            }
        }
    }
}
