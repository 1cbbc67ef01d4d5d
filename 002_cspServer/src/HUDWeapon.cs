/*
 * HUD entry that pairs a sprite object with a GunBase weapon and a reloadable flag.
 */
using UnityEngine;

public class HUDWeapon : MonoBehaviour
{
    public GameObject sprite;
    public bool reloadable;
    public GunBase weapon;
	void Start()
	{
	}

	void Update()
	{
	}
}
