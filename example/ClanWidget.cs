using System;
using UnityEngine;

/// <summary>002_cspServer's clan select widget, clicked as NGUI would click it.</summary>
public static class ClanWidget
{
    public static void Run()
    {
        Console.WriteLine("== 002_cspServer: clan select widget ==");
        // The sign-in service can't be had: set the signed-in player as it would.
        new GameObject("ServerConnection").AddComponent<ServerConnection>().player = new cspServer.UserView { Clan = "fvgk" };
        var target = new GameObject("ClanIcon");
        var icon = target.AddComponent<UISprite>();
        var button = new GameObject("ClanButton");
        button.AddComponent<ClanSelect>().target = target;
        Console.WriteLine("clan " + ServerConnection.instance.player.Clan + ", Clans " + MyGlobals.Clans + ", tint " + Tint(icon.color));

        // The controller selects the button and clicks it.
        UICamera.currentScheme = UICamera.ControlScheme.Controller;
        UICamera.selectedObject = button;
        button.SendMessage("OnClick");
        Console.WriteLine("after OnClick: Clans " + MyGlobals.Clans + ", tint " + Tint(icon.color));
    }

    static string Tint(Color c) { return c == Color.white ? "white" : c == Color.grey ? "grey" : c.r + "," + c.g + "," + c.b; }
}
