using System;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

/// <summary>
/// A prefab whose parts (ITemplateAssetElement children) are filled from template symbols. Setup
/// builds the symbol table from the given template ids, in order, a later template overriding an
/// earlier one; subclasses add their own symbols in DeliverImplicits. It then sets up every
/// element.
/// </summary>
public class TemplateAssetView : PoolableObject, TemplateSource
{
	private Dictionary<string, string> replacements = new Dictionary<string, string>();
	private Dictionary<string, string> replacementsSource = new Dictionary<string, string>();

	/// <summary>
	/// What the view shows, for analytics; handed to every element as its analyticsFromInfo.
	/// </summary>
	public string analyticsInfo { get; protected set; }

	/// <summary>
	/// Symbols a subclass adds from its model, by kind; used by the tools that check templates.
	/// </summary>
	public virtual void PromiseImplicits(Action<TemplateSymbolType, string> addImplicit)
	{
	}

	public virtual void DeliverImplicits(Dictionary<string, string> replacements)
	{
	}

	/// <summary>
	/// source is the behaviour the elements report as their owner (this view when null);
	/// withImplicits lets the subclass add its symbols. suppressTabToasts is passed by views shown
	/// inside a tab (the store's offers), whose tab toasts are not raised; no element here raises one.
	/// </summary>
	public virtual void Setup(AssetLoader loader, List<string> templateIds, object source = null, bool withImplicits = true, bool suppressTabToasts = false)
	{
		InitReplacements(templateIds, withImplicits);

		MonoBehaviour sourceBehaviour = source as MonoBehaviour;
		if (sourceBehaviour == null)
		{
			sourceBehaviour = this;
		}
		foreach (ITemplateAssetElement element in GetComponentsInChildren<ITemplateAssetElement>(true))
		{
			element.analyticsFromScene = Singleton<DORTATIA.SceneManager>.instance.CurrentScene;
			element.analyticsFromInfo = analyticsInfo;
			element.Setup(loader, this, sourceBehaviour);
		}
	}

	public string GetReplacement(string objectId, bool isString = false)
	{
		if (string.IsNullOrEmpty(objectId) || objectId[0] != '{' || objectId[objectId.Length - 1] != '}')
		{
			return objectId;
		}

		string key = objectId.Substring(1, objectId.Length - 2);
		string replacement;
		if (!replacements.TryGetValue(key, out replacement))
		{
			throw new Exception("Could not find replacement for " + key);
		}

		string source;
		if (isString && replacementsSource.TryGetValue(key, out source))
		{
			string localizedString = LocalizationManager.Get(string.Format("Templates.{0}.{1}", source, key));
			if (!string.IsNullOrEmpty(localizedString))
			{
				return localizedString;
			}
		}
		return replacement;
	}

	private void InitReplacements(List<string> templateIds, bool withImplicits)
	{
		replacements = new Dictionary<string, string>();
		replacementsSource = new Dictionary<string, string>();
		foreach (string template in templateIds)
		{
			List<TemplateReplacement> config;
			if (!ConfigManager.Data.Templates.TryGetValue(template, out config))
			{
				Debug.LogWarning("Template did not exist:" + template);
				continue;
			}
			foreach (TemplateReplacement replacement in config)
			{
				replacements[replacement.SymbolId] = replacement.Replacement;
				replacementsSource[replacement.SymbolId] = template;
			}
		}
		if (withImplicits)
		{
			DeliverImplicits(replacements);
		}
	}
}
