/*
 * Triangle that holds three TopoVertex references, each with an int hash field, and is identified
 * by triangleID.
 */
using System;
using UnityEngine;

public partial class TopoTriangle : IEquatable<TopoTriangle>, ICloneable
{
    public TopoVertex v1;
    public int v1hash;
    public TopoVertex v2;
    public int v2hash;
    public TopoVertex v3;
    public int v3hash;

    public int triangleID;

    public TopoTriangle(int triangleID, TopoVertex vertex1, TopoVertex vertex2, TopoVertex vertex3)
    {
        this.triangleID = triangleID;

        v1 = vertex1;
        v2 = vertex2;
        v3 = vertex3;
    }


    public void CalculateCenter()
    {
    }

    private void CalculateNormal()
    {
    }

    public TopoVertex FacePoint1
    {
        get { return v1; }
    }

    public TopoVertex FacePoint2
    {
        get { return v2; }
    }

    public TopoVertex FacePoint3
    {
        get { return v3; }
    }

    public bool Equals(TopoTriangle other)
    {
        // Equality uses triangleID alone, so two triangles with the same ID but different vertices
        // count as equal.
        return other != null && triangleID == other.triangleID;
    }

    public object Clone()
    {
        // Shallow copy: the clone shares the same three TopoVertex objects.
        return MemberwiseClone();
    }
}
