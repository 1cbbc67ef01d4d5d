/*
 * Stores one RoomInfo on a scene object through a public field.
 */
using UnityEngine;

public class RoomInfo2 : MonoBehaviour
{

  public RoomInfo room_info;
}
