using System;
using UnityEngine;
using Boo.Lang;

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
