/*
 * On the camera it is attached to, turns GL wireframe mode on just before that camera renders and
 * off right after, so other cameras draw normally.
 */
using System;
using UnityEngine;

[System.Serializable]
public class wireFrame01 : UnityEngine.MonoBehaviour
{
    public virtual void OnPreRender()
    {
        GL.wireframe = true;
    }
    public virtual void OnPostRender()
    {
        GL.wireframe = false;
    }
    public virtual void Main()
    {
    }
}
