/*
 * Builds, once per process, the single World that the rest of the program reads through
 * currentWorld, using two saved settings: a server type number and a world number held as a
 * string. The static constructor branches on the server type and calls one per-server Init method.
 * That method fills the world name, server link, speed factor and three optional-unit flags
 * through ref parameters, or leaves the constructor's defaults alone when no branch matches the
 * world string. The constructor then creates the World, gives it the link, and adds one Unit per
 * unit type. Each unit's travel span is a fixed base span divided by the speed factor in
 * multiplyTimespan, and init is called last. All of this runs before any static member of Worlds
 * is first used, and only that one time, so this class does not see later changes to the settings.
 */
using System;
using System.Collections;

namespace WindowsApplication4
{
    /// <summary>
    /// Holds only static members. The static constructor below does all the setup the first time
    /// the class is touched, so no instance is ever needed.
    /// </summary>
    public class Worlds
    {
        #region variables

        public static ArrayList worlds;
        public static string selectedWorld = "World 3";

        /// <summary>
        /// The world the static constructor builds and fills. This class assigns it once, after the
        /// per-server lookup and before units are added, and creates no other World.
        /// </summary>
        public static World currentWorld;

        /// <summary>
        /// Base travel spans at a speed factor of 1, one per unit type, each under an hour. Only
        /// the static constructor reads them, passing each to multiplyTimespan with the chosen
        /// factor. At factor 1.5 this 18-minute span becomes 1080 / 1.5 = 720 s, which is 12
        /// minutes.
        /// </summary>
        private static TimeSpan tsSpear = new TimeSpan(0, 18, 0);
        /// <summary>
        /// Sword has the longest foot-unit base, 1320 s. At factor 1.2 it becomes 1320 / 1.2 = 1100
        /// s, which multiplyTimespan splits into 18 minutes 20 seconds.
        /// </summary>
        private static TimeSpan tsSword = new TimeSpan(0, 22, 0);
        /// <summary>
        /// Same 1080 s base as Spear and Archer, so these three always get equal spans for a given
        /// factor. At factor 2 each comes out as 540 s, which is 9 minutes.
        /// </summary>
        private static TimeSpan tsAxe = new TimeSpan(0, 18, 0);
        /// <summary>
        /// Read only when the has_archer flag ends up true, because the Archer unit is added
        /// conditionally.
        /// </summary>
        private static TimeSpan tsArcher = new TimeSpan(0, 18, 0);
        /// <summary>
        /// Scout has the shortest base, 540 s. At factor 2 it becomes 270 s, which is 4 minutes 30
        /// seconds. At factor 0.75 it becomes 720 s, which is 12 minutes.
        /// </summary>
        private static TimeSpan tsScout = new TimeSpan(0, 9, 0);
        /// <summary>
        /// Light cavalry base of 600 s. At factor 1.5 this becomes 400 s, which is 6 minutes 40
        /// seconds.
        /// </summary>
        private static TimeSpan tsLightCavalry = new TimeSpan(0, 10, 0);
        /// <summary>
        /// Same 600 s base as light cavalry, but used only when has_mountedArcher is true.
        /// </summary>
        private static TimeSpan tsMountedArcher = new TimeSpan(0, 10, 0);
        /// <summary>
        /// Heavy cavalry base of 660 s. At factor 1.2 it becomes 550 s, which is 9 minutes 10
        /// seconds.
        /// </summary>
        private static TimeSpan tsHeavyCavalry = new TimeSpan(0, 11, 0);
        /// <summary>
        /// Ram base of 1800 s. At factor 0.75 it becomes 2400 s, which is 40 minutes, so the hours
        /// part stays 0.
        /// </summary>
        private static TimeSpan tsRAM = new TimeSpan(0, 30, 0);
        /// <summary>
        /// Same 1800 s base as the ram. At factor 1.5 both become 1200 s, which is 20 minutes.
        /// </summary>
        private static TimeSpan tsCatapult = new TimeSpan(0, 30, 0);
        /// <summary>
        /// Turned into a Unit only when has_paladin is true. Its 600 s base matches the light
        /// cavalry.
        /// </summary>
        private static TimeSpan tsPaladin = new TimeSpan(0, 10, 0);
        /// <summary>
        /// The longest base, 2100 s. At the smallest factor set anywhere here, 0.75, it becomes
        /// 2800 s, which is 46 minutes 40 seconds. That is still under an hour, so the hours part
        /// of every computed span in this class is zero.
        /// </summary>
        private static TimeSpan tsNobleman = new TimeSpan(0, 35, 0);

        #endregion variables

        #region Constructor

