/*
 * Switches the scene from driving to the firefighting view when an object tagged Boats enters this
 * trigger. OnTriggerEnter stops the gameplay sound, hides the checkpoint and the buttons and
 * freezes FireRescue's rigidbody. It also turns off camera following and tweens the main camera to
 * CameraMovementPoint, while Update keeps the camera facing the fire. Two seconds later PipeOn
 * switches to the side camera, shows Bars and clears the camera flags.
 */
using UnityEngine;

public class CheckPointDetection : MonoBehaviour {
	
	public GameObject MainCamera;
	public GameObject FireRescue;
	public GameObject SideCamera;
	public GameObject Fire;
	public GameObject Bars;
	public Transform CameraMovementPoint;
	public GameObject Buttons;
	private GameObject Water;
	private GameObject gamePlaySound;
	private bool isCameraMove;
	// Use this for initialization
	void Start () {
		// Found by name once; the trigger handler deactivates it.
		gamePlaySound = GameObject.Find("GamePlaySound");
		
	}
	void OnTriggerEnter(Collider other)
	{	
		if (other.gameObject.tag == "Boats") 
		{
			gamePlaySound.SetActive(false);
			isCameraMove = true;
			StaticVariables.isCameraMove = true;
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			MainCamera.GetComponent<SmoothFollowCSharp>().enabled = false;
			StaticVariables.CameraCompleteMove = true;
			StaticVariables.WaterValue = true;
			Buttons.SetActive(false);
			FireRescue.GetComponent<Rigidbody>().isKinematic=true;
			iTween.MoveTo(MainCamera,iTween.Hash("position",CameraMovementPoint.position,"easeType","linear","speed",8f,"time",0.1f));
			Invoke ("PipeOn",2f);
		}		
		
	}
	void Update()
	{
		if(isCameraMove)
		{
			MainCamera.transform.LookAt(Fire.transform);
		}
	}
	void PipeOn()
	{
		Bars.SetActive(true);
		MainCamera.SetActive(false);
		SideCamera.SetActive(true);
		StaticVariables.CameraCompleteMove = true;
		SideCamera.transform.LookAt(Fire.transform);
		StaticVariables.isCameraMove = false;
		isCameraMove = false;
		StaticVariables.CameraCompleteMove = false;
	
	}
		
	
}
