using UnityEngine;

public class MapButton : MonoBehaviour
{

  /// <summary>
  /// Only stored here; this class never reads it.
  /// </summary>
  public string file_name;

  void Start()
  {
  }

  // Update is called once per frame
  void Update()
  {
  }
}
