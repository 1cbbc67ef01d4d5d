using UnityEngine;

/// <summary>
/// The connection to the game's server; player is the signed-in user.
/// </summary>
public class ServerConnection : MonoBehaviour
{
    public static ServerConnection instance;
    public cspServer.UserView player;

    void Awake()
    {
        instance = this;
    }
}
