using UnityEngine;

public class ErrorPopup : MonoBehaviour
{
	public GameObject error_label;

	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	}

	/// <summary>
	/// Sets the message shown in error_label.
	/// </summary>
	public void SetText(string text)
	{
	}
}
