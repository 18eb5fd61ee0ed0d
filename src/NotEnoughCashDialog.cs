/*
 * Draws a not-enough-cash message whose OK button raises its event when one is subscribed.
 */
using System;

public class NotEnoughCashDialog : Dialog
{
		public event Action NoCash_Button_Ok_OnClick;

		public void OnGUI ()
		{
				DrawMessage ("Not enough cash to unlock this bus.");
				if (DrawButton (340, "OK") && NoCash_Button_Ok_OnClick != null) {
						NoCash_Button_Ok_OnClick ();
				}
		}
}
