/*
 * Component with one isWin flag, reached from RadarPoint through GetComponent.
 */
using UnityEngine;

public class CharacterSoundController : MonoBehaviour
{
    public bool isWin;
}
