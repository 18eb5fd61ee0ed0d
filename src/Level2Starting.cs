/*
 * Holds an intro cutscene. While level2AnimationDone is false, every frame keeps the dummy camera
 * on and the main camera, canvas and patient off. Once doneAnimating sets the flag, the next frame
 * swaps these back and shows the objective screen, and done limits that swap to one time.
 */
using UnityEngine;

public class Level2Starting : MonoBehaviour {

	public bool level2AnimationDone;
	public GameObject canVas;
	public GameObject MainCamera;
	public GameObject DummyCam;
	public GameObject PatientParker;
	public GameObject Stretcher;
    public GameObject ObjectiveScreen;

	    private bool done = true;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	 if ( level2AnimationDone == false )
		{
			DummyCam.SetActive (true);
			canVas.SetActive (false);
			PatientParker.SetActive (false);
			MainCamera.SetActive (false); 

		}
		else if (level2AnimationDone == true && done == true)
		{
            ObjectiveScreen.SetActive(true);
            done = false;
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
