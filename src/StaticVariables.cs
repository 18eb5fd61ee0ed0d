/// <summary>
/// Flags the camera and water scripts share across the rescue levels.
/// </summary>
public class StaticVariables {
	public static bool isCameraMove;
	public static bool CameraCompleteMove;
	public static bool WaterValue;
}
