/*
 * Runs the vehicle picker. It keeps per-car price and stat tables and shows one car model at a
 * time with animated steering and engine bars. The player can step through the cars, buy a locked
 * one or start the level. Start fills the static tables, then calls StartFunc, which saves car 0
 * as the selection and loads the scene after the saved level. OnGUI draws everything each frame,
 * and its buttons change currentIndex, swap the active car object and read the per-car unlock keys
 * from PlayerPrefs. The unlock flow runs through dialog objects whose button events call back into
 * the handlers here, and enableGUI disables the menu while a dialog is open.
 */
using UnityEngine;
using System.Xml.Serialization;

public class CarSelectionSceneScript : MonoBehaviour
{
		public GUISkin skin_button_buycash;
		public GUISkin skin_button_buycoins;
		public GUISkin skin_button_next;
		public GUISkin skin_button_prev;
		public GUISkin skin_button_back;
		public GUISkin skin_button_play;
		public GUISkin skin_tapToUnlock;
		
		public Texture2D box_coins;
		public Texture2D box_cash;
		public Texture2D box_specs;
		public Texture2D bar_steering;
		public Texture2D bar_engine;
		
		public Texture2D bar_steering_back;
		public Texture2D bar_engine_back;
		
		public Texture2D texture_lockedStrip;
		public Texture2D texture_lock;
		public Texture2D texture_carselect;
		
		public Texture2D texture_background;
		
		/// <summary>
		/// Car models in the scene, one active at a time; an index into this array is also an index
		/// into the per-car tables and, plus one, the number in the "car" unlock key.
		/// </summary>
		public GameObject[] cars;
		
		/// <summary>
		/// Per-car price and stat tables, indexed like cars and filled in Start; being static, they
		/// stay null until a Start has run, so checkCarUnlock depends on that.
		/// </summary>
		public static int[] cashValues;
		public static int[] coinValues;
		public static int[] carScoreValues;
		/// <summary>
		/// carSteerValues and carEngineValues only size the on-screen bars, while steerValues and
		/// engineValues are the numbers saved to PlayerPrefs with the selection.
		/// </summary>
		public static int[] carSteerValues;
		public static int[] carEngineValues;

		public static int[] steerValues;
		public static int[] engineValues;
		public static int[] isFourWheelDrive;
		
		private int currentIndex;
		private int previousIndex;

		/// <summary>
		/// Bar widths in screen units that the animation starts from; they take the previous car's
		/// target width whenever the car changes, and start at 0 so the first bars grow from
		/// nothing.
		/// </summary>
		private float oldSteerValue;
		private float oldEngineValue;

		/// <summary>
		/// Copies of the saved balances, read in Start and lowered when a car is bought.
		/// </summary>
		private int totalCoins;
		private int totalCash;
		
		private int dialogIndex;
		
		/// <summary>
		/// True when the shown car's unlock key is still 0; the Play button then opens the unlock
		/// dialog instead of starting.
		/// </summary>
		private bool isCurrentCarLocked;
		
		/// <summary>
		/// Assigned to GUI.enabled before the menu is drawn; false while the unlock dialog is open
		/// so the menu controls stop reacting.
		/// </summary>
		private bool enableGUI;
		
		/*Dialog*/
		private NoCoinsDialog noCoinsDialog;
		private NotEnoughCashDialog notEnoughCashDialog;
		private NotEnoughCoinsDialog notEnoughCoinsDialog;
		private UnlockCarDialog unlockCarDialog;

		/// <summary>
		/// Its elapsed seconds are the Lerp factor for the bars, and it is reset on each car
		/// change.
		/// </summary>
		private Timer time;

		public GameObject texture_loading;
		public GameObject texture_loading2;
		
		public AudioClip sound_touch;
		public AudioClip sound_carselect;

