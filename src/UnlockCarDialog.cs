/*
 * Draws an unlock-bus question whose Yes and No buttons each raise their own event when clicked
 * and subscribed.
 */
using System;

public class UnlockCarDialog : Dialog
{
		public event Action UnlockCar_Yes_OnClick;
		public event Action UnlockCar_No_OnClick;

		public void OnGUI ()
		{
				DrawMessage ("Unlock this bus?");
				if (DrawButton (250, "Yes") && UnlockCar_Yes_OnClick != null) {
						UnlockCar_Yes_OnClick ();
				}
				if (DrawButton (430, "No") && UnlockCar_No_OnClick != null) {
						UnlockCar_No_OnClick ();
				}
		}
}
