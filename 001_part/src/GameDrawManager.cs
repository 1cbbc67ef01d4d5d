/*
 * Scene-wide registry that maps each GameObject to its GameDrawController state record.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameDrawManager : MonoBehaviour
{
    [SerializeField]
    public Dictionary<GameObject, GameDrawController> sceneObjects = new Dictionary<GameObject, GameDrawController>();
}
