/*
 * Collapses this object's scale to zero when the first touch hits its GUI texture or the mouse is
 * pressed on it.
 */
using System;

[Serializable]
public class transformscale : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Tests only the first touch, each frame while touched.
        if (UnityEngine.Input.touchCount > 0)
            if (this.guiTexture.HitTest(UnityEngine.Input.GetTouch(0).position))
                this.transform.localScale = new UnityEngine.Vector2(0, 0);
    }

    /// <summary>
    /// The Vector2 converts implicitly to a Vector3 with z zero, so all three scale axes become
    /// zero.
    /// </summary>
    public virtual void OnMouseDown() =>
        this.transform.localScale = new UnityEngine.Vector2(0, 0);
}
