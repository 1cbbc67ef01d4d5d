/*
 * Tests the RPC handlers of PlayerView on the local player: Kick, SetBot, SetKamikaze, SetTeam,
 * SetPlType and ShowFace. The constructor resets the static network, cursor and room state. It
 * then builds one object holding the views, Player, PlayerController and a sound controller, plus
 * a disabled camera on a child. It links a Launcher to the player and sends OnPlayerConnected once
 * everything is in place. Each test sends RPCs to that single view and reads the fields they
 * change.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PlayerViewControlTests
{
    readonly PlayerView local;
    readonly Player player;
    readonly PlayerController controller;
    readonly Camera eye;

    public PlayerViewControlTests()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("test");
        Network.sentCalls.Clear();
        Screen.showCursor = false;
        PhotonNetwork.isMasterClient = false;
        PhotonNetwork.room = new Room();
        var go = new GameObject("Me");
        go.AddComponent<PhotonView>();
        local = go.AddComponent<PlayerView>();
        player = go.AddComponent<Player>();
        controller = go.AddComponent<PlayerController>();
        go.AddComponent<CharacterSoundController>();
        var head = new GameObject("head");
        head.transform.parent = go.transform;
        eye = head.AddComponent<Camera>();
        eye.enabled = false;
        new GameObject("launcher").AddComponent<Launcher>().playerLink = player;
        go.SendMessage("OnPlayerConnected", new NetworkPlayer(2));
    }

    void Rpc(string method, params object[] args)
    {
        // Every call targets the local Photon player, so each RPC runs on this view.
        local.photonView.RPC(method, PhotonNetwork.player, args);
    }

    [Fact]
    public void KickFromTheMasterClientShowsTheCursorEnablesTheCamerasDeactivatesThePlayerAndLeavesTheRoom()
    {
        // Not yet master client: Kick leaves the cursor hidden, the object active and the room
        // joined.
        Rpc("Kick");
        Assert.Equal((false, true, false), (Screen.showCursor, local.gameObject.activeSelf, PhotonNetwork.room == null));
        // As master client the same RPC shows the cursor, turns on the disabled child camera,
        // deactivates the player and its child, and leaves the room.
        PhotonNetwork.isMasterClient = true;
        Rpc("Kick");
        Assert.True(Screen.showCursor);
        Assert.True(eye.enabled);
        Assert.False(local.gameObject.activeSelf);
        Assert.False(eye.gameObject.activeSelf);
        Assert.Null(PhotonNetwork.room);
    }

    [Fact]
    public void SetBotTrueMakesTheControllerAnAiPlayerAndFalseOnlyClearsTheFlag()
    {
        Rpc("SetBot", true);
        Assert.Equal((true, true), (local.bot, controller.isAiBattleplayer));
        // SetBot(false) clears bot but leaves isAiBattleplayer true from the previous call.
        Rpc("SetBot", false);
        Assert.Equal((false, true), (local.bot, controller.isAiBattleplayer));
    }

    [Fact]
    public void SetKamikazeFollowsItsFlag()
    {
        Rpc("SetKamikaze", false);
        // kamikaze is read again after the clock moves on by 1 and then 2 seconds, showing that a
        // false value stays false as time passes.
        Time.Advance(1);
        Assert.False(local.kamikaze);
        Rpc("SetKamikaze", true);
        Assert.True(local.kamikaze);
        Rpc("SetKamikaze", false);
        Time.Advance(2);
        Assert.False(local.kamikaze);
    }

    [Fact]
    public void SetTeamMovesThePlayerControllerToTheTeam()
    {
        Rpc("SetTeam", 2);
        Assert.Equal(2, controller.team);
    }

    [Fact]
    public void SetPlTypeFallsBackToHumanForAnUndefinedValue()
    {
        Rpc("SetPlType", 1);
        Assert.Equal(PlType.bot, player.plType);
        // 1 maps to PlType.bot, while 7 is no defined PlType, so the handler sets human.
        Rpc("SetPlType", 7);
        Assert.Equal(PlType.human, player.plType);
    }

    [Fact]
    public void ShowFaceDoesNothingWhenThePointMayNotBeShownElseShowsTheText()
    {
        local.form.anch = eye.transform;
        local.Hash.Add(new KeyValuePair<string, bool>("hidden", false));
        local.Hash.Add(new KeyValuePair<string, bool>("shown", true));
        // Hash holds name and flag pairs; with ShowRadarPoint false, ShowFace leaves both entries
        // and the text untouched. With it true, only the entry flagged true remains, the text is
        // set and the anchor is kept.
        local.ShowRadarPoint = false;
        local.SendMessage("ShowFace", "hi");
        Assert.Equal((2, null), (local.Hash.Count, local.form.text));
        local.ShowRadarPoint = true;
        local.SendMessage("ShowFace", "hi");
        Assert.Equal("shown", Assert.Single(local.Hash).Key);
        Assert.Equal(("hi", eye.transform), (local.form.text, local.form.anch));
    }
}
