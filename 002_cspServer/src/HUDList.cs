using UnityEngine;

/// <summary>
/// Also runs in the editor so arrange_now can lay out labels without entering play mode.
/// </summary>
[ExecuteInEditMode]
public class HUDList : MonoBehaviour {
    public GameObject label;
    public int height;
    /// <summary>
    /// Above this count the oldest label is removed first.
    /// </summary>
    public int max_items;


    public bool arrange_now;
    // Use this for initialization
    void Start () {

    }

    public void Clear()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void RemoveFirst()
    {
    }

    /// <summary>
    /// With no colour given, c is default(Color), which is fully transparent black.
    /// </summary>
    public void AddLabel(string text, Color c = default(Color))
    {
        
    }

    /// <summary>
    /// Stacks labels height units apart.
    /// </summary>
    public void ArrangeLabels()
    {
    }
}
