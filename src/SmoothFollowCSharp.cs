using UnityEngine;

/// <summary>
/// Follow camera; CheckPointDetection disables it to take the camera over.
/// </summary>
public class SmoothFollowCSharp : MonoBehaviour {
}
