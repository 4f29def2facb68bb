/*
 * When any collider enters this object's trigger, it sets the shared static end flag, waits three
 * seconds of game time, then quits the application.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class endGame : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static bool end;
    public endGame()
    {
    }
    static endGame()
    {
    }
    public virtual IEnumerator OnTriggerEnter(Collider endCollider)
    {
        end = true;
        yield return new WaitForSeconds(3);
        Application.Quit();
    }
    public virtual void Main()
    {
    }
}
