using System;
using UnityEngine;
using Boo.Lang;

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
