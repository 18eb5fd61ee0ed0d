/*
 * Starts a spline mover and pauses it at once. The Up arrow resumes it, and an info box is drawn
 * while the movement is paused or has no tween.
 */
using UnityEngine;

public class CameraInputDemo : MonoBehaviour 
{
	private SWS.splineMove myMove;
	public string infoText = "Welcome to this customized input example";

	void Start () 
	{
		myMove = gameObject.GetComponent<SWS.splineMove>();

		//the spline has to start moving first before we can pause
        myMove.StartMove();
				
		myMove.Pause();
}

	void Update () 
	{
		// Key input is read only while a tween exists and is paused, so a running or missing tween
		// ignores Up.
		if(myMove.tween == null || !myMove.tween.isPaused)
		{
			return;
		}
		
		if(Input.GetKeyDown(KeyCode.UpArrow))
		{
			myMove.Resume();
		}
	}

	void OnGUI()
	{
		if(myMove.tween != null && !myMove.tween.isPaused)
		{
			return;
		}
		
		GUI.Box(new Rect(Screen.width-150,Screen.height/2,150,100),string.Empty);
		Rect rect = new Rect (Screen.width-130,(Screen.height/2)+10,110,90);
		GUI.Label(rect,infoText);
	}

	/// <summary>
	/// The new text appears in the box on its next OnGUI pass.
	/// </summary>
	public void ShowInformation(string text)
	{
		infoText = text;
	}
}
