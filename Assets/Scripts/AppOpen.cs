/*
 * Clicking this object plays the AppOpenAnim clip on the appopen object's legacy Animation.
 */
using System;

[Serializable]
public class AppOpen : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Must be set before any click, because OnMouseDown uses it without a null check.
    /// </summary>
    public UnityEngine.GameObject appopen;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown() =>
        appopen.animation.Play("AppOpenAnim");
}