		/// <summary>
		/// Set on the first frame OnGUI sees texture_loading2 active; while that object is active
		/// the menu is not drawn.
		/// </summary>
		private bool hasNewLevelLoaded;
		public GameObject Loading;
		
		
		/// <summary>
		/// Checks index 2, then index 1, and picks the first car that the given cash and coins can
		/// pay for and whose "car" key is still below 1. It stores that car's name and stats under
		/// the checkCarUnlock_ keys. Index 0 is never checked. For cash 40000 and coins 0, index 2
		/// fails because it needs 70000, and index 1 passes at 31000 cash and 0 coins. If car2 is
		/// not owned, the method returns "bus2". It returns an empty string when no car qualifies.
		/// </summary>
		public static string checkCarUnlock (int cash, int coins)
		{
			string name = string.Empty;
			// Clears the name and price keys from an earlier call before searching.
			PlayerPrefs.SetString ("checkCarUnlock_Name", string.Empty);
			PlayerPrefs.SetInt ("checkCarUnlock_Cash", 0);
			PlayerPrefs.SetString ("checkCarUnlock_Coins", string.Empty);
			for (int i = 2; i > 0; i--) {
			
				if (cash >= cashValues [i] && coins >= coinValues [i] && PlayerPrefs.GetInt ("car" + (i + 1)) < 1) { 

					name = "bus" + (i + 1);
					
					PlayerPrefs.SetString ("checkCarUnlock_Name", name);

					PlayerPrefs.SetInt ("checkCarUnlock_Cash", cashValues [i]);
		
					PlayerPrefs.SetInt ("checkCarUnlock_Coins", coinValues [i]);
					
					PlayerPrefs.SetInt ("checkCarUnlock_car", i + 1);

					PlayerPrefs.SetString ("checkCarUnlock_selected_car", name);
					PlayerPrefs.SetInt ("checkCarUnlock_steer", steerValues [i]);
					PlayerPrefs.SetInt ("checkCarUnlock_engine", engineValues [i]);	
					PlayerPrefs.SetInt ("checkCarUnlock_carscore", carScoreValues [i]);	
				
					PlayerPrefs.SetInt ("checkCarUnlock_fourwheeldrive", isFourWheelDrive [i]);	
					PlayerPrefs.Save ();
					// Stops at the first match, so only the highest affordable car is reported.
					break;
				}
			}
			PlayerPrefs.Save ();
			return name;
		}
		
		/// <summary>
		/// Order matters: the tables must be filled before StartFunc, which indexes them with
		/// currentIndex.
		/// </summary>
		void Start ()
		{
			InitializeDialogs ();
			Screen.orientation = ScreenOrientation.LandscapeLeft ;
			oldSteerValue = oldEngineValue = 0;
			// The first car is always marked owned, so it never shows as locked.
			PlayerPrefs.SetInt ("car1", 1);
			PlayerPrefs.Save ();
			isCurrentCarLocked = false;
			
			// Needs a GameObject named Timer carrying a Timer component in the scene.
			time = (Timer)GameObject.Find ("Timer").GetComponent ("Timer");
			time.Start ();

			// Hide every car, then show car 0 to match currentIndex.
			for (int i = 0; i < cars.Length; i++) {
				cars [i].SetActive (false);
			}
			
			cars [0].SetActive (true);
			currentIndex = previousIndex = 0;

			int carCount = 3;
			cashValues = new int[carCount];
			coinValues = new int[carCount];
			carScoreValues = new int[carCount];

			steerValues = new int[carCount];
			engineValues = new int[carCount];
			
			carSteerValues = new int[carCount];
			carEngineValues = new int[carCount];
						
			totalCash = PlayerPrefs.GetInt ("cash");
			totalCoins = PlayerPrefs.GetInt ("coins");
			
			cashValues [0] = 0;
			cashValues [1] = 31000;
			cashValues [2] = 70000;
			
			coinValues [0] = 0;
			coinValues [1] = 0;
			coinValues [2] = 1200;
			
			steerValues [0] = 20;
			steerValues [1] = 23;
			steerValues [2] = 28;
			
			engineValues [0] = 22;
			engineValues [1] = 32;
			engineValues [2] = 33;
			
			carScoreValues [0] = 250;
			carScoreValues [1] = 500;
			carScoreValues [2] = 1000;
			
			carSteerValues [0] = 20;  
			carSteerValues [1] = 30;  
			carSteerValues [2] = 35;  
			

			
			carEngineValues [0] = 20; 
			carEngineValues [1] = 30; 
			carEngineValues [2] = 35; 
			
			
			isFourWheelDrive = new int[]{ 0, 0, 0, 1 };
					
			// Font sizes go through Utils.getY like the other layout values.
			skin_button_play.label.fontSize = (int)Utils.getY (22);
			skin_button_play.label.fontStyle = FontStyle.Normal;

			skin_button_back.label.fontSize = (int)Utils.getY (22);
			skin_button_back.label.fontStyle = FontStyle.Normal;
			enableGUI = true;

			// Ends by leaving this scene, since StartFunc loads another level.
			StartFunc ();
		}
		
