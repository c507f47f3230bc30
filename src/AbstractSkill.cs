using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

/// <summary>
/// Runtime state shared by hero skills (BattleHeroSkill) and enemy skills (BattleEnemySkill): the
/// activation flags and turn window, targets, the sub-skill tree, picked gems and the queues of
/// battle and board actions that the battle controller consumes. The owner-specific parts (config
/// skill, triggers, targeting rules, assets) are left to the subclasses.
/// </summary>
public abstract class AbstractSkill : SkillProducer, IExpressionContextProvider
{
    protected AbstractSkill()
    {
        children = new List<AbstractSkill>();
        battleActivations = new List<ConsumableBattleMechanic>();
        boardActivations = new List<ConsumableBoardMechanic>();
        pickedGems = new List<BoardGem>();
        candidateGems = new List<BoardGem>();
    }

    // Parent link.
    public Battle battle { get; internal set; }

    public abstract ISkillDescriptor skillDesc { get; }
    public abstract string SkillId { get; }
    public abstract string OwnerDisplay { get; }
    public abstract AffinityID OwnerAffinity { get; }
    public abstract BitSet<string> TypeSet { get; }
    public virtual string Display { get { return string.Empty; } }
    public virtual string Description { get { return string.Empty; } }

    private bool _activated;
    /// <summary>
    /// Side effects run only on a change: true makes the skill respond and count as activated this
    /// turn; false ends the activation's stat changes on the heroes and its enemy target, so a next
    /// activation's apply alone.
    /// </summary>
    public bool activated
    {
        get { return _activated; }
        set
        {
            if (_activated != value)
            {
                _activated = value;
                if (_activated)
                {
                    activationResponse = true;
                    activatedThisTurn = true;
                    needsAnnounce = activatable;
                }
                else if (battle != null)
                {
                    battle.teamHeroes.ForEach(hero => hero.modifiers.RemoveAll(m => m.source == this));
                    if (enemyTarget != null)
                    {
                        enemyTarget.modifiers.RemoveAll(m => m.source == this);
                    }
                }
            }
        }
    }
    public bool activationResponse { get; set; }
    public bool activatedThisTurn;
    public bool needsAnnounce;
    public bool needsKill { get; set; }
    public bool persistent { get; protected set; }
    public bool activatable { get; protected set; }
    public bool multiProc { get; protected set; }
    public int cooldown { get; set; }

    public double power { get; protected set; }
    float SkillProducer.power { get { return (float)power; } }
    public int turnCount { get; set; }
    public int turnActivated { get; set; }
    /// <summary>
    /// How many turns an activation lasts: the largest Turns of the effects, an ActiveTurns value,
    /// or the life handed to Init. Int32.MaxValue means unlimited.
    /// </summary>
    public int effectiveTurns { get; set; }
    /// <summary>
    /// Turns a never-activated skill lives before it is killed.
    /// </summary>
    public int lifeTurns { get; protected set; }
    /// <summary>
    /// Turns since activation, counted by TurnEnd: activated at turnCount 3 with turnCount now 5
    /// gives 2. 0 while inactive.
    /// </summary>
    public int activeTurns
    {
        get { return activated ? (turnCount - turnActivated) : 0; }
    }
    public int turnsRemaining
    {
        get { return activated ? (effectiveTurns - activeTurns) : 0; }
    }

    public bool IsInstance { get; set; }
    public AbstractSkill parent { get; set; }
    public List<AbstractSkill> children { get; protected set; }

    /// <summary>
    /// Walks parent links to the top skill; a spawned NewSkill has no parent and is its own root.
    /// </summary>
    public AbstractSkill GetRoot()
    {
        return parent == null ? this : parent.GetRoot();
    }

    public bool hasHeroTarget;
    public bool hasEnemyTarget;
    public BattleTeamHero heroTarget { get; protected set; }
    public BattleEnemy enemyTarget { get; protected set; }
    /// <summary>
    /// The provider (hero or enemy) whose event triggered the last activation.
    /// </summary>
    public IExpressionContextProvider vsTarget { get; set; }
    public float lastDamage { get; set; }
    public float lastAttack { get; protected set; }
    public BattleEnemy lastTarget { get; protected set; }

    /// <summary>
    /// The configured skill as both kinds of skill share it; each kind also has its own typed one.
    /// </summary>
    public ISkillDescriptor skill { get { return skillDesc; } }
    /// <summary>
    /// The hero and enemy skills whose activation last reached this one (HeroSkill and
    /// EnemySkill triggers).
    /// </summary>
    public BattleHeroSkill lastSkillTarget { get; protected set; }
    public BattleEnemySkill lastEnemySkillTarget { get; protected set; }

