/*
 * Plays a card celebration animation inside a modal, with input cards on one side and output cards
 * on the other, then closes itself when the animation ends. SetupLayout places the model's prefab
 * and its cards and tells the view to get ready. AnimateControllerAppear then waits for the view
 * to report Idle, and ControllerDidAppear starts the animation when autoAnimateOnAppear is set.
 * The view reports every state change through OnStateChanged, and Finished pops the modal.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CardCelebrationModalController : ModalController<CardCelebrationModalModel>
{
	/// <summary>
	/// Time.timeScale used while skipping: playback runs ten times faster until
	/// ControllerWillDisappear sets it back to 1.
	/// </summary>
	private const float skipSpeed = 10f;

	public RectTransform		mainPanel;
	
	/// <summary>
	/// Null until SetupLayout creates the view, which StartAnimation and ReadyForAnimation both
	/// check for.
	/// </summary>
	CardCelebrationView			celebrationView;

	#region ModalController

	/// <summary>
	/// Builds a test model from a random evolution recipe. The source hero, each catalyst with its
	/// amount and the currency cost become input cards, and the target hero becomes the single
	/// output card.
	/// </summary>
	public override SceneModel DebugSceneModel()
	{
		var recipe = ConfigManager.Data.HeroEvolutionRecipes.RandomValue();
		var inputHero = DORTATIA.Profile.Hero.TempHero(recipe.SourceHeroId);
		var outputHero = DORTATIA.Profile.Hero.TempHero(recipe.TargetHeroId);

		Camera camera = GetComponent<UIKit>().uiCamera;
		Vector3 mainPanelPosition = camera.WorldToScreenPoint(mainPanel.transform.position);
		
		CardCelebrationModalModel model = new CardCelebrationModalModel();
		// SetupLayout instantiates the model's animation prefab, which callers hand in; alone, the
		// modal loads the celebration view's prefab by its name.
		model.animationPrefab = Resources.Load<GameObject>("CardCelebrationView");
		// Input cards sit at half the panel's screen point and at half its size, so a panel at
		// screen (800, 600) with a 400 by 300 rect puts them at (400, 300), sized 200 by 150.
		model.inputCardScreenPosition = mainPanelPosition / 2f;
		model.inputCardSize = new Rect(0, 0, mainPanel.rect.width / 2f, mainPanel.rect.height / 2f);
		model.outputCardScreenPosition = mainPanelPosition;
		model.outputCardSize = mainPanel.rect;
		model.autoAnimateOnAppear = true;

		model.AddOwnedObjectToList(inputHero, model.inputCardStrings, true);
		// CatalystIds and CatalystAmounts are read at the same index, so the amounts list needs at
		// least as many entries as the ids.
		for (int i = 0; i < recipe.CatalystIds.Count; ++i)
		{
			string catalystId = recipe.CatalystIds[i];
			int catalystCount = recipe.CatalystAmounts[i];
			var catalyst = ConfigManager.Data.Catalysts[catalystId];
			model.AddConfigObjectToList(catalyst, catalystCount, model.inputCardStrings);
		}
		var currency = ConfigManager.Data.Currencies[recipe.CurrencyId];
		model.AddConfigObjectToList(currency, recipe.CurrencyCost, model.inputCardStrings);

		model.AddOwnedObjectToList(outputHero, model.outputCardStrings, true);

		return model;
	}

	public override IEnumerator SetupLayout()
	{
		// Create the Animation.. base and by Model..
		GameObject prefabView = GameObject.Instantiate(model.animationPrefab);
		prefabView.GetComponent<RectTransform>().SetParentAndFill(mainPanel);
		celebrationView = prefabView.GetComponent<CardCelebrationView>();

		// Hooked up before ReadyForAnimation is signalled below, so the view's later state changes
		// reach OnStateChanged.
		celebrationView.stateChangeCallback = OnStateChanged;

		UIKit uiKit = GetComponent<UIKit>();
		Camera camera = uiKit.uiCamera;

		// Card positions arrive as screen points and are turned into world points, which
		// CreateCards assigns straight to each card's position.
		Vector3 inputWorldPosition = camera.ScreenToWorldPoint(this.model.inputCardScreenPosition);
		Vector3 outputWorldPosition = camera.ScreenToWorldPoint(this.model.outputCardScreenPosition);

		List<GameObject> inputRoots = new List<GameObject>(celebrationView.inputCardRoots);
		CreateCards(inputRoots, model.inputCardStrings, inputWorldPosition, this.model.inputCardSize);

		List<GameObject> outputRoots = new List<GameObject>(celebrationView.outputCardRoots);
		CreateCards(outputRoots, model.outputCardStrings, outputWorldPosition, this.model.outputCardSize);

		TemplateAssetView templateView = celebrationView.GetOrAddComponent<TemplateAssetView>();
		templateView.Setup(assetLoader, emptyTemplates, this);

		yield return null;

		celebrationView.ReadyForAnimation();
	}

	public override IEnumerator AnimateControllerAppear(Transition transition)
	{
		if (model.autoAnimateOnAppear)
		{
			// Holds the appear transition until the view reports Idle; without auto animation the
			// appear finishes at once.
			while (!ReadyForAnimation)
			{
				yield return null;
			}
		}
	}

	public override void ControllerDidAppear()
	{
		if (model.autoAnimateOnAppear)
		{
			celebrationView.StartAnimation();
		}
	}

	public override IEnumerator ControllerWillDisappear()
	{
		ResetTimeScale();
        yield break;
	}

	#endregion

	#region Methods

	public bool ReadyForAnimation
	{
		get
		{
			// STATE APPROACH - Scalable
			return celebrationView != null && celebrationView.state == CardCelebrationView.State.Idle;
		}
	}

	/// <summary>
	/// Safe to call before the view exists: it then only sets autoAnimateOnAppear, and
	/// ControllerDidAppear starts the animation later.
	/// </summary>
	public void StartAnimation()
	{
		if (celebrationView == null)
		{
			model.autoAnimateOnAppear = true;
		}
		else
		{
			celebrationView.StartAnimation();
		}
	}

	void CreateCards(List<GameObject> roots, List<string> cardStrings, Vector3 cardPosition, Rect cardSize)
	{
		// Runs up to the longer list but stops at the first index lacking a root or a non-empty
		// string, hiding that index's root if there is one. For example, with 3 roots and 2
		// strings, roots 0 and 1 get cards and root 2 is hidden.
		for (int i=0; i<System.Math.Max(roots.Count, cardStrings.Count);++i)
		{
			// Get the Beginning and End Card Root GameObjects...
			GameObject root = i < roots.Count ? roots[i] : null;
			string cardString = i < cardStrings.Count ? cardStrings[i] : null;
			if (string.IsNullOrEmpty(cardString) || root == null)
			{
				// deactivate unused root card objects
				if (root != null)
				{
					root.SetActive(false);
				}
				break;
			}

			var genericCard = root.GetOrAddComponent<TemplateAssetGenericCard>();
			genericCard.genericCardId = cardString;

			RectTransform rt = root.GetComponent<RectTransform>();

			// Use world-space coords.. (much easier than overlay canvas mode local coords.. which need to account for the action bar AND main canvas scale)
			rt.position = cardPosition;
			rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, cardSize.width);
			rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, cardSize.height);
		}
	}

	#endregion

	#region Button Callbacks

	public void OnStateChanged(CardCelebrationView.State state)
	{
		switch (state)
		{
			case CardCelebrationView.State.None:
			case CardCelebrationView.State.Idle:
			case CardCelebrationView.State.Animating:
				// No need to do anything.
				break;
			case CardCelebrationView.State.Finished:
				// Cleared before popping, so a further state change from the view cannot call
				// PopModal again.
				celebrationView.stateChangeCallback = null;
				Singleton<ModalManager>.instance.PopModal();

				break;
		}
	}
	
	public void OnSkipTapped()
	{
		if(celebrationView.state == CardCelebrationView.State.Animating)
		{
			// Time.timeScale is global, so everything on scaled time speeds up until
			// ResetTimeScale runs.
			Time.timeScale = skipSpeed;
		}
	}

	#endregion
	
	#region Private Methods

	void ResetTimeScale()
	{
		Time.timeScale = 1f;
	}

	#endregion
}
