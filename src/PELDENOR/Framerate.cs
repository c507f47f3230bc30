namespace PELDENOR
{
    /// <summary>
    /// Made at the end of start-up to follow the frame rate.
    /// </summary>
    public class Framerate : Singleton<Framerate>
    {
    }
}
