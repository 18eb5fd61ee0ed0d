/*
 * Pause menu actions. Pausing freezes time, hides the driving controls and makes the vehicle
 * kinematic, and resume undoes each of these. Home and retry reset time before loading a scene.
 */
using UnityEngine;

public class PauseMenuCall : MonoBehaviour {

	public GameObject race;
	public GameObject brake;
	public GameObject left;
	public GameObject right;
	public GameObject siren;
	public GameObject pause;

	public GameObject ambulance;

    public GameObject pauseCanvas;
 
    public  GameObject   objscreen;
    private GameObject control;





    public void home()
    {
        // Time scale carries over across scene loads, so it goes back to 1 before leaving a paused
        // game. Home loads scene index 0.
        Time.timeScale = 1;
        LoadingScreen46.show();
        Application.LoadLevel(0);
    }
    public void resume()
    {
        Time.timeScale = 1f;
        pauseCanvas.SetActive(false);
        race.SetActive(true);
        brake.SetActive(true);
        left.SetActive(true);
        right.SetActive(true);
        pause.SetActive(true);
        // control is assigned only in pauseCalled, so resume must follow a pause call.
        control.SetActive(true);

        if (objscreen.activeSelf)
        {
            objscreen.SetActive(false);
        }

        ambulance.rigidbody.isKinematic = false;
    }
    public void retry()
    {
        LoadingScreen46.show();
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }
    public void pauseCalled()
    {
        Time.timeScale = 0f;
        pauseCanvas.SetActive(true);
        // Controls are found by name while active and kept, since Find cannot see them once disabled.
        control = GameObject.Find("Controls");
        control.SetActive(false);
        ambulance = GameObject.Find("PickupRed");
        ambulance.rigidbody.isKinematic = true;
    }
}
