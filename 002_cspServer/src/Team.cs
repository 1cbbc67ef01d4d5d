using UnityEngine;

/// <summary>
/// One side of a match: its flag, where the flag returns to and the team's player here.
/// </summary>
public class Team
{
    public static Team none = new Team();

    public bool blue;
    public Player here;
    public Vector3 flagSpawn;
    public Flag flag;
}
