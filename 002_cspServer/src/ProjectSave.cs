/*
 * A MonoBehaviour whose constructor, Start and Update have empty bodies.
 */
using UnityEngine;

public class ProjectSave : MonoBehaviour
{
    public ProjectSave()
    {
    }
    void Start()
    {
    }
    void Update()
    {
    }
}
