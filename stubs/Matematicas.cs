// A stand-in for the Unity engine: vectors, rotations, interpolation and the frame clock.
namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 forward => new Vector3(0, 0, 1);
    public static Vector3 up => new Vector3(0, 1, 0);

    // A vector too short to have a direction normalizes to zero.
    public Vector3 normalized => System.MathF.Sqrt(x * x + y * y + z * z) is var largo && largo > 1e-5f ? this * (1 / largo) : new Vector3(0, 0, 0);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

    internal static Vector3 Cross(Vector3 a, Vector3 b) =>
        new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

// A rotation, kept as the three axes that it turns x, y and z into.
public struct Quaternion
{
    Vector3 derecha, arriba, adelante;

    public static Quaternion identity => new Quaternion { derecha = new Vector3(1, 0, 0), arriba = Vector3.up, adelante = Vector3.forward };

    internal static Quaternion Mirando(Vector3 adelante, Vector3 arriba)
    {
        var f = adelante.normalized;
        var r = Vector3.Cross(arriba, f).normalized;
        return new Quaternion { derecha = r, arriba = Vector3.Cross(f, r), adelante = f };
    }

    public static Vector3 operator *(Quaternion rotation, Vector3 point) =>
        rotation.derecha * point.x + rotation.arriba * point.y + rotation.adelante * point.z;
}

public static class Mathf
{
    public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0f, 1f);
}

// The engine runs at a fixed 60 frames a second.
public static class Time
{
    public static float deltaTime => 1f / 60;
    public static int frameCount { get; internal set; }
}
