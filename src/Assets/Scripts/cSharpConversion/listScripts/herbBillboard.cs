using System;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class herbBillboard : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static Transform target;
    public bool freezeXY_Axes;
    public herbBillboard()
    {
    }
    public virtual void Update()
    {
        target = GameObject.FindWithTag("Player").transform;
        transform.LookAt(target);
        if (freezeXY_Axes)
        {
            Quaternion rotation = transform.rotation;
            rotation.z = (float)0;
            transform.rotation = rotation;
        }
    }
    public virtual void Main()
    {
    }
}
