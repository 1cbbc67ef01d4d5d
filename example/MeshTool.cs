/*
 * Builds a unit cube on a GameObject with a MeshCollider and a disabled Collider. It then drives
 * Main through BuildData and PerformUndoRedo, printing mesh and topology vertex and triangle
 * counts after each. Last it registers the object's colliders and toggles them, printing each
 * collider's type and on or off state.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>001_part's mesh-editing tool, driven as the Unity editor would drive it.</summary>
public static class MeshTool
{
    public static void Run()
    {
        Console.WriteLine("== 001_part: mesh tool ==");
        var cube = new GameObject("Cube");
        var corners = new Vector3[8];
        // The three low bits of i give x, y and z; for example i = 5 (binary 101) gives the corner
        // (1, 0, 1).
        for (int i = 0; i < 8; i++) corners[i] = new Vector3(i & 1, (i >> 1) & 1, (i >> 2) & 1);
        // Two triangles for each of the six faces.
        var indices = new[] { 0,2,1, 1,2,3, 4,5,6, 5,7,6, 0,1,4, 1,5,4, 2,6,3, 3,6,7, 0,4,2, 2,4,6, 1,3,5, 3,7,5 };
        // The 36 indices make 12 triangles over the 8 corners.
        cube.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = corners, triangles = indices };
        cube.AddComponent<MeshCollider>();
        // Added disabled, so the collider states start out with one collider off.
        cube.AddComponent<Collider>().enabled = false;
        var main = cube.AddComponent<Main>();

        main.BuildData();
        Print("BuildData", main);
        main.PerformUndoRedo();
        Print("PerformUndoRedo", main);

        main.GetGameObjectcolliders();
        Console.WriteLine("colliders registered: " + main.colliders.Count + ", " + States(main));
        main.DisableColliders();
        Console.WriteLine("after DisableColliders: " + States(main));
        main.EnableColliders();
        Console.WriteLine("after EnableColliders: " + States(main));
    }

    static void Print(string step, Main main)
    {
        // Three indices per triangle; for the cube, 36 / 3 gives 12.
        Console.WriteLine(step + ": mesh " + main.mesh.vertexCount + " vertices, " + main.mesh.triangles.Length / 3
            + " triangles; topology " + main.topoMesh.TopoVertices.Count + " vertices, " + main.topoMesh.topoTriangles.Count + " triangles");
    }

    static string States(Main main)
    {
        return string.Join(", ", main.colliders.Keys.Select(c => c.GetType().Name + " " + (c.enabled ? "on" : "off")));
    }
}
