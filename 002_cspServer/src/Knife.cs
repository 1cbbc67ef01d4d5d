/*
 * A weapon type deriving from GunBase that adds no members.
 */
using UnityEngine;

/// <summary>
/// Declares no fields or methods, so it behaves as a plain GunBase.
/// </summary>
public class Knife : GunBase
{
}
