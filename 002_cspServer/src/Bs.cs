using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>
/// Base of the game's networked scripts: Unity messages, the network and team lookups.
/// </summary>
public class Bs : Photon.MonoBehaviour
{
    public static BaseGameNet com;
    /// <summary>
    /// The player that connected last; Flag replays its state to it.
    /// </summary>
    protected NetworkPlayer stream;

    public virtual void Awake()
    {
    }

    public virtual void OnPlConnected()
    {
    }

    public virtual void OnEditorGui()
    {
    }

    public virtual void OnDestroy()
    {
    }

    public Transform tr
    {
        get { return transform; }
    }

    public NetFacade network
    {
        get { return new NetFacade(); }
    }

    /// <summary>
    /// Unity sends this on the server when a player connects.
    /// </summary>
    void OnPlayerConnected(NetworkPlayer player)
    {
        stream = player;
        OnPlConnected();
    }

    public Player PlayerFromController(NetworkView nv)
    {
        return nv == null ? null : nv.GetComponent<Player>();
    }

    /// <summary>
    /// The players of the blue or the red team, each as an enumerator standing on it.
    /// </summary>
    public IEnumerable ComTeamMembers(bool blue)
    {
        foreach (var p in FindObjectsOfType<Player>().Where(p => p.GetComponent<PlayerView>() != null && p.GetComponent<PlayerView>().team == Game.GetTeam(blue)))
        {
            IEnumerator e = new[] { p }.GetEnumerator();
            e.MoveNext();
            yield return e;
        }
    }

    protected bool IsEmpty(Object o)
    {
        return o == null;
    }
}

public class NetFacade
{
    public bool isServer
    {
        get { return Network.isServer; }
    }
}
