using UnityEngine;

/// <summary>
/// Has no fields or behaviour; both Unity callbacks are empty.
/// </summary>
public class Settings : MonoBehaviour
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
