using UnityEngine;

public class FriendButton : MonoBehaviour
{
    public GameObject name;
    public PlayerView pv;
    /// <summary>
    /// Static, so the last clicked friend is shared across all friend buttons and panels.
    /// </summary>
    public static PlayerView selectedSv;

	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	
	public void OnClick()
	{
	}
}
