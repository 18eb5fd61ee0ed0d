using UnityEngine;

/// <summary>
/// Base of the car selection dialogs: whether one is up, and its box with the message.
/// </summary>
public class Dialog
{
		public bool isShown;

		public void Show ()
		{
				isShown = true;
		}

		public void Hide ()
		{
				isShown = false;
		}

		protected void DrawMessage (string message)
		{
				GUI.Box (new Rect (Utils.getX (200), Utils.getY (120), Utils.getX (400), Utils.getY (240)), string.Empty);
				GUI.Label (new Rect (Utils.getX (230), Utils.getY (150), Utils.getX (340), Utils.getY (100)), message);
		}

		// Buttons sit in one row along the bottom of the box, 120x50 each.
		protected bool DrawButton (float x, string text)
		{
				return GUI.Button (new Rect (Utils.getX (x), Utils.getY (290), Utils.getX (120), Utils.getY (50)), text);
		}
}
