/// <summary>
/// Two placement choices: top has value 0 and bottom has value 1.
/// </summary>
public enum AMPosition
{
	Top = 0,
	Bottom = 1
}
