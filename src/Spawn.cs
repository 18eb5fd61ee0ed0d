/*
 * Rights a stuck vehicle. While it is inside the Floor trigger and not kinematic, a near-zero x
 * velocity starts a one-second check. If the vehicle is still stopped then, its motion is cleared,
 * pitch and roll are zeroed and it is lifted 1.6 units.
 */
using UnityEngine;
using System.Collections;

public class Spawn : MonoBehaviour {
	public GameObject car;
	public bool triggerOut = true;
	bool Blast;
	bool once;

	// Use this for initialization
	void Start () {
		// The root object of this hierarchy is taken as the vehicle and must have a rigidbody.
		car = gameObject.transform.root.gameObject; 
	}

	IEnumerator FixBus()
	{
		yield return new WaitForSeconds(1f);
		if(Mathf.Abs(car.rigidbody.velocity.x)< 0.01f)
		{
			once = false;
			Debug.Log(Mathf.Abs(car.rigidbody.velocity.x).ToString());
			car.rigidbody.velocity = Vector3.zero;
			car.rigidbody.angularVelocity = Vector3.zero;
			car.transform.localEulerAngles = new Vector3(0,car.transform.localEulerAngles.y,0);
			car.transform.position += new Vector3 (0,1.6f,0);
		}
		else
		{
			once = false;
			StopAllCoroutines();
			Debug.Log("Stopped");
		}
	}
	

	// Update is called once per frame
	void Update () {

		if(triggerOut && !car.rigidbody.isKinematic)
		{
			// once blocks a second FixBus while one is pending. FixBus clears it in both branches,
			// so a vehicle that stays still is checked again about every second.
			if(Mathf.Abs(car.rigidbody.velocity.x)<0.01f && !once)
			{
				StartCoroutine("FixBus");
				Debug.Log("Started");
				once = true;
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{if (other.gameObject.name.Equals("Floor")) {
			triggerOut = true;
		}
	}

	void OnTriggerExit(Collider other)
	{if (other.gameObject.name.Equals("Floor")) {
			triggerOut = false;
		}
	}
	IEnumerator Timer()
	{
		yield return new WaitForSeconds(4);
		GameObject.Find("MAIN").GetComponent("CarMain").SendMessage("Spawn");
	}
}
