/*
 * Spins the object about its Y axis by speed degrees per second, independent of frame rate.
 */
using UnityEngine;
using System;

[Serializable]
public partial class RotateEarth : MonoBehaviour
{
    public float speed;
    public RotateEarth()
    {
        speed = 1f;
    }
    public virtual void Update()
    {
        this.transform.Rotate(new Vector3(0f, Time.deltaTime * speed, 0f));
    }
}
