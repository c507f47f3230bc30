/// <summary>
/// A row of a rewards list: its title and subtitle, and whether its rewards are already won.
/// </summary>
public class CheckboxRow
{
	public bool isChecked;
	public string title;
	public string subtitle;
}
