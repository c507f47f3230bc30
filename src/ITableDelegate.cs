/// <summary>
/// Told by a TableRect when it has laid its cells out again.
/// </summary>
public interface ITableDelegate
{
	void LayoutDidChange(TableRect tableRect);
}
