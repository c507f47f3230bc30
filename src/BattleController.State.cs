using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

/// <summary>
/// The battle scene's state that the battle model, the skills and the start responses reach
/// through BattleController.instance: the battle, the preloaded assets and the intro cover.
/// </summary>
public partial class BattleController : SceneController<BattleSceneModel>
{
    /// <summary>
    /// The battle scene that is up; set when the scene registers.
    /// </summary>
    public static BattleController instance { get; private set; }

    public Battle battle;

    /// <summary>
    /// Covers the board while the battle loads and the intro plays.
    /// </summary>
    public CanvasGroup transitionCover;

    /// <summary>
    /// Set once the intro has been watched or skipped; the intros wait for it.
    /// </summary>
    public bool introSkipComplete;

    #region The scene's views and the setup state (BattleController.cs Start and Setup)

    public GameObject puzzleView;
    public GameObject teamView;
    public GameObject battleView;
    public GameObject battleHud;
    public GameObject hudBattle;
    public GameObject hudRaidBoss;
    public GameObject pauseButtonGroup;
    public GameObject pauseButtonRaidBossBackground;
    public GameObject turnCountContainer;
    public GameObject turnLimit;
    public UnityEngine.UI.Image transitionCoverBackground;
    public Camera transitionCamera;
    public Transform allyAnchor;
    public UnityEngine.UI.Text questName;
    public UnityEngine.UI.Text missionName;
    public MoveClockView moveClock;
    public RectTransform moveClockAnimationAnchor;
    public Vector2 raidBossMoveClockAnchorMin;
    public Vector2 raidBossMoveClockAnchorMax;
    public Vector2 pvpMoveClockAnchorMin;
    public Vector2 pvpMoveClockAnchorMax;
    public BattleAudioPlayer audioPlayer;
    public BattleEnvironmentManager environmentManager;
    public PlayMakerFSM pmfsm;

    AssetLoader introLoader;
    Coroutine introLoad;
    Coroutine introWait;
    WaitSpinner.Request raidBossSpinner;
    ExpressionContext exprContext { get; set; }
    public bool gameInProgress { get; set; }
    public bool running { get; set; }

    /// <summary>
    /// The seconds left on the battle's move clock; the clock view reads it.
    /// </summary>
    float MoveClock()
    {
        return battle.moveClock;
    }

    /// <summary>
    /// No mission or start response of this version carries a turn limit.
    /// </summary>
    bool turnLimitExists()
    {
        return false;
    }

    /// <summary>
    /// A start that the server refused: the player is told why and taken back to the screen the
    /// battle was started from.
    /// </summary>
    void HandleStartError(DORTATIA.Protocol.Error error)
    {
        ErrorPopup.ShowAlertOne(error.ErrorReason.ToString(), error.ErrorDetails, "OK",
            button => Singleton<DORTATIA.SceneManager>.instance.PopScene());
    }

    /// <summary>
    /// A raid boss start the server refused: the raid boss error texts, as the raid boss screens
    /// show them, then back to the screen the battle was started from.
    /// </summary>
    void HandleRaidBossResponseError(DORTATIA.Protocol.Error error)
    {
        ErrorPopup.ShowAlertOne(DORTATIA.Profile.RaidBoss.ErrorTitleForResponseErrorReason(error.ErrorReason),
            DORTATIA.Profile.RaidBoss.ErrorDetailsForResponseErrorReason(error.ErrorReason), "OK",
            button => Singleton<DORTATIA.SceneManager>.instance.PopScene());
    }

    void HandleGuildWarResponseError(DORTATIA.Protocol.Error error)
    {
        HandleStartError(error);
    }

    void HandlePracticeBattleResponseError(DORTATIA.Protocol.Error error)
    {
        HandleStartError(error);
    }

    void HandlePvpResponseError(DORTATIA.Protocol.Error error)
    {
        HandleStartError(error);
    }

    #endregion

    #region A battle started on its own, and the end of the last wave (BattleController.GameEnd.cs GameEnded)

    /// <summary>
    /// The game mode of a battle started on its own (DebugSceneModel), which reports nothing to
    /// the server; null for a battle the game pushed.
    /// </summary>
    MissionParentType? debugGameMode;

