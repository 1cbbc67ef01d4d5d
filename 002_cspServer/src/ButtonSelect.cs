/*
 * Listed under UI/Widget Helpers in the Add Component menu; holds a receiver object and a method
 * name for its public OnClick.
 */
using UnityEngine;

[AddComponentMenu("UI/Widget Helpers/Button Select")]
public class ButtonSelect : MonoBehaviour
{
    public GameObject receiver;
    public string method_name;

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void OnClick()
    {
    }
}
