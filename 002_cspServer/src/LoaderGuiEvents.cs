/*
 * Implements ILoaderGuiEvents with every handler body empty, so popup, connection, join, login,
 * register and stats notifications sent here are accepted and ignored.
 */
using UnityEngine;

public class LoaderGuiEvents : ILoaderGuiEvents
{
  public void OnPopupMessageReceived(string title, string message,
                                     string button_text, bool immediate = false)
  { }

  public void OnConnectedToPhoton() { }

  public void OnDisconnectedFromPhoton() { }

  public void OnPhotonJoinGameFailed() { }

  public void OnFailedToConnectToPhoton() { }

  public void OnLogin() { }

  public void OnLoginFailed() { }

  public void OnRegisterFailed() { }

  public void OnStatsLoaded() { }
}
