/*
 * Checks how token edit values map to and from token selections, whether the value is a
 * comma-separated string, a list or a flags enum. It also covers single and multiple check modes,
 * and a TokenEdit keeping EditValue and SelectedItems in step, including writing into a bound
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Xunit;

namespace Program.Tests.Library
{
    public class TokenTests
    {
        [Flags]
        public enum Days { None = 0, Mon = 1, Tue = 2, Wed = 4, MonTue = 3 }

        [Fact]
        public void TokensMapToStringsListsAndFlagsAndBack()
        {
            var p = new RepositoryItemTokenEdit();
            p.Tokens.AddToken("one", 1);
            p.Tokens.AddToken("two", 2);
            // A bare value becomes a token whose Description is the value's text.
            p.Tokens.AddRange(new object[] { 3 });
            Assert.Equal("3", p.Tokens[2].Description);

            var text = new TokenEditStringEditValueMapper();
            // Text is parsed into values in the given order; the edit value writes values back,
            // and the display uses descriptions. A value with no token, such as 4, throws.
            TokenEditSelectedItemCollection selected = text.GetTokens(p, "3, 1");
            Assert.Equal(new[] { "3", "one" }, selected.Select(t => t.Description));
            Assert.Equal("3, 1", text.UpdateEditValue(p, selected, null));
            Assert.Equal("3, one", p.StringFormatter.GetDisplayString(selected));
            Assert.Throws<InvalidOperationException>(() => text.GetTokens(p, "1, 4"));

            var list = new TokenEditListEditValueMapper();
            // Order is kept, and when the old value is an int array the result is an int array of
            // the selected values.
            selected = list.GetTokens(p, new List<object> { 2, 1 });
            Assert.Equal(new object[] { 2, 1 }, (IEnumerable<object>)list.UpdateEditValue(p, selected, null));
            Assert.Equal(new[] { 2, 1 }, (int[])list.UpdateEditValue(p, selected, new[] { 7, 8 }));

            var flags = new RepositoryItemTokenEdit { EditValueType = TokenEditValueType.Enum };
            flags.Tokens.AddEnum<Days>();
            Assert.Equal(new[] { "Mon", "Tue", "Wed" }, flags.Tokens.Cast<TokenEditToken>().Select(t => t.Description));
            var byEnum = new TokenEditEnumEditValueMapper();
            selected = byEnum.GetTokens(flags, Days.Wed | Days.Mon);
            Assert.Equal(new[] { "Mon", "Wed" }, selected.Select(t => t.Value.ToString()));
            // Selected flags are ORed together; an empty selection gives None whatever the
            // previous value, and adding the same enum twice throws.
            Assert.Equal(Days.Mon | Days.Wed, byEnum.UpdateEditValue(flags, selected, Days.None));
            Assert.Equal(Days.None, byEnum.UpdateEditValue(flags, TokenEditSelectedItemCollection.ReturnEmpty(flags), Days.Tue));
            Assert.Throws<InvalidOperationException>(() => flags.Tokens.AddEnum(typeof(Days), true));

            var checkedTokens = new TokenEditCheckedItemCollection(p);
            // In the default mode a new check replaces the old one; in Multiple mode SetInternal
            // toggles, so re-setting "two" unchecks it.
            checkedTokens.SetInternal(p.Tokens[0]);
            checkedTokens.SetInternal(p.Tokens[1]);
            Assert.Equal(new[] { "two" }, checkedTokens.Select(t => t.Description));
            p.CheckMode = TokenEditCheckMode.Multiple;
            checkedTokens.SetInternal(p.Tokens[2]);
            checkedTokens.SetInternal(p.Tokens[1]);
            Assert.Equal(new[] { "3" }, checkedTokens.Select(t => t.Description));

            var edit = new TokenEdit();
            edit.Properties.Tokens.AddRange(new object[] { 35, 6 });
            // Removing the first selected token rewrites the string value to "6". After switching
            // to List, Set is expected to append to the same bound list.
            edit.EditValue = "35, 6";
            Assert.Equal(new object[] { 35, 6 }, edit.SelectedItems.Select(t => t.Value));
            edit.SelectedItems.Remove(edit.SelectedItems[0]);
            Assert.Equal("6", edit.EditValue);
            var bound = new BindingList<object> { 6 };
            edit.Properties.EditValueType = TokenEditValueType.List;
            edit.EditValue = bound;
            edit.SelectedItems.Set(edit.Properties.Tokens[0]);
            Assert.Equal(new object[] { 6, 35 }, bound);
        }
    }
}
