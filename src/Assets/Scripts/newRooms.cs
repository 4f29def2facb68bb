/*
 * Maps held number keys 1 to 9 and 0 to fixed scene names and loads the chosen scene with
 * Application.LoadLevel; Escape loads museum_hall03.
 */
using System;
using UnityEngine;

[System.Serializable]
public class newRooms : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
        // GetKey is true on every frame the key is held, so the load call repeats until the scene
        // changes; each named scene must be in the build settings for LoadLevel to find it.
        if (Input.GetKey("1"))
            Application.LoadLevel("wireMaze_V2");
        if (Input.GetKey("2"))
            Application.LoadLevel("wireCorridor01");
        if (Input.GetKey("3"))
            Application.LoadLevel("room03");
        if (Input.GetKey("4"))
            Application.LoadLevel("PatternStairHall_MixLines");
        if (Input.GetKey("5"))
            Application.LoadLevel("PatternStairHall_dotSize");
        if (Input.GetKey("6"))
            Application.LoadLevel("icosa");
        if (Input.GetKey("7"))
            Application.LoadLevel("Missing");
        if (Input.GetKey("8"))
            Application.LoadLevel("Shadows01");
        if (Input.GetKey("9"))
            Application.LoadLevel("Well");
        if (Input.GetKey("0"))
            Application.LoadLevel("Stripes");
        if (Input.GetKey("escape"))
            Application.LoadLevel("museum_hall03");
    }
    public virtual void Main()
    {
    }
}
