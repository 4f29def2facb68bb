/*
 * Reads the static completeroom flags, which roomComplete sets before returning to museum_hall03,
 * and each frame disables the renderer of the matching painting in paintings. Because the flags
 * are static they outlast scene loads and nothing here clears them, so a completed room's painting
 * stays hidden on every later visit. Once paintings 01 through 07 all have their renderers off,
 * the gameEnd object is deactivated.
 */
using System;
using UnityEngine;

[System.Serializable]
public class paintingUnlock : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Filled in the inspector; the constructor only makes sure the holder object exists.
    /// </summary>
    public paintings paintings;
    [System.NonSerialized]
    public static bool completeroom01;
    [System.NonSerialized]
    public static bool completeroom02;
    [System.NonSerialized]
    public static bool completeroom03;
    [System.NonSerialized]
    public static bool completeroom04;
    [System.NonSerialized]
    public static bool completeroom05;
    [System.NonSerialized]
    public static bool completeroom06;
    [System.NonSerialized]
    public static bool completeroom07;
    [System.NonSerialized]
    public static bool completeroom08;
    [System.NonSerialized]
    public static bool completeroom09;
    [System.NonSerialized]
    public static bool completeroom10;
    [System.NonSerialized]
    public static bool completeroom11;
    [System.NonSerialized]
    public static bool completeroom12;
    [System.NonSerialized]
    public static bool completeroom13;
    [System.NonSerialized]
    public static bool completeroom14;
    public GameObject gameEnd;
    public paintingUnlock()
    {
        this.paintings = new paintings();
    }
    public virtual void Update()
    {
        // Setting enabled to false again each frame has no further effect, and nothing in this
        // method turns a renderer back on.
        if (completeroom01)
            paintings.painting01.renderer.enabled = false;
        if (completeroom02)
            paintings.painting02.renderer.enabled = false;
        if (completeroom03)
            paintings.painting03.renderer.enabled = false;
        if (completeroom04)
            paintings.painting04.renderer.enabled = false;
        if (completeroom05)
            paintings.painting05.renderer.enabled = false;
        if (completeroom06)
            paintings.painting06.renderer.enabled = false;
        if (completeroom07)
            paintings.painting07.renderer.enabled = false;
        if (completeroom08)
            paintings.painting08.renderer.enabled = false;
        if (completeroom09)
            paintings.painting09.renderer.enabled = false;
        if (completeroom10)
            paintings.painting10.renderer.enabled = false;
        if (completeroom11)
            paintings.painting11.renderer.enabled = false;
        if (completeroom12)
            paintings.painting12.renderer.enabled = false;
        if (completeroom13)
            paintings.painting13.renderer.enabled = false;
        if (completeroom14)
            paintings.painting14.renderer.enabled = false;
        // Reads renderer state rather than the flags, so only paintings 01 to 07 count here, and a
        // renderer disabled by anything else also counts; e.g. completing rooms 01 to 07
        // deactivates gameEnd even with 08 to 14 untouched.
        if (!paintings.painting01.renderer.enabled && !paintings.painting02.renderer.enabled && !paintings.painting03.renderer.enabled && !paintings.painting04.renderer.enabled && !paintings.painting05.renderer.enabled && !paintings.painting06.renderer.enabled && !paintings.painting07.renderer.enabled)
            gameEnd.active = false;
    }
    public virtual void Main()
    {
    }
}
