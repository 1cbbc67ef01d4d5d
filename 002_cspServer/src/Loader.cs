/*
 * An empty MonoBehaviour component with no fields, methods or Unity messages.
 */
using UnityEngine;

public class Loader : MonoBehaviour
{
}
