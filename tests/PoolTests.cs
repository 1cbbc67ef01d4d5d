/*
 * Tests Pool, which keeps one holder per model name in list and points curent at the holder of the
 * last saved model. A holder's Hide and UnHide switch its model off and on, and for the model that
 * Awake saved also the components of its children. Saving a model whose name is already pooled
 * destroys the older model and leaves one entry for that name. Saving a new name adds an entry.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PoolTests
{
    public PoolTests()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("test");
    }

    // A model as a level holds it: a child part with a renderer and a script.
    static Transform Model(string name)
    {
        var model = new GameObject(name);
        var part = new GameObject("part");
        part.transform.parent = model.transform;
        part.AddComponent<Renderer>();
        part.AddComponent<MonoBehaviour>();
        return model.transform;
    }

    // The pool object with its first model as a child; adding the Pool runs Awake, which saves that model.
    static Pool Level(Transform firstModel)
    {
        var level = new GameObject("level");
        firstModel.parent = level.transform;
        return level.AddComponent<Pool>();
    }

    [Fact]
    public void PoolRoundSavesHidesUnhidesAndReplacesByName()
    {
        var soldier = Model("soldier");
        var pool = Level(soldier);
        var first = pool.curent;
        var part = soldier.GetChild(0).gameObject;
        Assert.Same(soldier, first.model);
        Assert.Equal("soldier", pool.list[first]);

        // Hide deactivates the model and disables the child's renderer and script.
        first.Hide();
        Assert.False(soldier.gameObject.activeSelf);
        Assert.False(part.GetComponent<Renderer>().enabled);
        Assert.False(part.GetComponent<MonoBehaviour>().enabled);

        first.UnHide();
        Assert.Same(first, pool.curent);
        Assert.True(soldier.gameObject.activeSelf);
        Assert.True(part.GetComponent<Renderer>().enabled);
        Assert.True(part.GetComponent<MonoBehaviour>().enabled);

        // The same name again destroys the old model and its part, which then equal null, and
        // leaves one entry whose holder is curent and holds the replacement.
        var replacement = Model("soldier");
        pool.Save(replacement);
        Assert.True(soldier == null);
        Assert.True(part == null);
        Assert.Same(replacement, pool.curent.model);
        Assert.Same(pool.curent, pool.list.Keys.Single());
        Assert.Equal("soldier", pool.list[pool.curent]);
    }

    [Fact]
    public void UnHideRestoresTheSavedStatesOfTheChildrenOnly()
    {
        var soldier = Model("soldier");
        var own = soldier.gameObject.AddComponent<Renderer>();
        var renderer = soldier.GetChild(0).GetComponent<Renderer>();
        var script = soldier.GetChild(0).GetComponent<MonoBehaviour>();
        // The child renderer is already off when the model is pooled, so UnHide leaves it off:
        // holders restore the states recorded when the model was saved, and Hide leaves the
        // model's own renderer alone.
        renderer.enabled = false;
        var holder = Level(soldier).curent;

        holder.Hide();
        Assert.True(own.enabled);
        Assert.False(script.enabled);
        holder.UnHide();
        Assert.False(renderer.enabled);
        Assert.True(script.enabled);
    }

    [Fact]
    public void ANewNameJoinsThePoolItsHolderHidesOnlyTheModelAndAnOlderNameReplacesItsOwn()
    {
        var soldier = Model("soldier");
        var pool = Level(soldier);
        var first = pool.curent;
        var tank = Model("tank");

        // A new name adds a second entry and keeps the first model alive.
        pool.Save(tank);
        Assert.True(soldier != null);
        Assert.Equal(new[] { "soldier", "tank" }, pool.list.Values.OrderBy(n => n));
        Assert.Equal("soldier", pool.list[first]);
        Assert.Same(tank, pool.curent.model);

        // Unlike the first holder, which Awake made, the tank's holder hides only the model and
        // leaves its child's renderer and script enabled.
        pool.curent.Hide();
        Assert.False(tank.gameObject.activeSelf);
        Assert.True(tank.GetChild(0).GetComponent<Renderer>().enabled);
        Assert.True(tank.GetChild(0).GetComponent<MonoBehaviour>().enabled);

        var soldier2 = Model("soldier");
        // A later soldier replaces only the first soldier; tank stays, and the pool maps the two
        // live models.
        pool.Save(soldier2);
        Assert.True(soldier == null && tank != null);
        Assert.Equal(new[] { soldier2, tank }, pool.list.Keys.Select(h => h.model).OrderBy(m => m.name));
    }
}
