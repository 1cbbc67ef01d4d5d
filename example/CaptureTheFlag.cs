/*
 * Builds a two-team capture the flag match on a client acting as server, then walks Alice through
 * taking the red flag, carrying it home, scoring and the flag's return. After each step Show
 * prints the red flag's position, its carrier and the clips played since the last print. AddTeam
 * gives each team a player and a flag object linked back to the team. Between steps the code
 * clears the sent-call list, so the printed calls are only those made when player 3 connects.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>002_cspServer's capture the flag: Alice (blue) is this client's, Bob (red) another's.</summary>
public static class CaptureTheFlag
{
    public static void Run()
    {
        Console.WriteLine("== 002_cspServer: capture the flag ==");
        UnityEngine.SceneManagement.SceneManager.LoadScene("CaptureTheFlag");
        Network.isServer = true;
        // Replaces the static blue team and makes it the local team, so Game.team and
        // Game.GetTeam(true) return the same object.
        Game.team = Game.blueTeam = new Team { blue = true, flagSpawn = new Vector3(-10, 0, 0) };
        Game.redTeam = new Team { flagSpawn = new Vector3(10, 0, 0) };
        // LocalSounds.Awake stores the component in LocalSounds.S, which Show reads, so this
        // object must exist before the first Show.
        new GameObject("LocalSounds").AddComponent<AudioSource>().gameObject.AddComponent<LocalSounds>();
        // Alice is owned by this client's Network.player, and Bob by player 2.
        var alice = AddTeam("Alice", Game.blueTeam, Network.player);
        AddTeam("Bob", Game.redTeam, new NetworkPlayer(2));
        var flag = Game.redTeam.flag;
        Show("Awake", flag);
        flag.SendMessage("Start");
        Show("Start", flag);

        // Puts Alice on the red flag's spawn, x = 10.
        alice.transform.position = new Vector3(10, 0, 0);
        flag.player = alice;
        flag.networkView.RPC("CaptureFlag", RPCMode.All, alice.networkView.viewID);
        Show("Alice takes it", flag);
        // x = -10 is the blue flag's spawn, Alice's home base.
        alice.transform.position = new Vector3(-10, 0, 0);
        Show("Alice runs home", flag);

        // Clearing first leaves only the calls made while player 3 connects in the printed list.
        Network.sentCalls.Clear();
        flag.SendMessage("OnPlayerConnected", new NetworkPlayer(3));
        Console.WriteLine("player 3 connects, sent: " + string.Join(", ", Network.sentCalls));
        flag.networkView.RPC("Score", RPCMode.All, true);
        Show("blue scores", flag);
        flag.networkView.RPC("ReturnFlag", RPCMode.All);
        Show("ReturnFlag", flag);
        // Reports whether Alice's health still references a flag after ReturnFlag.
        Console.WriteLine("Alice holds a flag: " + (alice.health.flag != null));
    }

    /// <summary>
    /// Creates the team's player, owned by owner and stored as team.here, and a flag object at
    /// team.flagSpawn that holds a Collider, a HidingSpotController, a NetworkView and a Flag
    /// pointing back to the team.
    /// </summary>
    static Player AddTeam(string name, Team team, NetworkPlayer owner)
    {
        var go = new GameObject(name);
        go.AddComponent<NetworkView>().owner = owner;
        go.AddComponent<PlayerView>().team = team;
        team.here = go.AddComponent<Player>();
        // The name follows team.blue: the blue team gets "BlueFlag", the red team "RedFlag".
        go = new GameObject(team.blue ? "BlueFlag" : "RedFlag");
        go.transform.position = team.flagSpawn;
        go.AddComponent<Collider>();
        go.AddComponent<HidingSpotController>();
        go.AddComponent<NetworkView>();
        team.flag = go.AddComponent<Flag>();
        team.flag.team = team;
        // Fills every public AudioClip field of Flag with a clip named after the field. Show's
        // "heard" list therefore names the field whose clip played.
        foreach (var clip in typeof(Flag).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
            clip.SetValue(team.flag, new AudioClip { name = clip.Name });
        return team.here;
    }

    // Where the red flag is, and what was heard since.
    static void Show(string moment, Flag flag)
    {
        // A null parent is printed as the flag at rest; otherwise the parent's name is given as
        // the carrier.
        var parent = flag.transform.parent;
        var played = LocalSounds.S.GetComponent<AudioSource>().played;
        Console.WriteLine(moment + ": red flag " + flag.transform.position + (parent == null ? " at rest" : " carried by " + parent.name)
            + "; heard: " + string.Join(" ", played.Select(clip => clip.name)));
        played.Clear();
    }
}
