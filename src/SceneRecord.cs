/// <summary>
/// One entry of SceneManager's navigation stack: the model a scene was pushed with, kept so the
/// scene can be loaded again when the scenes above it are popped.
/// </summary>
public class SceneRecord
{
	public SceneModel model;

	public SceneRecord(SceneModel model)
	{
		this.model = model;
	}
}
