using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// What every player object shares: its state, its RPC handlers (Player overrides them) and the
/// player list.
/// </summary>
public class Shared : Bs
{
    public PlType type;
    public PlType plType;
    public Health health = new Health();
    public ThirdPerson thirdPerson = new ThirdPerson();
    public Shared TargetPlayer;
    /// <summary>
    /// Whether this player is in the local player's clan.
    /// </summary>
    public bool MyClan;

    public event Action playerListInvalidateEvent;

    public Vector3 position
    {
        get { return transform.position; }
    }

    /// <summary>
    /// The player of this client, as its network view says.
    /// </summary>
    public bool local
    {
        get { return networkView != null && networkView.isMine; }
    }

    public virtual void Start() { }
    public virtual void Reset() { }
    public virtual void Init() { }
    public virtual void InitModel() { }
    public virtual void Update() { }
    public virtual void OnControllerColliderHit(ControllerColliderHit hit) { }
    public virtual void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info) { }
    public virtual void SetClimb(bool v) { }
    public virtual void Jumper(Vector3 dir) { }
    public virtual void SetLife(int life, NetworkViewID id) { }
    public virtual void SetLife(int life, PhotonViewID id) { }
    protected virtual void SetLife(int life, object viewID) { }
    public virtual void SetLife2(int life) { }
    public virtual void RPCDie(params byte[] args) { }
    protected virtual void Die(byte[] args) { }
    public virtual void SetPlayerView(NetworkViewID pv) { }
    public virtual void SetPlayerView(PhotonViewID pv) { }
    public virtual void SetElectro() { }
    public virtual void SetPingFps(int fps, int ping, int Errors) { }
    public virtual void SetNavMeshLinkOff() { }
    public virtual void SetNavMeshLinkOn(Vector3 pos) { }
    public virtual void Convert() { }
    public virtual void Telerport(Vector3 pos) { }

    /// <summary>
    /// Tells every subscriber that the player list changed.
    /// </summary>
    public void InvalidatePlayerList()
    {
        if (playerListInvalidateEvent != null)
            playerListInvalidateEvent();
    }

    public PlayerView GetPlayerByChannel(PhotonPlayer p)
    {
        return FindObjectsOfType<PlayerView>().FirstOrDefault(v => v.photonView.owner == p);
    }

    /// <summary>
    /// A change of the local player's clan refreshes the player list.
    /// </summary>
    public void ClanChanged()
    {
        InvalidatePlayerList();
    }
}

public class Health
{
    public Flag flag;
}

public class ThirdPerson
{
    public bool hideBody;
}

public enum PlType
{
    human,
    bot
}
