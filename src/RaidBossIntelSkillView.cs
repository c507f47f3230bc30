/*
 * Fills one pooled row of raid boss intel: the boss portrait, name and affinity tint, one skill's
 * icon and text, and the player's heroes that counter the boss. Setup reads config data for the
 * boss and the skill and starts async image loads through the bundle manager. ResetForPool clears
 * images, texts and tint before the row goes back to the pool. After Setup, GetPreferredSize lets
 * a container size the row.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using DORTATIA;
using TMPro;
using DORTATIA.Config;

public class RaidBossIntelSkillView : PoolableObject {
    public Image heroPortrait;
    public TextMeshProUGUI bossName;
    public Image affinityColor;
    
    public AsyncImage skillImage;
    public TextMeshProUGUI skillName;
    public TextMeshProUGUI skillDescription;

    public VerticalLayoutGroup verticalLayoutGroup;

    public TextMeshProUGUI counterText;
    public GameObject emptyCounterText;
    public Image checkmark;
    public Image errorX;

    /// <summary>
    /// Counter icons and texts are left as they are here, because Setup sets all four of them on
    /// each call.
    /// </summary>
    public override void ResetForPool() {
        heroPortrait.GetOrAddComponent<AsyncImage>().Reset();
        bossName.text = string.Empty;
        skillImage.Reset();
        skillName.text = string.Empty;
        skillDescription.text = string.Empty;
        affinityColor.color = Color.white;
    }

    public void Setup(RaidBoss raidBoss, EnemySkill skill, List<DORTATIA.Profile.Hero> heroes) {
        var heroAsset = ConfigManager.Data.HeroAssets[raidBoss.HeroAssetId];
        var heroPortraitImage = heroPortrait.GetOrAddComponent<AsyncImage>();
        heroPortraitImage.Setup(heroAsset.BundleId, heroAsset.PortraitAssetPath, AssetType.HeroPortrait,
                                Singleton<BundleManager>.instance);
        
        bossName.text = raidBoss.Display;
        affinityColor.color = AffinityIDExtensions.GetBaseColor(heroAsset.AffinityId);
        
        var asset = ConfigManager.Data.Assets[skill.IconAssetId];
        skillImage.Setup(asset, Singleton<BundleManager>.instance);
        skillName.text = skill.Display;
        skillDescription.text = skill.Description;

        // Exactly one pair is shown: the checkmark with the hero list when any hero counters,
        // otherwise the error mark with the empty text.
        var countererHeroes = raidBoss.FilterHeroesWithCounters(heroes);
        if (countererHeroes.Count > 0) {
            checkmark.gameObject.SetActive(true);
            counterText.gameObject.SetActive(true);
            errorX.gameObject.SetActive(false);
            emptyCounterText.SetActive(false);
            var sb = new StringBuilder();
            // Names get a separator between them and none after the last, so heroes A, B, C give
            // "A| B| C".
            for (int i = 0; i < countererHeroes.Count; i++) {
                var heroName = countererHeroes[i].ConfigHero.Display;
                sb.Append(heroName);
                if (i < countererHeroes.Count-1) {
                    sb.Append("| ");
                }
            }
            counterText.text = sb.ToString();
        } else {
            checkmark.gameObject.SetActive(false);
            counterText.gameObject.SetActive(false);
            errorX.gameObject.SetActive(true);
            emptyCounterText.SetActive(true);
        }
    }

    public Rect GetPreferredSize() {
        var result = GetComponent<RectTransform>().rect;
        var vertComponentRect = verticalLayoutGroup.GetComponent<RectTransform>();
        // Width and position come from this row's rect, and the height becomes the content's
        // preferred height plus the bottom inset (offsetMin.y) and the top inset (minus
        // offsetMax.y), e.g. 300 + 10 - (-20) = 330.
        result.height = verticalLayoutGroup.preferredHeight + vertComponentRect.offsetMin.y - vertComponentRect.offsetMax.y;
        return result;
    }
}
