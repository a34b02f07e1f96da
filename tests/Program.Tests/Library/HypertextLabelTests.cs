using System.Diagnostics;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using Xunit;

namespace Program.Tests.Library
{
    public class HypertextLabelTests
    {
        [Fact]
        public void SettingsAssignAndPrinting()
        {
            var label = new RepositoryItemHypertextLabel();
            Assert.Equal((true, ProcessWindowStyle.Normal, TextEditStyles.DisableTextEditor, "HypertextLabel"),
                (label.SingleClick, label.BrowserWindowStyle, label.TextEditStyle, label.EditorTypeName));
            Assert.True(label.GetAllowHtmlDraw());
            label.SingleClick = false;
            label.BrowserWindowStyle = ProcessWindowStyle.Maximized;
            string opened = null;
            label.OpenHyperlink += (s, e) => opened = e.Link;

            var copy = new RepositoryItemHypertextLabel();
            copy.Assign(label);
            Assert.Equal((false, ProcessWindowStyle.Maximized), (copy.SingleClick, copy.BrowserWindowStyle));
            copy.RaiseOpenHyperlink(new OpenHyperlinkEventArgs("https://example.org"));
            Assert.Equal("https://example.org", opened);

            var info = new PrintCellHelperInfo { EditValue = "<b>Total</b>", HAlignment = HorzAlignment.Far };
            var brick = Assert.IsType<MarkupTextBrick>(label.GetBrick(info));
            Assert.Equal(("<b>Total</b>", TextAlignment.MiddleRight, true), (brick.Text, brick.Style.TextAlignment, brick.Style.StringFormat.WordWrap));
            label.AllowHtmlDraw = DefaultBoolean.False;
            Assert.False(label.GetAllowHtmlDraw());
            Assert.IsNotType<MarkupTextBrick>(label.GetBrick(info));
        }
    }
}
