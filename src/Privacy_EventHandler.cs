/*
 * Sets up a privacy-policy button. The first true store flag picks one index into both the link
 * and image arrays, and a click opens that link with Application.OpenURL.
 */
using UnityEngine;
using UnityEngine.UI;

public class Privacy_EventHandler : MonoBehaviour
{	
	public string[] privacyLinks;
	public Sprite[] privacyImages;
	public string currentPrivacyLink;

	public bool vitalStore;
	public bool pelderixStore;
	public bool titanStore;
	public bool whiplashStore;
	public bool bravarenStore;

	void Start ()
	{
		gameObject.GetComponent<Button>().onClick.AddListener(()=>privacyButton());
		
		// The flags map to indices 0 to 4 in this order, and the chosen index must exist in both
		// arrays. If no flag is true, the link keeps its inspector value and the sprite is
		// unchanged.
		if ( vitalStore == true )
		{
			currentPrivacyLink = privacyLinks[0];
			gameObject.GetComponent<Image>().sprite = privacyImages[0];
		}
		else if ( pelderixStore == true )
		{
			currentPrivacyLink = privacyLinks[1];
			gameObject.GetComponent<Image>().sprite = privacyImages[1];
		}
		else if ( titanStore == true )
		{
			currentPrivacyLink = privacyLinks[2];
			gameObject.GetComponent<Image>().sprite = privacyImages[2];
		}
		else if ( whiplashStore == true )
		{
			currentPrivacyLink = privacyLinks[3];
			gameObject.GetComponent<Image>().sprite = privacyImages[3];
		}
		else if ( bravarenStore == true )
		{
			currentPrivacyLink = privacyLinks[4];
			gameObject.GetComponent<Image>().sprite = privacyImages[4];
		}

		// Resizes the image to its sprite's native pixel size.
		if ( gameObject.GetComponent<Image>() != null )
		{
			gameObject.GetComponent<Image>().SetNativeSize();
		}
	}	

	void privacyButton()
	{
		Application.OpenURL(currentPrivacyLink);
	}
}
