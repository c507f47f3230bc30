namespace DORTATIA.Config {
    /// <summary>
    /// Stack is 0, so an unset instance type means Stack.
    /// </summary>
    public enum SkillInstanceType {
        Stack,
        Replace,
    }
}
