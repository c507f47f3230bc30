/// <summary>
/// What an entry of a TableRectCardItemDataSource is: a card, or the footer line under one.
/// </summary>
public enum TableRectCardItemDataType
{
	Card,
	Footer
}
