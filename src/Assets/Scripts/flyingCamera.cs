/*
 * Flies this object by keyboard. Holding Shift or Ctrl scales flySpeed; the movement axes and E/Q
 * move it along defaultCam's axes; F12 swaps between this camera and defaultCam; M moves
 * playerObject to this object's position. Speed changes are applied on key down and undone on key
 * up, so flySpeed returns to its base value only when each press is matched by its release.
 */
using System;
using UnityEngine;

[System.Serializable]
public class flyingCamera : UnityEngine.MonoBehaviour
{
    public float flySpeed;
    public GameObject defaultCam;
    public GameObject playerObject;
    public bool isEnabled;
    public bool shift;
    public bool ctrl;
    public float accelerationAmount;
    public float accelerationRatio;
    public float slowDownRatio;
    public flyingCamera()
    {
        flySpeed = 0.5f;
        accelerationAmount = 3;
        accelerationRatio = 1;
        slowDownRatio = 0.5f;
    }
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.RightShift))
        {
            shift = true;
            // With the default ratio of 1, 0.5 stays 0.5. With Shift and Ctrl both held the two
            // ratios multiply, e.g. 0.5 * 1 * 0.5 = 0.25.
            flySpeed = (flySpeed * accelerationRatio);
        }
        if (Input.GetKeyUp(KeyCode.LeftShift) || Input.GetKeyUp(KeyCode.RightShift))
        {
            shift = false;
            flySpeed = (flySpeed / accelerationRatio);
        }
        if (Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl))
        {
            ctrl = true;
            flySpeed = (flySpeed * slowDownRatio);
        }
        if (Input.GetKeyUp(KeyCode.LeftControl) || Input.GetKeyUp(KeyCode.RightControl))
        {
            ctrl = false;
            flySpeed = (flySpeed / slowDownRatio);
        }
        // Movement is per frame and not scaled by Time.deltaTime. Translate with no space argument
        // applies the vector along this object's local axes.
        if (Input.GetAxis("Vertical") != 0)
            transform.Translate(-defaultCam.transform.forward * flySpeed * Input.GetAxis("Vertical"));
        if (Input.GetAxis("Horizontal") != 0)
            transform.Translate(-defaultCam.transform.right * flySpeed * Input.GetAxis("Horizontal"));
        // E wins over Q when both are held, and vertical moves use half of flySpeed.
        if (Input.GetKey(KeyCode.E))
            transform.Translate(defaultCam.transform.up * flySpeed * 0.5f);
        else if (Input.GetKey(KeyCode.Q))
            transform.Translate(-defaultCam.transform.up * flySpeed * 0.5f);
        if (Input.GetKeyDown(KeyCode.F12))
            switchCamera();
        if (Input.GetKeyDown(KeyCode.M))
            playerObject.transform.position = transform.position;
    }
    public virtual void switchCamera()
    {
        // Copies defaultCam's position first so the flight starts from the current view; isEnabled
        // records which camera is live so that F12 alternates.
        if (!isEnabled)
        {
            transform.position = defaultCam.transform.position;
            defaultCam.camera.active = false;
            camera.active = true;
            isEnabled = true;
        }
        else
        {
            if (isEnabled)
            {
                camera.active = false;
                defaultCam.camera.active = true;
                isEnabled = false;
            }
        }
    }
    public virtual void Main()
    {
    }
}
