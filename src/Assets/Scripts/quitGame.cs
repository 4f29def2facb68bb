/*
 * Quits the application when Escape is held, except while roomLauncher reports a room-launch
 * transition in progress.
 */
using System;
using UnityEngine;

[System.Serializable]
public class quitGame : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
        if (Input.GetKey("escape") && !roomLauncher.inTransition)
        {
            print("BYE BYE!");
            Application.Quit();
        }
    }
    public virtual void Main()
    {
    }
}
