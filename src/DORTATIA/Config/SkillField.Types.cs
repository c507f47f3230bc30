/*
 * Numbers the field kinds of a skill effect with explicit values that are out of order and have
 * gaps, so any new field needs a value not already in use. No member is 0, so a default
 * SEFieldType holds an unnamed value.
 */
namespace DORTATIA.Config {
    public enum SEFieldType {
        Type = 2,
        Value = 23,
        Turns = 24,
        Count = 25,
        Mod = 26,
        Duration = 27,
        Amount = 37,
        Multiply = 39,

        VsHeroes = 35,
        VsEnemies = 36,
        Source = 8,
        Affinity = 9,
        Hero = 10,
        Icon = 11,
        Pattern = 12,
        Sprite = 34,
        Skill = 21,
        Event = 15,
        Enemy = 16,
        Asset = 17,
        Formation = 18,
        Egg = 19,
        Status = 20,
        Skillids = 30,
        Duplicates = 31,
        Power = 32,
        EachTurns = 33,
        WithTypes = 40,
        Announce = 41,
        ExprVar = 50,
        VsTrigger = 51,
    }
}
