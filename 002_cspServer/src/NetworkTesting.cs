/*
 * A Unity component whose Start and Update callbacks both have empty bodies.
 */
using UnityEngine;

public class NetworkTesting : MonoBehaviour {
	
	void Start() {
	}  
	
	void Update() { }

	
}
