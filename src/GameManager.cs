/// <summary>
/// Holds one shared, writable speed multiplier, starting at 1.
/// </summary>
public static class GameManager
{
	public static float GameSpeedMultiplier = 1;
}
