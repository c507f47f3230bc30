namespace DORTATIA.Config {
    /// <summary>
    /// Which phases of an event something takes part in. The combined values are the unions of the
    /// single phases: PreviewMain = Preview | Main, PreviewMainRecap = Preview | Main | Recap.
    /// </summary>
    public enum EventPhases {
        None = 0,
        Preview = 1,
        Main = 2,
        PreviewMain = 3,
        Recap = 4,
        MainRecap = 6,
        PreviewMainRecap = 7,
    }
}
