/*
 * Handlers that log text, set the y rotation, or run timed coroutines. One drives a navMove and
 * its NavMeshAgent to a target, the other shows an object for six seconds.
 */
using UnityEngine;
using System.Collections;

public class MessageReceiver : MonoBehaviour 
{
	void MyMethod()
	{
	}

	void PrintText(string text)
	{
		Debug.Log(text);
	}

	void RotateSprite(float newRot)
	{
		Vector3 rot = transform.eulerAngles;
		rot.y = newRot;
		transform.eulerAngles = rot;
	}

	IEnumerator SetDestination(Object target)
	{
		NavMeshAgent agent = GetComponent<NavMeshAgent>();
		SWS.navMove myMove = GetComponent<SWS.navMove>();
		// The target must be a GameObject, or this cast throws.
		GameObject tar = (GameObject)target;
		
		myMove.Pause(false);
		myMove.ChangeSpeed(4);
		agent.SetDestination(tar.transform.position);
		
		while (agent.pathPending) 
		{
			yield return null;
		}
		
		float remain = agent.remainingDistance;
		
		// Loops until the distance is finite and within stoppingDistance and the path is complete.
		// Four seconds later the mover drops to speed 1.5 and resumes.
		while (remain == Mathf.Infinity || (remain - agent.stoppingDistance > Mathf.Epsilon || agent.pathStatus != NavMeshPathStatus.PathComplete))
		{
			remain = agent.remainingDistance;
			yield return null;
		}
		
		yield return new WaitForSeconds(4);
		myMove.ChangeSpeed(1.5f);
		myMove.Resume();
	}

	IEnumerator ActivateForTime(Object target)
	{
		GameObject tar = (GameObject)target;
		tar.SetActive(true);
		
		yield return new WaitForSeconds(6);
		tar.SetActive(false);
	}	
}
