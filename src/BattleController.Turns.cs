using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol.Pvp;

/// <summary>
/// The battle's turns, from the first wave to the end. A turn begins (knockouts count down, the
/// turn's stats reset, TurnBegin skills) and waits for the player's move on the board; a move that
/// makes no match is undone and the battle waits again, with no turn used. The move's match groups
/// charge skills as the board resolves them (ResolveMatchSkills), then the heroes of each group's
/// colour attack, the enemies whose turn has come attack the team, and the turn ends. A cleared
/// wave brings the next; the last one cleared wins the battle. A team at no health loses it (pvp
/// first offers a continue), and so does a move clock (raid bosses) that runs out.
/// </summary>
public partial class BattleController : SceneController<BattleSceneModel>
{
    /// <summary>
    /// True while the battle waits for the player's move.
    /// </summary>
    public bool awaitingMove { get; private set; }

    /// <summary>
    /// This turn's match groups, in the order the board resolved them.
    /// </summary>
    List<MatchGroup> turnMatches = new List<MatchGroup>();

    /// <summary>
    /// Once the scene is up, the board hands its matches to ResolveMatchSkills and the first wave
    /// comes on.
    /// </summary>
    public override void ControllerDidAppear()
    {
        if (running)
        {
            battle.matchBoard.matchHandler = ResolveMatchSkills;
            StartCoroutine(NextWave());
        }
    }

    /// <summary>
    /// The player's move, a drag from one gem to its neighbour: taken only while the battle waits
    /// for one.
    /// </summary>
    public void PlayerMove(BoardCoord from, BoardCoord to)
    {
        if (awaitingMove)
        {
            awaitingMove = false;
            StartCoroutine(Move(from, to));
        }
    }

    /// <summary>
    /// The move clock (raid bosses) runs while the battle waits for a move; when it runs out the
    /// player's time is up and the battle is lost.
    /// </summary>
    void Update()
    {
        if (awaitingMove && battle.moveClock > 0f)
        {
            battle.DecrementMoveClock(Time.deltaTime);
            if (battle.moveClock <= 0f)
            {
                awaitingMove = false;
                StartCoroutine(MoveClockOut());
            }
        }
    }

