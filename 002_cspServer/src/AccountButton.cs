/*
 * Unity component holding name and rank objects; it calls UpdateStats whenever it is enabled.
 */
using UnityEngine;

public class AccountButton : MonoBehaviour
{
    public GameObject name;
    public GameObject rank;

    void Start()
    {
    }

    void Update()
    {
    }

    void OnEnable()
    {
        UpdateStats();
    }

    public void UpdateStats()
    {
    }
}
