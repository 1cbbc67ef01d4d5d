/*
 * Serializable edge between two vertex indices; edges are equal only when both indices match in
 * the same order, so (1, 2) and (2, 1) differ, and allEdgePoints is shared by all edges.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public partial class TopoEdge : UnityEngine.Object, IEquatable<TopoEdge>
{
    [SerializeField] private int edgePoint1;
    [SerializeField] private int edgePoint2;

    public int EdgePoint1
    {
        get { return edgePoint1; }
    }
    public int EdgePoint2
    {
        get { return edgePoint2; }
    }

    public static List<int> allEdgePoints = new List<int>();

    public bool Equals(TopoEdge other)
    {
        return !ReferenceEquals(other, null) && edgePoint1 == other.edgePoint1 && edgePoint2 == other.edgePoint2;
    }
}
