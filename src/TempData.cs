/// <summary>
/// Static holder of the current GameState, which starts as Menu, the enum's default.
/// </summary>
public static class TempData
{
	public static GameState GameState;
}
