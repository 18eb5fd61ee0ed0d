/*
 * Logs every contact of each collision and sets isCollideEnter when one of this object's colliders
 * tagged Collider is hit, clearing the flag on any collision exit.
 */
using UnityEngine;
public class CollisionDetection : MonoBehaviour 
{
	bool isCollided,isCollideEnter,tag;
	void Start () {
	
	}

	void Update () {
	
	}
	void OnCollisionEnter(Collision collision)
	{
		for (int i = 0; i < collision.contacts.Length; i++) {
			ContactPoint contact = collision.contacts[i];	
			Debug.Log (contact.thisCollider.name+"     "+contact.thisCollider.tag +"     "+contact.otherCollider.name +"    "+contact.otherCollider.tag);
			// Stops at the first such contact.
			if(contact.thisCollider.tag == "Collider"){
				GameObject G=GameObject.FindGameObjectWithTag("GamePlay");
				isCollideEnter=true;
				break;
			}
		}
	}
	void OnCollisionExit(Collision collision)
	{
		isCollideEnter=false;
		Debug.Log ("Exit Stay");
	}
	void OnCollisionStay(Collision collision)
	{
	}
}
