/*
 * Exercises Flag, the capture-the-flag script, through its RPCs on a server with a blue and a red
 * team. Each team gets one Player and a Flag at its spawn. Every sound a flag plays reaches the
 * LocalSounds AudioSource, whose played list Heard reads and empties. Sent network calls are
 * recorded in Network.sentCalls. The static Network and Game state is reset in the constructor
 * because it persists across tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FlagTests
{
	readonly Player alice, bob;
	readonly Flag blueFlag, redFlag;
	readonly AudioSource speaker;

	public FlagTests()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene("test");
		Network.isServer = true;
		Network.sentCalls.Clear();
		Game.team = Game.blueTeam = new Team { blue = true, flagSpawn = new Vector3(-10, 0, 0) };
		Game.redTeam = new Team { flagSpawn = new Vector3(10, 0, 0) };
		speaker = new GameObject("LocalSounds").AddComponent<AudioSource>();
		speaker.gameObject.AddComponent<LocalSounds>();
		alice = AddTeam(Game.blueTeam, Network.player, out blueFlag);
		bob = AddTeam(Game.redTeam, new NetworkPlayer(2), out redFlag);
	}

	// A team's player here and its flag at its spawn.
	static Player AddTeam(Team team, NetworkPlayer owner, out Flag flag)
	{
		var player = new GameObject("Player");
		player.AddComponent<NetworkView>().owner = owner;
		player.AddComponent<PlayerView>().team = team;
		team.here = player.AddComponent<Player>();
		team.here.thirdPerson.hideBody = true;
		var go = new GameObject("Flag");
		go.transform.position = team.flagSpawn;
		go.AddComponent<Collider>();
		go.AddComponent<HidingSpotController>();
		go.AddComponent<NetworkView>();
		flag = team.flag = go.AddComponent<Flag>();
		flag.team = new Team { blue = team.blue }; // SetTeam takes Game's
		// Every AudioClip field of Flag gets a clip named after the field, so the names Heard
		// returns are Flag's own field names.
		foreach (var clip in typeof(Flag).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			clip.SetValue(flag, new AudioClip { name = clip.Name });
		return team.here;
	}

	string Heard()
	{
		// Joins the played clip names in order and empties the list in finally, so each call
		// reports only the sounds since the previous call.
		try { return string.Join(" ", speaker.played.Select(clip => clip.name)); }
		finally { speaker.played.Clear(); }
	}

	static void Capture(Flag flag, Player carrier)
	{
		// The carrier is set on the flag before the RPC, because CaptureFlag throws
		// ArgumentException when the view ID names anyone other than flag.player, as the last test
		// shows.
		flag.player = carrier;
		flag.networkView.RPC("CaptureFlag", RPCMode.All, carrier.networkView.viewID);
	}

	[Fact]
	public void CaptureScoreAndReturnRound()
	{
		// Before Start, the red flag already sits 0.2 above its spawn: the spawn (10, 0, 0) became
		// (10, 0.2, 0).
		Assert.Equal(new Vector3(10, 0.2f, 0), redFlag.transform.position);
		blueFlag.SendMessage("Start");
		redFlag.SendMessage("Start");
		Capture(redFlag, alice);
		Capture(blueFlag, bob);
		Assert.Equal("BlueFlagReturn2 BlueFlagReturn2 YouHaveAFlag2 BlueScore2", Heard());
		Assert.Same(alice.transform, redFlag.transform.parent);
		// Carrying switches off the flag's collider and hiding-spot controller and clears the
		// carrier's hideBody, which AddTeam had set true.
		Assert.False(redFlag.collider.enabled || redFlag.GetComponent<HidingSpotController>().enabled || alice.thirdPerson.hideBody);
		Assert.Same(redFlag, alice.health.flag);
		// Cleared first so only the calls to the newly connected player 3 are checked: it is sent
		// SetTeam, then CaptureFlag for the carried flag.
		Network.sentCalls.Clear();
		redFlag.SendMessage("OnPlayerConnected", new NetworkPlayer(3));
		Assert.Equal("SetTeam -> player 3, CaptureFlag -> player 3", string.Join(", ", Network.sentCalls));
		redFlag.networkView.RPC("Score", RPCMode.All, true);
		redFlag.networkView.RPC("ReturnFlag", RPCMode.All);
		Assert.Equal("ScoreSound BlueScore2", Heard());
		// ReturnFlag undoes the capture for this flag only: it is unparented, back at its spawn,
		// dropTime is -1000, its colliders are on again, and bob still holds the blue flag.
		Assert.Null(redFlag.transform.parent);
		Assert.Equal(Game.redTeam.flagSpawn, redFlag.transform.position);
		Assert.Equal(-1000f, redFlag.dropTime);
		Assert.True(redFlag.collider.enabled && redFlag.GetComponent<HidingSpotController>().enabled);
		Assert.Null(alice.health.flag);
		Assert.Same(blueFlag, bob.health.flag);
	}

	[Fact]
	public void ClientAnnouncesNoTeamAndRecordsNoCarrier()
	{
		// As a client, capture plays only the team's score sound and bob's health.flag stays null,
		// whereas on the server the carrier's health.flag was set.
		Network.isServer = false;
		redFlag.SendMessage("Start");
		Capture(redFlag, bob);
		Assert.Equal("RedScore2", Heard());
		Assert.Null(bob.health.flag);
	}

	[Theory]
	[InlineData(true, false, "RedFlagReturn2")]
	[InlineData(false, true, "RedFlagReturn2")]
	[InlineData(false, null, "")]
	public void SetTeamSoundsByWhetherTeamsPlayerIsLocal(bool blue, bool? localHere, string heard)
	{
		// The team's here becomes alice (owned by Network.player), bob (owned by player 2) or
		// null; both non-null rows expect the same sound, and the null row expects none.
		Game.GetTeam(blue).here = localHere == null ? null : localHere.Value ? alice : bob;
		blueFlag.networkView.RPC("SetTeam", RPCMode.All, blue);
		Assert.Equal(heard, Heard());
	}

	[Theory]
	[InlineData(true, true, true, "YourTeamHaveFlag2 BlueScore2")]
	[InlineData(true, false, true, "EnemyHaveYourFlag2 ScoreSound BlueScore2")]
	[InlineData(false, false, true, "YourTeamHaveFlag2 RedScore2")]
	[InlineData(false, true, true, "EnemyHaveYourFlag2 ScoreSound RedScore2")]
	public void ScoreSoundsByLocalTeamAndWhoseFlagItIs(bool blueScored, bool localBlue, bool ownFlag, string heard)
	{
		// The flag is chosen by localBlue == ownFlag, and ownFlag is true in every row, so Score
		// always goes to the local team's own flag; the sounds differ only by whether blueScored
		// matches localBlue.
		Game.team = Game.GetTeam(localBlue);
		Game.GetTeam(localBlue == ownFlag).flag.networkView.RPC("Score", RPCMode.All, blueScored);
		Assert.Equal(heard, Heard());
	}

	[Fact]
	public void CaptureNamingAnotherThanTheCarrierThrows()
	{
		redFlag.player = alice;
		Assert.Throws<System.ArgumentException>(() => redFlag.CaptureFlag(bob.networkView.viewID));
	}
}
