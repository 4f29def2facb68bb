/*
 * Runs inside a room scene. Start raises the static startRoom flag, and entering this trigger
 * marks the room named by roomLauncher.roomID as complete and loads museum_hall03. The flag
 * outlives the load, so roomLauncher there plays its exit transition once and clears it. roomID is
 * also left unchanged, and spawnPoint uses it to place the player.
 */
using System;
using UnityEngine;

[System.Serializable]
public class roomComplete : UnityEngine.MonoBehaviour
{
    public GameObject playerCamera;
    [System.NonSerialized]
    public static bool startRoom;
    public roomComplete()
    {
    }
    static roomComplete()
    {
    }
    public virtual void Start()
    {
        startRoom = true;
    }
    public virtual void OnTriggerEnter(Collider roomCollider)
    {
        // Only IDs room01 to room14 set a flag; any other roomID reaches the load without marking
        // anything.
        if (roomLauncher.roomID == "room01")
            paintingUnlock.completeroom01 = true;
        if (roomLauncher.roomID == "room02")
            paintingUnlock.completeroom02 = true;
        if (roomLauncher.roomID == "room03")
            paintingUnlock.completeroom03 = true;
        if (roomLauncher.roomID == "room04")
            paintingUnlock.completeroom04 = true;
        if (roomLauncher.roomID == "room05")
            paintingUnlock.completeroom05 = true;
        if (roomLauncher.roomID == "room06")
            paintingUnlock.completeroom06 = true;
        if (roomLauncher.roomID == "room07")
            paintingUnlock.completeroom07 = true;
        if (roomLauncher.roomID == "room08")
            paintingUnlock.completeroom08 = true;
        if (roomLauncher.roomID == "room09")
            paintingUnlock.completeroom09 = true;
        if (roomLauncher.roomID == "room10")
            paintingUnlock.completeroom10 = true;
        if (roomLauncher.roomID == "room11")
            paintingUnlock.completeroom11 = true;
        if (roomLauncher.roomID == "room12")
            paintingUnlock.completeroom12 = true;
        if (roomLauncher.roomID == "room13")
            paintingUnlock.completeroom13 = true;
        if (roomLauncher.roomID == "room14")
            paintingUnlock.completeroom14 = true;
        Application.LoadLevel("museum_hall03");
    }
    public virtual void Update()
    {
        // Escape returns to museum_hall03 without setting any completion flag.
        if (Input.GetKey("escape"))
            Application.LoadLevel("museum_hall03");
    }
    public virtual void Main()
    {
    }
}
