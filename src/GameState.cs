/// <summary>
/// Whether the game is in its menu or playing; TempData.GameState holds the current value.
/// </summary>
public enum GameState
{
	Menu,
	Playing
}
