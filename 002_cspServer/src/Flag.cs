/*
 * A networked capture-the-flag marker, with the carrier held in player and null while the flag is
 * loose. The server broadcasts the flag's team at Start, and OnPlConnected replays team and
 * carrier to a joining peer. CaptureFlag attaches the flag to its carrier and turns off its
 * collider and hiding spot, and ReturnFlag undoes this and sends it back to the team's spawn.
 */
using UnityEngine;
using System.Collections;

public class Flag : Bs
{
	public Player player;
	public Team team;
	
	public AudioClip BlueFlagReturn2;
	public AudioClip RedFlagReturn2;
	public AudioClip YouHaveAFlag2;
	public AudioClip YourTeamHaveFlag2;
	public AudioClip EnemyHaveYourFlag2;
	public AudioClip BlueScore2;
	public AudioClip RedScore2;
	public AudioClip ScoreSound;
	
	public float dropTime = 0f;
	public Renderer rend;
	
	public override void  Awake()
	{
		base.Awake();
		transform.position = new Vector3(transform.position.x, transform.position.y+0.2f, transform.position.z);
	}
	
    public void  Start()
	{
		// Only the server decides the team, and RPCMode.All also runs SetTeam locally, so every
		// peer resolves the same Team object.
		if (network.isServer)
			networkView.RPC("SetTeam", RPCMode.All, team.blue);
	}
	
	public void Update()
	{
	}
	
	[RPC]
	public void SetTeam(bool blue)
	{
		team = Game.GetTeam(blue);
		
		// When team.here is non-null, a blue flag plays BlueFlagReturn2 if team.here is local and
		// RedFlagReturn2 otherwise; the red branch swaps the two clips.
		if (team.blue)
		{
			if (team.here != null)
			{
				if (team.here.local)
					LocalSounds.S.PlaySound(BlueFlagReturn2);

				else
					LocalSounds.S.PlaySound(RedFlagReturn2);
					
			}
		}
		else
		{
			if (team.here != null)
			{
				if (team.here.local)
					LocalSounds.S.PlaySound(RedFlagReturn2);

				else
					LocalSounds.S.PlaySound(BlueFlagReturn2);
			}
		}
	}
	
	public override void OnPlConnected()
	{
		// The team goes first, because CaptureFlag's non-local branch reads team.blue to choose
		// its clip.
		networkView.RPC("SetTeam", stream, team.blue);

		if (player)
		{
			networkView.RPC("CaptureFlag", stream, player.networkView.viewID);
		}
	}
	 
	[RPC]
	public void Score(bool blueTeam)
	{
		// When the blue team scores, a blue listener hears YourTeamHaveFlag2 if this is their own
		// flag, or ScoreSound otherwise, then BlueScore2. A red listener hears EnemyHaveYourFlag2
		// first if this is their flag.
		if (blueTeam)
		{
			if (Game.team.blue)
			{
				if (Game.team.flag == this)
					LocalSounds.S.PlaySound(YourTeamHaveFlag2);

				else
					LocalSounds.S.PlaySound(ScoreSound);
				
				LocalSounds.S.PlaySound(BlueScore2);
			}
			else
			{
				if (Game.team.flag == this)
					LocalSounds.S.PlaySound(EnemyHaveYourFlag2);
				
				LocalSounds.S.PlaySound(ScoreSound);
				LocalSounds.S.PlaySound(BlueScore2);
			}
		}
		
		else
		{
			if (!Game.team.blue)
			{
				if (Game.team.flag == this )
					LocalSounds.S.PlaySound(YourTeamHaveFlag2);
				
				else
					LocalSounds.S.PlaySound(ScoreSound);
				
				LocalSounds.S.PlaySound(RedScore2);
			}
			else
			{
				if (Game.team.flag == this)
					LocalSounds.S.PlaySound(EnemyHaveYourFlag2);
				
				LocalSounds.S.PlaySound(ScoreSound);
				LocalSounds.S.PlaySound(RedScore2);
			}
		}
		
	}
	
	/// <summary>
	/// Both overloads forward to the private handler, so either view id type is accepted.
	/// </summary>
	[RPC]
	public void CaptureFlag(NetworkViewID o)
	{
		CaptureFlag((object)o);
	}
	
	[RPC]
	public void CaptureFlag(PhotonViewID o)
	{
		CaptureFlag((object)o);
	}	
		
	private void CaptureFlag(object o)
	{
		PlatformLib.ParameterMismatchException(o, player.networkView.viewID);
			
		// With no resolvable carrier, nothing changes.
		if (GetPlayer())
		{
			NetworkObject carrier = o as NetworkObject;
			
			if (carrier != null)
				transform.parent = carrier.transform;
			
			collider.enabled = false;
			
			// Only the server records the carrier's flag; ReturnFlag clears it there too.
			if (network.isServer)
				player.health.flag = this;
			
			if (GetComponent<HidingSpotController>())
				GetComponent<HidingSpotController>().enabled = false;
			
			if (GetPlayer().local)
			{
				LocalSounds.S.PlaySound(YouHaveAFlag2);
				player.thirdPerson.hideBody = false;
			}
			
			else
			{
			
				if (team.blue)
					LocalSounds.S.PlaySound(BlueScore2);
				
				else
					LocalSounds.S.PlaySound(RedScore2);
			}
		}
	}
	
	[RPC]
	public void ReturnFlag()
	{
		dropTime = -1000f;
		
		player = null;
		// The parent is cleared first, so the localPosition set next acts as a world position at
		// team.flagSpawn.
		transform.parent = null;
		transform.localPosition = team.flagSpawn;
		
		if (network.isServer)
		{
			// Clears the flag on every opposing member, since any of them may have been carrying
			// it.
			foreach (IEnumerator member in ComTeamMembers(!team.blue))
			{
				Player opponent = (Player)member.Current;
				opponent.health.flag = null;
			}
		}
		
		collider.enabled = true;
		
		if (GetComponent<HidingSpotController>())
			GetComponent<HidingSpotController>().enabled = true;
	}
	
	private Player GetPlayer()
	{
		// Passes null when nobody carries the flag, so GetPlayer() depends on PlayerFromController
		// handling null.
		return PlayerFromController(player != null ? player.networkView : null);
	}
}
