/*
 * Serializable data record pairing product identifiers with a description and an icon texture.
 */
using UnityEngine;

[System.Serializable]
public class MyProduct
{
    public string productId;
    public string productMyID;
    public string Desciption;
    public Texture2D icon;
}
