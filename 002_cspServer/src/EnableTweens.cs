using UnityEngine;

public class EnableTweens : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Public entry point for starting the tweens.
    /// </summary>
    public void Enable()
    {
    }
}
