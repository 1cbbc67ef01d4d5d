/*
 * Tests Main, which builds a TopoMesh topology from the MeshFilter's shared mesh, rebuilds it on
 * undo and redo, and keeps a dictionary of the object's colliders with saved enabled states. The
 * constructor gives one object an 8-vertex mesh, a MeshCollider, a plain Collider and Main. The
 * last two tests check TopoMesh and TopoVertex directly, without Main.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MeshToolTests
{
    readonly GameObject go;
    readonly MeshFilter filter;
    readonly MeshCollider meshCollider;
    readonly Collider box;
    readonly Main main;

    public MeshToolTests()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("test");
        go = new GameObject("cube");
        filter = go.AddComponent<MeshFilter>();
        filter.sharedMesh = Cube(8);
        meshCollider = go.AddComponent<MeshCollider>();
        box = go.AddComponent<Collider>();
        main = go.AddComponent<Main>();
    }

    static Mesh Cube(int vertexCount)
    {
        // Vertex positions and indices are left at zero; only the vertex count changes between
        // tests, to cross the 65535 line.
        return new Mesh { vertices = new Vector3[vertexCount], triangles = new int[36] };
    }

    [Fact]
    public void BuildDataReadsTheFilterMeshAndKeepsAnExistingTopology()
    {
        main.BuildData();
        Assert.Same(filter.sharedMesh, main.mesh);
        var topology = main.topoMesh;
        Assert.NotNull(topology);
        // A second BuildData keeps the same TopoMesh instance, so a topology is built only when
        // none exists yet.
        main.BuildData();
        Assert.Same(topology, main.topoMesh);
    }

    [Fact]
    public void PerformUndoRedoRebuildsFromTheFilterMesh()
    {
        // A stale submesh is planted so the test can see PerformUndoRedo clear the list for an
        // 8-vertex mesh, then build a new topology with original left null.
        main.subMeshList[0] = new int[3];
        main.BuildData();
        var old = main.topoMesh;
        main.PerformUndoRedo();
        Assert.Empty(main.subMeshList);
        Assert.Same(filter.sharedMesh, main.mesh);
        Assert.NotSame(old, main.topoMesh);
        Assert.NotNull(main.topoMesh);
        Assert.Null(main.original);
    }

    [Fact]
    public void PerformUndoRedoAbove65535VerticesKeepsSubMeshes()
    {
        // 65536 vertices is one past 65535, the largest 16-bit index; above it the planted submesh
        // survives PerformUndoRedo.
        filter.sharedMesh = Cube(65536);
        main.subMeshList[0] = new int[3];
        main.workingMesh = Cube(8);
        main.PerformUndoRedo();
        // The working mesh is taken, but the rebuild (BuildData) reads the filter's mesh again.
        Assert.Same(filter.sharedMesh, main.mesh);
        Assert.Single(main.subMeshList);
        Assert.Null(main.original);

        // With no working mesh, mesh ends null and original takes the filter's mesh, while a new
        // topology is still built.
        main.workingMesh = null;
        var old = main.topoMesh;
        main.PerformUndoRedo();
        Assert.Null(main.mesh);
        Assert.NotNull(main.topoMesh);
        Assert.NotSame(old, main.topoMesh);
        Assert.Same(filter.sharedMesh, main.original);
    }

    [Fact]
    public void DisableThenEnableRestoresTheSavedColliderStates()
    {
        main.GetGameObjectcolliders();
        // Registration keys the colliders in component order: the MeshCollider, then the plain
        // Collider.
        Assert.Equal(new[] { meshCollider, box }, main.colliders.Keys);
        box.enabled = false;
        // DisableColliders records each collider's state at that moment (box was turned off after
        // registration, so false) before turning it off; EnableColliders restores those states, so
        // box stays off.
        main.DisableColliders();
        Assert.False(meshCollider.enabled);
        Assert.Equal(new[] { true, false }, main.colliders.Values);
        main.EnableColliders();
        Assert.True(meshCollider.enabled);
        Assert.False(box.enabled);
    }

    [Fact]
    public void DestroyedCollidersAreDropped()
    {
        main.GetGameObjectcolliders();
        // Destroyed colliders compare equal to null at once, so DisableColliders drops box, and
        // EnableColliders then drops meshCollider, leaving the dictionary empty.
        UnityEngine.Object.Destroy(box);
        main.DisableColliders();
        Assert.Equal(new Collider[] { meshCollider }, main.colliders.Keys);
        UnityEngine.Object.Destroy(meshCollider);
        main.EnableColliders();
        Assert.Empty(main.colliders);
    }

    [Fact]
    public void DeactivateResetAndRemoveAll()
    {
        main.GetGameObjectcolliders();
        // Without an argument deactivateAll turns off every registered collider, and with a list
        // only those; the dictionary keeps both entries through these calls until
        // removeAllColliders.
        main.deactivateAll();
        Assert.False(meshCollider.enabled || box.enabled);
        main.resetAll(new[] { meshCollider, box });
        Assert.True(meshCollider.enabled && box.enabled);
        main.deactivateAll(new Collider[] { box });
        Assert.False(box.enabled);
        Assert.Equal(2, main.colliders.Count);
        main.removeAllColliders();
        Assert.Empty(main.colliders);
    }

    [Fact]
    public void RegisteringAColliderTwiceThrows()
    {
        main.GetGameObjectcolliders();
        // A second registration of the same colliders throws ArgumentException, the exception
        // Dictionary.Add gives for a key already present.
        Assert.Throws<ArgumentException>(() => main.GetGameObjectcolliders());
    }

    [Fact]
    public void TopologyHoldsVerticesAndTriangles()
    {
        var topology = new TopoMesh(3, 1);
        var a = new TopoVertex { hashCode = 1 };
        topology.AddVertex(1, a);
        // AddVertex throws on a key already used; assigning through TopoVertices adds key 2, and
        // topoVertecies then counts both vertices.
        Assert.Throws<ArgumentException>(() => topology.AddVertex(1, new TopoVertex()));
        topology.TopoVertices[2] = new TopoVertex { hashCode = 2 };
        Assert.Equal(2, topology.topoVertecies.Count);
        // The triangle reuses vertex a twice, and AddTriangle still stores it as given.
        var t = new TopoTriangle(0, a, topology.TopoVertices[2], a);
        topology.AddTriangle(t);
        Assert.Same(t, Assert.Single(topology.topoTriangles));
    }

    [Fact]
    public void VerticesSortByCost()
    {
        var list = new List<TopoVertex> { new TopoVertex { cost = 3 }, new TopoVertex { cost = 1 }, new TopoVertex { cost = 2 } };
        // Sort uses the vertices' own comparison, which orders by ascending cost: 3, 1, 2 becomes
        // 1, 2, 3.
        list.Sort();
        Assert.Equal(new[] { 1f, 2f, 3f }, list.ConvertAll(v => v.cost));
    }
}
