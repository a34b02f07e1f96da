/*
 * Covers the list data plumbing behind list controls: binding, sorting and lookup in
 * ListDataAdapter, and search criteria built from a list box's display member. It then takes the
 * drag-drop behaviour source for list boxes from registration through a move drop to suppression.
 * That last part depends on order: after Register, CreateSource returns a source, and after
 * Suppress it returns null for that control type.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ListControls;
using Xunit;

namespace Program.Tests.Library
{
    public class ListDataTests
    {
        public class Person
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void AdapterRowsSortSearchAndDragDrop()
        {
            var people = new List<Person> { new Person { Id = 1, Name = "Zeynep" }, new Person { Id = 2, Name = "Ali" }, new Person { Id = 3, Name = "Mehmet" } };
            var adapter = new ListDataAdapter();
            int changes = 0;
            adapter.DataSourceChanged += (s, e) => changes++;
            adapter.SetDataSource(people, "Name", "Id");
            // Binding the same list and members again raises no second DataSourceChanged, so
            // changes stays 1.
            adapter.SetDataSource(people, "Name", "Id");
            Assert.Equal((1, 3, "Zeynep"), (changes, adapter.ItemCount, adapter.GetValueAtIndex("Name", 0)));
            // The string "2" matches the int Id 2 at row 1.
            Assert.Equal(1, adapter.FindValueIndex("Id", "2"));
            adapter.Sorted = true;
            Assert.Equal(new object[] { "Ali", "Mehmet", "Zeynep" }, Enumerable.Range(0, 3).Select(i => adapter.GetValueAtIndex("Name", i)));
            // Once the rows are sorted by Name, Id 1 (Zeynep) sits at index 2, so indexes follow
            // the sorted order.
            Assert.Equal(2, adapter.FindValueIndex("Id", 1));
            // An index past the end returns null rather than throwing.
            Assert.Null(adapter.GetDataSourceRowAtIndex(5));
            Assert.False(adapter.IsSimpleListAdapter);
            // A plain string list with empty members makes a simple list adapter. Its values are
            // read under the name "Column", and sorting still applies, so "a" comes first.
            adapter.SetDataSource(new List<string> { "b", "a" }, "", "");
            Assert.True(adapter.IsSimpleListAdapter);
            Assert.Equal("a", adapter.GetValueAtIndex("Column", 0));

            var listBox = new BaseListBoxControl { DataSource = people, DisplayMember = "Name" };
            var criteria = new ListBoxCriteriaProvider(listBox).GetActiveCriteriaOperator(new SearchControlQueryParamsEventArgs { SearchText = "al me" });
            // The search text is split on spaces. Each word becomes a Contains on the display
            // member, and the terms are joined with And.
            Assert.Equal("Contains([Name], 'al') And Contains([Name], 'me')", criteria.ToString());

            DragDropBehaviorSourceForListBox.Register();
            var words = new BaseListBoxControl { Size = new Size(100, 100) };
            words.ItemsCore.AddRange(new object[] { "one", "two", "three" });
            var source = Assert.IsType<DragDropBehaviorSourceForListBox>(BehaviorManager.CreateSource(typeof(DragDropBehavior), words));
            Assert.True(words.DragDropBehaviorAttached);
            // The drop point (5, 2) is near the top of the first row, so "three" is moved to index
            // 0 and ends up as the only selected item.
            source.DragDrop(new DragDropEventArgs { Source = words, Data = new List<object> { "three" }, Action = DragDropActions.Move, InsertType = InsertType.Between, Location = words.PointToScreen(new Point(5, 2)) });
            Assert.Equal(new object[] { "three", "one", "two" }, words.ItemsCore.Cast<object>());
            Assert.Equal(new[] { 0 }, words.SelectedIndices);
            source.Dispose();
            // Disposing the source detaches the behaviour from the list box.
            Assert.False(words.DragDropBehaviorAttached);
            DragDropBehaviorSourceForListBox.Suppress(typeof(BaseListBoxControl));
            Assert.Null(BehaviorManager.CreateSource(typeof(DragDropBehavior), words));
        }
    }
}
