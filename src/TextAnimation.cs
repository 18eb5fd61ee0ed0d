using UnityEngine;

/// <summary>
/// Objective text of the current level, published by Level.
/// </summary>
public class TextAnimation : MonoBehaviour {
	public static string objective;
}
