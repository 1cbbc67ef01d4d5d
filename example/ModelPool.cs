/*
 * Places a "soldier" model under a level object, adds a Pool to that object and prints the pool's
 * names and its current model. Hide and UnHide are then applied to the current entry, and the
 * active state and part states are printed after each. Two Save calls follow, one with a second
 * soldier and one with a new "tank" name. The second soldier's Save is followed by a check of
 * whether the first soldier still exists.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>002's model pool: a level's pool object keeps its models by name, hiding and showing them.</summary>
public static class ModelPool
{
    public static void Run()
    {
        Console.WriteLine("== 002_cspServer: model pool ==");
        var level = new GameObject("level");
        var soldier = Model("soldier");
        soldier.parent = level.transform;
        // With the part's renderer off before the pool exists, the Hide and UnHide prints show
        // what happens to a component that was already disabled.
        soldier.GetChild(0).GetComponent<Renderer>().enabled = false;
        var pool = level.AddComponent<Pool>();
        Print("Awake saves the first child", pool);

        var first = pool.curent;
        first.Hide();
        Console.WriteLine("Hide: active " + soldier.gameObject.activeSelf + ", " + Parts(soldier));
        first.UnHide();
        Console.WriteLine("UnHide: active " + soldier.gameObject.activeSelf + ", " + Parts(soldier));

        pool.Save(Model("soldier"));
        Print("Save another soldier", pool);
        // Unity's overloaded equality makes a destroyed object compare equal to null.
        Console.WriteLine("old soldier destroyed: " + (soldier == null));
        pool.Save(Model("tank"));
        Print("Save tank (a new name)", pool);
    }

    /// <summary>
    /// Each model gets one child carrying a Renderer and a MonoBehaviour; Parts reads them through
    /// GetChild(0).
    /// </summary>
    static Transform Model(string name)
    {
        var model = new GameObject(name);
        var part = new GameObject(name + " part");
        part.transform.parent = model.transform;
        part.AddComponent<Renderer>();
        part.AddComponent<MonoBehaviour>();
        return model.transform;
    }

    static string Parts(Transform model)
    {
        var part = model.GetChild(0);
        return "part renderer " + part.GetComponent<Renderer>().enabled + ", script " + part.GetComponent<MonoBehaviour>().enabled;
    }

    static void Print(string step, Pool pool)
    {
        // Sorting the names keeps the printout independent of the dictionary's order.
        Console.WriteLine(step + ": pool [" + string.Join(", ", pool.list.Values.OrderBy(n => n)) + "], current " + pool.curent.model.name);
    }
}
