/*
 * Builds DevExpress editors without a form and wraps each in its accessible object. It checks the
 * Name, Role, State, DefaultAction, Value and Children those objects report. It also checks that
 * performing the default action or setting Value changes the editor behind them. The second test
 * checks that a tile control exposes only the visible tiles of visible groups, as one flat list.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Xunit;

namespace Program.Tests.Library
{
    public class AccessibilityTests
    {
        [Fact]
        public void NameRoleStateAndValueOfEditorsAndTokens()
        {
            var check = new CheckEdit();
            check.Properties.Caption = "&Save";
            var checkAcc = new CheckEditAccessible(check.Properties);
            // The mnemonic ampersand of "&Save" is expected to be dropped from Name, and a check
            // box reports no Value.
            Assert.Equal(("Save", AccessibleRole.CheckButton, "Check", null), (checkAcc.Name, checkAcc.Role, checkAcc.DefaultAction, checkAcc.Value));
            checkAcc.PerformDefaultAction();
            Assert.True(check.Checked);
            Assert.True(checkAcc.State.HasFlag(AccessibleStates.Checked));
            // The same accessible object reports the new Role, so the role follows the current
            // properties.
            check.Properties.IsRadioButton = true;
            Assert.Equal((AccessibleRole.RadioButton, "Check"), (checkAcc.Role, checkAcc.DefaultAction));

            var bar = new ProgressBarControl();
            bar.Position = 25;
            var barAcc = new ProgressBarAccessible(bar.Properties);
            Assert.Equal((AccessibleRole.ProgressBar, "25%"), (barAcc.Role, barAcc.Value));
            // Setting Value to "60%" is expected to parse the percentage back into Position 60.
            barAcc.Value = "60%";
            Assert.Equal(60, bar.Position);

            var ok = new SimpleButton { Text = "&OK" };
            var okAcc = new ButtonControlAccessible(ok);
            Assert.Equal(("OK", AccessibleRole.PushButton, "Press"), (okAcc.Name, okAcc.Role, okAcc.DefaultAction));

            var tokens = new TokenEdit();
            var istanbul = new TokenEditToken("Istanbul", 34);
            tokens.SelectedItems.Set(istanbul);
            tokens.Text = "Ank";
            var tokensAcc = new TokenEditAccessible(tokens.Properties);
            // Value is the typed text "Ank", not the token. The two children are the Istanbul
            // token and the text part.
            Assert.Equal((AccessibleRole.Text, "Ank", 2), (tokensAcc.Role, tokensAcc.Value, tokensAcc.Children.Count));
            var item = Assert.IsType<TokenEditItemAccessible>(tokensAcc.Children[0]);
            Assert.Equal(("Istanbul", AccessibleRole.ListItem, AccessibleStates.Focusable | AccessibleStates.Selectable), (item.Name, item.Role, item.State));
            Assert.Same(istanbul, item.GetOwner());
            Assert.Equal(AccessibleRole.Text, Assert.IsType<TokenEditTextAccessible>(tokensAcc.Children[1]).Role);
        }

        [Fact]
        public void TilesAreOneFlatListOfTheVisibleGroupsVisibleTiles()
        {
            var tiles = new TileControl { ItemCheckMode = ItemCheckMode.Multiple };
            var apps = new TileGroup();
            var hidden = new TileGroup { Visible = false };
            tiles.Groups.Add(apps);
            tiles.Groups.Add(hidden);
            var mail = new TileItem { Text = "Mail", Checked = true };
            apps.Items.Add(mail);
            // AccessibleName takes the place of Text as the Name, giving Headlines.
            apps.Items.Add(new TileItem { Text = "News", AccessibleName = "Headlines" });
            apps.Items.Add(new TileItem { Text = "Off", Visible = false });
            hidden.Items.Add(new TileItem { Text = "Hidden" });
            var acc = new TileControlAccessible(tiles);
            // The hidden group's tile and the invisible Off tile are both left out.
            Assert.Equal(new[] { "Mail", "Headlines" }, acc.Children.Select(c => c.Name));
            Assert.Same(mail, acc.Children[0].GetOwner());
            Assert.Equal(AccessibleRole.PushButton, acc.Children[0].Role);
            Assert.True(acc.Children[0].State.HasFlag(AccessibleStates.Checked));
            // The tile stays Checked, but the flag is reported only while ItemCheckMode allows
            // checking.
            tiles.ItemCheckMode = ItemCheckMode.None;
            Assert.False(acc.Children[0].State.HasFlag(AccessibleStates.Checked));
        }
    }
}