    /// <summary>
    /// A battle started on its own: a quest battle of the config's first mission, started at the
    /// server as a quest is.
    /// </summary>
    public override SceneModel DebugSceneModel()
    {
        Mission mission = System.Linq.Enumerable.First(ConfigManager.Data.Missions.Values);
        BattleSceneModel debugModel = new BattleSceneModel { Mission = mission, gameMode = MissionParentType.Quest };
        debugModel.missionResponse = debugModel.RequestStart<DORTATIA.Protocol.StartMissionResponse>(
            DORTATIA.Protocol.ProtocolConstants.StartMissionUrl, new DORTATIA.Protocol.StartMissionRequest(mission.MissionId));
        debugGameMode = debugModel.gameMode;
        return debugModel;
    }

    /// <summary>
    /// The last wave is over: every skill gets its turn end with value 1 (the last wave), which
    /// ends the enemy skills still active and the hero skills that reset on wave clear, and the
    /// events that queues are played.
    /// </summary>
    IEnumerator EndSkills()
    {
        List<AbstractSkill> skills = EachEnemySkill((b, skill) =>
        {
            skill.TryTrigger(SkillTriggerType.TurnEnd, 1, AffinityID.Any, string.Empty, null);
            return true;
        });
        skills.AddRange(EachSkill((b, skill) =>
        {
            skill.TryTrigger(SkillTriggerType.TurnEnd, 1, AffinityID.Any, string.Empty, null);
            return true;
        }));
        yield return StartCoroutine(ResolveMixedSkills(skills, true));
    }

    /// <summary>
    /// Waits for the server's answer to a pvp wave clear; a refusal goes to the pvp error handler.
    /// </summary>
    IEnumerator PvpWaveClear(ThriftServer.ResponseWithErrors<DORTATIA.Protocol.Pvp.BattleWaveClearResponse> response)
    {
        while (!response.done)
        {
            yield return null;
        }
        if (response.error != null)
        {
            HandlePvpResponseError(response.error);
        }
    }

    /// <summary>
    /// Waits for the server's answer to a guild war wave clear: the match's details as they now
    /// stand, kept on the model; a refusal goes to the guild war error handler.
    /// </summary>
    IEnumerator GvgWaveClear(ThriftServer.ResponseWithErrors<DORTATIA.Protocol.GuildWar.GuildWarMatchDetailsResponse> response)
    {
        while (!response.done)
        {
            yield return null;
        }
        if (response.error != null)
        {
            HandleGuildWarResponseError(response.error);
        }
        else if (model.GuildWarMatchDetails != null)
        {
            model.GuildWarMatchDetails.SetWithResponse(response.payload);
        }
    }

    #endregion

    protected override void RegisterWithManager()
    {
        instance = this;
        base.RegisterWithManager();
    }

    /// <summary>
    /// An asset the battle queued on its loader, by path, once loaded.
    /// </summary>
    public T GetFromPreloadCache<T>(string assetPath) where T : class
    {
        return assetLoader.GetSync<T>(assetPath);
    }

    /// <summary>
    /// Waits out the clip the animator is playing, at the given speed.
    /// </summary>
    public static IEnumerator WaitForCurrentAnimatorClip(Animator anim, float speed)
    {
        float length = anim.GetCurrentAnimatorStateInfo(0).length;
        yield return new WaitForSeconds(length / Mathf.Max(speed, 0.0001f));
    }

    public IEnumerator ClearPvPTransitionCover()
    {
        yield return StartCoroutine(FadeTransitionCover(0.5f));
    }

    public IEnumerator ClearRaidBossTransitionCover()
    {
        yield return StartCoroutine(FadeTransitionCover(0.5f));
    }

    /// <summary>
    /// Fades the cover out over the duration, then hides it.
    /// </summary>
    IEnumerator FadeTransitionCover(float duration)
    {
        if (transitionCover == null)
        {
            yield break;
        }
        float start = transitionCover.alpha;
        for (float t = 0f; t < duration; t += Time.deltaTime)
        {
            transitionCover.alpha = Mathf.Lerp(start, 0f, t / duration);
            yield return null;
        }
        transitionCover.alpha = 0f;
        transitionCover.gameObject.SetActive(false);
    }