    public void SetTargetSkill(BattleHeroSkill target)
    {
        lastSkillTarget = target;
    }

    public void SetTargetEnemySkill(BattleEnemySkill target)
    {
        lastEnemySkillTarget = target;
    }
    public double lastGemCount { get; set; }

    public object battleIcon { get; set; }
    public object enemyIcon { get; set; }
    public object healthIcon { get; set; }
    public object heroIcon { get; set; }
    public string flyoff { get; set; }

    public List<ConsumableBattleMechanic> battleActivations { get; protected set; }
    public List<ConsumableBoardMechanic> boardActivations { get; protected set; }
    public List<BoardGem> pickedGems { get; protected set; }
    public List<BoardGem> candidateGems { get; protected set; }

    /// <summary>
    /// Sets the lifetime and power, then reads the turn window and multiProc from the effects: the
    /// window is the largest Turns among them, an ActiveTurns effect also offers its Value, and a
    /// negative ActiveTurns value or turn count means unlimited. Double.MinValue as pow keeps the
    /// power already set.
    /// </summary>
    protected void Init(int life, double pow)
    {
        lifeTurns = life;
        if (pow != Double.MinValue)
        {
            power = pow;
        }
        effectiveTurns = 1;
        foreach (SkillEffect effect in skillDesc.SkillEffects)
        {
            int turns = (int)effect.Turns;
            if (effect.Type == SkillEffectType.ActiveTurns)
            {
                if (turns < 0)
                {
                    turns = Int32.MaxValue;
                }
                int maxTurns = (int)effect.Value;
                if (maxTurns < 0)
                {
                    maxTurns = Int32.MaxValue;
                }
                effectiveTurns = Math.Max(Math.Max(maxTurns, turns), effectiveTurns);
            }
            else
            {
                effectiveTurns = Math.Max(effectiveTurns, turns);
            }
            if (effect.Type == SkillEffectType.MultiProc)
            {
                multiProc = true;
            }
        }
    }

    public virtual Asset GetIcon()
    {
        return null;
    }

    public abstract void LoadSkillAsset(AssetLoader loader);
    public abstract void LoadIconPrefabs(AssetLoader loader);
    public abstract List<AbstractSkill> CreateSubSkills(SkillEffect effect);
    public abstract GameObject GetFXPrefab();
    internal abstract void Kill();

    /// <summary>
    /// Offers one battle event to the skill; true when it activated (or re-procced) the skill.
    /// The event is a SkillTriggerType or EnemySkillTriggerType value, which share numbers.
    /// </summary>
    public abstract bool TryTrigger(int skillEvent, double value = 0, AffinityID affinity = 0, string eventname = "", IExpressionContextProvider vs = null);

    public bool TryTrigger(SkillTriggerType skillEvent, double value = 0, AffinityID affinity = 0, string eventname = "", IExpressionContextProvider vs = null)
    {
        return TryTrigger((int)skillEvent, value, affinity, eventname, vs);
    }

    /// <summary>
    /// Whether an OnEvent trigger listens for the named event, and the value it carries.
    /// </summary>
    public virtual bool RespondsToEventTrigger(string eventname, out float value)
    {
        value = 0;
        return false;
    }

    public virtual bool CanApplyToEnemy(BattleEnemy enemy)
    {
        return false;
    }

    public virtual bool CanApplyToHero(BattleTeamHero hero)
    {
        return CanApplyToHero(hero, false);
    }

    public virtual bool CanApplyToHero(BattleTeamHero hero, bool targetSelf)
    {
        return false;
    }

    /// <summary>
    /// A trigger's affinity as the skill reads it; Neutral stays Neutral, which a Match trigger
    /// takes as any colour.
    /// </summary>
    public AffinityID GetSkillAffinity(AffinityID affinity)
    {
        return affinity;
    }

    /// <summary>
    /// The colour an effect acts on: its own affinity, or the skill owner's when it has none.
    /// </summary>
    public AffinityID GetSkillAffinity(SkillEffect effect)
    {
        return effect.AffectedAffinity == AffinityID.Clear ? OwnerAffinity : effect.AffectedAffinity;
    }

    public void SetHeroTarget(BattleTeamHero target)
    {
        heroTarget = target;
    }

    public void SetEnemyTarget(BattleEnemy target)
    {
        enemyTarget = target;
    }

