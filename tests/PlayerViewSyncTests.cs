/*
 * Tests the PlayerView RPCs that sync a player's stats, name, rank and clan. The local view is
 * owned by PhotonNetwork.player and has a Player, a controller and a sound controller. The proxy
 * (player 2) and the other view (player 3) are owned by other players. Handlers on the local view
 * set its fields and send shares to the others. Sends are recorded in Network.sentCalls, and their
 * first argument is an action that can be run on a receiving view. Handlers on a view the local
 * player does not own change nothing.
 */
using System;
using UnityEngine;
using Xunit;

public class PlayerViewSyncTests
{
    readonly PlayerView local, proxy, other;
    readonly Player player;

    public PlayerViewSyncTests()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("test");
        Network.sentCalls.Clear();
        // DivisionNumber starts at 1; the first test raises it to 2 before SetRank.
        GameData.DivisionNumber = 1;
        local = View("Me", PhotonNetwork.player);
        player = local.gameObject.AddComponent<Player>();
        local.gameObject.AddComponent<PlayerController>();
        local.gameObject.AddComponent<CharacterSoundController>();
        new GameObject("launcher").AddComponent<Launcher>().playerLink = player;
        proxy = View("Bob", new PhotonPlayer(2));
        other = View("Eve", new PhotonPlayer(3));
        foreach (var view in new[] { local, proxy, other })
            view.SendMessage("OnPlayerConnected", new NetworkPlayer(2));
        proxy.CurrentPlayerName = "Bob";
    }

    static PlayerView View(string name, PhotonPlayer owner)
    {
        var go = new GameObject(name);
        go.AddComponent<PhotonView>().owner = owner;
        return go.AddComponent<PlayerView>();
    }

    static void Rpc(PlayerView view, string method, params object[] args)
    {
        view.photonView.RPC(method, PhotonNetwork.player, args);
    }

    [Fact]
    public void ARoundOfRpcsSetsTheLocalViewAndSendsTheOthersTheirShare()
    {
        GameData.DivisionNumber = 2;
        proxy.rank = 13;
        other.rank = 5;
        (proxy.pl = proxy.gameObject.AddComponent<Player>()).type = PlType.bot;
        // SetDefMoney(7, 100) sets Kills to 7; the 150 money asserted later is 100 plus the 50
        // from GiveMoney.
        Rpc(local, "SetDefMoney", 7, 100);
        Assert.Equal(7, local.Kills);
        Rpc(local, "SetKills", 3);
        Rpc(local, "SetPlayerDeaths", 2);
        Rpc(local, "SetSkin", 4);
        Rpc(local, "SetRegistered", true);
        Rpc(local, "GiveMoney", 50);
        // With DivisionNumber 2, SetRank 25.7 leaves local rank 12 and moves proxy, whose Player
        // is typed bot, from 13 to 14, while other stays 5.
        Rpc(local, "SetRank", 25.7f);
        Rpc(local, "TotalKillsSet", 9);
        Rpc(local, "SetName", "Ace");
        Rpc(local, "SetVers", "1.2");
        Rpc(local, "setClan", "abc1");
        Rpc(local, "setMod", 1);

        Assert.Equal((3, 2, 4, true, 150), (local.Kills, local.Deaths, local.skin, local.registered, local.Money));
        Assert.Equal((12, 14, 5), (local.rank, proxy.rank, other.rank));
        Assert.Equal(("Ace", "Me", "1.2", "abc1"), (local.CurrentPlayerName, local.PlayerName, local.vers, local.clanTag));
        Assert.Equal(("Ace", "Bob"), (local.form.text, proxy.form.text));
        Assert.Equal((PlayerView.Type.Mod, PlayerView.Type.None, PlType.bot), (proxy.type, other.type, player.type));
        // Two calls went out; running each one's action on other gives it Kills 9, the value only
        // TotalKillsSet carried, and the name Ace.
        Assert.Equal(2, Network.sentCalls.Count);
        foreach (var call in Network.sentCalls)
            ((Action<PlayerView, SendMessageOptions>)call.args[0])(other, SendMessageOptions.DontRequireReceiver);
        Assert.Equal((9, "Ace"), (other.Kills, other.CurrentPlayerName));
    }

    [Fact]
    public void AProxyIgnoresTheRpcsThatCheckIsMySkin()
    {
        // The proxy is not owned by the local player, so none of these handlers change its fields
        // and nothing is sent.
        foreach (var method in new[] { "SetKills", "SetPlayerDeaths", "SetSkin", "GiveMoney", "TotalKillsSet" })
            Rpc(proxy, method, 5);
        Rpc(proxy, "SetDefMoney", 5, 5);
        Rpc(proxy, "SetRegistered", true);
        Rpc(proxy, "SetRank", 20f);
        Assert.Equal((0, 0, 0, 0, false, 0), (proxy.Kills, proxy.Deaths, proxy.skin, proxy.Money, proxy.registered, proxy.rank));
        Assert.Empty(Network.sentCalls);
    }

    [Fact]
    public void ADestroyedViewNoLongerFollowsThePlayerList()
    {
        player.InvalidatePlayerList();
        Assert.Equal("Bob", proxy.form.text);
        // A destroyed view equals null, so refreshing the player list skips it and its text keeps
        // Bob even though its name has changed.
        UnityEngine.Object.Destroy(proxy.gameObject);
        proxy.CurrentPlayerName = "Gone";
        player.InvalidatePlayerList();
        Assert.Equal("Bob", proxy.form.text);
    }

    [Theory, InlineData("noname"), InlineData(""), InlineData("Me")]
    public void SetNameIgnoresTheEmptyNamesAndTheGameName(string name)
    {
        // noname, the empty string and Me, the view's own object name, are all refused: neither
        // name field is set and nothing is sent.
        Rpc(local, "SetName", name);
        Assert.Equal((null, null), (local.CurrentPlayerName, local.PlayerName));
        Assert.Empty(Network.sentCalls);
    }

    [Fact]
    public void SetClanKeepsOnlyDigitsAndLowerCaseAndMarksTheProxiesOfThatClan()
    {
        proxy.clanTag = "abc1";
        other.clanTag = "xyz";
        other.inClan = true;
        player.MyClan = true;
        Rpc(local, "setClan", "abc1");
        // After Abc-1 the tag still reads abc1; the proxy with that tag is marked inClan, other,
        // with a different tag, loses its mark, and the proxy's text is unchanged.
        Rpc(local, "setClan", "Abc-1");
        Assert.Equal("abc1", local.clanTag);
        Assert.Equal((true, false), (proxy.inClan, other.inClan));
        Assert.Equal("Bob", proxy.form.text);
    }

    [Fact]
    public void TotalKillsSetSendsTheSameValueOnlyOnce()
    {
        Rpc(local, "TotalKillsSet", 4);
        // The repeated value sends nothing, and the single send is buffered for the other players.
        Rpc(local, "TotalKillsSet", 4);
        Assert.Equal(PhotonTargets.OthersBuffered, Assert.Single(Network.sentCalls).target);
    }
}
