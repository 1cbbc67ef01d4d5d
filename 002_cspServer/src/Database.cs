/*
 * Declares two empty classes and a serializable MapStats record of map name, play counts, date and
 * flags.
 */
using System;
using Object = UnityEngine.Object;

public class Database { }

[Serializable]
public class MapStats
{
    public string mapName;
    public bool local;
    private bool? m_featured;

    public int botPlays;
    public int plays;
    public DateTime date;
    public bool paid;
}
public class Structs
{
}
