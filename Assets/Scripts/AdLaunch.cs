/*
 * Unity component whose Start and Update hooks both do nothing.
 */
using System;

[Serializable]
public class AdLaunch : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
