using UnityEngine;

public class Level : MonoBehaviour {
	public GameObject nextlevel;
	public string objective;
	// Use this for initialization
	void OnEnable () 
	{
		// Restores normal time whenever the level is enabled, in case it was enabled while paused.
		Time.timeScale = 1; 
	}

	/// <summary>
	/// Publishes this level and its successor through static fields for NextLevel and
	/// TextAnimation.
	/// </summary>
	void Start ()
	{
		NextLevel.nextlev = nextlevel;
		NextLevel.curlev = this.gameObject;
		TextAnimation.objective = objective;
	}
	
	// Update is called once per frame
	void Update () {



	}
}
