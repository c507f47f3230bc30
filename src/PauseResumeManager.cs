/// <summary>
/// Made at the end of start-up to follow the app going to the background and coming back.
/// </summary>
public class PauseResumeManager : Singleton<PauseResumeManager>
{
}
