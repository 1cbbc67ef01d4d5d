/*
 * Data class for one user record in the cspServer namespace. Every property has a public setter
 * and a private getter, so outside code can fill an instance but only code inside the class can
 * read the values back. It covers account details, kill and death counters, medals, money,
 * captures, rank numbers, votes and awards.
 */
using System;

namespace cspServer
{
    public class dbUserView
    {
        /// <summary>
        /// The same pattern holds for all properties: any caller can assign them, and only
        /// dbUserView itself can read them.
        /// </summary>
        public string name { private get; set; }
        public string password { private get; set; }
        public string clan { private get; set; }
        public long msgID { private get; set; }
        public string friends2 { private get; set; }

        public string country { private get; set; }
        public DateTime regdate { private get; set; }
        /// <summary>
        /// Nullable, so a record can hold no value here; regdate is a plain DateTime and defaults
        /// to DateTime.MinValue when it is not set.
        /// </summary>
        public DateTime? lastLogin { private get; set; }

        public string ipaddress { private get; set; }

        public int Kills { private get; set; }
        public int Deaths { private get; set; }

        public int KillsWeek { private get; set; }
        public int DeathsWeek { private get; set; }

        public int KillsToday { private get; set; }
        public int DeathsToday { private get; set; }

        public int SurvivalKills { private get; set; }

        /// <summary>
        /// Also nullable, so an instance can exist with no value recorded here.
        /// </summary>
        public DateTime? LastTimeOnline { private get; set; }

        public int AndroidKills { private get; set; }
        public int AndroidDeaths { private get; set; }

        public string Device { private get; set; }

        public int goldMedals { private get; set; }
        public string playing { private get; set; }

        public string email { private get; set; }
        public int mod2 { private get; set; }

        public int money { private get; set; }
        public int captures { private get; set; }

        /// <summary>
        /// Plain ints, so every rank field is 0 until it is assigned.
        /// </summary>
        public int rankKills { private get; set; }
        public int rankKillsToday { private get; set; }
        public int rankGoldMedals { private get; set; }
        public int rankSurvivalKills { private get; set; }
        public int rankCaptures { private get; set; }
        public int rankAndroidKills { private get; set; }
        public int rankKillsDeaths { private get; set; }

        public int votesLeft { private get; set; }
        public string awards { private get; set; }
        public int awardsCount { private get; set; }
    }

}
