/*
 * Defines a player record exchanged through protobuf-net and a view class that wraps it. Only the
 * wrapped user record is serialized from a UserView; the other view fields hold runtime state
 * only. The user type serializes every public property implicitly. MoneySet broadcasts a
 * money-change notice to scene objects.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

namespace cspServer
{
    [ProtoContract]
    public class UserView
    {
        /// <summary>
        /// This is the only member with a protobuf tag, so it is the only part of a UserView that
        /// survives serialization; the fields below are lost on a round trip.
        /// </summary>
        [ProtoMember(1)]
        public user db;


        public bool haveAvatar;
        public bool BtnInvitedToClan;
        public string info;
        public int kills;
        public int deaths;
        public string version;
        public int rank;
        public List<string> friends;

        public Member member;
        public string Clan;
        public int ping;
        public string deviceId;
        static System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = null;
    
        public string nick { set { } }
        public int Money { set { } }
        public void MoneySet(int value)
        {
            // Walks the active GameObjects in loaded scenes. DontRequireReceiver lets objects
            // without an OnMoneyChange handler be skipped instead of raising an error. The message
            // carries no argument.
            foreach (GameObject go in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
            {
                go.SendMessage("OnMoneyChange", SendMessageOptions.DontRequireReceiver);

            }
        }

        

        public void WriteTo(System.IO.BinaryWriter bw)
        {

        }
        public static void print(string s)
        {
        }


        public   void Save(System.IO.BinaryWriter bw)
        {
        }
    }

    /// <summary>
    /// ImplicitFields.AllPublic numbers public properties in alphabetical order of name. Renaming,
    /// adding or removing a property can therefore shift tags and break data serialized earlier.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class user
    {
        public string name { set;  get; }

        public string password { set; get; }

        public string clan { set; get; }

        public long msgID { set; get; }

        public string friends { set; get; }

        public string country{ set; get; }

        public DateTime regdate{ set; get; }

        /// <summary>
        /// Nullable, so a record can hold no value here; protobuf-net writes nothing for a null
        /// value.
        /// </summary>
        public DateTime? lastLogin { set; get; }

        public string ipaddress { set; get; }

    

        public int Kills { set; get; }
        public int Deaths { set; get; }

        public int KillsWeek { set; get; }
        public int DeathsWeek { set; get; }

        public int KillsToday { set; get; }
        public int DeathsToday { set; get; }

        public int SurvivalKills { set; get; }


        public DateTime? LastTimeOnline { set; get; }


        public int AndroidKills { set; get; }

        public int AndroidDeaths { set; get; }

        public string Device { set; get; }


        public int goldMedals { set; get; }


        public string playing { set; get; }


        public string email { set; get; }

        public int mod { set; get; }

        public int money { set; get; }

        public int captures { set; get; }


        public int rankKills { set; get; }

        public int rankKillsToday { set; get; }


        public int rankGoldMedals { set; get; }

        public int rankSurvivalKills { set; get; }


        public int rankCaptures { set; get; }


        public int rankAndroidKills { set; get; }

        public int rankKillsDeaths { set; get; }

        public int votesLeft { set; get; }

        public string awards { set; get; }

        public int awardsCount { set; get; }
    }
}
