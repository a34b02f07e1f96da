/*
 * Checks how the hypertext label repository item prints. With HTML drawing on, GetBrick returns a
 * markup brick that keeps the raw tags, maps Far alignment to middle-right and wraps words. With
 * AllowHtmlDraw set to False, GetBrick returns another brick type.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using Xunit;

namespace Program.Tests.Library
{
    public class HypertextLabelTests
    {
        [Fact]
        public void PrintsMarkupUnlessHtmlDrawIsOff()
        {
            var label = new RepositoryItemHypertextLabel();
            var info = new PrintCellHelperInfo { EditValue = "<b>Total</b>", HAlignment = HorzAlignment.Far };
            var brick = Assert.IsType<MarkupTextBrick>(label.GetBrick(info));
            Assert.Equal(("<b>Total</b>", TextAlignment.MiddleRight, true), (brick.Text, brick.Style.TextAlignment, brick.Style.StringFormat.WordWrap));
            label.AllowHtmlDraw = DefaultBoolean.False;
            Assert.False(label.GetAllowHtmlDraw());
            Assert.IsNotType<MarkupTextBrick>(label.GetBrick(info));
        }
    }
}
