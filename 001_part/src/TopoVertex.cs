/*
 * Vertex node for cost-based processing that carries a cost, a collapse target, neighbour and
 * triangle lists, and an int hash that defines its identity.
 */
using System;
using System.Collections.Generic;

public partial class TopoVertex : IEquatable<TopoVertex>, ICloneable, IComparable
{
    public TopoVertex collapse;
    public float cost; // Cost of prosessing this vertex
    public List<int> relatedVerticesID;
    public List<int> triangleID; // Triangle containing the vertex
    public bool flag = false;
    public List<TopoTriangle> sharedTriangles;
    public List<TopoVertex> neighbours;
    public int hashCode;

    public List<int> RelatedVerticesID
    {
        get { return relatedVerticesID; }
    }

    public TopoVertex()
    {
    }

    public void AddTriangle(TopoTriangle t)
    {
    }

    public void AddNeighbour(TopoVertex v)
    {
    }

    public void AddRelatedVertexID(int vertexID)
    {
        // The constructor does not create relatedVerticesID, so it must be assigned before this is
        // called.
        relatedVerticesID.Add(vertexID);
    }

    public int vHashCode
    {
        get { return hashCode; }
    }

    public bool Equals(TopoVertex other)
    {
        return other != null && hashCode == other.hashCode;
    }

    public object Clone()
    {
        // Shallow copy: the clone shares every list, so adding a neighbour through one shows in
        // the other.
        return MemberwiseClone();
    }

    /// <summary>
    /// Orders vertices by cost, the cheapest first.
    /// </summary>
    public int CompareTo(object obj)
    {
        // Casts without a check, so an argument that is not a TopoVertex throws
        // InvalidCastException.
        return cost.CompareTo(((TopoVertex)obj).cost);
    }
}
