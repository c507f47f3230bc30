using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA.Protocol;

/// <summary>
/// A modal listing rewards in a row under a title and a body, with one confirm button. The confirm
/// runs confirmCallback with confirmParam, when one is given; the frame and background prefabs
/// can be replaced.
/// </summary>
public class HorizontalRewardsModel : SceneModel
{
	public string title;
	public string body;
	public string confirmText;
	public List<PurchaseReward> rewards;
	public Func<object, IEnumerator> confirmCallback;
	public object confirmParam;

	/// <summary>
	/// Null keeps the modal's own frame and background.
	/// </summary>
	public GameObject framePrefab { get; private set; }
	public GameObject backgroundPrefab { get; private set; }

	public HorizontalRewardsModel(string title, string body, string confirmText, List<PurchaseReward> rewards, Func<object, IEnumerator> confirmCallback = null, object confirmParam = null)
	{
		this.title = title;
		this.body = body;
		this.confirmText = confirmText;
		this.rewards = rewards;
		this.confirmCallback = confirmCallback;
		this.confirmParam = confirmParam;
	}

	/// <summary>
	/// Profile rewards are listed as the purchase rewards of the same item and amount.
	/// </summary>
	public HorizontalRewardsModel(string title, string body, string confirmText, List<DORTATIA.Profile.Reward> rewards, Func<object, IEnumerator> confirmCallback = null, object confirmParam = null)
		: this(title, body, confirmText, rewards.ConvertAll(reward => new PurchaseReward(reward.Type, reward.Id, reward.Amount)), confirmCallback, confirmParam)
	{
	}

	public void OverrideFrameAndBackground(GameObject framePrefab, GameObject backgroundPrefab)
	{
		this.framePrefab = framePrefab;
		this.backgroundPrefab = backgroundPrefab;
	}

	public override Scene scene
	{
		get { return Scene.HorizontalRewardsModal; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return new BackgroundLayout(); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.None; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return NavigationBarLayout.None; }
	}
}
