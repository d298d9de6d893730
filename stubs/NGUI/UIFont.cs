// Replacement for NGUI's UIFont, a bitmap font; no bitmap font ships here.
using UnityEngine;

public class UIFont : MonoBehaviour
{
}
