/*
 * Derives from Bs and holds an IrcWindowNGUI reference for its OnClick.
 */
using UnityEngine;

public class ChatReconnect : Bs
{
    public IrcWindowNGUI ircWindowNGUI;
    void OnClick()
    {
    }
}
