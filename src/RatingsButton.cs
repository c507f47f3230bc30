/// <summary>
/// Which answer a user prompt's button gives.
/// </summary>
public enum RatingsButton
{
	Accept,
	Decline,
}
