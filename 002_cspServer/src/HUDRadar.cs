/*
 * Radar component holding a point template object and a public list of point objects.
 */
using UnityEngine;

public class HUDRadar : MonoBehaviour
{
    public GameObject radar_point;

    public System.Collections.Generic.List<GameObject> radar_points;
    void Start()
    {
    }

    void Update()
    {
    }
}
