// The editor library's example: tokens from a string, a TimeSpan mask, a colour's name, a
// track-bar conversion, the items of a step progress bar, the filter columns of a table, the
// Excel-style filter data of one column and a tile group (Tiles.cs), each computed by the library.
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Export;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

static class Program
{
    static void Main()
    {
        // Tokens: the cities picked in a token editor whose edit value is "34, 6".
        var cities = new RepositoryItemTokenEdit();
        cities.Tokens.AddToken("İstanbul", 34);
        cities.Tokens.AddToken("Ankara", 6);
        cities.Tokens.AddToken("İzmir", 35);
        TokenEditSelectedItemCollection picked = new TokenEditStringEditValueMapper().GetTokens(cities, "34, 6");
        Console.WriteLine("Tokens of \"34, 6\": " + cities.StringFormatter.GetDisplayString(picked));
        picked = new TokenEditListEditValueMapper().GetTokens(cities, new object[] { 35, 34 });
        Console.WriteLine("Edit value of [35, 34]: \"" + new TokenEditStringEditValueMapper().UpdateEditValue(cities, picked, null) + "\"");

        // A TimeSpan mask "hh:mm:ss" limited to 01:30:15: the range of its seconds field.
        var duration = new RepositoryItemTimeSpanEdit { MaxValue = new TimeSpan(1, 30, 15) };
        duration.Mask.MaskType = MaskType.TimeSpan;
        duration.Mask.EditMask = "hh:mm:ss";
        var seconds = new TimeSpanMaskFormatElement_s("ss", DateTimeFormatInfo.InvariantInfo, duration);
        Console.WriteLine("Seconds at 01:30: up to " + seconds.GetMaxValue(new TimeSpan(1, 30, 0)) + ", at 01:29: up to " + seconds.GetMaxValue(new TimeSpan(1, 29, 0)));
        Console.WriteLine("Export format of the mask: \"" + MaskExpressionExportConverter.Convert(duration) + "\"");

        // A colour's name and its tooltip.
        Color color = Color.FromArgb(250, 10, 10);
        var tip = ColorItemUtils.GetTooltipInfo(color, ColorTooltipFormat.Hex);
        Console.WriteLine("Colour 250,10,10: " + KnownColorsUtil.GetColorName(color) + " (tooltip \"" + tip.Title + "\", \"" + tip.Text + "\")");

        // A track bar in steps of 0.5 from 1: position 3 and back.
        var converter = new TrackBarValueConverter(new RepositoryItemTrackBar());
        object value = converter.ConvertValueToEditValue(3, 0.5m, 1m);
        Console.WriteLine("Track bar position 3 = " + value + ", value 4.5 = position " + converter.ConvertEditValueToValue(4.5m, 0.5m, 1m));

        // A step progress bar: the second step done, the third 40% on its way.
        var steps = new StepProgressBar();
        foreach (string caption in new[] { "Application", "Approval", "Payment" }) steps.Items.Add(caption);
        steps.Items[1].State = StepProgressBarItemState.Active;
        steps.Items[2].Progress = 40;
        foreach (StepProgressBarItem item in steps.Items)
            Console.WriteLine("Step " + item.ContentBlock2.Caption + ": " + item.State + ", " + item.Progress + "%");

        // Filter columns of a small loans table: each column's type and the editor its filter uses.
        var loans = new DataTable("Loans");
        loans.Columns.Add("Name", typeof(string));
        loans.Columns.Add("Amount", typeof(decimal));
        loans.Columns.Add("Paid", typeof(bool));
        loans.Columns.Add("Due", typeof(DateTime));
        loans.Rows.Add("Ali", 750m, false, new DateTime(2024, 3, 1));
        loans.Rows.Add("Ayşe", 1500m, true, new DateTime(2024, 1, 15));
        loans.Rows.Add("Veli", 250m, false, new DateTime(2024, 5, 20));
        loans.Rows.Add("Can", 750m, false, new DateTime(2024, 4, 10));
        foreach (FilterColumn column in new DataColumnInfoFilterColumnCollection(loans, null))
            Console.WriteLine("Filter column " + column.FieldName + " (" + column.ColumnType.Name + "): " + column.ColumnEditor.GetType().Name);

        // Excel filter data of the Amount column: its distinct values with texts, one text changed,
        // a row for the blanks and a custom filter.
        object[] amounts = loans.Rows.Cast<DataRow>().Select(r => r["Amount"]).Distinct().OrderBy(a => a).ToArray();
        var data = new AmountFilterData(amounts, amounts.Select(a => ((decimal)a).ToString("n2", CultureInfo.InvariantCulture)).ToArray());
        data.ChangeText(1500m, "1,500.00 (largest)");
        data.AddData(null, "(Blanks)");
        ExcelFilterItem over = data.AddFilter("Over 1,000", "[Amount] > 1000");
        Console.WriteLine("Excel filter values of Amount: " + string.Join(" | ", data.GetDisplayTexts()));
        Console.WriteLine("Excel custom filter \"" + over.Text + "\": " + over.Criteria);

        // A tile group with its items, one of which shows its frames in turn.
        LibraryExample.Tiles.Print();
    }

    /// <summary>The filtering data of one column: its values and their display texts.</summary>
    sealed class AmountFilterData : ExcelFilteringDataEventArgs
    {
        public AmountFilterData(object[] values, string[] texts) : base(values, texts) { }
    }
}
