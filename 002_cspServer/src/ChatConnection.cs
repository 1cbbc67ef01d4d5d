/*
 * Derives from Bs and holds an IrcWindowNGUI reference for its OnClick.
 */
using UnityEngine;

public class ChatConnection : Bs
{
    public IrcWindowNGUI ircWindowNGUI;
    void OnClick()
    {
    }
}
