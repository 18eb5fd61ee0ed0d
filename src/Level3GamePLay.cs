/*
 * Holds an intro cutscene. While level2AnimationDone is false, every frame keeps the fire and main
 * camera, canvas and patient off and the dummy camera on. After doneAnimating sets the flag, one
 * frame restores them, shows the objective screen and hides the smoke trail.
 */
using UnityEngine;

public class Level3GamePLay : MonoBehaviour {
	
	public bool level2AnimationDone;
	public GameObject canVas;
	public GameObject MainCamera;
	public GameObject DummyCam;
	public GameObject PatientParker;
	public GameObject Stretcher;
	public GameObject Fire;
	public GameObject SmokeTrail;
    public GameObject ObjectiveScreen;

	private bool done = true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if ( level2AnimationDone == false )
		{
			Fire.SetActive(false);
			DummyCam.SetActive (true);
			canVas.SetActive (false);
			PatientParker.SetActive (false);
			MainCamera.SetActive (false); 
			
		}
		else if (level2AnimationDone == true && done == true)
		{
            ObjectiveScreen.SetActive(true);
            done = false;
			// Fire and smoke are set only in this one-time switch, so later frames never overwrite
			// changes made to them elsewhere.
			Fire.SetActive(true);
			SmokeTrail.SetActive(false);
			PatientParker.SetActive (true);

			DummyCam.SetActive (false);
			MainCamera.SetActive (true);
			canVas.SetActive (true);
		}
		
		
		
	}
	
	public void doneAnimating()
	{
		level2AnimationDone = true;
	}
}
