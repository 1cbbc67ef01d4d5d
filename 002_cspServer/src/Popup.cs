/*
 * A popup component with a message string and a static stack field. Awake only calls the base, and
 * its GUI, dismiss and show methods have empty bodies.
 */
using System.Collections.Generic;
using UnityEngine;

public class Popup : Bs
{
    private static Stack<string> q = null;

    public string PopupMessage;
    public override void Awake()
    {
        base.Awake();
    }

    public void OnGUI()
    {
    }
    void Window(int id)
    {
    }
    public static void Dismiss()
    {
    }
    public void ShowPopup(string title, string message, string button_text = "OK", bool update = false, bool immediate = false)
    {
    }
}
