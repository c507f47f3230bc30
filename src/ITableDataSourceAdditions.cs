/// <summary>
/// Optional extras for a TableRect's data source: extra space after a section.
/// </summary>
public interface ITableDataSourceAdditions
{
	float SpacingForSection(TableRect tableRect, int section);
}
