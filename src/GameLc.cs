/// <summary>
/// Static holder for a GameStateLc value and a package name, unset until assigned.
/// </summary>
public class GameLc
{
	public static GameStateLc gameState;
	public static string packageName;
}