    /// <summary>
    /// A view of the battle (board, team, enemies, HUD) that follows the battle's events.
    /// </summary>
    public interface IBattleControllerObserver
    {
        /// <summary>
        /// Plays the event; the battle waits for the returned coroutine (null: nothing to wait for).
        /// </summary>
        IEnumerator OnBattleControllerEvent(BattleControllerEvent battleEvent, object[] args);
    }

    List<IBattleControllerObserver> observers = new List<IBattleControllerObserver>();

    /// <summary>
    /// Counts the team health changes shown, so a view can tell a new change from a repeat.
    /// </summary>
    public int healthChangeCount { get; set; }

    public void AddObserver(IBattleControllerObserver observer)
    {
        if (observer != null && !observers.Contains(observer))
        {
            observers.Add(observer);
        }
    }

    /// <summary>
    /// Hands the event to every observer in turn and waits for each one's coroutine.
    /// </summary>
    public IEnumerator NotifyObservers(BattleControllerEvent battleEvent, params object[] args)
    {
        foreach (IBattleControllerObserver observer in observers.ToArray())
        {
            IEnumerator handling = observer.OnBattleControllerEvent(battleEvent, args);
            if (handling != null)
            {
                yield return StartCoroutine(handling);
            }
        }
    }

    /// <summary>
    /// Hands the event to the observers without waiting for them.
    /// </summary>
    public void InvokeObservers(BattleControllerEvent battleEvent, object[] args)
    {
        StartCoroutine(NotifyObservers(battleEvent, args));
    }

