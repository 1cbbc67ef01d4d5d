/*
 * Container of vertices keyed by an int hash, plus a list of triangles.
 */
using System.Collections.Generic;
using System;

public partial class TopoMesh : ICloneable
{
    public SerializableDictionary<int, TopoVertex> topoVertecies = new SerializableDictionary<int, TopoVertex>();
    public List<TopoTriangle> topoTriangles = new List<TopoTriangle>();

    public TopoMesh(int numOfVertices, int numOfTriangles)
    {
    }

    public void AddVertex(int HashCode, TopoVertex vertex)
    {
        topoVertecies.Add(HashCode, vertex);
    }

    public SerializableDictionary<int, TopoVertex> TopoVertices
    {
        get
        {
            return topoVertecies;
        }
    }

    public void AddTriangle(TopoTriangle triangle)
    {
        topoTriangles.Add(triangle);
    }

    public object Clone()
    {
        // After MemberwiseClone, both containers are replaced with new ones, so the copy can gain
        // or lose vertices and triangles without touching the original. Both still share the same
        // TopoVertex and TopoTriangle objects, so changing one vertex's cost shows in both.
        var copy = (TopoMesh)MemberwiseClone();
        copy.topoVertecies = new SerializableDictionary<int, TopoVertex>();
        foreach (var v in topoVertecies)
        {
            copy.topoVertecies.Add(v.Key, v.Value);
        }
        copy.topoTriangles = new List<TopoTriangle>(topoTriangles);
        return copy;
    }
}
