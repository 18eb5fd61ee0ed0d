using UnityEngine;

/// <summary>
/// The scene's loading overlay: show() puts its screen up.
/// </summary>
public class LoadingScreen46 : MonoBehaviour {
	public GameObject screen;
	private static LoadingScreen46 current;

	void Awake () {
		current = this;
	}

	public static void show () {
		if (current) {
			current.screen.SetActive (true);
		}
	}
}
