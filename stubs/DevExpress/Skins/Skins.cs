// Stand-in for the editor suite's skin layer: the skin styles, the skin creators and the skin
// manager that keeps each registered skin by its name. No skin data exists here, so a creator only
// records where its data would be read from and nothing is read from resources.
using System.Collections.Generic;
using System.Reflection;
using DevExpress.LookAndFeel;

namespace DevExpress.LookAndFeel {
    public class SkinStyle {
        public SkinStyle(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() { return Name; }
        public static readonly SkinStyle Coffee = new SkinStyle("Coffee"), LiquidSky = new SkinStyle("Liquid Sky"),
            LondonLiquidSky = new SkinStyle("London Liquid Sky"), GlassOceans = new SkinStyle("Glass Oceans"),
            Stardust = new SkinStyle("Stardust"), Xmas2008Blue = new SkinStyle("Xmas 2008 Blue"), Valentine = new SkinStyle("Valentine"),
            McSkin = new SkinStyle("McSkin"), Summer2008 = new SkinStyle("Summer 2008"), Pumpkin = new SkinStyle("Pumpkin"),
            DarkSide = new SkinStyle("Dark Side"), Springtime = new SkinStyle("Springtime"), Foggy = new SkinStyle("Foggy"),
            HighContrastClassic = new SkinStyle("High Contrast Classic"), Seven = new SkinStyle("Seven"), Sharp = new SkinStyle("Sharp"),
            SharpPlus = new SkinStyle("Sharp Plus"), TheAsphaltWorld = new SkinStyle("The Asphalt World"), Whiteprint = new SkinStyle("Whiteprint"),
            Caramel = new SkinStyle("Caramel"), MoneyTwins = new SkinStyle("Money Twins"), Lilian = new SkinStyle("Lilian"),
            iMaginary = new SkinStyle("iMaginary"), Black = new SkinStyle("Black"), Office2007Blue = new SkinStyle("Office 2007 Blue"),
            Office2007Black = new SkinStyle("Office 2007 Black"), Office2007Silver = new SkinStyle("Office 2007 Silver"),
            Office2007Green = new SkinStyle("Office 2007 Green"), Office2007Pink = new SkinStyle("Office 2007 Pink"), Blue = new SkinStyle("Blue"),
            Darkroom = new SkinStyle("Darkroom"), Blueprint = new SkinStyle("Blueprint"), MetropolisDark = new SkinStyle("Metropolis Dark"),
            Metropolis = new SkinStyle("Metropolis");
    }
}

namespace DevExpress.Skins {
    public abstract class SkinCreator {
        protected SkinCreator(string skinName) { SkinName = skinName; }
        public string SkinName { get; }
    }

    public partial class SkinManager {
        readonly Dictionary<string, SkinCreator> skins = new Dictionary<string, SkinCreator>();
        public static SkinManager Default { get; } = new SkinManager();
        public void RegisterBonusSkin(SkinCreator creator) { skins[creator.SkinName] = creator; }
        /// <summary>The registered skin of that name, or null when none is registered.</summary>
        public SkinCreator GetSkin(string skinName) {
            // Gives back the registered creator itself, whereas the suite's skin manager hands out
            // a Skin built from the skin's data, which this stub never loads.
            return skinName != null && skins.TryGetValue(skinName, out SkinCreator creator) ? creator : null;
        }
    }
}

namespace DevExpress.Skins.Info {
    public class SkinBlobXmlCreator : SkinCreator {
        public SkinBlobXmlCreator(SkinStyle style, string resourcePrefix, Assembly assembly) : base(style.Name) {
            ResourcePrefix = resourcePrefix;
            Assembly = assembly;
        }
        public string ResourcePrefix { get; }
        public Assembly Assembly { get; }
    }
}
