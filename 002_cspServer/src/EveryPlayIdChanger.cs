/*
 * Sets EveryPlay's client id and secret from the inspector fields that match Game.mode; objects
 * with a BackgroundOnlyPlayableController and modes other than SWAT or Space leave EveryPlay
 * unchanged.
 */
using UnityEngine;

public class EveryPlayIdChanger : MonoBehaviour 
{
	public string everyPlayIdSwat;
	public string everyPlaySecretSwat;
	
	public string everyPlayIdSpace;
	public string everyPlaySecretSpace;
	
	
	
	void Start () 
	{	
		if(GetComponent<BackgroundOnlyPlayableController>() == null)
		
			switch(Game.mode)
			{
				case GameMode.SWAT:
					EveryPlay.setClientId(everyPlayIdSwat);
					EveryPlay.setClientSecret(everyPlaySecretSwat);
					break;
				case GameMode.Space:
					EveryPlay.setClientId(everyPlayIdSpace);
					EveryPlay.setClientSecret(everyPlaySecretSpace);
					break;
			}
	}
	
}
