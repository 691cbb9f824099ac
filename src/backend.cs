/*
 * Loads database connection settings from DBConfig.xml, reads character rows from a MySQL
 * characters table and turns zone numbers into display names. ReadConfig returns a ConfigStruct
 * whose four strings are passed to GetValues. GetValues builds a connection string, runs one of
 * two fixed queries chosen by its status flag and returns a list of CharactersStruct values.
 * GetZoneByID then maps each row's zone number to text. Failures while loading the file, opening
 * the connection or running the query are reported in message boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Xml;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace WindowsFormsApplication1
{
    class backend
    {
        /// <summary>
        /// Holds one row of the query: name, zone number and class number. Its ordering compares
        /// only the zone, so List.Sort puts characters in ascending zone order. Characters in the
        /// same zone compare equal, and their order relative to each other after sorting is not
        /// fixed.
        /// </summary>
        public struct CharactersStruct : IComparable<CharactersStruct>
        {
            public string characterName;
            public int characterZone;
            public int characterClass;
            public int CompareTo(CharactersStruct other)
            {
                // For example, a character in zone 12 compared with one in zone 1519 returns -1
                // and sorts first, while two characters in zone 12 return 0.
                if (characterZone < other.characterZone) return -1;
                if (characterZone == other.characterZone) return 0;
                return 1;
            }
        }

        /// Open and parse the DBConfig.xml File

        public struct ConfigStruct
        {
            /// <summary>
            /// Each of the four fields stays null when ReadConfig returns early because the file
            /// could not be loaded.
            /// </summary>
            public string DbHost;
            public string DbDatabase;
            public string DbUserName;
            public string DbPassword;
        }
        /// <summary>
        /// DBConfig.xml is loaded by a relative path, so it is looked up in the process's current
        /// working directory. The method copies the inner text of the first DBHost, DBDatabase,
        /// DBUsername and DBPassword elements found in the document.
        /// </summary>
        public static ConfigStruct ReadConfig()
        {
            ConfigStruct rValue = new ConfigStruct();
            XmlDocument doc = new XmlDocument();

            try {
                doc.Load("DBConfig.xml");
            }
            catch {
                // Any load failure, whether the file is missing or the XML is malformed, shows
                // this message and returns the struct with all four fields null.
                System.Windows.Forms.MessageBox.Show("Cant Find configuration File");
                return rValue;
            }

            // The .// path searches the whole document at any depth, so these elements may sit
            // under any root. XPath names are case-sensitive, so each tag must match these
            // spellings exactly.
            XmlNode nodeHost = doc.SelectSingleNode(".//DBHost");
            XmlNode nodeDatabase = doc.SelectSingleNode(".//DBDatabase");
            XmlNode nodeUsername = doc.SelectSingleNode(".//DBUsername");
            XmlNode nodePassword = doc.SelectSingleNode(".//DBPassword");

            rValue.DbHost = nodeHost.InnerText;
            rValue.DbDatabase = nodeDatabase.InnerText;
            rValue.DbUserName = nodeUsername.InnerText;
            rValue.DbPassword = nodePassword.InnerText;
            return rValue;
        }


        /// <summary>
        /// A status of 1 selects rows with online = 1, and any other value selects online = 0. Each
        /// returned row becomes a CharactersStruct whose name, zone and class are read by column
        /// position.
        /// </summary>
        public static List<CharactersStruct> GetValues(String host, String database, String username, String password, int status)
        {
                // The builder assembles the connection string from the four config values and
                // quotes any value that contains characters such as ';', so such a value cannot
                // split the string.
                MySqlConnectionStringBuilder connectionBuilder = new MySqlConnectionStringBuilder();
                connectionBuilder.Server = host;
                connectionBuilder.Database = database;
                connectionBuilder.UserID = username;
                connectionBuilder.Password = password;
                string connectionString = connectionBuilder.ConnectionString;
                // This list is what the method returns. It is empty when the query fails before
                // the first row and holds the rows read so far when reading stops partway.
                List<CharactersStruct> charInfo = new List<CharactersStruct>();

                
                MySqlConnection link = new MySqlConnection(connectionString);
                try
                {
                    link.Open();
                }
                catch
                {
                    // A failure to open is reported here in a message box, and no exception leaves
                    // this step.
                    System.Windows.Forms.MessageBox.Show("Cannot Connect to MySQL Host");
                }
                MySqlCommand dbcmd = link.CreateCommand();

                // Both query texts are fixed strings with no parameters; status only chooses which
                // one runs.
                if(status==1)
                    dbcmd.CommandText = "Select name,zone,class from characters where online = 1";
                else
                    dbcmd.CommandText = "Select name,zone,class from characters where online = 0";

                try
                {
                    // Read moves forward one row at a time and returns false after the last row,
                    // so an empty result leaves charInfo empty.
                    MySqlDataReader reader = dbcmd.ExecuteReader();
                    while (reader.Read())
                    {
                        CharactersStruct newchar = new CharactersStruct();
                        // Columns are read by index, so the order name, zone, class in the SELECT
                        // text must match indexes 0, 1 and 2 here.
                        newchar.characterName = reader.GetString(0);
                        newchar.characterZone = reader.GetInt32(1);
                        newchar.characterClass = reader.GetInt32(2);
                        charInfo.Add(newchar);
                    }
                }
                catch
                {
                    // Any error while running the query or reading rows shows this message and
                    // returns the rows gathered so far.
                    System.Windows.Forms.MessageBox.Show("Cannot Execute MySQL Command");
                    return charInfo;
                }
                finally
                {
                    // The finally block runs on both the normal return and the return inside
                    // catch, so the connection is closed either way.
                    link.Close();
                }

                return charInfo;
        }

        /// <summary>
        /// Maps a zone number from the characters table to a display name through a fixed switch.
        /// Several numbers share a name: 207, 214 and 332 all give "The Great Sea", and 457 and
        /// 3479 both give "The Veiled Sea".
        /// </summary>
        public static string GetZoneByID(int ZoneID)
        {
            switch (ZoneID)
            {
                case 1: return "Duh Morogh";
                case 3: return "Badlands";
                case 4: return "Blasted Lands";
                case 8: return "Swamp of Sorrows";
                case 10: return "Duskwood";
                case 11: return "Wetlands";
                case 12: return "Elwynn Forest";
                case 14: return "Durotar";
                case 15: return "Dustwallow Marsh";
                case 16: return "Azshara";
                case 17: return "The Barrens";
                case 21: return "Kul Tiras";
                case 22: return "Programmers Isle";
                case 25: return "Blackrock Mountain";
                case 28: return "Western Plaguelands";
                case 30: return "Nine";
                case 33: return "Stranglethorn Vale";
                case 36: return "Alterac Mountains";
                case 38: return "Loch Modan";
                case 40: return "Westfall";
                case 41: return "Deadwind Pass";
                case 44: return "Redridge Mountains";
                case 45: return "Arathi Highlands";
                case 46: return "Burning Steppes";
                case 47: return "The Hinterlands";
                case 51: return "Searing Gorge";
                case 85: return "Tirisfal Glades";
                case 130: return "Silverpine Forest";
                case 139: return "Eastern Plaguelands";
                case 141: return "Teldrassil";
                case 148: return "Darkshore";
                case 151: return "Designer Island";
                case 170: return "Lordamere Lake";
                case 207: return "The Great Sea";
                case 209: return "Shadowfang Keep";
                case 214: return "The Great Sea";
                case 215: return "Mulgore";
                case 267: return "Hillsbrad Foothills";
                case 268: return "Azshara Crater";
                case 269: return "Dun Algaz";
                case 293: return "Thoradin's Wall";
                case 308: return "The Forbidding Sea";
                case 330: return "Thandol Span";
                case 331: return "Ashenvale";
                case 332: return "The Great Sea";
                case 357: return "Feralas";
                case 361: return "Felwood";
                case 377: return "Southfury River";
                case 400: return "Thousand Needles";
                case 405: return "Desolace";
                case 406: return "Stonetalon Mountains";
                case 408: return "Gillijim's Isle";
                case 409: return "Island of Doctor Lapidis";
                case 440: return "Tanaris";
                case 457: return "The Veiled Sea";
                case 490: return "Un'Goro Crater";
                case 491: return "Razorfen Kraul";
                case 493: return "Moonglade";
                case 616: return "Hyjal";
                case 618: return "Winterspring";
                case 676: return "Outland";
                case 717: return "The Stockade";
                case 718: return "Wailing Caverns";
                case 719: return "Blackfathom Deeps";
                case 721: return "Gnomeregan";
                case 722: return "Razorfen Down";
                case 796: return "Scarlet Monastery";
                case 876: return "Gm Island";
                case 956: return "The verdant Fields";
                case 1176: return "Zul'Farrak";
                case 1337: return "Uldaman";
                case 1377: return "Silithus";
                case 1397: return "Emerald Forest";
                case 1417: return "Sunken Temple";
                case 1477: return "The Temple of Atal'Hakkar";
                case 1497: return "Undercity";
                case 1519: return "Stormwind City";
                case 1537: return "Ironforge";
                case 1581: return "The Deadmines";
                case 1583: return "Blackrock Spire";
                case 1584: return "Blackrock Depths";
                case 1637: return "Orgrimmar";
                case 1638: return "Thunder Bluff";
                case 1657: return "Darnassus";
                case 1941: return "Caverns of Time";
                case 1977: return "Zul'Gurub";
                case 2017: return "Stratholme";
                case 2037: return "Quel'Thalas";
                case 2057: return "Scholomance";
                case 2100: return "Maraudon";
                case 2159: return "Onyxias Lair";
                case 2257: return "Deeprun Tram";
                case 2366: return "The Black Morass";
                case 2367: return "Old Hillsbrad Foothills";
                case 2437: return "Ragefire Chasm";
                case 2557: return "Dire Maul";
                case 2597: return "Alterac Valley";
                case 2677: return "Blackwing Lair";
                case 2717: return "Molten Core";
                case 2917: return "Hall of Legends";
                case 2918: return "Champions' Hall";
                case 3277: return "Warsong Gulch";
                case 3358: return "Arathi Basin";
                case 3428: return "Ahn'Qiraj";
                case 3429: return "Ruins of Ahn'Qiraj";
                case 3430: return "Eversong Woods";
                case 3433: return "Ghostlands";
                case 3455: return "The North Sea";
                case 3456: return "Naxxramas";
                case 3457: return "Karazhan";
                case 3459: return "City";
                case 3478: return "Gates of Ahn'Qiraj";
                case 3479: return "The Veiled Sea";
                case 3483: return "Hellfire Peninsula";
                case 3487: return "Silvermoon City";
                case 3518: return "Nagrand";
                case 3519: return "Terokkar Forest";
                case 3520: return "Shadowmoon Valley";
                case 3521: return "Zangarmarsh";
                case 3522: return "Blade's Edge Mountains";
                case 3523: return "Netherstorm";
                case 3524: return "Azuremyst Isle";
                case 3525: return "Bloodmyst Isle";
                case 3535: return "Hellfire Citadel";
                case 3540: return "Twisting Nether";
                case 3557: return "The Exodar";
                case 3562: return "Hellfire Ramparts";
                case 3605: return "Hyjal Past";
                case 3606: return "Hyjal Summit";
                case 3607: return "Serpentshrine Cavern";
                case 3698: return "Nagrand Arena";
                case 3702: return "Blade's Edge Arena";
                case 3703: return "Shattrath City";
                case 3713: return "The Blood Furnace";
                case 3714: return "The Shattered Halls";
                case 3715: return "The Steamvault";
                case 3716: return "The Underbog";
                case 3717: return "The Slave Pens";
                case 3789: return "Shadow Labyrinth";
                case 3790: return "Auchenai Crypts";
                case 3791: return "Sethekk Halls";
                case 3792: return "Mana-Tombs";
                case 3805: return "Zul'Aman";
                case 3820: return "Eye of the Storm";
                case 3836: return "Magtheridon's Lair";
                case 3845: return "Tempest Keep";
                case 3847: return "The Botanica";
                case 3848: return "The Arcatraz";
                case 3849: return "The Mechanar";
                case 3917: return "Auchindoun";
                case 3923: return "Gruul's Lair";
                case 3959: return "Black Temple";
                case 3968: return "Ruins of Lordaeron";
                case 4075: return "Sunwel Plateau";
                case 4080: return "Isle of Quel'Danas";
                case 4131: return "Magisters' Terrace";
                // Any number not listed above, such as 0, 2, a negative value or 5000, yields
                // "Unknown".
                default: return "Unknown";
            }
        }

    }
}
