using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class ModData
{
    /// <summary>
    /// The objects of the scene that hold the named data.
    /// </summary>
    public static IEnumerable<T> CollectData<T>(string name)
    {
        return UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>();
    }

    public static void LoadMaterials()
    {
    }
}

/// <summary>
/// Textures by address: a download is kept in list.
/// </summary>
public class UriCache
{
    public static UriCache u = new UriCache();
    public Dictionary<string, Texture2D> list = new Dictionary<string, Texture2D>();

    public IEnumerator DownloadTexture(string url, object arg, Action<float> progress, Action<Texture2D, string> done)
    {
        var www = new WWW(url);
        yield return www;
        progress(1);
        done(www.texture, url);
    }
}

public static class DebugConsole
{
    public static void Log(string text, bool b)
    {
        Debug.Log(text);
    }
}

public static class MonoBehaviourEx
{
    public static void Map(Team team, Action f)
    {
        f();
    }
}

public static class Position
{
    public static float Distance(Vector3 a, Vector3 b)
    {
        return Vector3.Distance(a, b);
    }
}

public static class PlatformLib
{
    /// <summary>
    /// Throws when the id received is not the one expected.
    /// </summary>
    public static void ParameterMismatchException(object o, object viewID)
    {
        if (!Equals(o, viewID))
            throw new ArgumentException("Parameter mismatch: " + o + " is not " + viewID);
    }
}

public static class SALoader
{
    /// <summary>
    /// Destroys the object and everything under it.
    /// </summary>
    public static void DestroyRecursive(GameObject go)
    {
        var t = go.transform;
        for (int i = t.childCount - 1; i >= 0; i--)
            DestroyRecursive(t.GetChild(i).gameObject);
        UnityEngine.Object.Destroy(go);
    }
}

public static class Extensions
{
    /// <summary>
    /// The components under t, not those of t itself.
    /// </summary>
    public static T[] GetComponentsInChildrenOnly<T>(this Transform t)
    {
        return t.GetComponentsInChildren<T>().Except(t.GetComponents<T>()).ToArray();
    }

    public static int SelectIndex<T>(this T[] array, T item)
    {
        return System.Array.IndexOf(array, item);
    }

    public static void ForSet<T>(this IEnumerable<T> e, Action<T> f)
    {
        foreach (var item in e)
            f(item);
    }

    public static void ForEach<T>(this IEnumerable<T> e, Action<T> f)
    {
        foreach (var item in e)
            f(item);
    }

    public static IPlayerController pc(this PlayerView pv)
    {
        return pv.GetComponent<PlayerController>();
    }

    /// <summary>
    /// The name the player's object has in the game.
    /// </summary>
    public static string findGameName(this PlayerView pv)
    {
        return pv.gameObject.name;
    }
}
