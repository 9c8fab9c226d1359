/*
 * Orbits the attached object around target. While Fire2 is held, mouse motion changes the yaw x
 * and the pitch y. The scroll wheel changes distance within the zoom limits. Every LateUpdate then
 * turns the object toward those angles and places it distance units behind the target.
 */
using UnityEngine;
using System;

[Serializable]
public partial class RotationAroundPlanet : MonoBehaviour
{
    public Transform target;
    public float distance, xSpeed, ySpeed, smoothTime;
    public int MouseWheelSensitivity, MouseZoomMin, MouseZoomMax, yMinLimit, yMaxLimit;
    private float x, y, xSmooth, ySmooth, xVelocity, yVelocity;
    private Vector3 posSmooth, posVelocity;
    private Quaternion rotation;
    private Vector3 position;
    public RotationAroundPlanet()
    {
        this.distance = 10f;
        this.MouseWheelSensitivity = 5;
        this.MouseZoomMin = 1;
        this.MouseZoomMax = 7;
        this.xSpeed = 250f;
        this.ySpeed = 120f;
        this.yMinLimit = -20;
        this.yMaxLimit = 80;
        this.smoothTime = 0.3f;
        this.posSmooth = Vector3.zero;
        this.posVelocity = Vector3.zero;
    }
    public virtual void Start()
    {
        Cursor.visible = true;
        Vector3 angles = this.transform.eulerAngles;
        x = angles.y;
        y = angles.x;
        if (this.GetComponent<Rigidbody>()) this.GetComponent<Rigidbody>().freezeRotation = true;
    }
    public virtual void LateUpdate()
    {
        if (target && Input.GetAxis("Fire2") != 0f) {
            // The 0.02 factor scales the mouse delta: with xSpeed 250, a Mouse X of 1 adds 5
            // degrees of yaw.
            x += Input.GetAxis("Mouse X") * this.xSpeed * 0.02f;
            y -= Input.GetAxis("Mouse Y") * this.ySpeed * 0.02f;
            y = ClampAngle(this.y, this.yMinLimit, this.yMaxLimit);
            xSmooth = Mathf.SmoothDamp(this.xSmooth, this.x, ref xVelocity, this.smoothTime);
            ySmooth = Mathf.SmoothDamp(this.ySmooth, this.y, ref yVelocity, this.smoothTime);
            ySmooth = ClampAngle(this.ySmooth, this.yMinLimit, this.yMaxLimit);
            rotation = Quaternion.Euler(ySmooth, this.xSmooth, 0f);
            posSmooth = target.position;
            this.transform.rotation = rotation;
            // Rotating the local offset (0, 0, -distance) places the object behind the target; the
            // default distance of 10 puts it 10 units away.
            this.transform.position = rotation * new Vector3(0f, 0f, -distance) + posSmooth;
        }
        if (Input.GetAxis("Mouse ScrollWheel") != 0f) {
            distance -= Input.GetAxis("Mouse ScrollWheel") * MouseWheelSensitivity;
            // The comparisons are negated, so a NaN distance also falls back to a limit.
            if (!(distance >= MouseZoomMin)) distance = MouseZoomMin;
            if (!(distance <= MouseZoomMax)) distance = MouseZoomMax;
        }
        // Easing by deltaTime*3 keeps the turn toward x and y going after Fire2 is released.
        rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.Euler(y, this.x, 0f), Time.deltaTime * 3f);
        position = rotation * new Vector3(0f, 0f, -distance) + target.position;
        this.transform.rotation = rotation;
        this.transform.position = position;
    }
    public static float ClampAngle(float angle, float min, float max)
    {
        // A single 360 is added or subtracted before clamping, so 370 becomes 10.
        if (!(angle >= -360f)) angle += 360;
        if (!(angle <= 360f)) angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }
}
