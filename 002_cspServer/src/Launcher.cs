using UnityEngine;

/// <summary>
/// Starts and ends the connection; playerLink is the local player.
/// </summary>
public class Launcher : MonoBehaviour
{
    static Launcher instance;
    public Shared playerLink;

    void Awake()
    {
        instance = this;
    }

    public static Launcher mc()
    {
        return instance;
    }

    public void Disconnect()
    {
        PhotonNetwork.LeaveRoom();
    }
}
