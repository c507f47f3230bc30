namespace DORTATIA.Config {
    /// <summary>
    /// Intelligent prompts that we may want to show the player.
    /// </summary>
    public enum PromptType {
        /// <summary>
        /// Ratings is 0. Values are implicit, so inserting a member shifts the later prompts.
        /// </summary>
        Ratings,
        Notifications,
        LinkAccount,
    }
}
