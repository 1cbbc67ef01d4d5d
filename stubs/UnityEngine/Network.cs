// Stand-in for UnityEngine's legacy networking (the Unity engine, which can't be had here). This
// process is one client: an RPC runs here, on the view's scripts, when its target includes this
// client, and every RPC that goes to anyone else is kept on Network.sentCalls.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>One RPC that went out to another client.</summary>
    public sealed class SentCall
    {
        public Component view;
        public string method;
        public object target;
        public object[] args;
        public override string ToString() { return method + " -> " + target; }
    }

    public sealed class Network
    {
        /// <summary>Whether this client hosts the game: a setting of the stand-in.</summary>
        public static bool isServer { get; set; }
        public static NetworkPlayer player { get { return new NetworkPlayer(0); } }
        public static readonly List<SentCall> sentCalls = new List<SentCall>();

        internal static void Send(Component view, string method, object target, object[] args, bool here, bool away, object info = null)
        {
            if (away) sentCalls.Add(new SentCall { view = view, method = method, target = target, args = args });
            if (here && !view.gameObject.Deliver(method, args) && info != null) view.gameObject.Deliver(method, args.Concat(new[] { info }).ToArray());
        }
    }

    public struct NetworkPlayer
    {
        public readonly int index;
        public NetworkPlayer(int index) { this.index = index; }
        public static bool operator ==(NetworkPlayer a, NetworkPlayer b) { return a.index == b.index; }
        public static bool operator !=(NetworkPlayer a, NetworkPlayer b) { return a.index != b.index; }
        public override bool Equals(object o) { return o is NetworkPlayer p && p.index == index; }
        public override int GetHashCode() { return index; }
        public override string ToString() { return "player " + index; }
    }

    public struct NetworkMessageInfo
    {
        public NetworkPlayer sender { get; set; }
    }

    public enum RPCMode { Server, Others, OthersBuffered, All, AllBuffered }

    /// <summary>A view's network id; it carries the view's transform (see NetworkObject).</summary>
    public sealed class NetworkViewID : NetworkObject
    {
        public readonly int id;
        public NetworkViewID(int id, Transform transform) { this.id = id; this.transform = transform; }
        public override bool Equals(object o) { return o is NetworkViewID v && v.id == id; }
        public override int GetHashCode() { return id; }
        public override string ToString() { return "view " + id; }
    }

    public sealed class NetworkView : Behaviour
    {
        static int lastId;
        NetworkViewID id;

        public NetworkViewID viewID { get { return id ?? (id = new NetworkViewID(++lastId, transform)); } set { id = value; } }
        public NetworkPlayer owner { get; set; }
        public bool isMine { get { return owner == Network.player; } }

        public void RPC(string name, RPCMode mode, params object[] args)
        {
            bool here = mode == RPCMode.All || mode == RPCMode.AllBuffered || (mode == RPCMode.Server && Network.isServer);
            Network.Send(this, name, mode, args, here, !(mode == RPCMode.Server && Network.isServer));
        }

        public void RPC(string name, NetworkPlayer target, params object[] args)
        {
            Network.Send(this, name, target, args, target == Network.player, target != Network.player);
        }
    }
}

/// <summary>
/// What a network id stands for on this client: both NetworkViewID and PhotonViewID derive from it
/// and carry their view's transform.
/// </summary>
public class NetworkObject
{
    public UnityEngine.Transform transform { get; protected set; }
}
