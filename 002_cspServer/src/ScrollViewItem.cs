using UnityEngine;

/// <summary>
/// Has no fields or behaviour; it only marks a scroll view entry.
/// </summary>
public class ScrollViewItem : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}
}
