/*
 * Opens an external store page in the system browser when this object is clicked.
 */
using System;

[Serializable]
public class ToolBoxScript : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Unity calls this only if this object has a collider.
    /// </summary>
    public virtual void OnMouseDown() =>
        UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=imoblife.toolbox.full&referrer=utm_source%3Ddradetra/");
}
