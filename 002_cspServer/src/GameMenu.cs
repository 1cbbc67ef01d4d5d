/*
 * Menu component holding a bot button object, with a public OnEnable.
 */
using UnityEngine;

public class GameMenu : MonoBehaviour
{
	public GameObject bot_button;

	public void OnEnable()
	{
	}

	void Start()
	{
	}
	
	void Update()
	{
	}
}
