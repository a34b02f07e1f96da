/*
 * Tests time-span text formatting, parsing and clamping, and the per-field limits of time-span
 * mask elements. It also checks masks read from data annotations and the conversion of edit masks
 * into export format strings. The mask elements read p's MaxValue and its current EditMask each
 * time GetMaxValue runs, so changing EditMask after the elements are built changes their results.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Data;
using DevExpress.Data.Mask;
using DevExpress.Data.Utils;
using DevExpress.XtraEditors.Export;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Xunit;

namespace Program.Tests.Library
{
    public class MaskTests
    {
        class Loan
        {
            /// <summary>
            /// Supplies the mask and culture that AnnotationAttributes picks up from the Rate
            /// property below.
            /// </summary>
            [NumericEditMask("P0", Culture = "tr-TR")]
            public decimal Rate { get; set; }
        }

        [Fact]
        public void TimeSpansFormatParseAndClampAndMasksResolve()
        {
            var p = new RepositoryItemTimeSpanEdit();
            // 5445 s is 1 h 30 min 45 s.
            Assert.Equal("01:30:45", TimeSpanParser.GetDisplayText(TimeSpan.FromSeconds(5445), "{hh}:{mm}:{ss}", p));
            // With no hours field, {m} carries the total minutes: 5430 s gives 90 min and 30 s.
            Assert.Equal("90 min 30 s", TimeSpanParser.GetDisplayText(TimeSpan.FromSeconds(5430), "{m} min {ss} s", p));
            Assert.Equal("", TimeSpanParser.GetDisplayText("not a time", "{hh}", p));
            // DateTime is measured from day 1, so 2 Jan 03:00 is 1 day and 3 hours.
            Assert.Equal(new TimeSpan(1, 3, 0, 0), TimeSpanParser.ObjectToTimeSpan(new DateTime(1, 1, 2, 3, 0, 0), p));
            Assert.Equal(TimeSpan.FromSeconds(5), TimeSpanParser.ObjectToTimeSpan(new DateTimeOffset(1, 1, 1, 0, 0, 5, TimeSpan.Zero), p));
            // Day 3 is two days after day 1.
            Assert.Equal(TimeSpan.FromDays(2), TimeSpanParser.ObjectToTimeSpan(DateOnly.FromDateTime(new DateTime(1, 1, 3)), p));
            Assert.Equal(TimeSpan.Zero, TimeSpanParser.ObjectToTimeSpan(TimeOnly.MinValue, p));
            Assert.Equal(new TimeSpan(1, 2, 3), TimeSpanParser.ObjectToTimeSpan("1:02:03", p));
            // 5 h is clamped to the maximum of 2 h. In the next call a null maximum leaves no
            // upper limit, and zero is raised to the 1 h minimum.
            Assert.Equal(TimeSpan.FromHours(2), TimeSpanParser.FitTimeSpan(TimeSpan.FromHours(5), TimeSpan.FromHours(1), TimeSpan.FromHours(2)));
            Assert.Equal(TimeSpan.FromHours(1), TimeSpanParser.FitTimeSpan(TimeSpan.Zero, TimeSpan.FromHours(1), null));

            p.MaxValue = new TimeSpan(0, 1, 2, 3, 450);
            p.Mask.EditMask = "hh:mm:ss.fff";
            var seconds = new TimeSpanMaskFormatElement_s("ss", DateTimeFormatInfo.InvariantInfo, p);
            var fraction = new TimeSpanMaskFormatElement_f("fff", DateTimeFormatInfo.InvariantInfo, p);
            // The maximum is 1:02:03.450. When hours and minutes equal the maximum's 1:02, seconds
            // are capped at 3, and otherwise at 59.
            Assert.Equal(3, seconds.GetMaxValue(new TimeSpan(1, 2, 0)));
            Assert.Equal(59, seconds.GetMaxValue(new TimeSpan(1, 1, 0)));
            // The fraction is capped at 450 only at 1:02:03 exactly, and otherwise at 999.
            Assert.Equal(450, fraction.GetMaxValue(new TimeSpan(1, 2, 3)));
            Assert.Equal(999, fraction.GetMaxValue(new TimeSpan(1, 2, 4)));
            // Initial values take each field from the given span: 7 seconds and 250 milliseconds.
            Assert.Equal((7, 250), (seconds.GetInitialValue(new TimeSpan(0, 0, 0, 7, 250)), fraction.GetInitialValue(new TimeSpan(0, 0, 0, 7, 250))));
            p.Mask.EditMask = "ss.fff";
            // With no hours or minutes in the mask, seconds carry the total of the maximum: 3600 +
            // 120 + 3 = 3723.
            Assert.Equal(3723, seconds.GetMaxValue(new TimeSpan(1, 2, 0)));

            var annotated = new RepositoryItemTextEdit { AnnotationAttributes = new AnnotationAttributes(TypeDescriptor.GetProperties(typeof(Loan))["Rate"]) };
            Assert.Equal("P0", annotated.MaskSettings.EditMask);
            Assert.Equal(typeof(NumericMaskManager), annotated.MaskSettings.GetMaskManagerType());
            Assert.Equal("tr-TR", annotated.MaskSettings.GetCultureInfo().Name);
            // The percent mask P0 exports as a grouped integer followed by an escaped percent
            // sign.
            Assert.Equal("#,##\\%", MaskExpressionExportConverter.Convert(annotated));

            var legacy = new RepositoryItemTextEdit();
            legacy.Mask.MaskType = MaskType.Numeric;
            legacy.Mask.EditMask = "P3";
            // P3 adds three fixed decimals.
            Assert.Equal("#,##.000\\%", MaskExpressionExportConverter.Convert(legacy));
            legacy.Mask.EditMask = "n2";
            // A mask with no percent conversion, such as n2, passes through unchanged. The date
            // mask "R" gives an empty string.
            Assert.Equal("n2", MaskExpressionExportConverter.Convert(legacy));
            legacy.Mask.MaskType = MaskType.DateTime;
            legacy.Mask.EditMask = "R";
            Assert.Equal("", MaskExpressionExportConverter.Convert(legacy));
        }
    }
}
