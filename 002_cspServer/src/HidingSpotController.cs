/*
 * Empty component; CaptureTheFlag's AddTeam adds one to each flag object.
 */
using UnityEngine;

public class HidingSpotController : MonoBehaviour
{
}