        /// <summary>
        /// set world vars based on the world and server type in the settings
        /// </summary>
        static Worlds()
        {

            // The factor that every base span is divided by. A value of 1 leaves the base spans as
            // they are, and the float literal widens to exactly 1.0. It keeps this value whenever
            // the server type or the world string matches no branch.
            double myUnitSpeed = 1f;
            // Fallback link passed to setServerLink when no Init branch overwrites it. That
            // happens for an unknown server type or for a world number that the chosen Init method
            // does not list.
            string serverLink = "http://en1.tribalwars.net/map/";
            // The world number as a string. The Init methods compare it with string equality, so
            // "1" matches, but " 1", "01" or null match nothing and leave every default in place.
            string settingsWorld = Properties.Settings.Default.world;
            // Stored as an int and compared against the enum members cast to int in the switch. It
            // is also passed unchanged to the World constructor, even when it matched no case.
            int serverType = Properties.Settings.Default.Servertype;

            // Name used when no branch assigns one. The Init branches themselves set names made of
            // World followed by the number.
            string worldName = "Word1";
            // The three optional-unit flags start false, so a world gains archers, mounted archers
            // or a paladin only if its branch sets that flag. The flags are independent: some
            // branches set one or two of them and leave the others false.
            bool has_archer = false;
            bool has_mountedArcher = false;
            bool has_paladin = false;

            // For a recognised server type exactly one Init method runs. Each one gets the same
            // locals by ref and writes its results straight into them, so nothing is returned and
            // the code after the switch simply reads the locals.
            switch (serverType)
            {
                case (int)World.CONSTS.ServerTypes.TribalWarsNet:
                    // settingsWorld goes in by value and the other six locals by ref. The callee
                    // may assign any subset of them and returns as soon as its branch matches, so
                    // unassigned locals keep the values set above.
                    InitTWorld(ref myUnitSpeed, ref serverLink, settingsWorld, ref worldName,
                        ref has_archer, ref has_mountedArcher, ref has_paladin);
                    break;
                case (int)World.CONSTS.ServerTypes.PlemionaPl:
                    InitPWorld(ref myUnitSpeed, ref serverLink, settingsWorld, ref worldName,
                        ref has_archer, ref has_mountedArcher, ref has_paladin);
                    break;
                case (int)World.CONSTS.ServerTypes.TribalWarsNl:
                    InitT_nlWorld(ref myUnitSpeed, ref serverLink, settingsWorld, ref worldName,
                        ref has_archer, ref has_mountedArcher, ref has_paladin);
                    break;
                case (int)World.CONSTS.ServerTypes.DieStaemmeDe:
                    InitStaemme_DeWorld(ref myUnitSpeed, ref serverLink, settingsWorld, ref worldName,
                        ref has_archer, ref has_mountedArcher, ref has_paladin);
                    break;
                case (int)World.CONSTS.ServerTypes.StaemmeCh:
                    InitStaemme_ChWorld(ref myUnitSpeed, ref serverLink, settingsWorld, ref worldName,
                        ref has_archer, ref has_mountedArcher, ref has_paladin);
                    break;
                case (int)World.CONSTS.ServerTypes.TribalWarsSe:
                    InitT_SeWorld(ref myUnitSpeed, ref serverLink, settingsWorld, ref worldName,
                        ref has_archer, ref has_mountedArcher, ref has_paladin);
                    break;
                case (int)World.CONSTS.ServerTypes.TribalWarsComBr:
                    InitT_BrWorld(ref myUnitSpeed, ref serverLink, settingsWorld, ref worldName,
                        ref has_archer, ref has_mountedArcher, ref has_paladin);
                    break;
                case (int)World.CONSTS.ServerTypes.TriboCompPt:
                    InitT_PtWorld(ref myUnitSpeed, ref serverLink, settingsWorld, ref worldName,
                        ref has_archer, ref has_mountedArcher, ref has_paladin);
                    break;
                case (int)World.CONSTS.ServerTypes.DivokeKmenyCz:
                    InitDivokekmeny_CzWorld(ref myUnitSpeed, ref serverLink, settingsWorld, ref worldName,
                        ref has_archer, ref has_mountedArcher, ref has_paladin);
                    break;
                case (int)World.CONSTS.ServerTypes.TriburileRo:
                    InitT_RoWorld(ref myUnitSpeed, ref serverLink, settingsWorld, ref worldName,
                        ref has_archer, ref has_mountedArcher, ref has_paladin);
                    break;
                case (int)World.CONSTS.ServerTypes.VoynaPlemyonRu:
                    InitPlemyon_RuWorld(ref myUnitSpeed, ref serverLink, settingsWorld, ref worldName,
                        ref has_archer, ref has_mountedArcher, ref has_paladin);
                    break;
                case (int)World.CONSTS.ServerTypes.TriboHu:
                    InitKlanhaboru_HuWorld(ref myUnitSpeed, ref serverLink, settingsWorld, ref worldName,
                        ref has_archer, ref has_mountedArcher, ref has_paladin);
                    break;
                case (int)World.CONSTS.ServerTypes.BujokJeonjaengKr:
                    InitBujokjeonjaeng_KrWorld(ref myUnitSpeed, ref serverLink, settingsWorld, ref worldName,
                        ref has_archer, ref has_mountedArcher, ref has_paladin);
                    break;
                case (int)World.CONSTS.ServerTypes.TribalWarsNo:
                    InitT_noWorld(ref myUnitSpeed, ref serverLink, settingsWorld, ref worldName,
                        ref has_archer, ref has_mountedArcher, ref has_paladin);
                    break;
                // An unrecognised server type calls no Init method. The World is still built, with
                // factor 1, the default name and link, and only the nine units that are always
                // added.
                default:
                    break;
            }

            // Created only after the lookup, so it receives the final name chosen by the matching
            // branch, or the default name.
            currentWorld = new World(worldName, serverType);


            // The link is handed over before any unit is added and before init is called.
            currentWorld.setServerLink(serverLink);

            #region add units

            // Each unit is keyed and named by the same short string. Its span is its base span
            // divided by the speed factor, so at factor 2 the Ram gets 1800 / 2 = 900 s, which is
            // 15 minutes. The constructor adds each key at most once.
            currentWorld.Units.Add("Ram", new Unit("Ram", multiplyTimespan(tsRAM, myUnitSpeed)));

            // Axe is always added. At factor 1.4 it gets 1080 / 1.4 ≈ 771.43 s, which truncates to
            // 12 minutes 51 seconds.
            currentWorld.Units.Add("Axe", new Unit("Axe", multiplyTimespan(tsAxe, myUnitSpeed)));
            // Archers, mounted archers and the paladin are added only when their flag is true.
            // Code reading Units cannot assume these three keys exist, while the other nine are
            // present for every world.
            if (has_archer) currentWorld.Units.Add("Archer", new Unit("Archer", multiplyTimespan(tsArcher, myUnitSpeed)));
            // Spear and Sword are always added. At factor 1.5 Spear gets 12 minutes and Sword gets
            // 1320 / 1.5 = 880 s, which is 14 minutes 40 seconds.
            currentWorld.Units.Add("Spear", new Unit("Spear", multiplyTimespan(tsSpear, myUnitSpeed)));
            currentWorld.Units.Add("Sword", new Unit("Sword", multiplyTimespan(tsSword, myUnitSpeed)));

            // Scout, LC and HC are always present. At factor 1.125, HC gets 660 / 1.125 ≈ 586.67
            // s, which truncates to 9 minutes 46 seconds.
            currentWorld.Units.Add("Scout", new Unit("Scout", multiplyTimespan(tsScout, myUnitSpeed)));
            currentWorld.Units.Add("LC", new Unit("LC", multiplyTimespan(tsLightCavalry, myUnitSpeed)));
            // Keyed MA and present only when has_mountedArcher is true. Some branches set that
            // flag without has_archer, and others set has_archer without it.
            if (has_mountedArcher) currentWorld.Units.Add("MA", new Unit("MA", multiplyTimespan(tsMountedArcher, myUnitSpeed)));
            currentWorld.Units.Add("HC", new Unit("HC", multiplyTimespan(tsHeavyCavalry, myUnitSpeed)));

            // Catapult is always added. At factor 1.4 it gets 1800 / 1.4 ≈ 1285.71 s, which is 21
            // minutes 25 seconds after the fraction is dropped.
            currentWorld.Units.Add("CAT", new Unit("CAT", multiplyTimespan(tsCatapult, myUnitSpeed)));

            // Nobleman is always added. At factor 2 it gets 2100 / 2 = 1050 s, which is 17 minutes
            // 30 seconds.
            currentWorld.Units.Add("Nobleman", new Unit("Nobleman", multiplyTimespan(tsNobleman, myUnitSpeed)));
            // Paladin is added last, after the Nobleman, and only when has_paladin is set. A world
            // with all three flags therefore ends up with twelve units.
            if (has_paladin) currentWorld.Units.Add("Paladin", new Unit("Paladin", multiplyTimespan(tsPaladin, myUnitSpeed)));
            #endregion add units

            // init runs last, once the name, link and the whole unit set are in place.
            currentWorld.init();

        }

