/// <summary>
/// Declares the callbacks a loader GUI receives for popup messages, Photon connection,
/// disconnection and join failure, login, registration failure and loaded stats, beside empty
/// enums, a delegate and Member.
/// </summary>
public interface ILoaderGuiEvents
{
    void OnPopupMessageReceived(string title, string message, string button_text, bool immediate = false);
    void OnConnectedToPhoton();
    void OnDisconnectedFromPhoton();
    void OnPhotonJoinGameFailed();
    void OnFailedToConnectToPhoton();
    void OnLogin();
    void OnLoginFailed();
    void OnRegisterFailed();
    void OnStatsLoaded();
}

public enum ServerRegion { }

public enum QualityPreset { }

public enum GameType { }

public enum GameHUDEventType { }

public delegate void OnScoreBoardDelegate(string text);

public class Member { }