    IEnumerator MoveClockOut()
    {
        Debug.Log("The move clock has run out");
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.GamerTimeout));
        yield return StartCoroutine(Lose());
    }

    /// <summary>
    /// The next wave (the first at the start) is recorded in the ledger, set up and spawned by the
    /// views; a wave after the first offers the hero skills its WaveStart (Setup offered the
    /// first's). Then its first turn begins.
    /// </summary>
    IEnumerator NextWave()
    {
        battle.currentWaveIdx++;
        BattleWave wave = battle.currentWave;
        battle.POWNewWave();
        Debug.Log(string.Format("Wave {0} of {1}: {2}", battle.currentWaveIdx + 1, battle.waves.Count,
            string.Join(", ", wave.enemies.ConvertAll(enemy => Name(enemy) + " " + enemy.currentHealthPoints + " HP"))));
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.NextWave, wave));
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.SetupWave, wave));
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.SpawnEnemies, wave.enemies, wave.enemyFormationId));
        if (battle.currentWaveIdx > 0)
        {
            yield return StartCoroutine(ResolveMixedSkills(EachSkill((b, skill) =>
                skill.TryTrigger(SkillTriggerType.WaveStart, 0, AffinityID.Any, string.Empty, null)), true));
        }
        yield return StartCoroutine(TurnBegin());
    }

    IEnumerator TurnBegin()
    {
        battle.ResetTurnStats();
        turnMatches.Clear();
        battle.DecrementKO();
        battle.POWTurnBegin();
        List<AbstractSkill> skills = EachEnemySkill((b, skill) =>
            skill.TryTrigger(SkillTriggerType.TurnBegin, 0, AffinityID.Any, string.Empty, null), null, false);
        skills.AddRange(EachSkill((b, skill) =>
            skill.TryTrigger(SkillTriggerType.TurnBegin, 0, AffinityID.Any, string.Empty, null)));
        yield return StartCoroutine(ResolveMixedSkills(skills, true));
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.TurnBegin, battle));
        if (turnLimitExists())
        {
            turnLimit.GetComponent<TurnLimitText>().UpdateTurns(battle);
        }
        Debug.Log(string.Format("Turn {0}: the team at {1}/{2} HP waits for the player's move",
            battle.moveCount + 1, battle.currentTeamHealthPoints, battle.maxTeamHealthPoints));
        awaitingMove = true;
    }

    /// <summary>
    /// The board swaps the two gems and resolves the matches. Without one the swap is undone and
    /// the battle waits for another move. Otherwise the matched heroes attack; the last wave
    /// cleared wins, another cleared wave ends the turn and brings the next; else the enemies
    /// answer and the turn ends.
    /// </summary>
    IEnumerator Move(BoardCoord from, BoardCoord to)
    {
        yield return StartCoroutine(battle.matchBoard.Swap(from, to));
        if (!battle.matchBoard.moveMade)
        {
            Debug.Log(string.Format("Move {0} to {1} makes no match: undone", from, to));
            awaitingMove = true;
            yield break;
        }
        battle.moveCount++;
        battle.POWMatchList(turnMatches.ConvertAll(match =>
            new DORTATIA.Protocol.POW.Match2(match.affinity.AffinityId, (sbyte)match.matchLength)));
        yield return StartCoroutine(HeroAttacks());

        bool waveCleared = battle.GetConsciousEnemyTargets(null).Count == 0;
        if (waveCleared && battle.currentWaveIdx + 1 >= battle.waves.Count)
        {
            yield return StartCoroutine(Win());
            yield break;
        }
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.GamerAttackEnd));
        if (!waveCleared)
        {
            yield return StartCoroutine(EnemyTurn());
            if (battle.currentTeamHealthPoints <= 0)
            {
                yield return StartCoroutine(TeamDefeated());
                if (!gameInProgress)
                {
                    yield break;
                }
            }
        }
        yield return StartCoroutine(TurnEnd());
        yield return StartCoroutine(waveCleared ? WaveCleared() : TurnBegin());
    }

    /// <summary>
    /// A match group joins the turn's matches and charges the standing heroes' skills of its
    /// colour (BattleHeroSkill.Charge).
    /// </summary>
    void ChargeSkills(MatchGroup match)
    {
        turnMatches.Add(match);
        Debug.Log(string.Format("Match of {0} {1} gems", match.matchLength, match.affinity.AffinityId));
        foreach (BattleTeamHero hero in battle.GetTeamHeroes(false, false))
        {
            foreach (BattleHeroSkill skill in hero.skills)
            {
                if (skill.Charge(match))
                {
                    Debug.Log(string.Format("  charges {0}'s {1} to {2:0%}", Name(hero), skill.Display, skill.chargePercent));
                }
            }
        }
    }

    /// <summary>
    /// Each match group sets off the standing heroes of its colour, in turn. The move's combo (its
    /// number of groups) raises every attack once it reaches the board's matchComboMin: by
    /// matchComboMultiplier for each group past the first.
    /// </summary>
    IEnumerator HeroAttacks()
    {
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.GamerAttackStart));
        int combo = turnMatches.Count;
        float comboMultiplier = combo >= battle.board.MatchComboMin ? 1f + (combo - 1) * (float)battle.board.MatchComboMultiplier : 1f;
        foreach (MatchGroup match in turnMatches)
        {
            List<BattleTeamHero> heroes = battle.GetTeamHeroes(false, false).FindAll(hero => hero.AffinityId == match.affinity.AffinityId);
            foreach (BattleTeamHero hero in heroes)
            {
                yield return StartCoroutine(HeroAttack(hero, match, comboMultiplier, heroes.Count > 1));
            }
        }
    }

    /// <summary>
    /// One hero's attack for one match: on the selected enemy (else the first standing one), or on
    /// every standing enemy when a skill gives the hero a multi-strike. Each hit is recorded, taken
    /// off the enemy's health and shown; a hit that leaves no health kills. Then the damage and
    /// kill reactions resolve.
    /// </summary>
    IEnumerator HeroAttack(BattleTeamHero hero, MatchGroup match, float comboMultiplier, bool teamUp)
    {
        List<BattleEnemy> standing = battle.GetConsciousEnemyTargets(null);
        if (standing.Count == 0)
        {
            yield break;
        }
        foreach (BattleHeroSkill skill in battle.GetActiveHeroSkills())
        {
            skill.ApplyMultiStrike(hero);
        }
        List<BattleEnemy> targets = hero.turnAttackAllEnemies ? standing
            : new List<BattleEnemy> { standing.Contains(battle.selectedEnemy) ? battle.selectedEnemy : standing[0] };
        HashSet<BattleEnemy> deads = new HashSet<BattleEnemy>(battle.currentWave.enemies.FindAll(enemy => enemy.currentHealthPoints <= 0));
        List<GamerAttackData> attacks = new List<GamerAttackData>();
        foreach (BattleEnemy enemy in targets)
        {
            GamerAttackData attack = HeroHit(hero, enemy, match, comboMultiplier, teamUp);
            attacks.Add(attack);
            battle.POWHeroAttack(attack);
            long dealt = Math.Min((long)attack.attackPoints, enemy.currentHealthPoints);
            battle.POWEnemyHealthChange(enemy, enemy.currentHealthPoints, -dealt, null, hero);
            enemy.currentHealthPoints -= dealt;
            Debug.Log(string.Format("{0} hits {1} for {2} (affinity x{3:0.##}, gems x{4:0.##}, combo x{5:0.##}, buff x{6:0.##}, {7:0.#} blocked): {8} HP left",
                Name(hero), Name(enemy), attack.attackPoints, attack.affinityAttackMultiplier, attack.gemsMultiplier,
                attack.matchComboAttackMultiplier, attack.buffMultiplier, attack.blockedDamage, enemy.currentHealthPoints));
            yield return StartCoroutine(NotifyObservers(hero.turnAttackAllEnemies ? BattleControllerEvent.GamerMultiAttack : BattleControllerEvent.GamerAttack, attack));
            if (enemy.currentHealthPoints <= 0)
            {
                yield return StartCoroutine(EnemyDefeated(enemy));
            }
        }
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.EnemyHealthChanged));
        yield return StartCoroutine(DefenceSkillsMechanics(attacks, deads));
    }

    /// <summary>
    /// A hit's damage: the hero's attack (with the skills' flat bonus) times the skills' attack
    /// buff, the affinity multiplier (the config's relationship of the hero's affinity to the
    /// enemy's, times the skills' affinity modifiers), the gems multiplier (matchTilesMultiplier for
    /// each gem past matchTilesMin, times a critical strike's power gems) and the combo multiplier
    /// (times matchTeamUpMultiplier when heroes of one colour team up), and the enemy's defence
    /// skills' share; the enemy's defence (with its skills' flat defence, less what the hero's
    /// skills ignore) is taken off, down to the chip damage. A critical strike or a team-up asks the
    /// skills for their buffs of that kind.
    /// </summary>
    GamerAttackData HeroHit(BattleTeamHero hero, BattleEnemy enemy, MatchGroup match, float comboMultiplier, bool teamUp)
    {
        IMatchInfo info = match;
        BuffAttackType type = info.matchType == MatchType.CriticalStrike ? BuffAttackType.Critical : teamUp ? BuffAttackType.TeamUp : BuffAttackType.Base;
        GamerAttackData attack = new GamerAttackData { hero = hero, enemy = enemy, startingHP = enemy.currentHealthPoints };
        double attackPoints = hero.attackPoints;
        float affinityBuff = 1f;
        float ignorePercent = 1f;
        int ignoreFlat = 0;
        foreach (BattleHeroSkill skill in battle.GetActiveHeroSkills())
        {
            attack.buffMultiplier *= skill.GetAttackPercent(hero, enemy, type);
            attackPoints += skill.GetAttackFlat(hero, enemy, type);
            affinityBuff *= skill.GetAffinityMultiplier(hero, enemy);
            ignorePercent *= skill.GetIgnorePercent(hero, enemy);
            ignoreFlat += skill.GetIgnoreFlat(hero, enemy);
        }
        float defenseFlat = 0f;
        float defensePercent = 1f;
        foreach (BattleEnemySkill skill in battle.GetActiveEnemySkills())
        {
            defenseFlat += skill.GetDefenseFlat(hero, enemy);
            defensePercent *= skill.GetDefensePercent(hero, enemy);
        }
        attack.affinityAttackMultiplier = Affinity.AffinityDamageMultiplierAgainst(hero.AffinityId, enemy.enemy.AffinityId) * affinityBuff;
        attack.gemsMultiplier = (1f + Math.Max(0, match.matchLength - battle.board.MatchTilesMin) * (float)battle.board.MatchTilesMultiplier)
            * info.InfoGetCriticalMultiplier();
        attack.matchComboAttackMultiplier = comboMultiplier * (teamUp ? (float)battle.board.MatchTeamUpMultiplier : 1f);
        double raw = attackPoints * attack.buffMultiplier * attack.affinityAttackMultiplier * attack.gemsMultiplier
            * attack.matchComboAttackMultiplier * defensePercent;
        double defense = Math.Max(0.0, (enemy.defense + defenseFlat) * ignorePercent - ignoreFlat);
        double damage = Math.Max(raw - defense, ConfigManager.Data.Settings.ChipDamage);
        attack.attackPoints = Util.Round(damage);
        attack.blockedDamage = (float)Math.Max(0.0, raw - damage);
        return attack;
    }

    /// <summary>
    /// An enemy at no health dies: it counts as defeated and the views see it go.
    /// </summary>
    IEnumerator EnemyDefeated(BattleEnemy enemy)
    {
        enemy.diedThisTurn = true;
        battle.AddDefeatEnemy(enemy.enemy);
        Debug.Log(Name(enemy) + " is defeated");
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.EnemyDeath, enemy));
    }

    /// <summary>
    /// The enemies' end-of-turn skills settle (BeforeBattleMechanics); then each standing enemy
    /// counts down to its attack, and at 0 attacks the team for its attack points and starts its
    /// count (its Turn) again. A team left at no health stops the enemies.
    /// </summary>
    IEnumerator EnemyTurn()
    {
        yield return StartCoroutine(BeforeBattleMechanics());
        foreach (BattleEnemy enemy in battle.GetConsciousEnemyTargets(null))
        {
            if (--enemy.turnsUntilAttack > 0)
            {
                continue;
            }
            enemy.turnsUntilAttack = enemy.enemy.Turn;
            int health = battle.currentTeamHealthPoints;
            yield return StartCoroutine(DoEnemyAttack(enemy.attackPoints, null, true, enemy));
            Debug.Log(string.Format("{0} attacks the team for {1}: {2}/{3} HP left", Name(enemy), health - battle.currentTeamHealthPoints,
                battle.currentTeamHealthPoints, battle.maxTeamHealthPoints));
            if (battle.currentTeamHealthPoints <= 0)
            {
                yield break;
            }
        }
    }

    /// <summary>
    /// The hero skills count down their active windows and every skill is offered the TurnEnd.
    /// </summary>
    IEnumerator TurnEnd()
    {
        List<AbstractSkill> skills = EachEnemySkill((b, skill) =>
            skill.TryTrigger(SkillTriggerType.TurnEnd, 0, AffinityID.Any, string.Empty, null), null, false);
        skills.AddRange(EachSkill((b, skill) =>
            skill.TurnEnd() | skill.TryTrigger(SkillTriggerType.TurnEnd, 0, AffinityID.Any, string.Empty, null)));
        yield return StartCoroutine(ResolveMixedSkills(skills, true));
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.TurnEnd, battle));
    }

    /// <summary>
    /// A wave before the last is cleared. In pvp, clearing the wave before the overkill waves wins
    /// the battle unless the player goes on into them (the mid-battle win modal, where the
    /// activity shows it); going on, the clear is reported (GameEnded) as the win it is, so the
    /// server counts it even if the team falls in overkill. A revenge (the modal's win layout is
    /// the tower's only) goes on through its waves and its last clear wins. Else the drops are
    /// collected. Then the next wave comes on.
    /// </summary>
    IEnumerator WaveCleared()
    {
        Debug.Log(string.Format("Wave {0} cleared", battle.currentWaveIdx + 1));
        bool winWave = model.gameMode == MissionParentType.PvP && BattleStartResponse.IsInFirstWaveOfOverkill(battle.currentWaveIdx, battle.waves.Count)
            && model.missionProvider.battleContinueType != DORTATIA.Protocol.Battle.BattleContinueType.PvpRevenge;
        if (winWave && ((BattleStartResponse)model.missionProvider).activity.ShowMidBattleWinModal)
        {
            PvpContinueModalModel winModal = PvpContinueModalModel.CreateModel(model.missionProvider, battle.currentWaveIdx + 1, true);
            yield return StartCoroutine(OfferContinue(winModal));
            if (!winModal.PlayerWillContinue)
            {
                ((BattleStartResponse)model.missionProvider).IsPartialGamerWin = true;
                yield return StartCoroutine(Win());
                yield break;
            }
        }
        yield return StartCoroutine(winWave ? GameEnded() : NotifyObservers(BattleControllerEvent.CollectAllEnemyDrops, battle.currentWave));
        yield return StartCoroutine(NextWave());
    }

    /// <summary>
    /// The team has no health left. In pvp the continue modal offers to go on: continuing brings
    /// the team back to full health. Otherwise the battle is lost.
    /// </summary>
    IEnumerator TeamDefeated()
    {
        Debug.Log("The team has fallen");
        battle.POWPlayerDeath(false);
        if (model.gameMode == MissionParentType.PvP)
        {
            PvpContinueModalModel continueModal = PvpContinueModalModel.CreateModel(model.missionProvider, battle.currentWaveIdx, false);
            yield return StartCoroutine(OfferContinue(continueModal));
            if (continueModal.PlayerWillContinue)
            {
                battle.ApplyTeamHealthChange(battle.maxTeamHealthPoints, null, null, null, null);
                Debug.Log("The team continues at full health");
                yield return StartCoroutine(NotifyObservers(BattleControllerEvent.TeamHealthChanged, battle.currentTeamHealthPoints, ++healthChangeCount));
                yield break;
            }
        }
        yield return StartCoroutine(Lose());
    }

    /// <summary>
    /// Shows a continue modal and waits until it has gone; the player's answer goes to the ledger.
    /// </summary>
    IEnumerator OfferContinue(PvpContinueModalModel continueModal)
    {
        ModalManager.instance.PushModal(continueModal);
        while (!continueModal.DidComplete)
        {
            yield return null;
        }
        battle.POWInvestedContinue(continueModal.PowContinueMethod);
        Debug.Log(continueModal.PlayerWillContinue ? "The player goes on" : "The player stops");
    }

    /// <summary>
    /// A continue modal that has gone has completed.
    /// </summary>
    public override IEnumerator ModalDidDisappear(IModalController modal)
    {
        IBattleContinueProvider provider = modal.sceneModel as IBattleContinueProvider;
        if (provider != null)
        {
            provider.DidComplete = true;
        }
        yield break;
    }

    /// <summary>
    /// The battle is won: recorded, shown, reported (GameEnded; a raid boss's damage too), and in
    /// pvp the victory screen comes up.
    /// </summary>
    IEnumerator Win()
    {
        Debug.Log("The battle is won");
        gameInProgress = false;
        battle.POWGameOver(true);
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.GamerWin, battle));
        yield return StartCoroutine(GameEnded());
        yield return StartCoroutine(RaidBossAttack());
        if (model.gameMode == MissionParentType.PvP)
        {
            // The battle is dropped from the stack, so leaving the victory screen does not return
            // here.
            model.removeFromStack = true;
            Singleton<DORTATIA.SceneManager>.instance.PushScene(PvpBattleVictoryModel.CreateModelWithMissionProvider(model.missionProvider));
        }
    }

    IEnumerator Lose()
    {
        Debug.Log("The battle is lost");
        gameInProgress = false;
        battle.POWGameOver(false);
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.GamerLose, battle));
        yield return StartCoroutine(RaidBossAttack());
    }

    /// <summary>
    /// A raid boss battle's end, won or lost: the damage the team dealt the boss (its health at the
    /// start less what is left) goes to the server (rb/battleattack) with the battle's instance id,
    /// and the boss as the server answers reaches the raid boss screens through the model's
    /// observable, as the details screen's debug attack hands it on.
    /// </summary>
    IEnumerator RaidBossAttack()
    {
        if (model.gameMode != MissionParentType.RaidBoss)
        {
            yield break;
        }
        DORTATIA.Protocol.RB.RBBattleStartResponse start = model.raidBossResponse.payload;
        BattleEnemy boss = battle.waves[0].enemies[0];
        var request = new DORTATIA.Protocol.RB.RBBattleAttackRequest(start.BattleInstanceId);
        request.Damage = (int)(start.RaidBoss.CurrentHealth - boss.currentHealthPoints);
        Debug.Log(string.Format("The team dealt {0} damage to {1}", request.Damage, Name(boss)));
        var response = Singleton<ThriftServer>.instance.QueueRequestWithErrors<DORTATIA.Protocol.RB.RBBattleAttackResponse>(
            new ThriftServer.Request { url = "rb/battleattack", payload = request });
        while (!response.done)
        {
            yield return null;
        }
        if (response.error != null)
        {
            HandleRaidBossResponseError(response.error);
        }
        else
        {
            model.raidBossObservable.RaidBossDidChange(response.payload.RaidBoss, response.payload.Participants, null);
        }
    }

    static string Name(BattleTeamHero hero)
    {
        return hero.profileHero.ConfigHero.Display;
    }

    /// <summary>
    /// An enemy by its display name, else its config id, else (a pvp defender) its hero art.
    /// </summary>
    static string Name(BattleEnemy enemy)
    {
        if (!string.IsNullOrEmpty(enemy.enemy.Display))
        {
            return enemy.enemy.Display;
        }
        return ConfigManager.Data.Enemies.ContainsKey(enemy.enemy.EnemyId) ? enemy.enemy.EnemyId : enemy.enemy.HeroAssetId;
    }
}
