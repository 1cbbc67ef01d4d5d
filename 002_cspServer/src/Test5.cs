/*
 * A MonoBehaviour whose constructor, Start and Update have empty bodies.
 */
using UnityEngine;

public class Test5 : MonoBehaviour
{
    public Test5()
    {
    }
    void Start()
    {
    }
    void Update()
    {
    }
}
