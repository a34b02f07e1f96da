/*
 * Tests lookup editor logic reached through its repository item, using a minimal LookUpEditBase
 * subclass: auto-search versus auto-suggest, conversion of text to values, value-type
 * compatibility, cascading between two editors, and column header layout. The subclass creates a
 * RepositoryItemLookUpEdit and sets itself as that item's owner edit.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using Xunit;

namespace Program.Tests.Library
{
    public class LookUpEditBaseTests
    {
        class LookUp : LookUpEditBase
        {
            protected override void CreateRepositoryItem() { fProperties = new RepositoryItemLookUpEdit(); fProperties.SetOwnerEdit(this); }
            /// <summary>
            /// Fixed answers keep the new-value check and the row lookup out of the test.
            /// </summary>
            protected override bool CheckInputNewValue(bool partial) => false;
            public override object GetSelectedDataRow() => null;
        }

        [Fact]
        public void ValueAndDisplayTextThroughTheRepositoryItem()
        {
            var edit = new LookUp();
            edit.Properties.SearchMode = SearchMode.AutoSearch;
            string searched = null;
            edit.Properties.AutoSearch += (s, e) => searched = e.Text;
            // In AutoSearch mode, auto-suggest is refused. Auto-search raises AutoSearch with the
            // text and places it in Text.
            Assert.False(edit.StartAutoSuggest("Al"));
            Assert.True(edit.StartAutoSearch("Ali"));
            Assert.Equal(("Ali", "Ali", "Ali"), (searched, edit.AutoSearchText, edit.Text));
            Assert.True(edit.ResetAutoSearch());
            Assert.Equal("", edit.AutoSearchText);

            edit.Properties.AcceptEditorTextAsNewValue = true;
            // With AcceptEditorTextAsNewValue set, typed text becomes the edit value, and empty
            // text gives null.
            Assert.Equal(("Veli", (object)null), (edit.GetEditValueFromTextCommand("Veli"), edit.GetEditValueFromTextCommand("")));
            // An enum value type with an int edit value is accepted. A string with an int is not.
            Assert.True(LookUpEditBase.EnsureLookupEditValueType(typeof(DayOfWeek), typeof(int)));
            Assert.False(LookUpEditBase.EnsureLookupEditValueType(typeof(string), typeof(int)));

            var city = new LookUp();
            city.Properties.DataSource = edit.Properties.DataSource = new[] { "x" };
            edit.Properties.CascadingMember = "City";
            edit.CascadingOwner = city;
            city.EditValue = 34;
            // Setting the owner's value to 34 copies it into CascadingValue as the string "34".
            Assert.Equal("34", edit.Properties.CascadingValue);
            // Making edit the owner of its own owner would form a cycle, and the assignment is
            // expected to leave city's owner null.
            city.CascadingOwner = edit;
            Assert.Null(city.CascadingOwner);

            var amount = new LookUpColumnInfo("Amount") { FormatType = FormatType.Numeric };
            var header = new LookUpColumnHeaderObjectInfoArgs(amount) { Bounds = new Rectangle(0, 0, 120, 20) };
            // A numeric column's header aligns Far.
            Assert.Equal(StringAlignment.Far, header.Alignment);
            // The header's right edge is at 120, so the line is drawn at x 119, one pixel wide,
            // over the given rectangle's y 30 and height 100.
            Assert.Equal(new Rectangle(119, 30, 1, 100), new LookUpCustomDrawLineArgs(null, header, new Rectangle(0, 30, 300, 100)).Bounds);
        }
    }
}
