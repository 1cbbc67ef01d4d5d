using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A player's point on the radar and the calls that reach the player's views over the network.
/// </summary>
public class RadarPoint : Bs
{
    public RadarForm form = new RadarForm();
    public List<KeyValuePair<string, bool>> Hash = new List<KeyValuePair<string, bool>>();
    public CallSaves callSaves = new CallSaves();
    public GameObject[] weapons = new GameObject[0];
    public RentList forRent = new RentList();

    public string CurrentPlayerName { get; set; }

    public Speaker speaker
    {
        get { return GetComponent<SpeakerVoice>().speaker; }
    }

    public CharacterSoundController CharacterSoundController
    {
        get { return GetComponent<CharacterSoundController>(); }
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// A point is shown while its player's object is active and its view shows radar points.
    /// </summary>
    public static bool canShow(Transform t)
    {
        var view = t.GetComponentInParent<PlayerView>();
        return t.gameObject.activeInHierarchy && view != null && view.ShowRadarPoint;
    }

    /// <summary>
    /// Shows the player's current name on the point again.
    /// </summary>
    public void UpdatePoint()
    {
        SetText(CurrentPlayerName, form.anch, true, 0);
    }

    public void SetText(string text, Transform anchor, bool b, int n)
    {
        form.text = text;
        form.anch = anchor;
    }

    public void Info(string text)
    {
        SetText(text, form.anch, true, 0);
    }

    /// <summary>
    /// A view is mine when this client owns it.
    /// </summary>
    public bool IsMySkin()
    {
        return photonView.isMine;
    }

    /// <summary>
    /// Calls f on this view where the targets include this client; what goes to the others is kept
    /// on the network's list of sent calls.
    /// </summary>
    public void apc(Action<PlayerView, SendMessageOptions> f, PhotonTargets t, DataReceivedMode m)
    {
        if (t != PhotonTargets.Others && t != PhotonTargets.OthersBuffered && (t != PhotonTargets.MasterClient || PhotonNetwork.isMasterClient))
            f((PlayerView)this, SendMessageOptions.DontRequireReceiver);
        if (t != PhotonTargets.MasterClient || !PhotonNetwork.isMasterClient)
            Network.sentCalls.Add(new SentCall { view = this, method = "apc", target = t, args = new object[] { f, m } });
    }

    public void apl(Action f)
    {
        f();
    }

    /// <summary>
    /// Calls f for the user p: here when p is this client, else it is sent.
    /// </summary>
    public void Touser(PhotonPlayer p, Action<PlayerView> f, DataReceivedMode m)
    {
        if (p == PhotonNetwork.player)
            f((PlayerView)this);
        else
            Network.sentCalls.Add(new SentCall { view = this, method = "Touser", target = p, args = new object[] { f, m } });
    }

    public IEnumerable<Shared> plr()
    {
        return FindObjectsOfType<Shared>();
    }

    /// <summary>
    /// Hands the bought unit to the buyer: its weapon joins the buyer's view's weapons.
    /// </summary>
    public void BuyToClient(int arrayID, ShopSellableItem unit, PlayerView playerView, PhotonPlayer player)
    {
        playerView.weapons = playerView.weapons.Concat(new[] { unit.gameObject }).ToArray();
    }

    public static class Array
    {
        /// <summary>
        /// The call that hands the PNG bytes to each target view's face.
        /// </summary>
        public static Action<PlayerView, SendMessageOptions> Create(byte[] data)
        {
            return (x, e) =>
            {
                x.face = new Texture2D(2, 2);
                x.face.LoadImage(data);
            };
        }
    }
}

public class RadarForm
{
    public Transform anch;
    public string text;
}

public class CallSaves : List<AutoKitSave>
{
    /// <summary>
    /// The saved call of the shop item, or a new one.
    /// </summary>
    public AutoKitSave call(int id, float callers)
    {
        return Find(s => s.arrayId == id) ?? new AutoKitSave(id, (int)callers);
    }

    /// <summary>
    /// Keeps the call, once.
    /// </summary>
    public void FindCall(AutoKitSave s)
    {
        if (!Contains(s))
            Add(s);
    }
}

public class RentList : List<interger>
{
    public void Add(IEnumerable<interger> items)
    {
        AddRange(items);
    }
}

public class AutoKitSave
{
    public int arrayId;
    public int n;

    public AutoKitSave(int arrayId, int n)
    {
        this.arrayId = arrayId;
        this.n = n;
    }
}

public class ClaimBullet
{
    public string callerID;
    public Vector3 position;
    public int all;
    public int freeBullet;
}

public enum DataReceivedMode
{
    Any,
    Fast,
    AfterDelay
}