		/// <summary>
		/// Writes the same selection keys as the Play button for the current car and loads the
		/// scene whose index is the saved level plus one; the Play button instead loads the saved
		/// level itself. With level 2 saved, this loads scene 3.
		/// </summary>
		void StartFunc ()
		{
			PlayerPrefs.SetString ("selected_car", cars [currentIndex].name);
			PlayerPrefs.SetInt ("trailer", currentIndex);
			PlayerPrefs.SetInt ("steer", steerValues [currentIndex]);
			PlayerPrefs.SetInt ("engine", engineValues [currentIndex]);
			PlayerPrefs.SetInt ("carscore", carScoreValues [currentIndex]);
			PlayerPrefs.SetInt ("fourwheeldrive", isFourWheelDrive [currentIndex]);
			PlayerPrefs.Save ();
			
			int level = PlayerPrefs.GetInt ("level");
			Application.LoadLevel (level + 1);
		}

		private void InitializeDialogs ()
		{
			noCoinsDialog = new NoCoinsDialog ();
			noCoinsDialog.NoCoins_Button_Later_OnClick += NoCoins_Button_Later_OnClick;
			noCoinsDialog.NoCoins_Button_Morecoins_OnClick += NoCoins_Button_Morecoins_OnClick;
			
			notEnoughCashDialog = new NotEnoughCashDialog ();
			// The cash dialog's OK shares the coins "later" handler, which hides both dialogs.
			notEnoughCashDialog.NoCash_Button_Ok_OnClick += NoCoins_Button_Later_OnClick;
			
			notEnoughCoinsDialog = new NotEnoughCoinsDialog ();
			unlockCarDialog = new UnlockCarDialog ();
			// Yes and No both hide the dialog; the handlers also restore enableGUI when the flow
			// ends.
			unlockCarDialog.UnlockCar_Yes_OnClick += UnlockCar_Yes_OnClick;
			unlockCarDialog.UnlockCar_No_OnClick += UnlockCar_No_OnClick;
		}

		/// <summary>
		/// Opens scene 3 behind the loading image to get more coins.
		/// </summary>
		private void NoCoins_Button_Morecoins_OnClick ()
		{
			Play_ButtonClickSound ();
			enableGUI = true;
			texture_loading.SetActive (true);
			Application.LoadLevel (3);
		}
		
		private void NoCoins_Button_Later_OnClick ()
		{
			Play_ButtonClickSound ();
			noCoinsDialog.Hide ();
			notEnoughCashDialog.Hide ();
			enableGUI = true;
		}
		
		/// <summary>
		/// Buys the shown car when cash covers its price: it sets the car key to 1, clears the lock
		/// and subtracts both the cash and coin prices. Only cash is compared, and the saved
		/// balances are floored at 0 while the fields keep the raw result. For 50000 cash and car
		/// index 1, 31000 is taken and 19000 is saved. Otherwise the not-enough-cash dialog
		/// replaces the unlock dialog, and enableGUI stays false until that dialog's OK runs the
		/// shared later handler.
		/// </summary>
		private void UnlockCar_Yes_OnClick ()
		{
			Play_ButtonClickSound ();
			if (totalCash >= cashValues [currentIndex]) {

				PlayerPrefs.SetInt ("car" + (currentIndex + 1), 1);
				isCurrentCarLocked = false;
				
				unlockCarDialog.Hide ();
				enableGUI = true;
				
				totalCash -= cashValues [currentIndex];
				totalCoins -= coinValues [currentIndex];
				PlayerPrefs.SetInt ("cash", totalCash < 0 ? 0 : totalCash);
				PlayerPrefs.SetInt ("coins", totalCoins < 0 ? 0 : totalCoins);
				PlayerPrefs.Save ();
				
			} else {
				unlockCarDialog.Hide ();
				if (totalCash < cashValues [currentIndex]) {
					notEnoughCashDialog.Show ();
				}
			}
		}
		
		private void UnlockCar_No_OnClick ()
		{
			Play_ButtonClickSound ();
			unlockCarDialog.Hide ();
			enableGUI = true;
		}
		
		/// <summary>
		/// The back key (Escape on Android) shows the loading image and returns to scene 1.
		/// </summary>
		void Update ()
		{
			if (Input.GetKeyDown (KeyCode.Escape)) {
				texture_loading.SetActive (true);
				Application.LoadLevel (1);
			}
		}
		
