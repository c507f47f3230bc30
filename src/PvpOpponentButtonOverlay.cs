/*
 * Fills an opponent button's overlay from a PvpActivityInfo and slides the overlay sideways. Setup
 * first returns any bonus card left from an earlier call. It then looks up the floor config by
 * FloorId and switches between a banner layout and a plain layout. The choice depends on whether
 * an opponent is known, whether the floor is the tower's first, and whether the floor has a
 * featured reward. SlideOverlayOut and SlideOverlayIn tween the overlay's x position, and the
 * overlayIn flag makes repeated calls in the same direction do nothing.
 */
using UnityEngine;
using TMPro;
using DORTATIA.Config;
using DORTATIA.Profile;

public class PvpOpponentButtonOverlay : MonoBehaviour, IStaticLocalizer
{
    public RectTransform overlay;
    public TextMeshProUGUI topText;

    public GameObject bannerLayoutRoot;
    public TextMeshProUGUI bannerButtonText;
    public TextMeshProUGUI bottomBannerText;
    public GameObject bottomBannerItemRoot;
    public GameObject bottomBannerItemAnchor;

    public GameObject noBannerLayoutRoot;
    public TextMeshProUGUI noBannerButtonText;

    /// <summary>
    /// Reward card currently parented under the bottom banner anchor, kept so the next Setup can
    /// return it through PoolableObject.Destroy.
    /// </summary>
    GameObject bonusItem = null;

    /// <summary>
    /// True while the overlay sits at x = 0; starting true means the first SlideOverlayIn is
    /// ignored and the first SlideOverlayOut runs.
    /// </summary>
    bool overlayIn = true;
    LeanTweenType outEase = LeanTweenType.easeInOutQuint;
    LeanTweenType inEase = LeanTweenType.easeInOutQuint;

    public static LocalizedString BEGIN = LocalizedString.Create("BEGIN", "Begin");
    public static LocalizedString BATTLE = LocalizedString.Create("BATTLE", "Battle");
    public static LocalizedString BONUS = LocalizedString.Create("BONUS", "Bonus");
    public static LocalizedString OPPONENTS_ARE_WAITING = LocalizedString.Create("OPPONENTS_ARE_WAITING", "Opponents Are Waiting!");
    public static LocalizedString TOWER_TOTALS_FORMAT = LocalizedString.Create("TOWER_TOTALS_FORMAT", "Tower {0}/{1}");

    public void Setup(PvpActivityInfo info)
    {
        // Releasing the old card first keeps a second Setup call from leaving two cards stacked
        // under the same anchor.
        if (bonusItem != null)
        {
            bonusItem.GetComponent<PoolableObject>().Destroy();
            bonusItem = null;
        }

        var floor = ConfigManager.Data.PvpFloors[info.FloorId];
        var tower = floor.PvpTower;
        // Without an opponent there are three cases: the first floor shows tower progress, and
        // later floors show either the bonus banner or the plain layout.
        if (info.Opponent == null)
        {
            // Only this branch activates the overlay object itself; the other branches leave its
            // active state as it was.
            if (floor.IsFirstFloor)
            {
                overlay.gameObject.SetActive(true);
                noBannerLayoutRoot.gameObject.SetActive(false);
                topText.text = OPPONENTS_ARE_WAITING;
                bannerLayoutRoot.gameObject.SetActive(true);
                bannerButtonText.text = BEGIN;
                var group = ConfigManager.Data.PvpGroups[tower.PvpGroupId];
                // TowerIndex counts from zero, hence the +1: tower index 0 in a group with 5 tower
                // ids reads "Tower 1/5".
                bottomBannerText.text = string.Format(TOWER_TOTALS_FORMAT, tower.TowerIndex + 1, group.PvpTowerIds.Count);
                bottomBannerItemRoot.SetActive(false);
            }
            else
            {
                topText.text = OPPONENTS_ARE_WAITING;

                // LootItemType.Nothing marks a floor with no featured reward, so the single plain
                // button is shown instead of the banner.
                if (floor.FeaturedRewardType == LootItemType.Nothing)
                {
                    bannerLayoutRoot.gameObject.SetActive(false);
                    noBannerLayoutRoot.SetActive(true);
                    noBannerButtonText.text = BEGIN;
                }
                else
                {
                    bannerLayoutRoot.gameObject.SetActive(true);
                    bannerButtonText.text = BATTLE;
                    bottomBannerText.text = BONUS;
                    bottomBannerItemRoot.SetActive(true);
                    // The card is built from the floor's featured reward, stretched to fill the
                    // anchor, and kept in bonusItem for release on the next Setup.
                    bonusItem = LootUtils.CardForLootItem(floor.FeaturedRewardType, floor.FeaturedRewardId, floor.FeaturedRewardAmount);
                    bonusItem.GetComponent<RectTransform>().SetParentAndFill(bottomBannerItemAnchor.GetComponent<RectTransform>());
                    noBannerLayoutRoot.SetActive(false);
                }
            }
        }
        else
        {
            // With a known opponent the top text is their display name, and the button reads
            // BATTLE in both layouts.
            topText.text = info.Opponent.SocialBasicInfo.Display;
            if (floor.FeaturedRewardType == LootItemType.Nothing)
            {
                bannerLayoutRoot.gameObject.SetActive(false);
                noBannerLayoutRoot.SetActive(true);
                noBannerButtonText.text = BATTLE;
            }
            else
            {
                bannerLayoutRoot.gameObject.SetActive(true);
                bannerButtonText.text = BATTLE;
                bottomBannerText.text = BONUS;
                bottomBannerItemRoot.SetActive(true);
                bonusItem = LootUtils.CardForLootItem(floor.FeaturedRewardType, floor.FeaturedRewardId, floor.FeaturedRewardAmount);
                bonusItem.GetComponent<RectTransform>().SetParentAndFill(bottomBannerItemAnchor.GetComponent<RectTransform>());
                noBannerLayoutRoot.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Cancels any running tween on the overlay before moving it to x equal to its own width, so an
    /// unfinished slide-in cannot fight the slide-out.
    /// </summary>
    public void SlideOverlayOut(float duration)
    {
        if (overlayIn)
        {
            overlayIn = false;
            LeanTween.cancel(overlay.gameObject);
            LeanTween.moveX(overlay, overlay.GetWidth(), duration).setEase(outEase);
        }
    }

    /// <summary>
    /// Mirror of SlideOverlayOut: it cancels any running tween and eases the overlay back to x = 0.
    /// </summary>
    public void SlideOverlayIn(float duration)
    {
        if (!overlayIn)
        {
            overlayIn = true;
            LeanTween.cancel(overlay.gameObject);
            LeanTween.moveX(overlay, 0, duration).setEase(inEase);
        }
    }
}
