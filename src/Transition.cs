/// <summary>
/// Handed to a controller's appear and disappear animations: the model being left and the one being
/// shown (either may be null), and whether the move goes forward (push) or back (pop).
/// </summary>
public class Transition
{
	public SceneModel fromModel;
	public SceneModel toModel;
	public bool isPush;

	public Transition(SceneModel fromModel, SceneModel toModel, bool isPush)
	{
		this.fromModel = fromModel;
		this.toModel = toModel;
		this.isPush = isPush;
	}
}
