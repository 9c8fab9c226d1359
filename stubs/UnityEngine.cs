// A stand-in for the Unity engine: only the members that the scripts and the example call.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;

namespace UnityEngine;

/// <summary>
/// Imitates the Unity members the scripts call, over System.Numerics types and settable static
/// fields.
/// </summary>
public static class UnityMath
{
    extension(Vector3 v)
    {
        public static Vector3 zero => Vector3.Zero;
        public float x => v.X;
        public float y => v.Y;
    }

    extension(Quaternion)
    {
        public static Quaternion Euler(float x, float y, float z) =>
            Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);

        public static Vector3 operator *(Quaternion rotation, Vector3 point) => Vector3.Transform(point, rotation);
    }
}

public class Component
{
    public Transform transform;
    public List<Component> components = new();

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

    public static implicit operator bool(Component component) => component is not null;
}

public class MonoBehaviour : Component { }

public class Rigidbody : Component
{
    public bool freezeRotation;
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;

    public void Rotate(Vector3 eulers) => rotation *= Quaternion.Euler(eulers.X, eulers.Y, eulers.Z);

    public Vector3 eulerAngles
    {
        get
        {
            var m = System.Numerics.Matrix4x4.CreateFromQuaternion(rotation);
            static float Degrees(float radians) => (radians * 180 / MathF.PI + 360) % 360;
            return new Vector3(Degrees(MathF.Asin(-m.M32)), Degrees(MathF.Atan2(m.M31, m.M33)), Degrees(MathF.Atan2(m.M12, m.M22)));
        }
    }
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);

    /// <summary>
    /// Unlike Unity, this has no check that stops the result passing the target.
    /// </summary>
    public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
    {
        float omega = 2 / smoothTime, decay = MathF.Exp(-omega * Time.deltaTime), offset = current - target;
        float push = (currentVelocity + omega * offset) * Time.deltaTime;
        currentVelocity = (currentVelocity - omega * push) * decay;
        return target + (offset + push) * decay;
    }
}

public static class Time
{
    public static float deltaTime;
}

public static class Cursor
{
    public static bool visible;
}

public static class Input
{
    public static Dictionary<string, float> axes = new();

    /// <summary>
    /// An unset axis gives 0 here; Unity throws instead.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}
