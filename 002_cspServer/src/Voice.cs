/*
 * Declares a class deriving from Bs that adds no members of its own.
 */
using System;
using USpeak;
using UnityEngine;
using BitStream = ExitGames.Client.Photon.BitStream;
using Random = UnityEngine.Random;

public class Voice : Bs
{
}
