/// <summary>
/// Tells 3D games from 2D games; Game3D is 0, the default.
/// </summary>
public enum GameType
{
	Game3D = 0,
	Game2D = 1
}
