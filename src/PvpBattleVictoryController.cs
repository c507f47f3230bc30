/*
 * Builds the PvP victory screen: a table with one section per reward group found in the model,
 * plus an optional streak progress section, all fed through the ITableDataSource callbacks.
 * SetupLayout must finish before the table asks for data, because it fills the sections list,
 * creates the header pools and computes every size the callbacks return. Reward cards come from
 * ChromeManager's shared card pools, which are tuned for this panel during setup and reset when
 * the screen disappears. The back button and the continue button both flag tower scene models on
 * the navigation stack (skipped for revenge battles) and then pop this scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol;
using DORTATIA.Protocol.Battle;
using DORTATIA.Protocol.Pvp;


public class PvpBattleVictoryController : SceneController<PvpBattleVictoryModel>, ITableDataSource {

     /// <summary>
     /// Used for both the line spacing and the section spacing of the table.
     /// </summary>
     private const float SECTION_SPACING = 10.0f;
     /// <summary>
     /// Negative, so subtracting half of it in the card width formula widens each card by 5 units.
     /// </summary>
     private const float REWARDS_ITEM_SPACING = -10.0f;
     private const float BOTTOM_MARGIN = 60.0f;
     
     public TableRect tableRect;
     /// <summary>
     /// Parking position computed from mainPanel in SetupAssetDependencies; the single progress
     /// item is moved here instead of being destroyed when the table recycles it.
     /// </summary>
     private UnityEngine.Vector3 pooledObjectPosition;
     private InputBlocker         inputBlocker;
     public GameObject objectPoolRoot;
     public DarkenButton continueButton;

     /// <summary>
     /// Scene object handed to the table as-is for the progress section; it is never pooled or
     /// destroyed, only moved.
     /// </summary>
     public GameObject towerProgressItem;
     /// <summary>
     /// Filled in SetupLayout one frame after the progress views are set up; it stays a default
     /// Rect when the progress section is absent.
     /// </summary>
     private Rect towerProgressItemSize;

     public CheckboxRowView rewardSectionHeaderPrefab;
     private ObjectPool rewardSectionHeaderPool;
     private Rect rewardSectionHeaderSize;

     private Rect rewardCardSize;

     /// <summary>
     /// Sections actually shown, in display order; the table's section index is an index into this
     /// list, so every callback reads it.
     /// </summary>
     private List<PvpBattleVictoryModel.Section> sections = new List<PvpBattleVictoryModel.Section>();

     private List<string> blankTemplates = new List<string>();

     public GameObject sectionHeaderPrefab;
     private ObjectPool sectionHeaderObjectPool;
     private Rect sectionHeaderSize;

     int ITableDataSource.NumberOfSections(TableRect tableRect)
     {
         return sections.Count;
     }

     /// <summary>
     /// The progress section always has exactly one item. Reward sections have one item per reward,
     /// and the dictionary lookup cannot miss because SetupLayout only adds sections that have a
     /// sectionRewards key.
     /// </summary>
     int ITableDataSource.NumberOfItems(TableRect tableRect, int section)
     {
         int numberOfItems = 0;

         PvpBattleVictoryModel.Section modelSection = sections[section];
         if (modelSection == PvpBattleVictoryModel.Section.TowerProgress)
         {
             numberOfItems = 1;
         }
         else
         {
             numberOfItems = model.sectionRewards[modelSection].Count;
         }

         return numberOfItems;
     }

     /// <summary>
     /// Every reward card shares the single size computed from the table width in SetupLayout.
     /// </summary>
     Rect ITableDataSource.SizeForItem(TableRect tableRect, int section, int index)
     {
         Rect itemSize = emptyRect;

         PvpBattleVictoryModel.Section modelSection = sections[section];
         if (modelSection == PvpBattleVictoryModel.Section.TowerProgress)
         {
             itemSize = towerProgressItemSize;
         }
         else
         {
             itemSize = rewardCardSize;
         }

         return itemSize;
     }

     /// <summary>
     /// The progress item is the same object every time, so it is only parked. Reward cards get
     /// their button reset and disabled before going back to their pool, and are destroyed outright
     /// when they carry no PoolableObject.
     /// </summary>
     void ITableDataSource.RecycleItem(TableRect tableRect, int section, int index, GameObject obj)
     {
         PvpBattleVictoryModel.Section modelSection = sections[section];
         if (modelSection == PvpBattleVictoryModel.Section.TowerProgress)
         {
             obj.transform.position = this.pooledObjectPosition;
         }
         else
         {
             HeroCard heroCard = obj.GetComponent<HeroCard>();
             if (heroCard != null)
             {
                 heroCard.Button.Reset();
                 heroCard.Button.enabled = false;
             }
             
             var   po = obj.GetComponent<PoolableObject>();
             if (po != null) 
             {
                 po.Destroy();
             }
             else
             {
                 Destroy(obj);
             }
         }
     }

     /// <summary>
     /// Each call builds a fresh card from the pools through LootUtils. The scrim marks sections
     /// the player did not earn, e.g. OverkillBonus after a partial win.
     /// </summary>
     GameObject ITableDataSource.Item(TableRect tableRect, int section, int index)
     {
         GameObject itemXib = null;

         PvpBattleVictoryModel.Section modelSection = sections[section];
         if (modelSection == PvpBattleVictoryModel.Section.TowerProgress)
         {
             itemXib = towerProgressItem;
         }
         else
         {
             List<Reward> rewards = model.sectionRewards[modelSection];
             Reward reward = rewards[index];

             bool showScrim = !model.achievedRewards.Contains(modelSection);
             itemXib = LootUtils.CardForLootItem(reward.Type, reward.Id, reward.Amount, showScrim, true, null);
         }

         return itemXib;
     }

     /// <summary>
     /// Headers from either pool carry a PoolableObject and go back to it; anything else is
     /// destroyed.
     /// </summary>
     void ITableDataSource.RecycleHeader(TableRect tableRect, int section, GameObject obj)
     {
         var po = obj.GetComponent<PoolableObject>();
         if (po) 
         {
             po.Destroy();
         }
         else
         {
             Destroy(obj);
         }
     }

     void ITableDataSource.RecycleFooter(TableRect tableRect, int section, GameObject obj)
     {
     }

     /// <summary>
     /// The progress section uses the plain header prefab's size, every other section the checkbox
     /// header's size.
     /// </summary>
     Rect ITableDataSource.SizeForHeader(TableRect tableRect, int section)
     {
         Rect sectionHeaderSize = emptyRect;

         PvpBattleVictoryModel.Section modelSection = sections[section];
         if (modelSection == PvpBattleVictoryModel.Section.TowerProgress)
         {
             sectionHeaderSize = this.sectionHeaderSize;
         }
         else
         {
             sectionHeaderSize = this.rewardSectionHeaderSize;
         }

         return sectionHeaderSize;
     }

     Rect ITableDataSource.SizeForFooter(TableRect tableRect, int section)
     {
         return new Rect();
     }

     GameObject ITableDataSource.HeaderItem(TableRect tableRect, int section)
     {
         GameObject headerObject = null;

         PvpBattleVictoryModel.Section modelSection = this.sections[section];
         if (modelSection == PvpBattleVictoryModel.Section.TowerProgress)
         {
             LocalizedString progressionTitle = LocalizedPvpStrings.PROGRESS;
             // The plain header gets the progress title written into every TextMeshPro text it
             // contains, inactive children included.
             headerObject = this.sectionHeaderObjectPool.SpawnObject(false, true);
             foreach (TextMeshProUGUI text in headerObject.GetComponentsInChildren<TextMeshProUGUI>(true))
             {
                 text.text = progressionTitle;
             }
         }
         else
         {
             // Reward headers are checkbox rows filled by SetupRewardHeader.
             headerObject = this.rewardSectionHeaderPool.SpawnObject(false, true);
             CheckboxRowView checkboxRowView = headerObject.GetComponent<CheckboxRowView>();
             this.SetupRewardHeader(checkboxRowView, modelSection);
         }

         return headerObject;
     }

     GameObject ITableDataSource.FooterItem(TableRect tableRect, int section)
     {
         return null;
     }

    public override void OnDestroy()
    {
         // The null check covers a controller destroyed before SetupLayout created the pool.
         if (this.rewardSectionHeaderPool != null)
         {
             this.rewardSectionHeaderPool.Destroy();
             this.rewardSectionHeaderPool = null;
         }
         base.OnDestroy();
    }

    //==========================================================================
    // SceneController overrides
    public override SceneModel DebugSceneModel()
    {
         return PvpBattleVictoryModel.CreateDebugModel();
    }
         
    public override IEnumerator SetupAssetDependencies()
    {
        // Must run before SetupLayout and RecycleItem, which both move the progress item to this
        // position.
        this.pooledObjectPosition = ObjectPool.PooledObjectPositionFromRT(mainPanel);
        Util.Unused(this.pooledObjectPosition);

        yield break;
    }
    
    public override IEnumerator SetupLayout()
    {
         // Plays the win music and then the background music; the settings list is matched to the
         // id list by index, each with 0.2 s fades.
         List<string> loadedAudioMasterIds = new List<string>();
         loadedAudioMasterIds.Add(ConfigManager.Data.Settings.BattleWinMusicId);
         loadedAudioMasterIds.Add(ConfigManager.Data.Settings.GameBackgroundMusicId);
         List<AudioManager.PlayAudioSetting> playSettings = new List<AudioManager.PlayAudioSetting>();
         AudioManager.PlayAudioSetting winSetting = new AudioManager.PlayAudioSetting();
         winSetting.fadeOutDuration = 0.2f;
         winSetting.fadeInDuration = 0.2f;
         playSettings.Add(winSetting);
         AudioManager.PlayAudioSetting backgroundSetting = new AudioManager.PlayAudioSetting();
         backgroundSetting.fadeOutDuration = 0.2f;
         backgroundSetting.fadeInDuration = 0.2f;
         playSettings.Add(backgroundSetting);
         Singleton<AudioManager>.instance.PlayAudioList(playSettings, loadedAudioMasterIds);   

         PvpActivity pvpActivity = model.pvpActivity;

         NavigationBar navBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
         navBar.SetupNavigationItems(null, LocalizedPvpStrings.PVP_BATTLE_VICTORY, string.Empty, null, false);

         // Cleared so that running setup again does not duplicate sections.
         sections.Clear();

         // Add sections in the correct order that should exist
         foreach (PvpBattleVictoryModel.Section modelSection in model.sectionDisplayOrder)
         {
             // A section appears only if the model has a reward entry for it. A normal win gives
             // OverkillBonus, TowerRewards, TowerProgress; a revenge win gives RevengeStolen,
             // RevengeBonus.
             if (model.sectionRewards.ContainsKey(modelSection))
             {
                 this.sections.Add(modelSection);
             }
         }

         // Setup section headers
         this.rewardSectionHeaderPool = new ObjectPool(this.rewardSectionHeaderPrefab.gameObject, 2, this.objectPoolRoot, false);
         this.rewardSectionHeaderPool.OptimizeForUi(false, false, 2, this.mainPanel);
         // Header sizes are taken from the prefabs' RectTransforms, so SizeForHeader returns their
         // authored sizes.
         this.rewardSectionHeaderSize = this.rewardSectionHeaderPrefab.GetComponent<RectTransform>().rect;

         // Setup streak progression if we're shown it
         this.towerProgressItem.transform.position = this.pooledObjectPosition;
         // One plain header is enough, since only the progress section uses it.
         this.sectionHeaderObjectPool = new ObjectPool(this.sectionHeaderPrefab, 1, this.mainPanel.gameObject, false);
         this.sectionHeaderObjectPool.OptimizeForUi(false, false, 1, this.mainPanel);
         this.sectionHeaderSize = this.sectionHeaderPrefab.GetComponent<RectTransform>().rect;
         if (this.sections.Contains(PvpBattleVictoryModel.Section.TowerProgress))
         {
             PvpStreakProgressView progressView = this.towerProgressItem.GetComponent<PvpStreakProgressView>();
             progressView.Setup(pvpActivity, model.pvpActivityInfo, false);

             PvpActivityInfoView activityInfoController = this.towerProgressItem.GetComponent<PvpActivityInfoView>();
             activityInfoController.Setup(model.pvpActivityInfo, this.assetLoader, this.blankTemplates);

             // Setup the size
             VerticalLayoutGroup verticalLayout = this.towerProgressItem.GetComponent<VerticalLayoutGroup>();
             // Waits a frame so the layout group's preferredHeight reflects the content set up
             // above before it is read.
             yield return null;
             // The progress item spans the full panel width and is as tall as its vertical layout
             // prefers.
             this.towerProgressItemSize = new Rect(0, 0, this.mainPanel.rect.width, verticalLayout.preferredHeight);
         }

         //======================================================================//
         //  Continue Button                                                     //
         //======================================================================//
         this.continueButton.Setup(OnContinuePressed, null, "continue");

         //======================================================================//
         //  Reward Rect size                                                    //
         //======================================================================//
         float totalOuterWidth = this.tableRect.GetComponent<RectTransform>().GetWidth();
         // Four cards per row, e.g. a table 800 wide gives 800/4 - (-10/2) = 205 wide and 205/0.7
         // ≈ 292.9 high.
         float cardWidth = (totalOuterWidth / 4) - (REWARDS_ITEM_SPACING / 2);
         float cardHeight = cardWidth / 0.7f;
         this.rewardCardSize = new Rect(0, 0, cardWidth, cardHeight);

         //======================================================================//
         //  Reward Card Object Pool Setup                                       //
         //======================================================================//
         var cardManager = Singleton<ChromeManager>.instance.cards;
         // Shared pools that can supply reward cards; each is reset again in
         // ControllerDidDisappear.
         cardManager.catalystCardObjectPool.OptimizeForUi(false, false, 3, this.mainPanel);
         cardManager.crateCardObjectPool.OptimizeForUi(false, false, 3, this.mainPanel);
         cardManager.currencyCardObjectPool.OptimizeForUi(false, false, 3, this.mainPanel);
         cardManager.giftCardObjectPool.OptimizeForUi(false, false, 3, this.mainPanel);
         cardManager.heroCardObjectPool.OptimizeForUi(false, false, 3, this.mainPanel);
         cardManager.relicCardObjectPool.OptimizeForUi(false, false, 3, this.mainPanel);
         cardManager.scrollCardObjectPool.OptimizeForUi(false, false, 3, this.mainPanel);

         //======================================================================//
         //  TableRect Setup                                                     //
         //======================================================================//
         this.tableRect.dataSource = this;
         this.tableRect.stickyHeaders = false;
         this.tableRect.lineSpacing = PvpBattleVictoryController.SECTION_SPACING;
         this.tableRect.sectionSpacing = PvpBattleVictoryController.SECTION_SPACING;
         this.tableRect.bottomMargin = PvpBattleVictoryController.BOTTOM_MARGIN;
         this.tableRect.ReloadData();
         this.tableRect.ReloadUI(false);
    }

    public override IEnumerator ControllerWillDisappear() {
        // Stops table updates while the screen transitions out.
        tableRect.skipUpdateTableRect = true;
        yield break;
    }

    public override void ControllerDidDisappear() 
    {
         tableRect.skipUpdateTableRect = true;
         // The table's children are recycled before the shared card pools are reset.
         tableRect.RecycleChildren(true);

         var cardManager = Singleton<ChromeManager>.instance.cards;
         cardManager.catalystCardObjectPool.Reset();
         cardManager.crateCardObjectPool.Reset();
         cardManager.currencyCardObjectPool.Reset();
         cardManager.giftCardObjectPool.Reset();
         cardManager.heroCardObjectPool.Reset();
         cardManager.relicCardObjectPool.Reset();
         cardManager.scrollCardObjectPool.Reset();
    }

    //============================================================================
    //  BUTTON CALL BACKS
    public override void BackButtonCallback()
    {
         // Same exit path as the continue button.
         this.MarkTowerModelFromVictoryScreen();
         Singleton<SceneManager>.instance.PopScene();
    }

    void OnContinuePressed(object param) 
    {
         this.MarkTowerModelFromVictoryScreen();
         Singleton<SceneManager>.instance.PopScene();
    }

    // On the PvP  victory screen, we want to mark the model so when we turn back to
    // PvpTowerController, we can animate the info panel correctly. We do not want
    // to do this for reverges
    private void MarkTowerModelFromVictoryScreen()
    {
         // Revenge battles leave tower models untouched. Otherwise every PvpTower record on the
         // navigation stack is flagged, not just the nearest one.
         if (!this.model.isRevenge)
         {
             var sceneRecords = Singleton<SceneManager>.instance.navigationStack;
             List<SceneRecord> pvpTowerRecords = sceneRecords.FindAll(record => record.model.scene.Equals(Scene.PvpTower));
             foreach (SceneRecord record in pvpTowerRecords)
             {
                 PvpTowerSceneModel model = record.model as PvpTowerSceneModel;
                 model.fromBattleVictory = true;
             }
         }
    }

    //============================================================================
    //  HELPER METHODS
    private void SetupRewardHeader(CheckboxRowView header, PvpBattleVictoryModel.Section section)
    {
         // The checkbox is ticked only for sections in achievedRewards. Each reward section gets
         // its own title and subtitle.
         CheckboxRow rowData = new CheckboxRow();
         rowData.isChecked = model.achievedRewards.Contains(section);
         switch (section)
         {
         case PvpBattleVictoryModel.Section.TowerRewards:
             rowData.title = LocalizedPvpStrings.PVP_VICTORY_REWARDS;
             rowData.subtitle = LocalizedPvpStrings.PVP_VICTORY_DETAILS;
             break;

         case PvpBattleVictoryModel.Section.OverkillBonus:
             rowData.title = LocalizedPvpStrings.PVP_STEAL_REWARDS;
             rowData.subtitle = LocalizedPvpStrings.PVP_STEAL_DETAILS;
             break;

         case PvpBattleVictoryModel.Section.RevengeBonus:
             rowData.title = LocalizedPvpStrings.PVP_REVENGE_REWARDS;
             rowData.subtitle = LocalizedPvpStrings.PVP_REVENGE_DETAILS;
             break;

         case PvpBattleVictoryModel.Section.RevengeStolen:
             rowData.title = LocalizedPvpStrings.PVP_RECOVER_REWARDS;
             rowData.subtitle = LocalizedPvpStrings.PVP_RECOVER_DETAILS;
             break;

         default:
             // Any other section, such as TowerProgress, leaves the header as spawned, without
             // calling Setup.
             rowData = null;
             break;
         }

         if (rowData != null)
         {
             header.Setup(rowData, this.assetLoader, this.blankTemplates);
         }
    }
}