        /// <summary>
        /// Maps world numbers 1 to 26 to a name, link, speed factor and unit flags. Branches are
        /// tested in order and each returns on its match, so at most one applies. Any other string
        /// leaves every ref argument as the caller set it. Factors here range from 0.75 to just
        /// under 1.8.
        /// </summary>
        private static void InitTWorld(ref double unitSpeed, ref string serverLink, string world, ref string worldName,
            ref bool has_archer, ref bool has_mountedArcher, ref bool has_paladin)
        {
            #region if statements
            // String == compares by value, ordinally and case-sensitively, and returns false for
            // null instead of throwing. A null world string therefore falls through every branch.
            if (world == "1") //Welt 1 - http://en1.tribalwars.net/map/ Speed: normal
            {
                worldName = "World1";
                // 1.0f widens exactly to 1.0, so each unit's span equals its base span.
                unitSpeed = 1.0f;
                serverLink = "http://en1.tribalwars.net/map/";
                return;
            }
            if (world == "2") //Welt 2 - http://en2.tribalwars.net/map/
            {
                worldName = "World2";
                // With this factor, 1080 / 0.99999999999 is a hair above 1080 s, which truncates
                // to the same 18 minutes 0 seconds that a factor of 1 gives. Sword likewise stays
                // at 22 minutes.
                unitSpeed = 0.99999999999;
                serverLink = "http://en2.tribalwars.net/map/";
                return;
            }
            if (world == "3") //Welt 3 - http://en3.tribalwars.net/map/ Speed: normal
            {
                worldName = "World3";
                unitSpeed = 1.0f;
                serverLink = "http://en3.tribalwars.net/map/";
                return;
            }
            if (world == "4") //Welt 4 - http://en4.tribalwars.net/map/
            {
                worldName = "World4";
                unitSpeed = 0.99999999999;
                serverLink = "http://en4.tribalwars.net/map/";
                return;
            }
            if (world == "5") //Welt 5 - http://en5.tribalwars.net/map/ Speed: normal
            {
                worldName = "World5";
                unitSpeed = 1.0f;
                serverLink = "http://en5.tribalwars.net/map/";
                // All three flags are set, so this world ends up with twelve units instead of
                // nine.
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "6") //Welt 6 - http://en6.tribalwars.net/map/
            {
                worldName = "World6";
                unitSpeed = 0.99999999999;
                serverLink = "http://en6.tribalwars.net/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "7") //Welt 7 - http://en7.tribalwars.net/map/ Speed: normal
            {
                worldName = "World7";
                unitSpeed = 1.0f;
                serverLink = "http://en7.tribalwars.net/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "8") //Welt 8 - http://en8.tribalwars.net/map/ Speed: normal
            {
                worldName = "World8";
                unitSpeed = 1.0f;
                serverLink = "http://en8.tribalwars.net/map/";
                return;
            }
            if (world == "9") //Welt 9 - http://en9.tribalwars.net/map/
            {
                worldName = "World9";
                unitSpeed = 0.99999999999;
                serverLink = "http://en9.tribalwars.net/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "10") //Welt 10 - http://en10.tribalwars.net/map/ Speed: 50% faster
            {
                worldName = "World10";
                // 1.5f is exact in float, so the widened double is exactly 1.5. Sword becomes 1320
                // / 1.5 = 880 s, which is 14 minutes 40 seconds.
                unitSpeed = 1.5f;
                serverLink = "http://en10.tribalwars.net/map/";
                return;
            }
            if (world == "11") //Welt 11 - http://en11.tribalwars.net/map/ Speed: normal
            {
                worldName = "World11";
                unitSpeed = 1.0f;
                serverLink = "http://en11.tribalwars.net/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "12") //Welt 12 - http://en12.tribalwars.net/map/ Speed: 50% faster
            {
                worldName = "World12";
                unitSpeed = 1.5f;
                serverLink = "http://en12.tribalwars.net/map/";
                return;
            }
            if (world == "13") //Welt 13 - http://en13.tribalwars.net/map/ Speed: normal
            {
                worldName = "World13";
                unitSpeed = 1.0f;
                serverLink = "http://en13.tribalwars.net/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "14") //Welt 14 - http://en14.tribalwars.net/map/ Speed: normal
            {
                worldName = "World14";
                unitSpeed = 1.0f;
                serverLink = "http://en14.tribalwars.net/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "15") //Welt 15 - http://en15.tribalwars.net/map/ Speed: 50% faster
            {
                worldName = "World15";
                unitSpeed = 1.5f;
                serverLink = "http://en15.tribalwars.net/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "16") //Welt 16 - http://en16.tribalwars.net/map/ Speed: 25% slower
            {
                worldName = "World16";
                // A factor below 1 lengthens spans. Spear becomes 1080 / 0.75 = 1440 s, which is
                // 24 minutes, and Nobleman becomes 2800 s, which is 46 minutes 40 seconds.
                unitSpeed = 0.75f;
                serverLink = "http://en16.tribalwars.net/map/";
                return;
            }
            if (world == "17") //Welt 17 - http://en17.tribalwars.net/map/ Speed: normal
            {
                worldName = "World17";
                unitSpeed = 1.0f;
                serverLink = "http://en17.tribalwars.net/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "18") //Welt 18 - http://en18.tribalwars.net/map/ Speed: normal
            {
                worldName = "World18";
                unitSpeed = 1.0f;
                serverLink = "http://en18.tribalwars.net/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "19") //Welt 19 - http://en19.tribalwars.net/map/ Speed: 50% faster
            {
                worldName = "World19";
                unitSpeed = 1.5f;
                serverLink = "http://en19.tribalwars.net/map/";
                return;
            }
            if (world == "20") //Welt 20 - http://en20.tribalwars.net/map/ Speed: normal
            {
                worldName = "World20";
                unitSpeed = 1.0f;
                serverLink = "http://en20.tribalwars.net/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "21") //Welt 21 - http://en21.tribalwars.net/map/ Speed: normal
            {
                worldName = "World21";
                unitSpeed = 1.0f;
                serverLink = "http://en21.tribalwars.net/map/";
                return;
            }
            if (world == "22") //Welt 22 - http://en22.tribalwars.net/map/ Speed: 50% faster
            {
                worldName = "World22";
                unitSpeed = 1.5f;
                serverLink = "http://en22.tribalwars.net/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "23") //Welt 23 - http://en23.tribalwars.net/map/ Speed: 20% faster
            {
                worldName = "World23";
                // A double literal, not a float one. Axe becomes 1080 / 1.2 = 900 s, which is 15
                // minutes.
                unitSpeed = 1.2;
                serverLink = "http://en23.tribalwars.net/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "24") //Welt 24 - http://en24.tribalwars.net/map/ Speed: 50% faster
            {
                worldName = "World24";
                unitSpeed = 1.5f;
                serverLink = "http://en24.tribalwars.net/map/";
                // Only the mounted-archer flag is set here. The archer and paladin flags keep the
                // caller's value, which the constructor set to false, so this world has ten units.
                has_mountedArcher = true;
                return;
            }
            if (world == "25") //Welt 25 - http://en25.tribalwars.net/map/ Speed: 40% faster
            {
                worldName = "World25";
                // Spear becomes 1080 / 1.4 ≈ 771.43 s, which is 12 minutes 51 seconds after
                // truncation.
                unitSpeed = 1.4;
                serverLink = "http://en25.tribalwars.net/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "26") //Welt 26 - http://en26.tribalwars.net/map/ Speed: 80% faster
            {
                worldName = "World26";
                // 1.7999999999999998 is the double just below 1.8, so 1080 divided by it is not
                // below 600. Spear therefore comes out as exactly 10 minutes 0 seconds. A quotient
                // even slightly under 600 would truncate to 9 minutes 59 seconds.
                unitSpeed = 1.7999999999999998;
                serverLink = "http://en26.tribalwars.net/map/";
                return;
            }

            #endregion if statements
        }

        /// <summary>
        /// Covers world numbers 1 to 23. Every factor in it is 1, so worlds differ only in name,
        /// link and the optional-unit flags; all three flags are set together or none are.
        /// </summary>
        private static void InitPWorld(ref double unitSpeed, ref string serverLink, string world, ref string worldName,
            ref bool has_archer, ref bool has_mountedArcher, ref bool has_paladin)
        {
            #region if statements

            // Branches that set no flag, like this one, give the world only the nine units that
            // are always added.
            if (world == "1") //Świat 1 - http://pl1.plemiona.pl/map/ Speed: normal
            {
                worldName = "World1";
                unitSpeed = 1.0f;
                serverLink = "http://pl1.plemiona.pl/map/";
                return;
            }
            if (world == "2") //Świat 2 - http://pl2.plemiona.pl/map/ Speed: normal
            {
                worldName = "World2";
                unitSpeed = 1.0f;
                serverLink = "http://pl2.plemiona.pl/map/";
                return;
            }
            if (world == "3") //Świat 3 - http://pl3.plemiona.pl/map/ Speed: normal
            {
                worldName = "World3";
                unitSpeed = 1.0f;
                serverLink = "http://pl3.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "4") //Świat 4 - http://pl4.plemiona.pl/map/ Speed: normal
            {
                worldName = "World4";
                unitSpeed = 1.0f;
                serverLink = "http://pl4.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "5") //Świat 5 - http://pl5.plemiona.pl/map/ Speed: normal
            {
                worldName = "World5";
                unitSpeed = 1.0f;
                serverLink = "http://pl5.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "6") //Świat 6 - http://pl6.plemiona.pl/map/ Speed: normal
            {
                worldName = "World6";
                unitSpeed = 1.0f;
                serverLink = "http://pl6.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "7") //Świat 7 - http://pl7.plemiona.pl/map/ Speed: normal
            {
                worldName = "World7";
                unitSpeed = 1.0f;
                serverLink = "http://pl7.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "8") //Świat 8 - http://pl8.plemiona.pl/map/ Speed: normal
            {
                worldName = "World8";
                unitSpeed = 1.0f;
                serverLink = "http://pl8.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "9") //Świat 9 - http://pl9.plemiona.pl/map/ Speed: normal
            {
                worldName = "World9";
                unitSpeed = 1.0f;
                serverLink = "http://pl9.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "10") //Świat 10 - http://pl10.plemiona.pl/map/ Speed: normal
            {
                worldName = "World10";
                unitSpeed = 1.0f;
                serverLink = "http://pl10.plemiona.pl/map/";
                return;
            }
            if (world == "11") //Świat 11 - http://pl11.plemiona.pl/map/ Speed: normal
            {
                worldName = "World11";
                unitSpeed = 1.0f;
                serverLink = "http://pl11.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "12") //Świat 12 - http://pl12.plemiona.pl/map/ Speed: normal
            {
                worldName = "World12";
                unitSpeed = 1.0f;
                serverLink = "http://pl12.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "13") //Świat 13 - http://pl13.plemiona.pl/map/ Speed: normal
            {
                worldName = "World13";
                unitSpeed = 1.0f;
                serverLink = "http://pl13.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "14") //Świat 14 - http://pl14.plemiona.pl/map/ Speed: normal
            {
                worldName = "World14";
                unitSpeed = 1.0f;
                serverLink = "http://pl14.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "15") //Świat 15 - http://pl15.plemiona.pl/map/ Speed: normal
            {
                worldName = "World15";
                unitSpeed = 1.0f;
                serverLink = "http://pl15.plemiona.pl/map/";
                return;
            }
            if (world == "16") //Świat 16 - http://pl16.plemiona.pl/map/ Speed: normal
            {
                worldName = "World16";
                unitSpeed = 1.0f;
                serverLink = "http://pl16.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "17") //Świat 17 - http://pl17.plemiona.pl/map/ Speed: normal
            {
                worldName = "World17";
                unitSpeed = 1.0f;
                serverLink = "http://pl17.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "18") //Świat 18 - http://pl18.plemiona.pl/map/ Speed: normal
            {
                worldName = "World18";
                unitSpeed = 1.0f;
                serverLink = "http://pl18.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "19") //Świat 19 - http://pl19.plemiona.pl/map/ Speed: normal
            {
                worldName = "World19";
                unitSpeed = 1.0f;
                serverLink = "http://pl19.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "20") //Świat 20 - http://pl20.plemiona.pl/map/ Speed: normal
            {
                worldName = "World20";
                unitSpeed = 1.0f;
                serverLink = "http://pl20.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "21") //Świat 21 - http://pl21.plemiona.pl/map/ Speed: normal
            {
                worldName = "World21";
                unitSpeed = 1.0f;
                serverLink = "http://pl21.plemiona.pl/map/";
                return;
            }
            if (world == "22") //Świat 22 - http://pl22.plemiona.pl/map/ Speed: normal
            {
                worldName = "World22";
                unitSpeed = 1.0f;
                serverLink = "http://pl22.plemiona.pl/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "23") //Świat 23 - http://pl23.plemiona.pl/map/ Speed: normal
            {
                worldName = "World23";
                unitSpeed = 1.0f;
                serverLink = "http://pl23.plemiona.pl/map/";
                return;
            }

            #endregion
        }

        /// <summary>
        /// Covers worlds 1 to 9. No branch here sets has_mountedArcher, so mounted archers are
        /// never added for this server type. Where flags are set, archer and paladin are set
        /// together.
        /// </summary>
        private static void InitT_nlWorld(ref double unitSpeed, ref string serverLink, string world, ref string worldName,
            ref bool has_archer, ref bool has_mountedArcher, ref bool has_paladin)
        {
            #region if statements

            if (world == "1") //Wereld 1 - http://nl1.tribalwars.nl/map/ Speed: normal
            {
                worldName = "World1";
                unitSpeed = 1.0f;
                serverLink = "http://nl1.tribalwars.nl/map/";
                return;
            }
            if (world == "2") //Wereld 2 - http://nl2.tribalwars.nl/map/ Speed: twice as fast
            {
                worldName = "World2";
                // Doubling halves every span. Nobleman becomes 2100 / 2 = 1050 s, which is 17
                // minutes 30 seconds.
                unitSpeed = 2.0f;
                serverLink = "http://nl2.tribalwars.nl/map/";
                // Archer and paladin without the mounted archer gives this world eleven units.
                has_archer = true;
                has_paladin = true;
                return;
            }
            if (world == "3") //Wereld 3 - http://nl3.tribalwars.nl/map/ Speed: normal
            {
                worldName = "World3";
                unitSpeed = 1.0f;
                serverLink = "http://nl3.tribalwars.nl/map/";
                has_archer = true;
                has_paladin = true;
                return;
            }
            if (world == "4") //Wereld 4 - http://nl4.tribalwars.nl/map/
            {
                worldName = "World4";
                // This literal has ten nines, one fewer than the similar factor in InitTWorld. For
                // these base spans both still truncate to the same whole seconds as a factor of 1;
                // for example, Sword's 1320 s stays 22 minutes.
                unitSpeed = 0.9999999999;
                serverLink = "http://nl4.tribalwars.nl/map/";
                has_archer = true;
                has_paladin = true;
                return;
            }
            if (world == "5") //Wereld 5 - http://nl5.tribalwars.nl/map/
            {
                worldName = "World5";
                unitSpeed = 0.9999999999;
                serverLink = "http://nl5.tribalwars.nl/map/";
                return;
            }
            if (world == "6") //Wereld 6 - http://nl6.tribalwars.nl/map/
            {
                worldName = "World6";
                unitSpeed = 0.9999999999;
                serverLink = "http://nl6.tribalwars.nl/map/";
                has_archer = true;
                has_paladin = true;
                return;
            }
            if (world == "7") //Wereld 7 - http://nl7.tribalwars.nl/map/ Speed: normal
            {
                worldName = "World7";
                unitSpeed = 1.0f;
                serverLink = "http://nl7.tribalwars.nl/map/";
                has_archer = true;
                has_paladin = true;
                return;
            }
            if (world == "8") //Wereld 8 - http://nl8.tribalwars.nl/map/
            {
                worldName = "World8";
                unitSpeed = 0.9999999999;
                serverLink = "http://nl8.tribalwars.nl/map/";
                has_archer = true;
                has_paladin = true;
                return;
            }
            if (world == "9") //Wereld 9 - http://nl9.tribalwars.nl/map/ Speed: normal
            {
                worldName = "World9";
                unitSpeed = 1.0f;
                serverLink = "http://nl9.tribalwars.nl/map/";
                has_archer = true;
                has_paladin = true;
                return;
            }

            #endregion
        }

        /// <summary>
        /// Covers worlds 1 to 32, all at factor 1. Worlds 1 to 9 get no optional units, and from
        /// world 10 on most branches enable all three.
        /// </summary>
        private static void InitStaemme_DeWorld(ref double unitSpeed, ref string serverLink, string world, ref string worldName,
            ref bool has_archer, ref bool has_mountedArcher, ref bool has_paladin)
        {
            #region if statements

            if (world == "1") //Welt 1 - http://de1.die-staemme.de/map/ Speed: normal
            {
                worldName = "World1";
                unitSpeed = 1.0f;
                serverLink = "http://de1.die-staemme.de/map/";
                return;
            }
            if (world == "2") //Welt 2 - http://de2.die-staemme.de/map/ Speed: normal
            {
                worldName = "World2";
                unitSpeed = 1.0f;
                serverLink = "http://de2.die-staemme.de/map/";
                return;
            }
            if (world == "3") //Welt 3 - http://de3.die-staemme.de/map/ Speed: normal
            {
                worldName = "World3";
                unitSpeed = 1.0f;
                serverLink = "http://de3.die-staemme.de/map/";
                return;
            }
            if (world == "4") //Welt 4 - http://de4.die-staemme.de/map/ Speed: normal
            {
                worldName = "World4";
                unitSpeed = 1.0f;
                serverLink = "http://de4.die-staemme.de/map/";
                return;
            }
            if (world == "5") //Welt 5 - http://de5.die-staemme.de/map/ Speed: normal
            {
                worldName = "World5";
                unitSpeed = 1.0f;
                serverLink = "http://de5.die-staemme.de/map/";
                return;
            }
            if (world == "6") //Welt 6 - http://de6.die-staemme.de/map/ Speed: normal
            {
                worldName = "World6";
                unitSpeed = 1.0f;
                serverLink = "http://de6.die-staemme.de/map/";
                return;
            }
            if (world == "7") //Welt 7 - http://de7.die-staemme.de/map/ Speed: normal
            {
                worldName = "World7";
                unitSpeed = 1.0f;
                serverLink = "http://de7.die-staemme.de/map/";
                return;
            }
            if (world == "8") //Welt 8 - http://de8.die-staemme.de/map/ Speed: normal
            {
                worldName = "World8";
                unitSpeed = 1.0f;
                serverLink = "http://de8.die-staemme.de/map/";
                return;
            }
            if (world == "9") //Welt 9 - http://de9.die-staemme.de/map/ Speed: normal
            {
                worldName = "World9";
                unitSpeed = 1.0f;
                serverLink = "http://de9.die-staemme.de/map/";
                return;
            }
            if (world == "10") //Welt 10 - http://de10.die-staemme.de/map/ Speed: normal
            {
                worldName = "World10";
                unitSpeed = 1.0f;
                serverLink = "http://de10.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "11") //Welt 11 - http://de11.die-staemme.de/map/ Speed: normal
            {
                worldName = "World11";
                unitSpeed = 1.0f;
                serverLink = "http://de11.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "12") //Welt 12 - http://de12.die-staemme.de/map/ Speed: normal
            {
                worldName = "World12";
                unitSpeed = 1.0f;
                serverLink = "http://de12.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "13") //Welt 13 - http://de13.die-staemme.de/map/ Speed: normal
            {
                worldName = "World13";
                unitSpeed = 1.0f;
                serverLink = "http://de13.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "14") //Welt 14 - http://de14.die-staemme.de/map/ Speed: normal
            {
                worldName = "World14";
                unitSpeed = 1.0f;
                serverLink = "http://de14.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "15") //Welt 15 - http://de15.die-staemme.de/map/ Speed: normal
            {
                worldName = "World15";
                unitSpeed = 1.0f;
                serverLink = "http://de15.die-staemme.de/map/";
                return;
            }
            if (world == "16") //Welt 16 - http://de16.die-staemme.de/map/ Speed: normal
            {
                worldName = "World16";
                unitSpeed = 1.0f;
                serverLink = "http://de16.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "17") //Welt 17 - http://de17.die-staemme.de/map/ Speed: normal
            {
                worldName = "World17";
                unitSpeed = 1.0f;
                serverLink = "http://de17.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "18") //Welt 18 - http://de18.die-staemme.de/map/ Speed: normal
            {
                worldName = "World18";
                unitSpeed = 1.0f;
                serverLink = "http://de18.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "19") //Welt 19 - http://de19.die-staemme.de/map/ Speed: normal
            {
                worldName = "World19";
                unitSpeed = 1.0f;
                serverLink = "http://de19.die-staemme.de/map/";
                // Archer and mounted archer but no paladin, so this world's unit set has eleven
                // entries.
                has_archer = true;
                has_mountedArcher = true;
                return;
            }
            if (world == "20") //Welt 20 - http://de20.die-staemme.de/map/ Speed: normal
            {
                worldName = "World20";
                unitSpeed = 1.0f;
                serverLink = "http://de20.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "21") //Welt 21 - http://de21.die-staemme.de/map/ Speed: normal
            {
                worldName = "World21";
                unitSpeed = 1.0f;
                serverLink = "http://de21.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "22") //Welt 22 - http://de22.die-staemme.de/map/ Speed: normal
            {
                worldName = "World22";
                unitSpeed = 1.0f;
                serverLink = "http://de22.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "23") //Welt 23 - http://de23.die-staemme.de/map/ Speed: normal
            {
                worldName = "World23";
                unitSpeed = 1.0f;
                serverLink = "http://de23.die-staemme.de/map/";
                return;
            }
            if (world == "24") //Welt 24 - http://de24.die-staemme.de/map/ Speed: normal
            {
                worldName = "World24";
                unitSpeed = 1.0f;
                serverLink = "http://de24.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "25") //Welt 25 - http://de25.die-staemme.de/map/ Speed: normal
            {
                worldName = "World25";
                unitSpeed = 1.0f;
                serverLink = "http://de25.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "26") //Welt 26 - http://de26.die-staemme.de/map/ Speed: normal
            {
                worldName = "World26";
                unitSpeed = 1.0f;
                serverLink = "http://de26.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "27") //Welt 27 - http://de27.die-staemme.de/map/ Speed: normal
            {
                worldName = "World27";
                unitSpeed = 1.0f;
                serverLink = "http://de27.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "28") //Welt 28 - http://de28.die-staemme.de/map/ Speed: normal
            {
                worldName = "World28";
                unitSpeed = 1.0f;
                serverLink = "http://de28.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "29") //Welt 29 - http://de29.die-staemme.de/map/ Speed: normal
            {
                worldName = "World29";
                unitSpeed = 1.0f;
                serverLink = "http://de29.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "30") //Welt 30 - http://de30.die-staemme.de/map/ Speed: normal
            {
                worldName = "World30";
                unitSpeed = 1.0f;
                serverLink = "http://de30.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "31") //Welt 31 - http://de31.die-staemme.de/map/ Speed: normal
            {
                worldName = "World31";
                unitSpeed = 1.0f;
                serverLink = "http://de31.die-staemme.de/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "32") //Welt 32 - http://de32.die-staemme.de/map/ Speed: normal
            {
                worldName = "World32";
                unitSpeed = 1.0f;
                serverLink = "http://de32.die-staemme.de/map/";
                return;
            }
            #endregion
        }

        /// <summary>
        /// Covers worlds 1 to 4. World 3 sets no flags, and world 4 is the only branch here with a
        /// factor other than 1.
        /// </summary>
        private static void InitStaemme_ChWorld(ref double unitSpeed, ref string serverLink, string world, ref string worldName,
            ref bool has_archer, ref bool has_mountedArcher, ref bool has_paladin)
        {
            #region if statements

            if (world == "1") //Welt 1 - http://ch1.staemme.ch/map/ Speed: normal
            {
                worldName = "World1";
                unitSpeed = 1.0f;
                serverLink = "http://ch1.staemme.ch/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "2") //Welt 2 - http://ch2.staemme.ch/map/ Speed: normal
            {
                worldName = "World2";
                unitSpeed = 1.0f;
                serverLink = "http://ch2.staemme.ch/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "3") //Welt 3 - http://ch3.staemme.ch/map/ Speed: normal
            {
                worldName = "World3";
                unitSpeed = 1.0f;
                serverLink = "http://ch3.staemme.ch/map/";
                return;
            }
            if (world == "4") //Welt 4 - http://ch4.staemme.ch/map/ Speed: 160%
            {
                worldName = "World4";
                // Ram becomes 1800 / 1.6 = 1125 s, which is 18 minutes 45 seconds. Spear becomes
                // 1080 / 1.6 = 675 s, which is 11 minutes 15 seconds.
                unitSpeed = 1.6;
                serverLink = "http://ch4.staemme.ch/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            #endregion
        }

        /// <summary>
        /// Covers worlds 1 to 5, each with all three optional units. Only the speed factor tells
        /// them apart.
        /// </summary>
        private static void InitT_SeWorld(ref double unitSpeed, ref string serverLink, string world, ref string worldName,
            ref bool has_archer, ref bool has_mountedArcher, ref bool has_paladin)
        {
            #region if statements

            if (world == "1") //Värld 1 - http://sv1.tribalwars.se/map/ Speed: normal
            {
                worldName = "World1";
                unitSpeed = 1.0f;
                serverLink = "http://sv1.tribalwars.se/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "2") //Värld 2 - http://sv2.tribalwars.se/map/ Speed: 50% faster
            {
                worldName = "World2";
                unitSpeed = 1.5f;
                serverLink = "http://sv2.tribalwars.se/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "3") //Värld 3 - http://sv3.tribalwars.se/map/ Speed: 12.5% faster
            {
                worldName = "World3";
                // 1.125f is exact in float. Spear becomes 1080 / 1.125 = 960 s, which is 16
                // minutes.
                unitSpeed = 1.125f;
                serverLink = "http://sv3.tribalwars.se/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "4") //Värld 4 - http://sv4.tribalwars.se/map/ Speed: 31.25% faster
            {
                worldName = "World4";
                // 1.3125f is exact in float. Spear becomes 1080 / 1.3125 ≈ 822.86 s, which is 13
                // minutes, and then 822.86 − 780 = 42.86, truncated to 42 seconds.
                unitSpeed = 1.3125f;
                serverLink = "http://sv4.tribalwars.se/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "5") //Värld 5 - http://sv5.tribalwars.se/map/ Speed: normal
            {
                worldName = "World5";
                unitSpeed = 1.0f;
                serverLink = "http://sv5.tribalwars.se/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            #endregion
        }

        /// <summary>
        /// Covers worlds 1 to 9. Worlds 5 and 8 set no flags, and world 7 is the only one with a
        /// factor other than 1.
        /// </summary>
        private static void InitT_BrWorld(ref double unitSpeed, ref string serverLink, string world, ref string worldName,
            ref bool has_archer, ref bool has_mountedArcher, ref bool has_paladin)
        {
            #region if statements

            if (world == "1") //Mundo 1 - http://br1.tribalwars.com.br/map/ Speed: normal
            {
                worldName = "World1";
                unitSpeed = 1.0f;
                serverLink = "http://br1.tribalwars.com.br/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "2") //Mundo 2 - http://br2.tribalwars.com.br/map/ Speed: normal
            {
                worldName = "World2";
                unitSpeed = 1.0f;
                serverLink = "http://br2.tribalwars.com.br/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "3") //Mundo 3 - http://br3.tribalwars.com.br/map/ Speed: normal
            {
                worldName = "World3";
                unitSpeed = 1.0f;
                serverLink = "http://br3.tribalwars.com.br/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "4") //Mundo 4 - http://br4.tribalwars.com.br/map/ Speed: normal
            {
                worldName = "World4";
                unitSpeed = 1.0f;
                serverLink = "http://br4.tribalwars.com.br/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "5") //Mundo 5 - http://br5.tribalwars.com.br/map/ Speed: normal
            {
                worldName = "World5";
                unitSpeed = 1.0f;
                serverLink = "http://br5.tribalwars.com.br/map/";
                return;
            }
            if (world == "6") //Mundo 6 - http://br6.tribalwars.com.br/map/ Speed: normal
            {
                worldName = "World6";
                unitSpeed = 1.0f;
                serverLink = "http://br6.tribalwars.com.br/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "7") //Mundo 7 - http://br7.tribalwars.com.br/map/ Speed: 1.5% faster
            {
                worldName = "World7";
                // Axe becomes 1080 / 1.015 ≈ 1064.04 s, which is 17 minutes 44 seconds after
                // truncation.
                unitSpeed = 1.015;
                serverLink = "http://br7.tribalwars.com.br/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "8") //Mundo 8 - http://br8.tribalwars.com.br/map/ Speed: normal
            {
                worldName = "World8";
                unitSpeed = 1.0f;
                serverLink = "http://br8.tribalwars.com.br/map/";
                return;
            }
            if (world == "9") //Mundo 9 - http://br9.tribalwars.com.br/map/ Speed: normal
            {
                worldName = "World9";
                unitSpeed = 1.0f;
                serverLink = "http://br9.tribalwars.com.br/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            #endregion
        }

        /// <summary>
        /// Covers worlds 1 to 4, all with the three optional units. World 4 is the only one whose
        /// factor is not 1.
        /// </summary>
        private static void InitT_PtWorld(ref double unitSpeed, ref string serverLink, string world, ref string worldName,
            ref bool has_archer, ref bool has_mountedArcher, ref bool has_paladin)
        {
            #region if statements
            if (world == "1") //Mundo 1 - http://pt1.tribalwars.com.pt/map/ Speed: normal
            {
                worldName = "World1";
                unitSpeed = 1.0f;
                serverLink = "http://pt1.tribalwars.com.pt/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "2") //Mundo 2 - http://pt2.tribalwars.com.pt/map/ Speed: normal
            {
                worldName = "World2";
                unitSpeed = 1.0f;
                serverLink = "http://pt2.tribalwars.com.pt/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "3") //Mundo 3 - http://pt3.tribalwars.com.pt/map/ Speed: normal
            {
                worldName = "World3";
                unitSpeed = 1.0f;
                serverLink = "http://pt3.tribalwars.com.pt/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "4") //Mundo 4 - http://pt4.tribalwars.com.pt/map/ Speed: 0.5% faster
            {
                worldName = "World4";
                // Nobleman becomes 2100 / 1.0050000000000001 ≈ 2089.55 s, which is 34 minutes 49
                // seconds. Spear becomes about 1074.63 s, which is 17 minutes 54 seconds.
                unitSpeed = 1.0050000000000001;
                serverLink = "http://pt4.tribalwars.com.pt/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            #endregion
        }

        /// <summary>
        /// Covers worlds 1 to 9. Worlds 4 and 7 run at factor 2, and world 5 is the only one
        /// without optional units.
        /// </summary>
        private static void InitDivokekmeny_CzWorld(ref double unitSpeed, ref string serverLink, string world, ref string worldName,
            ref bool has_archer, ref bool has_mountedArcher, ref bool has_paladin)
        {
            #region if statements
            if (world == "1") //Svět 1 - http://cs1.divokekmeny.cz/map/ Speed:  normal
            {
                worldName = "World1";
                unitSpeed = 1.0f;
                serverLink = "http://cs1.divokekmeny.cz/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "2") //Svět 2 - http://cs2.divokekmeny.cz/map/ Speed:  normal
            {
                worldName = "World2";
                unitSpeed = 1.0f;
                serverLink = "http://cs2.divokekmeny.cz/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "3") //Svět 3 - http://cs3.divokekmeny.cz/map/ Speed:  normal
            {
                worldName = "World3";
                unitSpeed = 1.0f;
                serverLink = "http://cs3.divokekmeny.cz/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "4") //Svět 4 - http://cs4.divokekmeny.cz/map/ Speed:  twice as fast
            {
                worldName = "World4";
                // At factor 2, Scout becomes 540 / 2 = 270 s, which is 4 minutes 30 seconds.
                unitSpeed = 2.0f;
                serverLink = "http://cs4.divokekmeny.cz/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "5") //Svět 5 - http://cs5.divokekmeny.cz/map/ Speed:  normal
            {
                worldName = "World5";
                unitSpeed = 1.0f;
                serverLink = "http://cs5.divokekmeny.cz/map/";
                return;
            }
            if (world == "6") //Svět 6 - http://cs6.divokekmeny.cz/map/ Speed:  normal
            {
                worldName = "World6";
                unitSpeed = 1.0f;
                serverLink = "http://cs6.divokekmeny.cz/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "7") //Svět 7 - http://cs7.divokekmeny.cz/map/ Speed:  twice as fast
            {
                worldName = "World7";
                unitSpeed = 2.0f;
                serverLink = "http://cs7.divokekmeny.cz/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "8") //Svět 8 - http://cs8.divokekmeny.cz/map/ Speed:  normal
            {
                worldName = "World8";
                unitSpeed = 1.0f;
                serverLink = "http://cs8.divokekmeny.cz/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "9") //Svět 9 - http://cs9.divokekmeny.cz/map/ Speed:  normal
            {
                worldName = "World9";
                unitSpeed = 1.0f;
                serverLink = "http://cs9.divokekmeny.cz/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            #endregion
        }

        /// <summary>
        /// Covers worlds 1 to 8, all with the three optional units. Worlds 3, 7 and 8 use factor 2.
        /// </summary>
        private static void InitT_RoWorld(ref double unitSpeed, ref string serverLink, string world, ref string worldName,
            ref bool has_archer, ref bool has_mountedArcher, ref bool has_paladin)
        {
            #region if statements

            if (world == "1") //Lume 1 - http://ro1.triburile.ro/map/ Speed: normal
            {
                worldName = "World1";
                unitSpeed = 1.0f;
                serverLink = "http://ro1.triburile.ro/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "2") //Lume 2 - http://ro2.triburile.ro/map/ Speed: normal
            {
                worldName = "World2";
                unitSpeed = 1.0f;
                serverLink = "http://ro2.triburile.ro/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "3") //Lume 3 - http://ro3.triburile.ro/map/ Speed: double
            {
                worldName = "World3";
                unitSpeed = 2.0f;
                serverLink = "http://ro3.triburile.ro/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "4") //Lume 4 - http://ro4.triburile.ro/map/ Speed: normal
            {
                worldName = "World4";
                unitSpeed = 1.0f;
                serverLink = "http://ro4.triburile.ro/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "5") //Lume 5 - http://ro5.triburile.ro/map/ Speed: normal
            {
                worldName = "World5";
                unitSpeed = 1.0f;
                serverLink = "http://ro5.triburile.ro/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "6") //Lume 6 - http://ro6.triburile.ro/map/ Speed: normal
            {
                worldName = "World6";
                unitSpeed = 1.0f;
                serverLink = "http://ro6.triburile.ro/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "7") //Lume 7 - http://ro7.triburile.ro/map/ Speed: double
            {
                worldName = "World7";
                unitSpeed = 2.0f;
                serverLink = "http://ro7.triburile.ro/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "8") //Lume 8 - http://ro8.triburile.ro/map/ Speed: double
            {
                worldName = "World8";
                unitSpeed = 2.0f;
                serverLink = "http://ro8.triburile.ro/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            #endregion
        }

        /// <summary>
        /// Covers worlds 1 to 5. World 4 is the faster one at 1.5, and world 5 gets no optional
        /// units.
        /// </summary>
        private static void InitPlemyon_RuWorld(ref double unitSpeed, ref string serverLink, string world, ref string worldName,
            ref bool has_archer, ref bool has_mountedArcher, ref bool has_paladin)
        {
            #region if statements

            if (world == "1") //Мир 1 - http://ru1.voyna-plemyon.ru/map/ Speed: normal
            {
                worldName = "World1";
                unitSpeed = 1.0f;
                serverLink = "http://ru1.voyna-plemyon.ru/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "2") //Мир 2 - http://ru2.voyna-plemyon.ru/map/ Speed: normal
            {
                worldName = "World2";
                unitSpeed = 1.0f;
                serverLink = "http://ru2.voyna-plemyon.ru/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "3") //Мир 3 - http://ru3.voyna-plemyon.ru/map/ Speed: normal
            {
                worldName = "World3";
                unitSpeed = 1.0f;
                serverLink = "http://ru3.voyna-plemyon.ru/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "4") //Мир 4 - http://ru4.voyna-plemyon.ru/map/ Speed: 50% faster
            {
                worldName = "World4";
                unitSpeed = 1.5f;
                serverLink = "http://ru4.voyna-plemyon.ru/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "5") //Мир 5 - http://ru5.voyna-plemyon.ru/map/ Speed: normal
            {
                worldName = "World5";
                unitSpeed = 1.0f;
                serverLink = "http://ru5.voyna-plemyon.ru/map/";
                return;
            }
            #endregion
        }

        /// <summary>
        /// Covers worlds 1 to 3. The first two enable all optional units, and the third enables
        /// none.
        /// </summary>
        private static void InitKlanhaboru_HuWorld(ref double unitSpeed, ref string serverLink, string world, ref string worldName,
            ref bool has_archer, ref bool has_mountedArcher, ref bool has_paladin)
        {
            #region if statements

            if (world == "1") //Világ 1 - http://hu1.klanhaboru.hu/map/ Speed: normal
            {
                worldName = "World1";
                unitSpeed = 1.0f;
                serverLink = "http://hu1.klanhaboru.hu/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "2") //Világ 2 - http://hu2.klanhaboru.hu/map/ Speed: normal
            {
                worldName = "World2";
                unitSpeed = 1.0f;
                serverLink = "http://hu2.klanhaboru.hu/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "3") //Világ 3 - http://hu3.klanhaboru.hu/map/ Speed: normal
            {
                worldName = "World3";
                unitSpeed = 1.0f;
                serverLink = "http://hu3.klanhaboru.hu/map/";
                return;
            }
            #endregion
        }

        /// <summary>
        /// Has a single branch, for world 1. Any other world string keeps all of the constructor's
        /// defaults.
        /// </summary>
        private static void InitBujokjeonjaeng_KrWorld(ref double unitSpeed, ref string serverLink, string world, ref string worldName,
            ref bool has_archer, ref bool has_mountedArcher, ref bool has_paladin)
        {
            #region if statements

            if (world == "1") //월드 1 - http://kr1.bujokjeonjaeng.kr/map/ Speed:  normal
            {
                worldName = "World1";
                unitSpeed = 1.0f;
                serverLink = "http://kr1.bujokjeonjaeng.kr/map/";
                // Only the archer flag is set, so this world gets ten units: the nine standard
                // ones plus Archer.
                has_archer = true;
                return;
            }
            #endregion
        }

        /// <summary>
        /// Covers worlds 1 and 2, which are identical apart from name and link: factor 1 and all
        /// three optional units.
        /// </summary>
        private static void InitT_noWorld(ref double unitSpeed, ref string serverLink, string world, ref string worldName,
            ref bool has_archer, ref bool has_mountedArcher, ref bool has_paladin)
        {
            #region if statements

            if (world == "1") //Verden 1 - http://no1.tribalwars.no/map/ Speed: normal
            {
                worldName = "World1";
                unitSpeed = 1.0f;
                serverLink = "http://no1.tribalwars.no/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            if (world == "2") //Verden 2 - http://no2.tribalwars.no/map/ Speed: normal
            {
                worldName = "World2";
                unitSpeed = 1.0f;
                serverLink = "http://no2.tribalwars.no/map/";
                has_archer = true;
                has_mountedArcher = true;
                has_paladin = true;
                return;
            }
            #endregion if statements
        }

        #endregion Constructor

        #region Functions

        /// <summary>
        /// multiply a given timespan, returns the timespan
        /// </summary>
        /// <param name="ts">the timespan for your call</param>
        /// <param name="multiplier">the multiplying factor</param>
        /// <returns>the new fancy Timespan</returns>
        private static TimeSpan multiplyTimespan(TimeSpan ts, double multiplier)
        {
            // Only the hours, minutes and seconds parts are summed, so any whole days in the span
            // are not counted. Every base span in this class is under an hour, so nothing is lost
            // for them.
            double totalSeconds = ts.Hours * 60 * 60 + ts.Minutes * 60 + ts.Seconds;

            // Dividing by the factor means a larger factor gives a shorter span, so 1080 s at 1.5
            // becomes 720 s. The result is a double and may carry a fraction, such as 822.857 s at
            // 1.3125. Every factor the Init methods set is positive, so the quotient stays
            // positive and finite.
            totalSeconds = totalSeconds / multiplier;

            // Whole hours, found by truncating toward zero. For 5000 s this is 5000 / 3600 ≈ 1.39,
            // giving 1. For every base span and factor used in this class it is 0.
            int hours = (int)(totalSeconds / 60f / 60f);
            // Whole minutes left after removing the hours. For 5000 s this is (5000 − 3600) / 60 ≈
            // 23.33, truncated to 23.
            int minutes = (int)((totalSeconds - hours * 60 * 60) / 60f);
            // Remaining seconds, with any fraction dropped rather than rounded. For 5000 s this is
            // 5000 − 3600 − 1380 = 20, and 822.857 s gives 42 rather than 43.
            int secs = (int)(totalSeconds - hours * 60 * 60 - minutes * 60);

            // The span is rebuilt from whole hours, minutes and seconds, so it carries no
            // sub-second part. It is never longer than the exact quotient and can be up to just
            // under one second shorter.
            return new TimeSpan(hours, minutes, secs);
        }

        #endregion
    }
}
