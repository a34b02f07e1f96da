using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using Xunit;

namespace Program.Tests.Library
{
    public class ProgressBarTests
    {
        [Fact]
        public void PositionWithinTheRange()
        {
#pragma warning disable CS0618
            using (var bar = new ProgressBar())
#pragma warning restore CS0618
            {
                bar.Properties.Maximum = 200;
                bar.Position = 50;
                Assert.Equal(0.25f, ((ProgressBarBaseViewInfo)bar.ViewInfo).ProgressInfo.Percent);
                bar.EditValue = 500;
                Assert.Equal(200, bar.Position);
                Assert.Equal(1f, ((ProgressBarBaseViewInfo)bar.ViewInfo).ProgressInfo.Percent);
                Assert.False(bar.TabStop);
                Assert.Equal(new Size(100, 18), bar.Size);
                bar.BackColor = Color.Azure;
                Assert.Equal(Color.Azure, bar.BackColor);
            }
        }
    }
}
