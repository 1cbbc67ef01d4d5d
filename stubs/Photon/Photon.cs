// Stand-in for Photon Unity Networking (PUN) and ExitGames.Client.Photon, which can't be had here.
// This process is one client (see UnityEngine.Network): an RPC runs here when its target includes
// this client, and every RPC that goes to anyone else is kept on UnityEngine.Network.sentCalls.
// A method whose last parameter is a PhotonMessageInfo gets one that names this client as sender.
using System.Collections.Generic;
using UnityEngine;

namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView { get { return GetComponent<PhotonView>(); } }
    }
}

namespace ExitGames.Client.Photon
{
    public class Hashtable : Dictionary<object, object> { }

    /// <summary>Bytes as they travel in a voice packet.</summary>
    public class BitStream
    {
        readonly byte[] bytes;
        public BitStream(byte[] bytes) { this.bytes = bytes; }
        public byte[] ToBytes() { return bytes; }
    }
}

public static class PhotonNetwork
{
    public static readonly PhotonPlayer player = new PhotonPlayer(1);
    public static PhotonPlayer masterClient { get; set; }
    public static bool isMasterClient { get { return masterClient == player; } set { masterClient = value ? player : null; } }
    public static Room room { get; set; } = new Room();

    public static void LeaveRoom() { room = null; }
}

public class PhotonPlayer
{
    public readonly int ID;
    public PhotonPlayer(int id) { ID = id; }
    public bool isLocal { get { return this == PhotonNetwork.player; } }
    public bool isMasterClient { get { return this == PhotonNetwork.masterClient; } }
    public override string ToString() { return "photon player " + ID; }
}

public class PhotonViewID : NetworkObject
{
    public readonly int ID;
    public PhotonViewID(int id, Transform transform) { ID = id; this.transform = transform; }
    public override bool Equals(object o) { return o is PhotonViewID v && v.ID == ID; }
    public override int GetHashCode() { return ID; }
    public override string ToString() { return "photon view " + ID; }
}

public class PhotonView : UnityEngine.MonoBehaviour
{
    static int lastId;
    PhotonViewID id;

    public PhotonViewID viewID { get { return id ?? (id = new PhotonViewID(++lastId, transform)); } set { id = value; } }
    public PhotonPlayer owner { get; set; } = PhotonNetwork.player;
    public bool isMine { get { return owner == PhotonNetwork.player; } }

    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        bool all = target == PhotonTargets.All || target == PhotonTargets.AllBuffered;
        bool here = all || (target == PhotonTargets.MasterClient && PhotonNetwork.isMasterClient);
        Network.Send(this, methodName, target, parameters, here, all || !here, new PhotonMessageInfo { sender = PhotonNetwork.player });
    }

    public void RPC(string methodName, PhotonPlayer targetPlayer, params object[] parameters)
    {
        Network.Send(this, methodName, targetPlayer, parameters, targetPlayer == PhotonNetwork.player, targetPlayer != PhotonNetwork.player, new PhotonMessageInfo { sender = PhotonNetwork.player });
    }
}

public class PhotonStream { }

public class PhotonMessageInfo
{
    public PhotonPlayer sender;
}

public enum PhotonTargets { All, Others, MasterClient, AllBuffered, OthersBuffered }

public class RoomInfo
{
    public string name;
}

public class Room : RoomInfo
{
    public bool isOpen { get; set; } = true;
}
