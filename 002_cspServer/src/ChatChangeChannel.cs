/*
 * Holds a UILabel and has an OnClick, which NGUI sends when the object is clicked.
 */
using UnityEngine;

public class ChatChangeChannel : MonoBehaviour
{
    public UILabel label;
    void OnClick()
    {
    }
}
