/*
 * Empty MonoBehaviour base for Ak47, Awp, C4, Deagle, Grenade, Knife and Shotgun.
 */
using UnityEngine;

public class GunBase : MonoBehaviour
{
}
