/*
 * Advances play by raising "Selected Level" in PlayerPrefs and then reloading the current scene.
 */
using UnityEngine;
using System.Collections;

public class NextLevel : MonoBehaviour {

	public GameObject ambulanceObject;
	public GameObject localGameObject;
    public GameObject currentLevel;
    public GameObject nextLevel;
    public static GameObject nextlev;
    public static GameObject curlev;
    public GameObject ObjectiveCompleted;
	private int level = 0;
    public GameObject next;
	// Use this for initialization
	void Start ()
    {
        ambulanceObject = GameObject.Find ("PickupRed");
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Next()
	{
        

        int currentSelectedLevel = PlayerPrefs.GetInt("Selected Level");
        int levelCount = GameObject.Find("Levels").transform.childCount;

        // The child count of the "Levels" object caps the level. With 10 children, a selected
        // level of 10 stays 10 and the same level reloads.
        if ( currentSelectedLevel < levelCount )
        {
            PlayerPrefs.SetInt("Selected Level" , currentSelectedLevel +1);
        }

        Application.LoadLevel(Application.loadedLevel);

    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2);
       
    }
}
