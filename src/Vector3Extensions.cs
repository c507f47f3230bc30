using UnityEngine;

public static class Vector3Extensions
{
    /// <summary>
    /// (a.x * b.x, a.y * b.y, a.z * b.z).
    /// </summary>
    public static Vector3 ComponentWiseMultiply(this Vector3 a, Vector3 b)
    {
        return Vector3.Scale(a, b);
    }

    /// <summary>
    /// (1 / x, 1 / y, 1 / z).
    /// </summary>
    public static Vector3 Reciprocal(this Vector3 v)
    {
        return new Vector3(1f / v.x, 1f / v.y, 1f / v.z);
    }
}
