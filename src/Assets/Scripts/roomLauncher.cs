/*
 * Launches room scenes. Entering a trigger whose tag is room01 to room14 records that ID in the
 * static roomID, finds the matching painting object and starts launchRoom. launchRoom plays the
 * camera's LaunchTransitionIn animation, waits two seconds, and loads the scene named by roomID
 * only if the player is still inside a trigger; otherwise it plays the out animation. The static
 * inTransition flag is read by quitGame, and roomComplete.startRoom, set in a room scene, makes
 * Update play the out animation once after the return.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public partial class roomLauncher : UnityEngine.MonoBehaviour
{
    public GameObject playerCamera;
    [System.NonSerialized]
    public static string roomID;
    /// <summary>
    /// Set on any trigger enter and cleared on any exit; launchRoom reads it after its delay to
    /// decide whether to load.
    /// </summary>
    private bool approve;
    private GameObject painting;
    [System.NonSerialized]
    public static bool levelFadeOut;
    [System.NonSerialized]
    public static bool inTransition;
    public roomLauncher()
    {
    }
    static roomLauncher()
    {
    }
    public virtual void Start()
    {
        Screen.lockCursor = true;
    }
    public virtual void Update()
    {
        // LaunchTransitionOut clears startRoom, so this fires on a single frame after each room
        // start.
        if (roomComplete.startRoom)
            LaunchTransitionOut();
    }
    public virtual void OnTriggerEnter(Collider roomCollider)
    {
        // Any trigger sets approve, even one with no room tag; only a matching tag starts a
        // launch, and since a collider has one tag, at most one branch runs.
        approve = true;
        print("Let's try this room");
        if (roomCollider.tag == "room01")
        {
            roomID = "room01";
            painting = GameObject.Find("painting01");
            StartCoroutine_Auto(launchRoom());
        }
        if (roomCollider.tag == "room02")
        {
            roomID = "room02";
            painting = GameObject.Find("painting02");
            StartCoroutine_Auto(launchRoom());
        }
        if (roomCollider.tag == "room03")
        {
            roomID = "room03";
            painting = GameObject.Find("painting03");
            StartCoroutine_Auto(launchRoom());
        }
        if (roomCollider.tag == "room04")
        {
            roomID = "room04";
            painting = GameObject.Find("painting04");
            StartCoroutine_Auto(launchRoom());
        }
        if (roomCollider.tag == "room05")
        {
            roomID = "room05";
            painting = GameObject.Find("painting05");
            StartCoroutine_Auto(launchRoom());
        }
        if (roomCollider.tag == "room06")
        {
            roomID = "room06";
            painting = GameObject.Find("painting06");
            StartCoroutine_Auto(launchRoom());
        }
        if (roomCollider.tag == "room07")
        {
            roomID = "room07";
            painting = GameObject.Find("painting07");
            StartCoroutine_Auto(launchRoom());
        }
        if (roomCollider.tag == "room08")
        {
            roomID = "room08";
            painting = GameObject.Find("painting08");
            StartCoroutine_Auto(launchRoom());
        }
        if (roomCollider.tag == "room09")
        {
            roomID = "room09";
            painting = GameObject.Find("painting09");
            StartCoroutine_Auto(launchRoom());
        }
        if (roomCollider.tag == "room10")
        {
            roomID = "room10";
            painting = GameObject.Find("painting10");
            StartCoroutine_Auto(launchRoom());
        }
        if (roomCollider.tag == "room11")
        {
            roomID = "room11";
            painting = GameObject.Find("painting11");
            StartCoroutine_Auto(launchRoom());
        }
        if (roomCollider.tag == "room12")
        {
            roomID = "room12";
            painting = GameObject.Find("painting12");
            StartCoroutine_Auto(launchRoom());
        }
        if (roomCollider.tag == "room13")
        {
            roomID = "room13";
            painting = GameObject.Find("painting13");
            StartCoroutine_Auto(launchRoom());
        }
        if (roomCollider.tag == "room14")
        {
            roomID = "room14";
            painting = GameObject.Find("painting14");
            StartCoroutine_Auto(launchRoom());
        }
    }
    public virtual void OnTriggerExit(Collider roomCollider)
    {
        approve = false;
        print("Let's get out of here !");
    }
    public virtual IEnumerator launchRoom()
    {
        // Set before the delay so quitGame ignores Escape for the whole two seconds.
        inTransition = true;
        playerCamera.animation.Play("LaunchTransitionIn");
        yield return new WaitForSeconds(2);
        // If the player left the trigger during the wait, approve is false and the launch is
        // cancelled with the out animation instead of a load.
        if (approve)
            Application.LoadLevel(roomID);
        else
            LaunchTransitionOut();
    }
    public virtual void LaunchTransitionOut()
    {
        // Also resets both static flags, so this serves both as the cancel path and as the
        // return-from-room path.
        playerCamera.animation.Play("LaunchTransitionOut");
        roomComplete.startRoom = false;
        inTransition = false;
    }
    public virtual void Main()
    {
    }
}
