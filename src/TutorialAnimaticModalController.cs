/*
 * Drives a paged tutorial modal for one config group of animatics. SetupAssetDependencies queues
 * either a Spine skeleton or a sprite for each page, chosen by file extension. SetupLayout wires
 * the buttons and draws the page at model.animaticIndex. ShowAnimatic fetches the already queued
 * asset for the page it draws. Next and Back change the index stored on the model, and the canvas
 * fades in and out over ANIMATE_DURATION.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class TutorialAnimaticModalController : ModalController<TutorialAnimaticModalModel>
{
    [SerializeField] private RectTransform skeletonImage;
    [SerializeField] private RectTransform spriteImage;
    [SerializeField] private TextMeshProUGUI title;
    [SerializeField] private TextMeshProUGUI body;
    [SerializeField] private DarkenButton back;
    [SerializeField] private DarkenButton next;
    [SerializeField] private DarkenButton dismiss;
    [SerializeField] private TextMeshProUGUI page;
    public CanvasGroup canvasGroup; //publicly assignable

    private static float ANIMATE_DURATION = 0.25f;

    void Awake()
    {
       // Starts fully transparent so AnimateControllerAppear can fade it in from zero.
       canvasGroup.alpha = 0f;
       ModalManager.instance.RegisterModalController(this);
    }

    public override SceneModel DebugSceneModel()
    {
        TutorialAnimaticModalModel defaultModel = new TutorialAnimaticModalModel();
        // Debug preview opens a random group at its first page.
        defaultModel.animaticGroupID = ConfigManager.Data.TutorialAnimaticGroups.RandomKey();
        defaultModel.animaticIndex = 0;
        return defaultModel;
    }

    public override IEnumerator SetupAssetDependencies()
    {
        if(!ConfigManager.Data.TutorialAnimaticGroups.ContainsKey(model.animaticGroupID))
        {
            Debug.LogError("Tutorial Group did not exist:" + model.animaticGroupID);
            // With a missing group nothing is queued and the coroutine ends at once.
            yield break;
        }
            
        List<DORTATIA.Config.TutorialAnimatic> group = ConfigManager.Data.TutorialAnimaticGroups[model.animaticGroupID];
        foreach (DORTATIA.Config.TutorialAnimatic tutorialAnimatic in group)
        {
            DORTATIA.Config.Asset asset = ConfigManager.Data.Assets[tutorialAnimatic.AssetId];
            // The extension decides the loader type. ShowAnimatic repeats these same checks when
            // it calls GetSync, so the two must stay in step. A path with any other extension
            // loads nothing.
            if(asset.AssetPath.EndsWith(".asset"))
            {
                assetLoader.AddSync<SkeletonDataAsset>(asset);
            }
            else if(asset.AssetPath.EndsWith(".jpg") || asset.AssetPath.EndsWith(".png"))
            {
                assetLoader.AddSync<Sprite>(asset);
            }
        }
    }
    
    public override IEnumerator SetupLayout()
    {
        if(!ConfigManager.Data.TutorialAnimaticGroups.ContainsKey(model.animaticGroupID))
        {
            Debug.LogError("Tutorial Group did not exist:" + model.animaticGroupID);
            // For a missing group the buttons stay unwired and no page is drawn.
            yield break;
        }
        back.Setup(OnBack);
        next.Setup(OnNext);
        dismiss.Setup(OnDismiss);
		// Buttons are wired before the first page is drawn, because ShowAnimatic only toggles
		// their visibility.
		ShowAnimatic(model.animaticIndex);
    }
   
    public override IEnumerator AnimateControllerAppear(Transition transition)
    {
        LeanTween.alphaCanvas(canvasGroup, 1f, ANIMATE_DURATION).setEase(LeanTweenType.easeInCubic);
        // Waiting the tween's own length makes the transition end when the fade does.
        yield return new WaitForSeconds(ANIMATE_DURATION); 
    }

    public override IEnumerator AnimateControllerDisappear(Transition transition)
    {
        LeanTween.alphaCanvas(canvasGroup, 0f, ANIMATE_DURATION).setEase(LeanTweenType.easeOutCubic);
        yield return new WaitForSeconds(ANIMATE_DURATION); 
    }
    private void ShowAnimatic(int index)
    {
        List<DORTATIA.Config.TutorialAnimatic> group = ConfigManager.Data.TutorialAnimaticGroups[model.animaticGroupID];
        // Wraps an index past the end back into range; for example, index 4 in a group of 3 shows
        // page 1. model.animaticIndex itself is not changed.
        index %= group.Count;
        DORTATIA.Config.TutorialAnimatic tutorialAnimatic = group[index];
		title.text = tutorialAnimatic.TitleText;
		body.text = tutorialAnimatic.BodyText;
        // Back is hidden on the first page.
        if(index > 0)
        {
            back.gameObject.SetActive(true);
        }
        else
        {
            back.gameObject.SetActive(false);
        }
        // The last page swaps Next for Dismiss.
        if(index < group.Count - 1)
        {
            next.gameObject.SetActive(true);
            dismiss.gameObject.SetActive(false);
        }
        else
        {
            dismiss.gameObject.SetActive(true);
            next.gameObject.SetActive(false);
        }

        // A lone page hides the counter and centres Dismiss in its parent.
        if(group.Count == 1)
        {
            page.gameObject.SetActive(false);
            RectTransform dismissTransform = dismiss.GetComponent<RectTransform>();
            RectTransform dismissContainerTransform = dismissTransform.parent != null ? dismissTransform.parent.GetComponent<RectTransform>() : null;
            if (dismissTransform.GetWidth() > 0f && dismissContainerTransform != null && dismissContainerTransform.GetWidth() > 0f)
            {
                // Example: a container 400 wide and a button 200 wide give offset 100, so the
                // anchors become 0.25 to 0.75.
                float offset = (dismissContainerTransform.GetWidth() - dismissTransform.GetWidth()) * 0.5f;
                float min = offset / dismissContainerTransform.GetWidth();
                float max = (offset + dismissTransform.GetWidth()) / dismissContainerTransform.GetWidth();
                dismissTransform.anchorMin = new Vector2(min, dismissTransform.anchorMin.y);
                dismissTransform.anchorMax = new Vector2(max, dismissTransform.anchorMax.y);
            }
            else if (dismissContainerTransform != null)
            {
                // Fallback when either width is not positive: insets the button from the parent's
                // left edge by half the width difference, keeping its current width.
                float leftOffsetFromParent = (dismissContainerTransform.GetWidth() - dismissTransform.GetWidth()) * 0.5f;
                dismissTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, leftOffsetFromParent, dismissTransform.GetWidth());
            }
        }
        else
        {
            // The counter is 1-based; index 0 in a group of 3 shows "1/3".
            page.text = Util.Format("{0}/{1}", index + 1, group.Count);
            page.gameObject.SetActive(true);
        }

        

        DORTATIA.Config.Asset asset = ConfigManager.Data.Assets[tutorialAnimatic.AssetId];
        if(asset.AssetPath.EndsWith(".asset"))
        {
            SkeletonDataAsset skeletonDataAsset = assetLoader.GetSync<SkeletonDataAsset>(asset);
            Spine.SkeletonData skeletonData = skeletonDataAsset.GetSkeletonData(true);
            SkeletonAnimation skeleton = skeletonImage.GetComponentInChildren<SkeletonAnimation>();
            // Reset is called after the data asset is swapped so the skeleton is rebuilt from the
            // new data.
            skeleton.skeletonDataAsset = skeletonDataAsset;
            skeleton.Reset();
            skeletonImage.gameObject.SetActive(true);
            Spine.ExposedList<Spine.Animation> animations  = skeletonData.animations;
            foreach (Spine.Animation anim in animations)
            {
                // Only the Spine name is lowercased, so the config Animation value has to be
                // lowercase to match. With no match, this loop sets no animation name.
                if(!string.IsNullOrEmpty(anim.name) && anim.name.ToLower().Equals(tutorialAnimatic.Animation))
                {
                    skeleton.loop = true;
                    skeleton.AnimationName = anim.name;
                    break;
                }
            }
        }
        else
        {
            skeletonImage.gameObject.SetActive(false);
        }

        // An asset turns on at most one of the two images, and an unmatched extension hides both.
        if(asset.AssetPath.EndsWith(".jpg") || asset.AssetPath.EndsWith(".png"))
        {
            Sprite sprite = assetLoader.GetSync<Sprite>(asset);
            Image spriteContainer = spriteImage.GetComponentInChildren<Image>();
            spriteContainer.sprite = sprite;
            spriteImage.gameObject.SetActive(true);
        }
        else
        {
            spriteImage.gameObject.SetActive(false);
        }

    }

    public void OnNext(object param)
    {
        // Pre-increment stores the new page on the model before drawing it. Next is hidden on the
        // last page, so the buttons can't step past the end.
        ShowAnimatic(++model.animaticIndex);
    }

    public void OnBack(object param)
    {
        // Back is hidden at index 0, so the buttons can't make the stored index negative.
        ShowAnimatic(--model.animaticIndex);
    }

    public void OnDismiss(object param)
    {
        ModalManager.instance.PopModal();
    }


    public override string GetName()
    {
        // The name follows the title of the page currently shown.
        return title.text;
    }

}
