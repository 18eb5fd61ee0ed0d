using UnityEngine;
using UnityEngine.UI;

public class ParkingFiller : MonoBehaviour {
    private float speed = 3f;
    public Image FillerImage;

	// Use this for initialization
	void Start () {

    }
    /// <summary>
    /// The fill is reset in Awake, so the bar is empty before any Start runs. FillerImage must be
    /// assigned or this throws.
    /// </summary>
    void Awake()
    {
        Debug.Log("Fill Ammount" + FillerImage.fillAmount);
        FillerImage.fillAmount = 0;
    }
	// Update is called once per frame
	void Update () {
	
	}
}
