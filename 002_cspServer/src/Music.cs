/*
 * Holds a WWW download handle and a private bool flag.
 */
using UnityEngine;

public class Music : Bs
{
    private bool nw;
    public WWW www;

    public void Update()
    {
    }

    public void OnDisable()
    {
    }

    private void DownloadNew()
    {
    }
}
