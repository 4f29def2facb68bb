/*
 * Places a new player instance when the scene starts, choosing the pose from roomLauncher.roomID.
 * On the first scene loaded gameStarted is false, so Awake forces roomID to room00, the starting
 * pose. After that the static flag stays true and roomID keeps the room last launched, so
 * returning spawns the player at that room's listed pose. Awake runs before Start, so this reset
 * takes effect before the lookup.
 */
using System;
using UnityEngine;

[System.Serializable]
public class spawnPoint : UnityEngine.MonoBehaviour
{
    public GameObject player;
    private Vector3 spawnPosition;
    private Quaternion spawnRotation;
    [System.NonSerialized]
    public static bool gameStarted;
    public spawnPoint()
    {
    }
    public virtual void Awake()
    {
        if (!gameStarted)
            roomLauncher.roomID = "room00";
    }
    public virtual void Start()
    {
        // Only room00 to room07 have poses; for other IDs spawnPosition and spawnRotation keep
        // their field defaults.
        if (roomLauncher.roomID == "room00")
        {
            spawnPosition = new Vector3(26.43328f, 1.260133f, 0.1834069f);
            spawnRotation = Quaternion.Euler(0, 270, 0);
        }
        if (roomLauncher.roomID == "room01")
        {
            spawnPosition = new Vector3(6.512056f, 1.260133f, -6.562396f);
            spawnRotation = Quaternion.Euler(0, 0, 0);
        }
        if (roomLauncher.roomID == "room02")
        {
            spawnPosition = new Vector3(-0.5270165f, 1.260133f, 6.613849f);
            spawnRotation = Quaternion.Euler(0, 180, 0);
        }
        if (roomLauncher.roomID == "room03")
        {
            spawnPosition = new Vector3(-7.26992f, 1.260133f, 6.61385f);
            spawnRotation = Quaternion.Euler(0, 180, 0);
        }
        if (roomLauncher.roomID == "room04")
        {
            spawnPosition = new Vector3(-11.79824f, 1.260133f, 0.2014755f);
            spawnRotation = Quaternion.Euler(0, 90, 0);
        }
        if (roomLauncher.roomID == "room05")
        {
            spawnPosition = new Vector3(-14.22524f, 1.260133f, -11.39397f);
            spawnRotation = Quaternion.Euler(0, 90, 0);
        }
        if (roomLauncher.roomID == "room06")
        {
            spawnPosition = new Vector3(-14.22524f, 1.260133f, -16.66524f);
            spawnRotation = Quaternion.Euler(0, 90, 0);
        }
        if (roomLauncher.roomID == "room07")
        {
            spawnPosition = new Vector3(-0.8227169f, 1.260133f, -23.14894f);
            spawnRotation = Quaternion.Euler(0, 270, 0);
        }
        // Instantiate clones the assigned prefab, and the field is then replaced with the clone.
        player = (GameObject)UnityEngine.Object.Instantiate(player, spawnPosition, spawnRotation);
        gameStarted = true;
    }
    public virtual void Main()
    {
    }
}
