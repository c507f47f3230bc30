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
}
