/*
 * Checks that BonusSkins.Register makes every SkinStyle held in a public static field resolvable
 * by name through the default skin manager, Caramel included. The first lookup shows that an
 * unknown name gives null instead of throwing.
 */
using System.Linq;
using System.Reflection;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using Xunit;

namespace Program.Tests
{
    public class SkinsTests
    {
        [Fact]
        public void RegisterRegistersEverySkinAndCaramelIsFound()
        {
            Assert.Null(SkinManager.Default.GetSkin("No Such Skin"));
            BonusSkins.Register();
            var styles = typeof(SkinStyle).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (SkinStyle)f.GetValue(null)).ToList();
            Assert.Equal(34, styles.Count);
            Assert.All(styles, s => Assert.Equal(s.Name, SkinManager.Default.GetSkin(s.Name).SkinName));
            Assert.NotNull(SkinManager.Default.GetSkin("Caramel"));
        }
    }
}