		void OnGUI ()
		{
			// While texture_loading2 is active a scene load is under way, so the menu is not drawn
			// at all.
			if (texture_loading2.activeSelf && !hasNewLevelLoaded) {
				hasNewLevelLoaded = true;
			} 
			else if (!texture_loading2.activeSelf) {
				// Disables every menu control drawn below while a dialog is open; most dialogs
				// turn GUI back on for themselves further down.
				GUI.enabled = enableGUI;
				/*Cash for the Car*/
				GUI.DrawTexture (new Rect (Screen.width - Utils.getX (box_cash.width), Utils.getY (60), Utils.getX (box_cash.width), Utils.getY (box_cash.height)), box_cash);
				
				/*Total cash*/
				GUI.DrawTexture (new Rect (Screen.width - Utils.getX (box_cash.width + 590), Utils.getY (70), Utils.getX (box_cash.width), Utils.getY (box_cash.height)), box_cash);

				/*Steering bar back*/
				GUI.DrawTexture (new Rect (Utils.getX (25), Utils.getY (430), Utils.getX (bar_steering_back.width - 2), Utils.getY (bar_steering_back.height)), bar_steering_back);
				
				/*Engine bar back*/
				GUI.DrawTexture (new Rect (Utils.getX (25), Utils.getY (380), Utils.getX (bar_engine_back.width - 2), Utils.getY (bar_engine_back.height)), bar_engine_back);
				
				/*Steering bar*/

				GUI.DrawTexture (new Rect (Utils.getX (32), Utils.getY (433), Mathf.Lerp (oldSteerValue, (carSteerValues [currentIndex] * Utils.getX (bar_steering.width + 40)) / 50, time.GetElapsedSeconds ()), Utils.getY (bar_steering.height - 2)), bar_steering);
				
				/*Engine bar*/

				GUI.DrawTexture (new Rect (Utils.getX (32), Utils.getY (383), Mathf.Lerp (oldEngineValue, (carEngineValues [currentIndex] * Utils.getX (bar_engine.width + 50)) / 100, time.GetElapsedSeconds ()), Utils.getY (bar_engine.height)), bar_engine);
				
				
				
				// The bars above widen from the previous car's width to the target over one
				// second, because Lerp clamps the elapsed time to 1. The steering target is
				// carSteerValues × getX(width + 40) / 50, so car index 1 (30) gets 0.6 of that
				// scaled width. The engine target divides by 100, so car index 2 (35) gets 0.35.
				// The lock icon then covers a car that is not owned.
				if (isCurrentCarLocked) {
					GUI.DrawTexture (new Rect (Utils.getX (480), Utils.getY (250), Utils.getX (texture_lock.width), Utils.getY (texture_lock.height)), texture_lock);
					
				}
				

				
				

				
				// Next is not drawn on the last car and Previous is not drawn on the first, so
				// currentIndex stays within cars.
				if (currentIndex != cars.Length - 1) {

					GUI.skin = skin_button_next;
					
					if (GUI.Button (new Rect (Utils.getX (720), Utils.getY (270), Utils.getX (skin_button_next.button.normal.background.width), Utils.getY (skin_button_next.button.normal.background.height)), string.Empty)) {

						Play_ButtonClickSound ();
						time.reset ();
						
						// The bar animates from the old car's width to the new one; time.reset
						// restarts the Lerp factor at 0.
						oldSteerValue = ((carSteerValues [currentIndex] * Utils.getX (bar_steering.width + 40)) / 50);
						oldEngineValue = ((carEngineValues [currentIndex] * Utils.getX (bar_engine.width + 50)) / 100);
						
						previousIndex = currentIndex;
						currentIndex++;
						cars [currentIndex].SetActive (true);
						cars [previousIndex].SetActive (false);
						
						
						isCurrentCarLocked = false;
						// A missing key reads as 0, so any car never bought shows as locked.
						if (PlayerPrefs.GetInt ("car" + (currentIndex + 1), 0) == 0) {
							isCurrentCarLocked = true;
						}
					}
				}
				
				if (currentIndex != 0) {
					GUI.skin = skin_button_prev;
					
					if (GUI.Button (new Rect (Utils.getX (200), Utils.getY (270), Utils.getX (skin_button_prev.button.normal.background.width), Utils.getY (skin_button_prev.button.normal.background.height)), string.Empty)) {

						Play_ButtonClickSound ();
						
						time.reset ();
						
						// Same steps as Next, stepping down one index.
						oldSteerValue = ((carSteerValues [currentIndex] * Utils.getX (bar_steering.width + 40)) / 50);
						oldEngineValue = ((carEngineValues [currentIndex] * Utils.getX (bar_engine.width + 50)) / 100);
						
						previousIndex = currentIndex;
						currentIndex--;
						cars [currentIndex].SetActive (true);
						cars [previousIndex].SetActive (false);
						

						isCurrentCarLocked = false;
						if (PlayerPrefs.GetInt ("car" + (currentIndex + 1), 0) == 0) {
							isCurrentCarLocked = true;
						}
					}
				}
				GUI.skin = skin_button_back;
				// Back returns to scene 1 without saving a selection.
				if (GUI.Button (new Rect (Utils.getX (270), Screen.height - Utils.getY (110), Utils.getX (skin_button_back.button.normal.background.width), Utils.getY (skin_button_back.button.normal.background.height)), string.Empty)) {
					Play_ButtonClickSound ();
					Application.LoadLevel (1);
				}
				
				GUI.skin = skin_button_play;

				if (GUI.Button (new Rect (Screen.width - Utils.getX (180), Screen.height - Utils.getY (110), Utils.getX (skin_button_play.button.normal.background.width), Utils.getY (skin_button_play.button.normal.background.height)), string.Empty)) {

					Play_ButtonClickSound ();
					// Only on an Android device, not in the editor, the chosen car's name is
					// logged as an analytics event.
					if (Application.platform == RuntimePlatform.Android && !Application.isEditor) {

						FlurryAgent.Instance.logEvent ("selectedCar" + cars [currentIndex].name);
					}
					

					// A locked car opens the unlock dialog and disables the menu instead of
					// starting.
					if (isCurrentCarLocked) {
						enableGUI = false;
						unlockCarDialog.Show ();
					}
					else {
						
						PlayerPrefs.SetString ("selected_car", cars [currentIndex].name);
						PlayerPrefs.SetInt ("trailer", currentIndex);
						PlayerPrefs.SetInt ("steer", steerValues [currentIndex]);
						PlayerPrefs.SetInt ("engine", engineValues [currentIndex]);
						PlayerPrefs.SetInt ("carscore", carScoreValues [currentIndex]);
						PlayerPrefs.SetInt ("fourwheeldrive", isFourWheelDrive [currentIndex]);
						PlayerPrefs.Save ();
						// Showing texture_loading2 stops the menu from drawing on later frames
						// while the level loads.
						texture_loading2.SetActive (true);
						Application.LoadLevel (PlayerPrefs.GetInt ("level"));
					}
					
					
					
				}
				
				GUI.skin = skin_button_play;

				// Shows totalCash, so the figure changes right after a purchase.
				GUI.Label (new Rect (Screen.width - Utils.getX (125), Utils.getY (60), Utils.getX (220), Utils.getY (200)), totalCash + string.Empty);
				
				GUI.skin = skin_button_back;
				
				// Set every frame, overriding the Normal style from Start for labels drawn with
				// this skin.
				skin_button_back.label.fontStyle = FontStyle.Bold;
				
				/*Cash required to unlock the current car*/ 
				GUI.Label (new Rect (Utils.getX (70), Utils.getY (70), Utils.getX (85), Utils.getY (150)), " " + cashValues [currentIndex]);
	
				//draw dialogs
				if (noCoinsDialog.isShown) {
				// Only one dialog is drawn per frame, in this priority order; the last three
				// re-enable GUI so their buttons work while the menu is disabled.
				noCoinsDialog.OnGUI ();
				} else if (notEnoughCashDialog.isShown) {
				GUI.enabled = true;
				notEnoughCashDialog.OnGUI ();
				} else if (notEnoughCoinsDialog.isShown) {
				GUI.enabled = true;
				notEnoughCoinsDialog.OnGUI ();
				} else if (unlockCarDialog.isShown) {
				GUI.enabled = true;
				unlockCarDialog.OnGUI ();
				}       
				
			}
		}
		
		private void Play_ButtonClickSound ()
		{
			// Plays through the AudioSource on this object, which must exist.
			audio.PlayOneShot (sound_touch);
		}
		
}
