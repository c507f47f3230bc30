using UnityEngine;

/// <summary>
/// An enemy's animated figure in battle.
/// </summary>
public class BattleEnemyAnimatorView : MonoBehaviour
{
    /// <summary>
    /// What the enemy's card is built with: the burn map and colours of its burn-in.
    /// </summary>
    public class ConstructionConfig
    {
        public Texture heroBurnMap;
        public Color heroBurnPrimary;
        public Color heroBurnSecondary;
    }
}
