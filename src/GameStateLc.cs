/// <summary>
/// Values for GameLc.gameState, separate from GameData's GameState.
/// </summary>
public enum GameStateLc
{
	MENU,
	PAUSE,
	GAMEOVER,
	EXIT
}
