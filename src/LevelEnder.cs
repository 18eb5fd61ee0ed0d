/*
 * Shows an interstitial ad when the scene starts and ends the level when the bus enters this
 * trigger. Completion is saved in PlayerPrefs for the selection screen, the completion panel and
 * canvas appear, and the controls and vehicle are frozen.
 */
using UnityEngine;
using PelderixAdSdk;

public class LevelEnder : MonoBehaviour {

	public GameObject objectiveComplete;
	public GameObject ambulance;
	public GameObject paitentsUp;
    public static int level;
    public GameObject canvas;
    public GameObject control;

    private int count;
    // Use this for initialization
    void Start () {

		objectiveComplete.SetActive (false);
		count = PlayerPrefs.GetInt("Level");
        ambulance = GameObject.Find("PickupRed");
        ShowAds();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ShowAds()
    {
        PlayerPrefs.SetInt("ChartBoastPart", 1);

        MelrovikAds.destroyBanners();
        int ads = PlayerPrefs.GetInt("Ads");
        
            // The stored "Ads" counter picks the placement by parity and is then incremented, so
            // calls alternate: 0 uses "GamePlay", 1 uses "GamePlay1", 2 uses "GamePlay" again.
            if (ads % 2 == 0)
            {
                MelrovikAds.getInterestitial("GamePlay");
                print("CB Interstitial");
                ads++;
                PlayerPrefs.SetInt("Ads", ads);
            }
            else if (ads % 2 != 0)
            {
                MelrovikAds.getInterestitial("GamePlay1");
                print("Admob Interstitial");
                ads++;
                PlayerPrefs.SetInt("Ads", ads);
            }
        


    }
	void OnTriggerEnter(Collider col)
	{
		// The root tag is checked, so any child collider of the bus counts, but only while
		// paitentsUp is inactive.
		if (col.gameObject.transform.root.tag == "Bus"  && paitentsUp.activeSelf == false) 
		{

			count++;
			count++;
			// Completing the selected level N writes "LockN" = 2.
			level = PlayerPrefs.GetInt("Selected Level");
             PlayerPrefs.SetInt("Lock" + level , 2);
             // The unlocked count only grows, and a missing key counts as 1. Finishing level 4
             // with 3 unlocked stores 5, but finishing level 2 with 5 unlocked keeps 5.
             PlayerPrefs.SetInt("Levels Unlocked", Mathf.Max(PlayerPrefs.GetInt("Levels Unlocked", 1), level + 1));
            objectiveComplete.SetActive(true);
            canvas.SetActive(true);
            ambulance.rigidbody.isKinematic = true;

           
            PlayerPrefs.SetInt("ChartBoastPart", 1);
            control.SetActive(false);
            MelrovikAds.destroyBanners();
        }
	}
}
