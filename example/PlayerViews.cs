/*
 * Sets up "Me", the local player's view with a Player, a PlayerController, a
 * CharacterSoundController and the Launcher's playerLink. It also sets up "Bob", a view owned by
 * player 2. RPCs are then delivered to the views through Rpc, and the code prints money, rank,
 * kills, name, clan, team and mode flags, along with the calls queued on Network.sentCalls. A kick
 * done as master client ends the run.
 */
using System;
using UnityEngine;

/// <summary>002_cspServer's player views: RPCs reach the local player's view and a proxy, as the network delivers them.</summary>
public static class PlayerViews
{
    public static void Run()
    {
        Console.WriteLine("== 002_cspServer: player views ==");
        UnityEngine.SceneManagement.SceneManager.LoadScene("PlayerViews");
        // Empties the list so the sent calls printed later come only from this run.
        Network.sentCalls.Clear();
        var me = View("Me", PhotonNetwork.player);
        var player = me.gameObject.AddComponent<Player>();
        var controller = me.gameObject.AddComponent<PlayerController>();
        me.gameObject.AddComponent<CharacterSoundController>();
        new GameObject("Launcher").AddComponent<Launcher>().playerLink = player;
        var bob = View("Bob", new PhotonPlayer(2));
        bob.clanTag = "abc1";
        bob.CurrentPlayerName = "Bob";
        // Records player 2 as each view's most recently connected player, through
        // Bs.OnPlayerConnected.
        foreach (var view in new[] { me, bob }) view.SendMessage("OnPlayerConnected", new NetworkPlayer(2));

        foreach (var view in new[] { me, bob })
        {
            Rpc(view, "SetDefMoney", 7, 100);
            Rpc(view, "GiveMoney", 50);
            // 12 lies above 10, the range of ranks that GameData.DivisionNumber divides.
            Rpc(view, "SetRank", 12f);
            Rpc(view, "TotalKillsSet", 9);
            // IsMySkin is true for Me, owned by PhotonNetwork.player, and false for Bob.
            Console.WriteLine(view.name + " (mine: " + view.IsMySkin() + "): kills " + view.Kills + ", money " + view.Money + ", rank " + view.rank);
        }
        Rpc(me, "SetName", "Ace");
        // The tag matches Bob's "abc1", which the printed inClan value reflects.
        Rpc(me, "setClan", "abc1");
        Rpc(me, "SetVers", "1.2");
        Console.WriteLine("Me: name " + me.CurrentPlayerName + " (game name " + me.PlayerName + "), clan " + me.clanTag + ", Bob in clan " + bob.inClan + ", Bob's point reads " + bob.form.text);
        foreach (var call in Network.sentCalls)
            Console.WriteLine("sent: " + call);

        Rpc(me, "SetBot", true);
        Rpc(me, "SetTeam", 2);
        Rpc(me, "SetPlType", 7);
        Rpc(me, "MakeJuggernaut");
        Rpc(me, "SetKamikaze", true);
        Time.Advance(1);
        Console.WriteLine("Me: bot " + me.bot + " (AI " + controller.isAiBattleplayer + "), team " + controller.team + ", plType " + player.plType + ", juggernaut " + controller.isJuggernaut + ", kamikaze " + me.kamikaze);
        me.SendMessage("ShowFace", ":)");
        Console.WriteLine("Me's face text: " + me.form.text);

        // Only the master client may kick; this client takes that part.
        PhotonNetwork.isMasterClient = true;
        // The Kick RPC is sent only after this client is made master client.
        Rpc(me, "Kick");
        Console.WriteLine("after Kick: cursor " + Screen.showCursor + ", active " + me.gameObject.activeSelf + ", in room " + (PhotonNetwork.room != null));
    }

    static PlayerView View(string name, PhotonPlayer owner)
    {
        var go = new GameObject(name);
        go.AddComponent<PhotonView>().owner = owner;
        return go.AddComponent<PlayerView>();
    }

    static void Rpc(PlayerView view, string method, params object[] args)
    {
        // Each RPC targets PhotonNetwork.player, so the call is delivered to this client's copy of
        // the view.
        view.photonView.RPC(method, PhotonNetwork.player, args);
    }
}
