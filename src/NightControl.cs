/*
 * Sets per-level weather at scene start. Every Rain-tagged object is switched off, and levels 3,
 * 5, 7 and 8 instead get the night skybox, gray ambient light and the rain switched back on.
 */
using UnityEngine;

public class NightControl : MonoBehaviour
{
	public Material night;
	public GameObject[] rain;
	public int selectedLevel;
	
	// Use this for initialization
	void Start() 
	{
		// FindGameObjectsWithTag returns only active objects, so the rain must be active at load
		// to be collected here before it is hidden.
		rain = GameObject.FindGameObjectsWithTag("Rain");

		for ( int i = 0 ; i < rain.Length ; i++ )
		{
			rain[ i ].SetActive(false);
		}

        selectedLevel = PlayerPrefs.GetInt("Selected Level");

		if (selectedLevel == 3)
		{
			RenderSettings.skybox = night;
			RenderSettings.ambientLight = Color.gray;

			for ( int i = 0 ; i < rain.Length ; i++ )
			{
				rain[ i ].SetActive(true);
			}
        }
		if (selectedLevel == 5)
		{
			RenderSettings.skybox = night;
			RenderSettings.ambientLight = Color.grey;
			
			for ( int i = 0 ; i < rain.Length ; i++ )
			{
				rain[ i ].SetActive(true);
			}
		}
	
	
		if (selectedLevel == 7)
		{
			RenderSettings.skybox = night;
			RenderSettings.ambientLight = Color.grey;
			
			for ( int i = 0 ; i < rain.Length ; i++ )
			{
				rain[ i ].SetActive(true);
			}
        }
		if (selectedLevel == 8)
		{
			RenderSettings.skybox = night;
			RenderSettings.ambientLight = Color.grey;
			
			for ( int i = 0 ; i < rain.Length ; i++ )
			{
				rain[ i ].SetActive(true);
			}
		}
    }
    }
