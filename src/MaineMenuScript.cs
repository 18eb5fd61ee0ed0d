/*
 * Each frame casts a ray from the mouse position. On a left-button press over a collider, the
 * collider's tag picks the scene to load.
 */
using UnityEngine;

public class MaineMenuScript : MonoBehaviour {
	RaycastHit hit;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast (ray, out hit)) {
			if(Input.GetMouseButtonDown(0))
			{

				print ("Touch Get");
				// Tags LAMBO, POLICE, SLR and GTO load PoliceCarLambo, PoliceCar, SLR and OldCar;
				// any other tag loads nothing.
				if(hit.collider.tag =="LAMBO")
				{
					print ("TestScene1");
					Application.LoadLevel("PoliceCarLambo");
				}
				if(hit.collider.tag == "POLICE")
				{
					print ("TestScene1");
					Application.LoadLevel("PoliceCar");
				}
				if(hit.collider.tag == "SLR")
				{
					print ("TestScene1");
					Application.LoadLevel("SLR");
				}
				if(hit.collider.tag == "GTO")
				{
					print ("TestScene1");
					Application.LoadLevel("OldCar");
				}

			}
			
		}
	}
}
