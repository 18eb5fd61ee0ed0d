/*
 * Runs the level-select screen. It reads the unlocked level count, hides lock icons on reachable
 * buttons and slides ten buttons into three rows. Clicking an unlocked level stores it as
 * "Selected Level" and copies that level's objective, stop count, passenger count and time from
 * the parallel arrays into PlayerPrefs. It then destroys the object tagged Music and loads scene
 * "Level01". Application pause, resume and quit events are passed on to the ad SDK.
 */
using UnityEngine;
using System;
using PelderixAdSdk;

public class NewLevelSelection : MonoBehaviour 
{
    int totalUnlockedLevels;
    public GameObject watchAdsButton;
    public Transform objectiveDialogs;
    int selectedLevel;

    //*************    Level details    *************//
    string[] missionObjectives = new string[] 
	{ 
		"Pick up the Tourist and Drop him to the next stop" ,
		"Pick up Tourists and Drop them to the check post" ,
		"Pick up the tourist and drop them to the hill top" ,
		"Pick tourist and drop them to the check point" ,
		"Pick up tourists and Drop them to the check post" , 
		"Pick the tourist up and go to the hill top" ,
		"Pick up tourists and Drop them to the check post" ,
		"Pick up tourist and Drop them to the next stop" ,
		"Pick up the tourist to the hill top" ,
		"Pick up tourist and Drop them to the check post"
	};

	/// <summary>
	/// The arrays are parallel, one entry per level, read at index level minus one. For example,
	/// level 3 gives 2 stops, 4 passengers and time 320.
	/// </summary>
	int[] busStops = new int[] 
	{ 
		1 , 
		1 , 
		2 , 
		1 , 
		1 , 
		3 , 
		1 , 
		4 , 
		2 , 
		5 
	};

	int[] passengers = new int[] 
	{ 
		1 , 
		2 , 
		4 , 
		3 , 
		1 , 
		6 , 
		3 , 
		7 , 
		5 , 
		11 
	};

	int[] time = new int[] 
	{ 
		300 , 
		300 , 
		320 , 
		320 , 
		380 , 
		305 , 
		320 , 
		320, 
		  310, 
		280 
	};


    // Use this for initialization
    void Start () 
	{
        //********  Unlocked levels checking  ********
        totalUnlockedLevels = PlayerPrefs.GetInt("Levels Unlocked", 1);
        CheckUnlockedLevels();
        ButtonsAnimation();

        PlayerPrefs.SetInt("ChartBoastPart", 1);
        MelrovikAds.logScreen("Level Selection Scene");
    }

    // Update is called once per frame
    void Update () 
	{
	    
	}

    //*****  Hides the lock on levels that are unlocked  *****//
    void CheckUnlockedLevels()
    {
        GameObject levels = GameObject.Find("Levels");

        // Children 1 to 9 are checked, and a lock is hidden when the index is below the unlocked
        // count. With 3 unlocked, the locks of children 1 and 2 are hidden and child 0 is never
        // touched.
        for ( int count = 1 ; count < 10 ; count++ )
        {
            if ( count < totalUnlockedLevels )
            {
                Transform button = levels.transform.GetChild(count);
                button.GetChild(0).gameObject.SetActive(false);
            }
        }
    }

    void ButtonsAnimation()
    {
        Transform Levels = transform.FindChild("Levels");
        for ( int count = 0 ; count < 10 ; count++ )
        {

            float yMove = 144;
            // Buttons 0 to 3 move to local y 144, 4 to 7 to -23, and 8 and 9 to -185, each over
            // 0.4 seconds.
            if ( count <= 3 )
            {
                yMove = 144;
            }
            else if ( count <= 7 )
            {
                yMove = -23;
            }
            else
            {
                yMove =-185;
            }
            iTween.MoveTo(  Levels.GetChild(count).gameObject, iTween.Hash("y" , yMove, "time", 0.4f, "islocal" , true  ));

        }
    }

    //********* Button Click *********//
    public void WatchAdButtonClick()
    {
    }

    public void BackButtonClick()
    {
        audio.Play();
        Application.LoadLevel("MainMenu");
    }

    public void LevelButtonClick( int levelNum )
    {
        audio.Play();

     
        // A level above the unlocked count only plays the click sound; nothing is stored or
        // loaded.
        if ( levelNum > totalUnlockedLevels )
        {
            return;
        }
        LoadingScreen46.show();

        selectedLevel = levelNum ;
        PlayerPrefs.SetInt( "Selected Level" ,  levelNum );

        GetLevelData();
		UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Music"));
        Application.LoadLevel("Level01");
    }

    public void GetLevelData()
    {
        // Writing back the value read with default 1 makes sure the key exists. The selected level
        // must lie from 1 to 10, since each array holds ten entries.
        selectedLevel = PlayerPrefs.GetInt( "Selected Level" , 1 );
        PlayerPrefs.SetInt( "Selected Level" ,  selectedLevel );

        PlayerPrefs.SetString("Objective" , missionObjectives[ selectedLevel-1 ]);
        PlayerPrefs.SetInt("Bus Stops Count" , busStops[ selectedLevel-1 ]);
        PlayerPrefs.SetInt("Passengers Count" , passengers[ selectedLevel-1 ]);
        PlayerPrefs.SetInt("Level Time" , time[ selectedLevel-1 ]);

    }

    public void incentivizeUsers()
    {
    }


    void OnApplicationPause(bool pause)
    {
        MelrovikAds.onApplicationPause(pause);
    }

    void OnApplicationResume()
    {
        MelrovikAds.onApplicationResume();
    }

    void OnApplicationQuit()
    {
        Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");

        MelrovikAds.onApplicationQuit();
    }

}
