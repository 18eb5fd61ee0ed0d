/// <summary>
/// Delivery state the tutorial reads: whether a delivery has been made, and the stops left.
/// </summary>
public class GameConstants {
	public static bool Delivered;
	public static int StopsNum;
}
