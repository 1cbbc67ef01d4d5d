using UnityEngine;

/// <summary>
/// The game's link to the network: registers itself as Bs.com.
/// </summary>
public class BaseGameNet : Bs
{
    public PhotonLink photon = new PhotonLink();

    public override void Awake()
    {
        com = this;
    }

    /// <summary>
    /// Whether the object belongs to this client.
    /// </summary>
    public bool IsMy(Transform t)
    {
        var view = t.GetComponent<PhotonView>();
        return view != null && view.isMine;
    }

    public class PhotonLink
    {
        public Room room
        {
            get { return PhotonNetwork.room; }
        }
    }
}
