using UnityEngine;

/// <summary>
/// Contract for a skill node in a tree; each node carries its own battle and board effects, gem
/// selections and child nodes.
/// </summary>
public interface SkillProducer
{
    bool activated
    {
        get;
    }

    /// the amount of power this node adds to its children
    float power
    {
        get;
    }

    /// the amount of turns this node has active for
    int turnsRemaining
    {
        get;
    }

    /// the display description for player
    string Display
    {
        get;
    }

    /// the short description of what it does for player to know.
    string Description
    {
        get;
    }

    /// owner's name to attach to Display
    string OwnerDisplay
    {
        get;
    }

    /// owner's affinity for effects scaling.
    DORTATIA.Config.AffinityID OwnerAffinity
    {
        get;
    }

    /// all the gems selected as part of combo
    System.Collections.Generic.List<BoardGem> pickedGems
    {
        get;
    }

    /// all the gem candidates valid for the combo
    System.Collections.Generic.List<BoardGem> candidateGems
    {
        get;
    }

    void AddBattleActivation(ConsumableBattleMechanic a);
    void AddBoardActivation(ConsumableBoardMechanic a);


    System.Collections.Generic.List<ConsumableBattleMechanic> GetBattleActivations();
    System.Collections.Generic.List<ConsumableBoardMechanic> GetBoardActivations();

    void ClearBattleActivations();
    void ClearBoardActivations();

    /// <summary>
    /// The index refers to the list returned by GetBoardActivations.
    /// </summary>
    void RemoveBoardActivation(int index);
    void AddGemCount(int count);

    GameObject GetFXPrefab();
    System.Collections.Generic.List<SkillProducer> GetChildren();

    void ResetGemCandidates();
    void AddGemCandidate(BoardGem gem);
    /// <summary>
    /// The count argument limits how many candidates are wanted; behaviour when fewer are held is
    /// left to each implementation.
    /// </summary>
    System.Collections.Generic.List<BoardGem> GetGemCandidates(int count);

    void AddPickedGems(System.Collections.Generic.List<BoardGem> gem);
    /// <summary>
    /// Picked gems come from the root of the tree, unlike pickedGems, which holds this node's own
    /// selection.
    /// </summary>
    System.Collections.Generic.List<BoardGem> GetRootPickedGems();
}
