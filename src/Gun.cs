/// <summary>
/// The two guns of the AWP slot; every other gun goes to the second slot.
/// </summary>
public enum Gun
{
	AWP=1,
	USP=4
}
