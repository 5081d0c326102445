/// <summary>
/// Seven account names, numbered 0 through 6 in the order they are declared.
/// </summary>
public enum AccountName
{
	JalvaNex = 0,
	DorralorStudio = 1,
	BrameFen = 2,
	TalriZa = 3,
	BrataLio = 4,
	SelvaLin = 5,
	RenbeBex = 6
}
