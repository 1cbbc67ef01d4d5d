/*
 * Credits screen holding a TextAsset of credits, a list, an item template and a version UILabel,
 * with AddCredit taking one title and name.
 */
using UnityEngine;

public class Credits : MonoBehaviour
{
    public TextAsset credits_text;
    public GameObject credits_list;
    public GameObject credits_item;
    public UILabel version_number;

    void Start()
    {
    }

    void OnEnable()
    {
    }

    void Update()
    {
    }

    void ParseCredits()
    {
    }

    void AddCredit(string title, string name)
    {
    }
}
