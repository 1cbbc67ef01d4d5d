using UnityEngine;

/// <summary>
/// A rentable weapon of the shop: num and number are the shop unit it stands for.
/// </summary>
public class interger : MonoBehaviour
{
    public int num;
    public int number;
    public bool active;
}
