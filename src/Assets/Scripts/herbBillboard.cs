/*
 * Each frame, turns this object to face the object tagged Player, optionally keeping only its yaw.
 */
using System;
using UnityEngine;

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
        // Looked up every frame and stored in a static shared by all instances; an object tagged
        // Player must exist or the transform access fails.
        target = GameObject.FindWithTag("Player").transform;
        transform.LookAt(target);
        if (freezeXY_Axes)
        {
            // Zeroing pitch and roll after LookAt keeps the object upright, turning only about Y.
            Vector3 angles = transform.eulerAngles;
            angles.x = 0;
            angles.z = 0;
            transform.eulerAngles = angles;
        }
    }
    public virtual void Main()
    {
    }
}
