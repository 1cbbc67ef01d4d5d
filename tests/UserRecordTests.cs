/*
 * Tests how a user view reports money changes, what survives a protobuf round trip of a user view,
 * and how the credential changer's Start picks EveryPlay credentials. xUnit creates a new instance
 * for each fact, so the constructor runs before every test and resets the static state the tests
 * change: the loaded scene, the EveryPlay client id and secret, and Game.mode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using cspServer;
using UnityEngine;
using Xunit;

public class UserRecordTests
{
    /// <summary>
    /// Counts OnMoneyChange messages, so the test can check that one MoneySet reaches this object
    /// exactly once.
    /// </summary>
    public class MoneyListener : MonoBehaviour
    {
        public int calls;
        void OnMoneyChange() { calls++; }
    }

    public UserRecordTests()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("test");
        EveryPlay.setClientId(null);
        EveryPlay.setClientSecret(null);
        Game.mode = GameMode.SWAT;
    }

    [Fact]
    public void MoneySetTellsEveryObjectAndObjectsWithoutAHandlerAreFine()
    {
        var listener = new GameObject("hud").AddComponent<MoneyListener>();
        // This object has no OnMoneyChange handler, so it checks that the broadcast skips it
        // without writing an error.
        new GameObject("crate");
        var errors = new StringWriter();
        var console = Console.Error;
        // Standard error is redirected to capture any complaint; the finally block restores it
        // even if MoneySet throws.
        Console.SetError(errors);
        try { new UserView().MoneySet(100); }
        finally { Console.SetError(console); }
        Assert.Equal(1, listener.calls);
        Assert.Equal("", errors.ToString());
    }

    [Fact]
    public void ARecordCarriesTheUserOnly()
    {
        var view = new UserView
        {
            db = new user { name = "ann", clan = "wolves", Kills = 7, money = 250, regdate = new DateTime(2013, 5, 1), lastLogin = new DateTime(2014, 2, 3, 4, 5, 6), LastTimeOnline = null },
            kills = 3, info = "about", friends = new List<string> { "bob" }, Clan = "wolves", ping = 40,
        };
        var stream = new MemoryStream();
        ProtoBuf.Serializer.Serialize(stream, view);
        stream.Position = 0;
        var back = ProtoBuf.Serializer.Deserialize<UserView>(stream);
        Assert.Equivalent(view.db, back.db, strict: true);
        Assert.Null(back.db.LastTimeOnline);
        // The view-only fields come back as type defaults (0 or null), so only db is carried
        // through serialization.
        Assert.Equal((0, null, null, null, 0), (back.kills, back.info, back.friends, back.Clan, back.ping));
    }

    /// <summary>
    /// The prefix marks whose credentials end up set; for example "menu-" gives "menu-swat-id".
    /// </summary>
    static EveryPlayIdChanger Changer(GameObject go, string prefix)
    {
        var changer = go.AddComponent<EveryPlayIdChanger>();
        changer.everyPlayIdSwat = prefix + "swat-id";
        changer.everyPlaySecretSwat = prefix + "swat-secret";
        changer.everyPlayIdSpace = prefix + "space-id";
        changer.everyPlaySecretSpace = prefix + "space-secret";
        return changer;
    }

    [Fact]
    public void StartSetsTheModesCredentialsUnlessTheObjectHasABackgroundController()
    {
        var level = new GameObject("level");
        Changer(level, "");
        level.SendMessage("Start");
        Assert.Equal(("swat-id", "swat-secret"), (EveryPlay.clientId, EveryPlay.clientSecret));
        // Switching the mode and calling Start again overwrites the SWAT pair with the Space pair.
        Game.mode = GameMode.Space;
        level.SendMessage("Start");
        Assert.Equal(("space-id", "space-secret"), (EveryPlay.clientId, EveryPlay.clientSecret));

        var menu = new GameObject("menu");
        menu.AddComponent<BackgroundOnlyPlayableController>();
        Changer(menu, "menu-");
        menu.SendMessage("Start");
        // Credentials stay the level's Space pair rather than "menu-space-id", so Start on an
        // object with BackgroundOnlyPlayableController changes nothing.
        Assert.Equal(("space-id", "space-secret"), (EveryPlay.clientId, EveryPlay.clientSecret));
    }
}
