using UnityEngine;
/// <summary>
/// Holds separate button sets for iOS and Android so the right one can be shown.
/// </summary>
public class InGameMenuButtons : MonoBehaviour {
    public GameObject ios;
    public GameObject android;

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

}
