/*
 * Draws a no-coins message with Later and More coins buttons in OnGUI, and a click raises the
 * matching event when a handler is subscribed.
 */
using System;

public class NoCoinsDialog : Dialog
{
		public event Action NoCoins_Button_Later_OnClick;
		public event Action NoCoins_Button_Morecoins_OnClick;

		public void OnGUI ()
		{
				DrawMessage ("You have no coins left. Get more coins?");
				if (DrawButton (250, "Later") && NoCoins_Button_Later_OnClick != null) {
						NoCoins_Button_Later_OnClick ();
				}
				if (DrawButton (430, "More coins") && NoCoins_Button_Morecoins_OnClick != null) {
						NoCoins_Button_Morecoins_OnClick ();
				}
		}
}
