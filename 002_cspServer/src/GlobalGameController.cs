/*
 * Component holding one integer Money field and no behaviour of its own.
 */
using UnityEngine;

public class GlobalGameController : MonoBehaviour
{
    public int Money;
}
