/*
 * Holds a static UPDATE_DELAY shared by all instances, a per-instance delay value and an IRC
 * window.
 */
using UnityEngine;

public class ChatUpdate : MonoBehaviour
{
    public static int UPDATE_DELAY;
    public IrcWindowNGUI ircWindowNGUI;
    float currentUpdateDelay;
    void Update()
    {
    }
}
