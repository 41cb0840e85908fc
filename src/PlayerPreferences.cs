/// <summary>
/// Keeps one process-wide show-solution flag, false until SetShowSolution changes it.
/// </summary>
public static class PlayerPreferences
{
	static bool showSolution;

	public static bool IsShowSolution()
	{
		return showSolution;
	}

	public static void SetShowSolution(bool value)
	{
		showSolution = value;
	}
}
