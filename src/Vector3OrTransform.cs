/*
 * Plain data holder that pairs a mode number with a Vector3 and a Transform.
 */
using UnityEngine;
public class Vector3OrTransform {
    /// <summary>
    /// Entry order matches Vector3_Mode and Transform_Mode.
    /// </summary>
    public static readonly string[] VectorModeNames = new string[]{"Vector3", "Transform"};
    public static readonly int Vector3_Mode = 0;
    public static readonly int Transform_Mode = 1;
    public int mode;
    public Vector3 vector3;
    public Transform transform;
    public Vector3OrTransform() {
    }
}
