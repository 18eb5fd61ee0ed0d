/// <summary>
/// Draws a not-enough-coins message; its OK button hides the dialog itself.
/// </summary>
public class NotEnoughCoinsDialog : Dialog
{
		public void OnGUI ()
		{
				DrawMessage ("Not enough coins to unlock this bus.");
				if (DrawButton (340, "OK")) {
						Hide ();
				}
		}
}
