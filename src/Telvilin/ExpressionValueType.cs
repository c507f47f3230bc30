using DORTATIA.Config;

namespace Telvilin
{
    /// <summary>
    /// Event numbers for signals sent to skills by other skills. GeneralSignal is the number of
    /// the OnEvent trigger, so a skill that responds to a named event is offered it as OnEvent.
    /// </summary>
    public enum ExpressionValueType
    {
        GeneralSignal = (int)SkillTriggerType.OnEvent,
    }
}
