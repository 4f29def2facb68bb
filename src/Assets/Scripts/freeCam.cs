/*
 * While the input-manager button "up" or "down" is held, moves this object 0.1 units per frame
 * along world Y; holding both cancels out, and at 60 frames per second the rate is 6 units per
 * second.
 */
using System;
using UnityEngine;

[System.Serializable]
public class freeCam : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
        if (Input.GetButton("up"))
        {
            Vector3 position = transform.position;
            position.y = (position.y + 0.1f);
            transform.position = position;
        }
        if (Input.GetButton("down"))
        {
            Vector3 position = transform.position;
            position.y = (position.y - 0.1f);
            transform.position = position;
        }
    }
    public virtual void Main()
    {
    }
}
