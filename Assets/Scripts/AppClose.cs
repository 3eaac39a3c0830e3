/*
 * Clicking this object plays the AppCloseAnim clip on the appopen object's legacy Animation.
 */
using System;

[Serializable]
public class AppClose : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject appopen;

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
        appopen.animation.Play("AppCloseAnim");
}