    /// <summary>
    /// Shows an enemy's attack, then the team health it left.
    /// </summary>
    public IEnumerator DispatchEnemyAttack(BattleEnemy attacker, int teamHealthPoints)
    {
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.EnemyAttack, attacker));
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.TeamHealthChanged, teamHealthPoints, ++healthChangeCount));
    }

    /// <summary>
    /// Offers something to every hero skill (the mission proxy's included) and gives back the
    /// skills for which it answered true, in team order.
    /// </summary>
    public List<AbstractSkill> EachSkill(Func<Battle, BattleHeroSkill, bool> func)
    {
        List<AbstractSkill> result = new List<AbstractSkill>();
        foreach (BattleTeamHero hero in battle.GetTeamHeroes(true, true))
        {
            foreach (BattleHeroSkill skill in hero.skills.ToArray())
            {
                if (func(battle, skill))
                {
                    result.Add(skill);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Offers something to the enemy skills of the current wave and of the mission proxy: only
    /// those of one enemy when owner is given, and without the dead enemies' unless includeDead.
    /// </summary>
    public List<AbstractSkill> EachEnemySkill(Func<Battle, BattleEnemySkill, bool> func, object owner = null, bool includeDead = true)
    {
        List<BattleEnemy> enemies = new List<BattleEnemy>(battle.currentWave.enemies);
        enemies.Add(battle.missionProxyEnemy);
        List<AbstractSkill> result = new List<AbstractSkill>();
        foreach (BattleEnemy enemy in enemies)
        {
            if (enemy == null || (owner != null && enemy != owner) || (!includeDead && !enemy.IsProxy && enemy.currentHealthPoints <= 0))
            {
                continue;
            }
            foreach (BattleEnemySkill skill in enemy.skills.ToArray())
            {
                if (func(battle, skill))
                {
                    result.Add(skill);
                }
            }
        }
        return result;
    }

    #region Skill effects the effect handlers hand over

    /// <summary>
    /// The kinds of skill damage: an amount as it is (or scaled by the hero's attack), a share of
    /// the target's health, an amount per gem, or none (a debuff).
    /// </summary>
    public enum SkillAttackType
    {
        Expression,
        Health,
        Gems,
        Debuff,
    }

    /// <summary>
    /// One hero skill's damage, as SkillEffectHandler works it out from the effect.
    /// </summary>
    public class SkillAttack
    {
        public BattleHeroSkill skill;
        public BattleTeamHero hero;
        public SkillEffect effect;
        public double effectAmount;
        public double amount;
        public SkillAttackType type = SkillAttackType.Expression;
        public int count;
        public bool flat = true;
        public bool single = true;
        public bool pierce;
        public string flyoff;
        public AffinityID limitTargetAffinity;
        public HeroType limitTargetHeroType;
    }

    public SkillEffectHandler heroSkills { get; set; }
    public SkillEffectHandler enemySkills { get; set; }

    /// <summary>
    /// A skill's named event (Activate, Deactivate, TurnEnd...) goes to the views.
    /// </summary>
    public IEnumerator ProxyEvent(AbstractSkill skill, SkillEffect effect, object args)
    {
        yield return StartCoroutine(SkillEvent(skill, effect.Event));
    }

    public IEnumerator CreateSkillView(AbstractSkill skill)
    {
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.ActivateSkills, skill));
    }

    public IEnumerator UpdateBattleSkillIcon(AbstractSkill skill)
    {
        yield return StartCoroutine(SkillEvent(skill, "BattleIcon"));
    }

    public IEnumerator UpdateEnemySkillIcon(AbstractSkill skill)
    {
        yield return StartCoroutine(SkillEvent(skill, "EnemyIcon"));
    }

    public IEnumerator UpdateHSHealthIcon(AbstractSkill skill)
    {
        yield return StartCoroutine(SkillEvent(skill, "HealthIcon"));
    }

    public IEnumerator UpdateHSHeroIcon(AbstractSkill skill)
    {
        yield return StartCoroutine(SkillEvent(skill, "HeroIcon"));
    }

    /// <summary>
    /// A named event of the skill (its effect's Event, or which icon changed) goes to the views of
    /// its side.
    /// </summary>
    IEnumerator SkillEvent(AbstractSkill skill, string eventname)
    {
        Dictionary<string, object> vargs = new Dictionary<string, object>();
        vargs["eventname"] = eventname;
        BattleControllerEvent ev = skill is BattleEnemySkill ? BattleControllerEvent.FXEnemySkillEvent : BattleControllerEvent.FXSkillEvent;
        yield return StartCoroutine(NotifyObservers(ev, skill, vargs));
    }

    /// <summary>
    /// The heals skills have queued this turn go to the team at once (within max health).
    /// </summary>
    public IEnumerator SkillHealPlayer(AbstractSkill skill)
    {
        long heal = battle.skillTeamHealthPointsIncrease;
        battle.skillTeamHealthPointsIncrease = 0;
        battle.ApplyTeamHealthChange(heal, null, null, skill, null);
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.TeamHealthChanged, battle.currentTeamHealthPoints, ++healthChangeCount));
    }

    /// <summary>
    /// A knocked out hero stays out for the effect's turns (at least one).
    /// </summary>
    public IEnumerator SkillHeroKnockout(AbstractSkill skill, BattleTeamHero hero)
    {
        hero.koTurns = 1;
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.TeamHeroKO, hero, skill));
    }

    public IEnumerator SkillHeroKnockout(AbstractSkill skill, List<LastHeroStanding> heroes, SkillEffect effect)
    {
        foreach (LastHeroStanding standing in heroes)
        {
            standing.hero.koTurns = Math.Max(1, (int)effect.Turns);
            yield return StartCoroutine(NotifyObservers(BattleControllerEvent.TeamHeroKO, standing.hero, skill));
        }
    }

    public IEnumerator SkillSpawnEnemies(List<BattleEnemy> enemies, SkillEffect effect)
    {
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.SpawnEnemies, enemies, effect.Formation));
    }

    /// <summary>
    /// An assassinated enemy's health, already taken, is recorded and the enemy dies.
    /// </summary>
    public IEnumerator SkillAssassinateEnemy(AbstractSkill skill, LastHeroStanding target, SkillEffect effect)
    {
        battle.POWEnemyHealthChange(target.target, target.health, -target.health, skill, null);
        yield return StartCoroutine(EnemyDefeated(target.target));
    }

    public IEnumerator HeroSkillEvent(AbstractSkill skill, SkillEffect effect)
    {
        Dictionary<string, object> vargs = new Dictionary<string, object>();
        vargs["eventname"] = effect.Event;
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.FXSkillEvent, skill, vargs));
    }

    public IEnumerator EnemySkillEvent(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese)
    {
        yield return StartCoroutine(TriggerSkillEffect(skill, effect, resolveThese));
    }

    public IEnumerator SkillHealEnemy(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese)
    {
        yield return StartCoroutine(HealEnemies(effect, skill));
    }

    /// <summary>
    /// An enemy skill's damage to the team: a flat amount, or the effect's share of the attacker's
    /// attack (Damage, DamageSingleAttackPercent) or of the team's current or max health.
    /// </summary>
    public IEnumerator EnemySkillDamageHandler(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese)
    {
        BattleEnemySkill enemySkill = skill as BattleEnemySkill;
        if (enemySkill == null)
        {
            yield break;
        }
        BattleEnemy attacker = enemySkill.hasEnemyTarget ? enemySkill.enemyTarget : enemySkill.owner;
        double damage;
        switch (effect.Type)
        {
        case SkillEffectType.Damage:
        case SkillEffectType.DamagePierce:
        case SkillEffectType.DamageSingleAttackPercent:
            damage = effect.Value * (attacker.IsProxy ? 0 : attacker.attackPoints);
            break;
        case SkillEffectType.DamageSingleHealthPercent:
            damage = effect.Value * battle.currentTeamHealthPoints;
            break;
        case SkillEffectType.DamageSingleHPPercent:
            damage = effect.Value * battle.maxTeamHealthPoints;
            break;
        default:
            damage = effect.Value;
            break;
        }
        yield return StartCoroutine(DoEnemyAttack(Util.Round(damage), enemySkill, true));
    }

    /// <summary>
    /// Takes the effect's share (Value) of the charge of the targeted hero's skills, or of every
    /// hero's.
    /// </summary>
    public IEnumerator SkillDischargeHero(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese)
    {
        foreach (BattleTeamHero hero in battle.teamHeroes)
        {
            if (skill.hasHeroTarget && skill.heroTarget != hero)
            {
                continue;
            }
            foreach (BattleHeroSkill heroSkill in hero.skills)
            {
                heroSkill.Discharge((float)effect.Value);
            }
        }
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.TeamHeroSkillChargeChanged, skill));
    }

    /// <summary>
    /// Starts loading the enemy's animation in the background; nothing waits for it.
    /// </summary>
    public IEnumerator SkillLoadEnemyHeroAsset(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese)
    {
        Enemy enemy;
        if (!string.IsNullOrEmpty(effect.Enemy) && ConfigManager.Data.Enemies.TryGetValue(effect.Enemy, out enemy))
        {
            assetLoader.AddAsync<GameObject>(enemy.HeroAsset.BundleId, enemy.HeroAsset.AnimAssetPath);
        }
        yield break;
    }

    /// <summary>
    /// Dispels up to Count (all when 0 or less) active enemy skills of the effect's type (any
    /// type when none is named).
    /// </summary>
    public IEnumerator DispelEnemySkills(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese)
    {
        int count = (int)effect.Count;
        foreach (BattleEnemySkill enemySkill in battle.GetActiveEnemySkills())
        {
            if (enemySkill == skill || (!string.IsNullOrEmpty(effect.Skill) && !enemySkill.skill.Types.Contains(effect.Skill)))
            {
                continue;
            }
            enemySkill.Dispel();
            if (--count == 0)
            {
                break;
            }
        }
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.FXSkillEvent, skill, new Dictionary<string, object> { { "eventname", "Dispel" } }));
    }

    public IEnumerator AnnounceSkill(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese)
    {
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.AnnounceSkill, skill, effect.Announce));
    }

    /// <summary>
    /// A hero skill's damage: to its one target (its enemy target, else the selected enemy, else
    /// the first it can reach) or to Count (all when 0) of the enemies it can reach. A flat amount
    /// hits as it is, otherwise it scales the hero's attack, or for Health the target's health;
    /// unless it pierces, the target's defense is taken off (down to the chip damage).
    /// </summary>
    public IEnumerator ApplySkillAttack(SkillAttack attack)
    {
        List<BattleEnemy> targets = battle.GetConsciousEnemyTargets(attack.skill);
        if (attack.single)
        {
            BattleEnemy target = null;
            if (attack.skill.hasEnemyTarget && targets.Contains(attack.skill.enemyTarget))
            {
                target = attack.skill.enemyTarget;
            }
            else if (targets.Contains(battle.selectedEnemy))
            {
                target = battle.selectedEnemy;
            }
            else if (targets.Count > 0)
            {
                target = targets[0];
            }
            targets = target != null ? new List<BattleEnemy> { target } : new List<BattleEnemy>();
        }
        else if (attack.count > 0 && targets.Count > attack.count)
        {
            targets = targets.GetRange(0, attack.count);
        }
        foreach (BattleEnemy target in targets)
        {
            double damage;
            switch (attack.type)
            {
            case SkillAttackType.Debuff:
                damage = 0;
                break;
            case SkillAttackType.Health:
                damage = attack.amount * target.currentHealthPoints;
                break;
            default:
                damage = attack.flat ? attack.amount : attack.amount * attack.hero.attackPoints;
                break;
            }
            if (!attack.pierce && damage > 0)
            {
                damage = Math.Max(damage - target.defense, ConfigManager.Data.Settings.ChipDamage);
            }
            long dealt = Math.Min(Util.Round(damage), target.currentHealthPoints);
            battle.POWEnemyHealthChange(target, target.currentHealthPoints, -dealt, attack.skill, attack.hero);
            target.currentHealthPoints -= dealt;
            Debug.Log(string.Format("{0}'s {1} hits {2} for {3}: {4} HP left", Name(attack.hero), attack.skill.Display, Name(target), dealt, target.currentHealthPoints));
            attack.skill.SetTarget(target);
            yield return StartCoroutine(NotifyObservers(BattleControllerEvent.GamerSkillAttack, attack, target, dealt));
            if (target.currentHealthPoints <= 0)
            {
                yield return StartCoroutine(EnemyDefeated(target));
            }
        }
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.EnemyHealthChanged));
    }


    /// <summary>
    /// Resolves hero skills through the hero effect handler: each skill's queued battle actions,
    /// then its board actions (picks first), consumed as they go; skills the effects set off
    /// (sub-skills, watchers) resolve after.
    /// </summary>
    public IEnumerator ResolveSkills(List<AbstractSkill> skills, bool consume)
    {
        return ResolveMixedSkills(skills, consume);
    }

    public IEnumerator ResolveEnemySkills(List<AbstractSkill> skills, bool consume)
    {
        return ResolveMixedSkills(skills, consume);
    }

    /// <summary>
    /// Hero and enemy skills together, each through its own side's handler.
    /// </summary>
    public IEnumerator ResolveMixedSkills(List<AbstractSkill> skills, bool consume)
    {
        List<AbstractSkill> queue = new List<AbstractSkill>(skills);
        while (queue.Count > 0)
        {
            AbstractSkill skill = queue[0];
            queue.RemoveAt(0);
            SkillEffectHandler handler = skill is BattleEnemySkill ? enemySkills : heroSkills;
            List<AbstractSkill> resolveThese = new List<AbstractSkill>();
            foreach (ConsumableBattleMechanic mechanic in skill.GetBattleActivations().ToArray())
            {
                yield return StartCoroutine(handler.ResolveEffect(this, skill, mechanic.effect, resolveThese));
            }
            List<ConsumableBoardMechanic> boardActivations = new List<ConsumableBoardMechanic>(skill.GetBoardActivations());
            if (consume)
            {
                skill.ClearBattleActivations();
                skill.ClearBoardActivations();
            }
            foreach (ConsumableBoardMechanic mechanic in boardActivations)
            {
                yield return StartCoroutine(handler.ResolveEffect(this, skill, mechanic.effect, resolveThese));
            }
            queue.AddRange(resolveThese);
        }
    }

    #endregion
}
