// Stand-in for JsonFx (a JSON library, which can't be had here): only makes the namespace exist.
namespace JsonFx.Json
{
    public class JsonReader { }
}

// Stand-in for ixroto (an outside library, which can't be had here): its Timer.
namespace ixroto
{
    public class Timer { }
}

// Stand-in for Unity's Standard Assets image effects and the IRC chat plug-in (which can't be had here).
public class ContrastEnhance : UnityEngine.MonoBehaviour { }
public class DepthOfFieldScatter : UnityEngine.MonoBehaviour { }
public class IrcWindowNGUI : UnityEngine.MonoBehaviour { }
public class Irc : UnityEngine.MonoBehaviour { }
