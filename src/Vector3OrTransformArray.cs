/*
 * Plain data holder that pairs a mode number with Vector3 and Transform arrays and a path name.
 */
using UnityEngine;
public class Vector3OrTransformArray {
    /// <summary>
    /// Entries line up with modes 0, 1 and 2 below.
    /// </summary>
    public static readonly string[] type = new string[]{"Vector3", "Transform", "Path"};
    public static readonly int Vector3_Mode = 0;
    public static readonly int Transform_Mode = 1;
    public static readonly int VectorPath_Mode = 2;
    public int mode;
    public Vector3[] vector3s;
    public Transform[] transforms;
    public string tweenPathName;
    public Vector3OrTransformArray() {
    }
}
