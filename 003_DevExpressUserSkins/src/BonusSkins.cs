/*
 * Registers a fixed set of thirty-four skins with the library's shared skin registry in a single
 * call. For each skin, the one static method builds a SkinBlobXmlCreator from a SkinStyle member,
 * the "SkinData." resource prefix and the assembly that holds this class. It then passes that
 * creator to SkinManager.Default.RegisterBonusSkin. Every skin goes through the same two steps,
 * and the method keeps no reference to any creator once it has been handed over.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace DevExpress.UserSkins {
    /// <summary>
    /// Holds no fields or instance members, so all of its work is the static Register method and no
    /// instance ever needs to be created.
    /// </summary>
    public class BonusSkins {
        /// <summary>
        /// Each call builds thirty-four new creators and registers every one of them again. Nothing
        /// here records an earlier call, so whether a repeat call adds duplicates or replaces
        /// entries is decided by SkinManager.Default, not by this code.
        /// </summary>
        public static void Register() {
            // The second argument is a resource-name prefix and the third is the assembly to look
            // in. typeof(BonusSkins).Assembly is the assembly this class was compiled into, so the
            // skin data is expected among that assembly's resources whose names start with
            // "SkinData.". Every later creator uses these same two arguments, and only the
            // SkinStyle member changes.
            SkinCreator coffeeSkinCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Coffee, "SkinData.", typeof(BonusSkins).Assembly);
            // Registering on SkinManager.Default, rather than on a manager created here, puts the
            // Coffee skin into the library's default manager for other code to find by its
            // SkinStyle name.
            SkinManager.Default.RegisterBonusSkin(coffeeSkinCreator);

            // To add another skin, repeat this two-line pattern with a new SkinStyle member and a
            // new local variable. Keep the prefix and assembly unchanged, because every skin's
            // data is read from the same resource location.
            SkinCreator liquidSkyCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.LiquidSky, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(liquidSkyCreator);

            SkinCreator londonLiquidSkyCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.LondonLiquidSky, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(londonLiquidSkyCreator);

            SkinCreator glassOceansCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.GlassOceans, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(glassOceansCreator);

            SkinCreator stardustCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Stardust, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(stardustCreator);

            SkinCreator xmas2008BlueCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Xmas2008Blue, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(xmas2008BlueCreator);

            SkinCreator valentineCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Valentine, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(valentineCreator);

            SkinCreator mcSkinCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.McSkin, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(mcSkinCreator);

            SkinCreator summer2008Creator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Summer2008, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(summer2008Creator);

            SkinCreator pumpkinCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Pumpkin, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(pumpkinCreator);

            SkinCreator darkSideCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.DarkSide, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(darkSideCreator);

            SkinCreator springtimeCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Springtime, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(springtimeCreator);

            SkinCreator foggyCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Foggy, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(foggyCreator);

            SkinCreator highContrastClassicCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.HighContrastClassic, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(highContrastClassicCreator);

            // Seven, Sharp and SharpPlus each get a separate creator. Each creator is tied to
            // exactly one skin through its first constructor argument, so one instance cannot
            // serve several styles.
            SkinCreator sevenCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Seven, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(sevenCreator);

            SkinCreator sharpCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Sharp, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(sharpCreator);

            SkinCreator sharpPlusCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.SharpPlus, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(sharpPlusCreator);

            SkinCreator theAsphaltWorldCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.TheAsphaltWorld, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(theAsphaltWorldCreator);

            SkinCreator whiteprintCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Whiteprint, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(whiteprintCreator);

            SkinCreator caramelCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Caramel, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(caramelCreator);

            SkinCreator moneyTwinsCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.MoneyTwins, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(moneyTwinsCreator);

            SkinCreator lilianCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Lilian, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(lilianCreator);

            SkinCreator iMaginaryCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.iMaginary, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(iMaginaryCreator);

            SkinCreator blackCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Black, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(blackCreator);

            // The five Office2007 entries differ only in their SkinStyle member. Each still gets
            // its own creator instance, for the same reason as above.
            SkinCreator office2007BlueCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Office2007Blue, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(office2007BlueCreator);

            SkinCreator office2007BlackCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Office2007Black, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(office2007BlackCreator);

            SkinCreator office2007SilverCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Office2007Silver, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(office2007SilverCreator);

            SkinCreator office2007GreenCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Office2007Green, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(office2007GreenCreator);

            SkinCreator office2007PinkCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Office2007Pink, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(office2007PinkCreator);

            SkinCreator blueCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Blue, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(blueCreator);

            SkinCreator darkroomCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Darkroom, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(darkroomCreator);

            SkinCreator blueprintCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Blueprint, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(blueprintCreator);

            SkinCreator metropolisDarkCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.MetropolisDark, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(metropolisDarkCreator);

            // Metropolis is the last of the thirty-four registrations. Nothing follows it, so a
            // style that is not listed in this method is never registered by it.
            SkinCreator metropolisCreator = new DevExpress.Skins.Info.SkinBlobXmlCreator(SkinStyle.Metropolis, "SkinData.", typeof(BonusSkins).Assembly);
            SkinManager.Default.RegisterBonusSkin(metropolisCreator);
        }
    }
}
