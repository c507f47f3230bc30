/*
 * Builds a symbol table from configured templates and drives three kinds of child components with
 * it. Both AssetsForModel and Setup rebuild the table from the given template ids before calling
 * children. Children can then resolve "{symbol}" ids through GetReplacement, since this view is
 * passed to them as the TemplateSource. The two passes should therefore get the same template
 * list. Each pass reaches TemplateDrivenAssetElement children first, then AssetLoadedElement
 * children, then WidgetInterface children, including inactive ones.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using DORTATIA;
using DORTATIA.Config;
using Thrift.Protocol;

public abstract class TemplateDrivenAssetView<T> : PoolableObject, TemplateSource where T : TBase
{

    private Dictionary<String, String> replacements = new Dictionary<String, String>();
    /// <summary>
    /// Maps each symbol to the template id that supplied it. GetReplacement uses this to build a
    /// localization key.
    /// </summary>
    private Dictionary<String, String> replacementsSource = new Dictionary<String, String>();


    /// <summary>
    /// Subclasses set this through the protected setter. It is passed to every widget in Setup.
    /// </summary>
    public String analyticsInfo
    {
        get;
        protected set;
    }

    /**
    *   Simple look up to find text replacement based on templateId.
    **/
    public String GetReplacement(String objectId, bool isString)
    {
        // Only ids wrapped in braces are looked up. For example "{heroName}" looks up the key
        // "heroName", while "heroName" is returned as given.
        if (objectId[0] != '{' || objectId[objectId.Length - 1] != '}')
            return objectId;

        String key = objectId.Substring(1, objectId.Length - 2);

        if (!replacements.ContainsKey(key))
        {
            foreach (string str in replacements.Keys)
            {
                Debug.Log(str);
            }
            // An unknown symbol logs every known key and then throws, so the caller's view fails
            // loudly rather than showing a raw token.
            throw new Exception("Could not find replacement for " + key);
        }

        if (isString && replacementsSource.ContainsKey(key))
        {
            String source = replacementsSource[key];
            String sourcedKey = string.Format("Templates.{0}.{1}", source, key);
            // For symbol "title" from template "t1", the key tried is "Templates.t1.title". A null
            // or empty result falls back to the configured replacement.
            String localizedString = LocalizationManager.Get(sourcedKey);
            if (!string.IsNullOrEmpty(localizedString))
            {
                return localizedString;
            }
        }

        return replacements[key];
    }

    private void InitReplacements(List<String> templateIds)
    {
        // Fresh dictionaries on every call stop symbols from a previous model of this pooled view
        // from leaking in.
        replacements = new Dictionary<String, String>();
        replacementsSource = new Dictionary<String, String>();
        foreach (String template in templateIds)
        {
            if (!ConfigManager.Data.Templates.ContainsKey(template))
            {
                Debug.LogWarning("Template did not exist:" + template);
                // A missing template id is skipped, so its symbols later throw in GetReplacement
                // if used.
                continue;
            }

            List<TemplateReplacement> config = ConfigManager.Data.Templates[template];
            foreach (TemplateReplacement replacement in config)
            {
                // A symbol defined by several templates keeps the value and source of the last one
                // in the list.
                replacements[replacement.SymbolId] = replacement.Replacement;
                replacementsSource[replacement.SymbolId] = template;
            }
        }
        // Subclasses may add symbols here. Entries added this way have no source, so
        // GetReplacement never localizes them.
        DeliverImplicits(replacements);
    }

    public virtual void PromiseImplicits(Action<DORTATIA.Config.TemplateSymbolType, string> addImplicit)
    {
    }

    public virtual void DeliverImplicits(Dictionary<string, string> replacements)
    {
    }

    public virtual void AssetsForModel(T model, AssetLoader loader, List<String> withTemplates)
    {

        // Replacements must exist before children run, because they may query this view during the
        // asset pass.
        InitReplacements(withTemplates);

        TemplateDrivenAssetElement<T>[] elements = GetComponentsInChildren<TemplateDrivenAssetElement<T>>(true);
        foreach (TemplateDrivenAssetElement<T> element in elements)
        {
            element.AssetsForModel(model, loader, this);
        }

        AssetLoadedElement[] loadedElements = gameObject.GetComponentsInChildren<AssetLoadedElement>(true);
        foreach (AssetLoadedElement element in loadedElements)
        {
            element.GatherAssets(loader);
        }

        WidgetInterface[] widgetElements = gameObject.GetComponentsInChildren<WidgetInterface>(true);
        foreach (WidgetInterface element in widgetElements)
        {
            element.AssetsForWidget(loader, this);
        }
    }

    public virtual void Setup(T model, AssetLoader loader, List<String> withTemplates)
    {

        // The table is built again here, so this list should match the one given to
        // AssetsForModel.
        InitReplacements(withTemplates);

        TemplateDrivenAssetElement<T>[] elements = GetComponentsInChildren<TemplateDrivenAssetElement<T>>(true);
        foreach (TemplateDrivenAssetElement<T> element in elements)
        {
            element.Setup(model, loader, this);
        }

        // The first MonoBehaviour on this object is the source passed to asset-loaded children and
        // widgets.
        MonoBehaviour source = gameObject.GetComponent<MonoBehaviour>();

        AssetLoadedElement[] loadedElements = gameObject.GetComponentsInChildren<AssetLoadedElement>(true);
        foreach (AssetLoadedElement element in loadedElements)
        {
            element.Setup(loader, source);
        }

        WidgetInterface[] widgetElements = gameObject.GetComponentsInChildren<WidgetInterface>(true);
        foreach (WidgetInterface element in widgetElements)
        {
            element.Setup(loader, this, source, SceneManager.instance.CurrentScene, analyticsInfo);
        }
    }
}
