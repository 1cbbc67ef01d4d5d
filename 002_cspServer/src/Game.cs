/// <summary>
/// The match being played: its mode, the local team and the two sides.
/// </summary>
public static class Game
{
    public static Team team;
    public static GameMode mode;
    public static Team blueTeam = new Team() { blue = true };
    public static Team redTeam = new Team();

    public static Team GetTeam(bool blue)
    {
        return blue ? blueTeam : redTeam;
    }
}

public enum GameMode
{
    SWAT,
    Space
}

public static class GameND
{
    public static GameMode gamePlay;

    public enum GameMode
    {
        DeathMatch,
        TeamDeathMatch
    }
}

public static class SceneManager
{
    public static Location Location;
}

public enum Location
{
    Offline,
    Online
}

public class NetworkHandler
{
    public static NetworkHandler Nh = new NetworkHandler();
    public Player myPlayer;
}

public class BotManager
{
    public static BotManager Bm = new BotManager();
    public float spawnDistance;
}

/// <summary>
/// Settings and counters the game data gives.
/// </summary>
public static class GameData
{
    public static int BuyDonates;
    /// <summary>
    /// What ranks above 10 are divided by.
    /// </summary>
    public static int DivisionNumber = 1;
}

public static class MyGlobals
{
    public static bool Clans;
}

public static class LevelLogic
{
    public static bool Randomization;
}

public static class TerrainChecker
{
    public static bool hasAvatar;
}
