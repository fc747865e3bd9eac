/*
 * Maps an integer server type, compared against members of World.CONSTS.ServerTypes, to fixed
 * facts about that server. GetServerName gives its host name and GetServerNoOfWorlds gives a
 * hard-coded world count. Both switches cover the same fourteen members, so a type known to one
 * method is known to the other. Unknown values fall to a default result instead of throwing.
 */
namespace WindowsApplication4
{
    public class Common
    {
        /// <summary>
        /// Takes a plain int, so each case casts the enum member to int for the comparison, and
        /// callers holding the enum must cast it too.
        /// </summary>
        public static string GetServerName(int ServerType)
        {
            switch (ServerType)
            {
                case (int)World.CONSTS.ServerTypes.TribalWarsNet:
                    return "tribalwars.net";

                case (int)World.CONSTS.ServerTypes.PlemionaPl:
                    return "plemiona.pl";

                case (int)World.CONSTS.ServerTypes.TribalWarsNl:
                    return "tribalwars.nl";

                case (int)World.CONSTS.ServerTypes.DieStaemmeDe:
                    return "die-staemme.de";

                case (int)World.CONSTS.ServerTypes.StaemmeCh:
                    return "staemme.ch";

                case (int)World.CONSTS.ServerTypes.TribalWarsSe:
                    return "tribalwars.se";

                case (int)World.CONSTS.ServerTypes.TribalWarsComBr:
                    return "tribalwars.com.br";

                case (int)World.CONSTS.ServerTypes.TriboCompPt:
                    return "tribos.com.pt";

                case (int)World.CONSTS.ServerTypes.DivokeKmenyCz:
                    return "divokekmeny.cz";

                case (int)World.CONSTS.ServerTypes.TriburileRo:
                    return "triburile.ro";

                case (int)World.CONSTS.ServerTypes.VoynaPlemyonRu:
                    return "voyna-plemyon.ru";

                case (int)World.CONSTS.ServerTypes.TriboHu:
                    return "klanhaboru.hu";

                case (int)World.CONSTS.ServerTypes.BujokJeonjaengKr:
                    return "bujokjeonjaeng.kr";

                case (int)World.CONSTS.ServerTypes.TribalWarsNo:
                    return "www.tribalwars.no";

                // Any int that is not one of the fourteen listed members ends here and gets this
                // literal text, not null and not an exception.
                default:
                    return "not defiend";
            }
        }

        /// <summary>
        /// Counts are constants in code, not read from the server, so a world opened later will not
        /// appear until the matching number here is raised; for example DieStaemmeDe gives 32.
        /// </summary>
        public static int GetServerNoOfWorlds(int ServerType)
        {
            switch (ServerType)
            {
                case (int)World.CONSTS.ServerTypes.TribalWarsNet:
                    return 26;

                case (int)World.CONSTS.ServerTypes.PlemionaPl:
                    return 23;

                case (int)World.CONSTS.ServerTypes.TribalWarsNl:
                    return 9;

                case (int)World.CONSTS.ServerTypes.DieStaemmeDe:
                    return 32;

                case (int)World.CONSTS.ServerTypes.StaemmeCh:
                    return 4;

                case (int)World.CONSTS.ServerTypes.TribalWarsSe:
                    return 5;

                case (int)World.CONSTS.ServerTypes.TribalWarsComBr:
                    return 9;

                case (int)World.CONSTS.ServerTypes.TriboCompPt:
                    return 4;

                case (int)World.CONSTS.ServerTypes.DivokeKmenyCz:
                    return 9;

                case (int)World.CONSTS.ServerTypes.TriburileRo:
                    return 8;

                case (int)World.CONSTS.ServerTypes.VoynaPlemyonRu:
                    return 5;

                case (int)World.CONSTS.ServerTypes.TriboHu:
                    return 3;

                case (int)World.CONSTS.ServerTypes.BujokJeonjaengKr:
                    return 1;

                case (int)World.CONSTS.ServerTypes.TribalWarsNo:
                    return 2;

                // -1 marks an unknown type; every real count above is at least 1, so a negative
                // result can always be told apart.
                default:
                    return -1;
            }
        }
    }
}
