/*
 * Runs a first-run control tutorial by setting bools on the controls Animator and showing hint
 * objects. It runs while the stored "Tutorial" value is below 2; otherwise the component removes
 * itself. The accelerate hint comes first, then delivery stops trigger the brake and steer hints.
 * Pressing steer stores 3, so later scene loads skip the tutorial.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {

	public GameObject controls;
	public GameObject pause;
	public GameObject accel;
    public GameObject reverse;
    public GameObject  steer;

	void Awake()
	{        if(PlayerPrefs.GetInt("Tutorial") < 2)
		{
			controls.GetComponent<Animator>().enabled = true;
			controls.GetComponent<Animator>().SetBool("Tut-Accel",true);
            accel.SetActive(true);

            // Pause is found by name here while still active, and the reference is kept so
            // tut_SteerPressed can show it again.
            pause = GameObject.Find ("Pause");
            pause.SetActive(false);
        }
		else
		{
			Destroy(gameObject.GetComponent<Tutorial>());
		}
	}

	public void tut_accelPressed()
	{
		accel.SetActive(false);
		controls.GetComponent<Animator>().SetBool("Tut-Accel",false);
		controls.GetComponent<Animator>().SetBool("Tut-Default",true);
	}

	public void tut_BrakePressed()
	{
        reverse.SetActive(false);
        controls.GetComponent<Animator>().SetBool("Tut-Brake",false);
        controls.GetComponent<Animator>().SetBool("Tut-Default",true);
    }

	public void tut_SteerPressed()
	{
        steer.SetActive(false);
        // Storing 3 ends the tutorial for future runs, since Awake runs it only below 2.
        PlayerPrefs.SetInt("Tutorial", 3);
        controls.GetComponent<Animator>().SetBool("Tut-Accel",false);
		controls.GetComponent<Animator>().SetBool("Tut-SteerRight",false);
        controls.GetComponent<Animator>().SetBool("Tut-Brake",false);
        controls.GetComponent<Animator>().SetBool("Tut-Default",true);
        pause.SetActive(true);
    }

	void OnTriggerEnter(Collider col)
	{
		// Reaching the parking trigger resets every hint state to default.
		if(col.transform.name.Equals("Parking"))
		{
            controls.GetComponent<Animator>().SetBool("Tut-Accel", false);
            controls.GetComponent<Animator>().SetBool("Tut-SteerRight", false);
            controls.GetComponent<Animator>().SetBool("Tut-Brake", false);
            controls.GetComponent<Animator>().SetBool("Tut-Default", true);
        }
       

        // Counts only while GameConstants.Delivered is true. A stop count of 3 switches to the
        // brake hint, 2 switches to the steer hint, and other counts change nothing.
        if (col.transform.name.Equals("DeliveryMan") && GameConstants.Delivered == true)
        {
            Debug.Log("Tutorial " + GameConstants.StopsNum);
            if (GameConstants.StopsNum == 3)
            {
                controls.GetComponent<Animator>().SetBool("Tut-Default", false);
                controls.GetComponent<Animator>().SetBool("Tut-Brake", true);
                reverse.SetActive(true);
            }

            if (GameConstants.StopsNum == 2)
            {
                controls.GetComponent<Animator>().SetBool("Tut-Brake", false);
                controls.GetComponent<Animator>().SetBool("Tut-SteerRight", true);
                steer.SetActive(true);
            }

        }
    }
	}