    #region Effect map

    /// <summary>
    /// Collects the static methods of the type marked SkillEffectConsumable into a map from effect
    /// type to handler. A method may carry several marks; a type marked twice keeps the last one.
    /// </summary>
    public static Dictionary<SkillEffectType, SkillEffectImp> BuildEffectMap(Type type)
    {
        Dictionary<SkillEffectType, SkillEffectImp> map = new Dictionary<SkillEffectType, SkillEffectImp>();
        foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
        {
            foreach (SkillEffectConsumableAttribute attribute in method.GetCustomAttributes(typeof(SkillEffectConsumableAttribute), false))
            {
                map[attribute.effectType] = (SkillEffectImp)Delegate.CreateDelegate(typeof(SkillEffectImp), method);
            }
        }
        return map;
    }

    protected virtual Dictionary<SkillEffectType, SkillEffectImp> GetEffectMap()
    {
        return null;
    }

    #endregion

    #region Activation queues

    /// <summary>
    /// The effects active now.
    /// </summary>
    public IEnumerable<SkillEffect> BattleSkillEffects
    {
        get
        {
            foreach (SkillEffect effect in (System.Collections.IEnumerable)new ActiveSkillEnum(this))
            {
                yield return effect;
            }
        }
    }

    /// <summary>
    /// Positive StaticTurns: active while activeTurns is below it. Negative: active only in the
    /// last |n| turns of the window. Mod: active every Mod-th turn and always at age 0.
    /// </summary>
    public bool SkillEffectActive(SkillEffect effect)
    {
        if (effect.StaticTurns > 0)
        {
            if (this.activeTurns >= effect.StaticTurns)
            {
                return false;
            }
        }
        if (effect.StaticTurns < 0)
        {
            if (this.activeTurns < (this.effectiveTurns + effect.StaticTurns))
            {
                return false;
            }
        }
        int mod = (int)effect.Mod;
        if (mod != 0 && ((this.activeTurns % mod) != 0) && this.activeTurns != 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Queues a named Event for the controller's proxy handling (Activate, Deactivate, TurnEnd...).
    /// </summary>
    public void AddProxyEvent(string eventName)
    {
        SkillEffect effect = SkillEffect.GetSkillEffect(SkillEffectType.Event);
        effect.Event = eventName;
        battleActivations.Add(new ConsumableBattleMechanic(effect, this));
    }

    /// <summary>
    /// Queues the actions of every effect active now. An effect type with a handler in the effect
    /// map is handed to it; any other is rolled and queued as a battle action. Spawned instances
    /// queue only on their activation turn, and a multiProc batch ends with its own Deactivate.
    /// </summary>
    public virtual void AddConsumableActivations()
    {
        if (!this.activatedThisTurn && this.IsInstance)
        {
            return;
        }
        Dictionary<SkillEffectType, SkillEffectImp> map = GetEffectMap();
        foreach (SkillEffect effect in skillDesc.SkillEffects)
        {
            if (!SkillEffectActive(effect))
            {
                continue;
            }
            if (!string.IsNullOrEmpty(effect.Event) && effect.Type != SkillEffectType.Event && effect.Type != SkillEffectType.FlyOff)
            {
                AddProxyEvent(effect.Event);
            }
            SkillEffectImp imp;
            if (map != null && map.TryGetValue(effect.Type, out imp))
            {
                imp(this, effect);
            }
            else
            {
                effect.Roll();
                battleActivations.Add(new ConsumableBattleMechanic(effect, this));
            }
        }
        if (multiProc)
        {
            AddProxyEvent("Deactivate");
        }
    }

    public void AddBattleActivation(ConsumableBattleMechanic a)
    {
        battleActivations.Add(a);
    }

    public void AddBoardActivation(ConsumableBoardMechanic a)
    {
        boardActivations.Add(a);
    }

    public List<ConsumableBattleMechanic> GetBattleActivations()
    {
        return battleActivations;
    }

    public virtual List<ConsumableBoardMechanic> GetBoardActivations()
    {
        return boardActivations;
    }

    public void ClearBattleActivations()
    {
        battleActivations.Clear();
    }

    public void ClearBoardActivations()
    {
        boardActivations.Clear();
    }

    public void RemoveBoardActivation(int index)
    {
        boardActivations.RemoveAt(index);
    }

    /// <summary>
    /// Gems matched while active count toward the GEMS value.
    /// </summary>
    public void AddGemCount(int count)
    {
        if (activated)
        {
            lastGemCount += count;
        }
    }

    public List<SkillProducer> GetChildren()
    {
        return new List<SkillProducer>(children);
    }

    #endregion

    #region Gems

    public void ResetGemCandidates()
    {
        candidateGems.Clear();
    }

    public void AddGemCandidate(BoardGem gem)
    {
        candidateGems.Add(gem);
    }

    /// <summary>
    /// Shuffles, then hands out and removes up to count gems from the front, so later calls never
    /// return a gem already handed out.
    /// </summary>
    public List<BoardGem> GetGemCandidates(int count)
    {
        candidateGems.Shuffle();
        count = Math.Min(count, candidateGems.Count);
        List<BoardGem> subList = candidateGems.GetRange(0, count);
        candidateGems.RemoveRange(0, count);
        return subList;
    }

    public void AddPickedGems(List<BoardGem> gems)
    {
        pickedGems.AddRange(gems);
    }

    /// <summary>
    /// Answers for the root: cleans the whole tree of gone gems, then collects the picks of the
    /// root and every descendant, breadth first.
    /// </summary>
    public List<BoardGem> GetRootPickedGems()
    {
        if (this.parent != null)
        {
            return parent.GetRootPickedGems();
        }
        CleanUpGems();
        List<BoardGem> ret = new List<BoardGem>();
        ret.AddRange(this.pickedGems);
        Queue<AbstractSkill> childQueue = new Queue<AbstractSkill>(this.children);
        while (childQueue.Count > 0)
        {
            AbstractSkill child = childQueue.Dequeue();
            ret.AddRange(child.pickedGems);
            foreach (AbstractSkill grandChild in child.children)
            {
                childQueue.Enqueue(grandChild);
            }
        }
        return ret;
    }

    /// <summary>
    /// Drops picked gems that are gone (null, destroyed or without status), in the whole subtree.
    /// </summary>
    public void CleanUpGems()
    {
        for (int i = pickedGems.Count - 1; i >= 0; --i)
        {
            BoardGem gem = pickedGems[i];
            if (gem == null || gem.destroyed || gem.status == null)
            {
                pickedGems.RemoveAt(i);
            }
        }
        foreach (AbstractSkill child in children)
        {
            child.CleanUpGems();
        }
    }

    /// <summary>
    /// True while this skill or a descendant still holds a picked gem, which keeps it alive past
    /// its window until its gems are used up.
    /// </summary>
    public bool PersistForGems()
    {
        if (this.pickedGems.Count > 0)
        {
            return true;
        }
        foreach (AbstractSkill child in children)
        {
            if (child.PersistForGems())
            {
                return true;
            }
        }
        return false;
    }

    #endregion

    /// <summary>
    /// Ends the skill at once (a dispel): it resets and leaves only a Dispel event queued.
    /// </summary>
    public virtual void Dispel()
    {
        Reset();
        battleActivations.Clear();
        AddProxyEvent("Dispel");
    }

    /// <summary>
    /// Ends an activation: queues Deactivate if it was active, clears the turn state and picked
    /// gems, resets the children, and kills a spawned instance.
    /// </summary>
    public virtual void Reset()
    {
        if (activated)
        {
            battleActivations.Clear();
            AddProxyEvent("Deactivate");
        }
        activated = false;
        needsAnnounce = false;
        activationResponse = false;
        activatedThisTurn = false;
        turnCount = 0;
        lastDamage = 0;
        lastGemCount = 0;
        pickedGems.Clear();
        candidateGems.Clear();
        foreach (AbstractSkill childSkill in children)
        {
            childSkill.Reset();
        }
        if (IsInstance)
        {
            Kill();
        }
    }

    #region IExpressionContextProvider implementation

    public virtual IExpressionContextProvider parentSource { get { return battle; } }
    public virtual ExprVarType providerType { get { return parent != null ? ExprVarType.SubSkill : ExprVarType.Skill; } }

    Dictionary<string, double> _exprVars;
    public Dictionary<string, double> exprVars
    {
        get
        {
            if (_exprVars == null)
                _exprVars = new Dictionary<string, double>();
            return _exprVars;
        }
    }

    /// <summary>
    /// The values every skill answers: its power, its turn count and the gems and damage of its
    /// last trigger. Subclasses add their owner's stats.
    /// </summary>
    public virtual bool TryGetValue(ExprOp key, out double value)
    {
        switch (key)
        {
        case ExprOp.POW: value = power; return true;
        default:
            value = 0;
            return false;
        }
    }

    #endregion
}
