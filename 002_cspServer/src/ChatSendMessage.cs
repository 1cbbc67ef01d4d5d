/*
 * Holds an IRC window, a UIInput field and an Irc object for its OnClick.
 */
using UnityEngine;

public class ChatSendMessage : MonoBehaviour
{
    public IrcWindowNGUI ircWindowNGUI;
    public UIInput inputField;
    public Irc irc;

    void OnClick()
    {
    }
}
