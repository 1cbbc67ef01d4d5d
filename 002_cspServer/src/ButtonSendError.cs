/*
 * Unity component holding an error receiver object and error text, with an OnClick.
 */
using UnityEngine;

public class ButtonSendError : MonoBehaviour {
    public GameObject error_receiver;
    public string error_text;

    void Start()
    {
    }

    void Update()
    {
    }

    void OnClick()
    {
    }
}
